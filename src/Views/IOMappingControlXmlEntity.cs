using System.Xml;
using System.Xml.Serialization;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using Mx80HARTGatewayGUI.Views;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using MmSoftware.DtmManager.DtmUi.ViewModel;


namespace Mx80HARTGatewayGUI.Views
{
	/// <summary>
	/// Layout entity of the process-data mapping control; adds nothing to FdtControlInfo.
	/// </summary>
	public class IOMappingControlXmlEntity : FdtControlInfo
	{
	}

	class IOMappingGridEntryViewModelMapper : ViewModelControlMapper<IOMappingControlXmlEntity, DtmIntegration.XmlEntities.ControlDataInfo, IOMappingGridEntryViewModel>
	{
		public override IOMappingGridEntryViewModel CreateViewModel(IOMappingControlXmlEntity layoutInfo)
		{
			var controlViewModel = new IOMappingGridEntryViewModel();

			this.MapLayoutAttributes(controlViewModel, layoutInfo);

			return controlViewModel;
		}

		public override void MapControlData(DtmIntegration.XmlEntities.ControlDataInfo controlDataInfo, IOMappingGridEntryViewModel controlViewModel)
		{
			base.MapControlData(controlDataInfo, controlViewModel);

			if (controlDataInfo.ModifiedSpecified)
			{
				controlViewModel.Modified = controlDataInfo.Modified;
			}

			controlViewModel.Value = controlDataInfo.Value;
		}
	}

	/// <summary>
	/// One instance of this mapper serves every IOMapping control, so InitialXml and IsInitialized
	/// are shared and not kept per view model.
	/// </summary>
	public class IOMappingControlViewModelMapper : ViewModelControlMapper<IOMappingControlXmlEntity, DtmIntegration.XmlEntities.ControlDataInfo, IOMappingControlViewModel>
	{
		public string InitialXml { set; get; }
		public bool IsInitialized { get; set; }
		
		public override IOMappingControlViewModel CreateViewModel(IOMappingControlXmlEntity layoutInfo)
		{
			// Each new view model resets the flag, so the next MapControlData call takes a fresh
			// baseline.
			IsInitialized = false;
			var controlViewModel = new IOMappingControlViewModel();

			this.MapLayoutAttributes(controlViewModel, layoutInfo);

			return controlViewModel;
		}

		public override void MapControlData(DtmIntegration.XmlEntities.ControlDataInfo controlDataInfo, IOMappingControlViewModel controlViewModel)
		{
			// Only the first value after CreateViewModel is kept as the baseline. Later updates
			// change Value but leave InitialXml as it is.
			if (!IsInitialized)
			{
				InitialXml = controlDataInfo.Value; //Keeping this initial Xml data to be compared with later for Modify Xml to be sent to DTM
				IsInitialized = true;
			}
			
			base.MapControlData(controlDataInfo, controlViewModel);


			if (controlDataInfo.ModifiedSpecified)
			{
				controlViewModel.Modified = controlDataInfo.Modified;
			}

			controlViewModel.Value = controlDataInfo.Value;
			// The baseline is copied on every update so the view model can compare it with the
			// current Value.
			controlViewModel.InitialXml = InitialXml; 
		}
	}
}
