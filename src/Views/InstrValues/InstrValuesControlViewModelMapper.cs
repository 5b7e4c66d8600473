/*
 * Maps InstrValues layout XML to a view model and copies control data into it. It keeps the first
 * Value ever received as InitialXml and hands that same snapshot to every view model it fills
 * later.
 */
namespace Mx80HARTGatewayGUI.Views.InstrValues
{
	internal class InstrValuesControlViewModelMapper : DtmIntegration.Mapping.ViewModelControlMapper<InstrValuesControlXmlEntity, Mx80HARTGatewayGUI.DtmIntegration.XmlEntities.ControlDataInfo, InstrValuesControlViewModel>
	{
		public string InitialXml { get; set; }

		public bool IsInitialized { get; set; }

		public override InstrValuesControlViewModel CreateViewModel(InstrValuesControlXmlEntity layoutInfo)
		{
			var viewModel = new InstrValuesControlViewModel();
			this.MapLayoutAttributes(viewModel, layoutInfo);
			return viewModel;
		}

		public override void MapControlData(DtmIntegration.XmlEntities.ControlDataInfo controlDataInfo, InstrValuesControlViewModel controlViewModel)
		{
			// Only the first call captures InitialXml, and later values never replace it.
			if (!IsInitialized)
			{
				this.InitialXml = controlDataInfo.Value;
				IsInitialized = true;
			}

			base.MapControlData(controlDataInfo, controlViewModel);

			// Also set info about the values of the parameter
			if (controlDataInfo.ModifiedSpecified)
			{
				// Without ModifiedSpecified the view model keeps its previous Modified flag.
				controlViewModel.Modified = controlDataInfo.Modified;
			}

			controlViewModel.Value = controlDataInfo.Value;
			controlViewModel.InitialXml = this.InitialXml;
		}
	}
}
