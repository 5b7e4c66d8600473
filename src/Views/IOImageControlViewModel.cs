using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views
{
	/// <summary>
	/// This class serves as the ViewModel of the Instrument
	/// Image Control shown in the IO Page. This come with all customized bindable
	/// properties which is specific for IO control.
	/// </summary>

	public class IOImageControlViewModel :  ApplicationViewViewModel
	{
		private string identityValue;
		private LayoutManager _layoutManager;
		private bool _verticalDivider;

		public string IdentityValue
		{
			get
			{
				// The value is stored for binding only. This class does not derive it.
				return identityValue; 
			}
			set
			{
				SetProperty(ref identityValue, value, PropertyNames.IdentityValue); 
			}
		}

		public LayoutManager LayoutManager
		{
			get
			{
				return _layoutManager;
			}
			set
			{
				SetProperty(ref _layoutManager, value, PropertyNames.LayoutManager);
			}
		}

		public bool VerticalDivider
		{
			get
			{
				return _verticalDivider;
			}
			set
			{
				SetProperty(ref _verticalDivider, value, PropertyNames.VerticalDivider);
			}
		}

		/// <summary>
		/// These names are what SetProperty receives, so renaming a property without changing its
		/// constant keeps the old notification name.
		/// </summary>
		public static class PropertyNames
		{
			public const string DEVICE_INFO = "DeviceInfo";
			public const string IdentityValue = "IdentityValue";
			public const string LayoutManager = "LayoutManager";
			public const string VerticalDivider = "VerticalDivider";
		}
	}
}
