/*
 * Extends the base mapper with the gateway's own control and application view mappers. Each
 * registration override first calls the base version, so the standard mappers stay registered, and
 * then adds gateway-specific pairs of XML entity type and view model type. The base class
 * registers on first access of its lookups, so these overrides run then and not in the
 * constructor. TranslateText exposes the protected text resources publicly, and every application
 * view mapper registered here receives this instance.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration;
using Mx80HARTGatewayGUI.Views.AddressTable;
using Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox;
using Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView;
using Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl;
using Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl;
using Mx80HARTGatewayGUI.Views.InstrumentStatus;
using Mx80HARTGatewayGUI.Views.InstrValues;
using Mx80HARTGatewayGUI.Views.ModuleInfo;
using Mx80HARTGatewayGUI.Views;
using Mx80HARTGatewayGUI.Views.HostCommunicationStatus;
using Mx80HARTGatewayGUI.Views.MultiplexerStatus;

namespace Mx80HARTGatewayGUI
{
	internal class Mx80HARTDtmViewModelMapper : ViewModelMapper
	{
		#region Construction
		/// <summary>
		/// This passes both arguments through unchanged; all state lives in the base class.
		/// </summary>
		public Mx80HARTDtmViewModelMapper ( DtmUiViewModel viewModel, TextResources textResources ) : base( viewModel, textResources )
		{
		}
		#endregion


		#region protected Methods
		protected override void RegisterControlMappers ()
		{
			// Calling the base first keeps the standard text, combo box, button and other control
			// mappers; leaving this call out would drop them.
			base.RegisterControlMappers();
		    ControlMappers.AddControlMapper<AddressTableControlXmlEntity         , ControlDataInfo, AddressTableControlViewModel>         ( new AddressTableControlViewModelMapper()    );
			ControlMappers.AddControlMapper<DeviceDetailsXmlEntity               , ControlDataInfo, DeviceDetailsControlViewModel>        ( new DeviceDetailsControlMapper()            );
			ControlMappers.AddControlMapper<CustomCheckBoxXmlEntity              , ControlDataInfo, CustomCheckBoxViewModel>              ( new CustomCheckBoxMapper()                  );
			ControlMappers.AddControlMapper<RackIdXmlEntity                      , ControlDataInfo, RackIdControlViewModel>               ( new RackIdControlMapper()                   );
			ControlMappers.AddControlMapper<SecurityControlXmlEntity             , ControlDataInfo, SecurityControlViewModel>             ( new SecurityControlViewModelMapper()        );
			ControlMappers.AddControlMapper<MuxStatusXmlEntity                   , ControlDataInfo, MuxStatusControlViewModel>           ( new MuxStatusControlMapper()                );
			// Only one IOMappingControlViewModelMapper is registered, so that single instance
			// serves every IOMapping control. Its InitialXml and IsInitialized are shared across
			// them.
			ControlMappers.AddControlMapper<IOMappingControlXmlEntity            , ControlDataInfo, IOMappingControlViewModel>            ( new IOMappingControlViewModelMapper()       );		
			ControlMappers.AddControlMapper<EIPConfigControlXmlEntity            , ControlDataInfo, EIPConfigControlViewModel>            ( new EIPConfigControlViewModelMapper()       );		
			ControlMappers.AddControlMapper<ParamConfigControlXmlEntity          , ControlDataInfo, ParamConfigControlViewModel>          ( new ParamConfigControlViewModelMapper()     );
			ControlMappers.AddControlMapper<InstrumentStatusControlXmlEntity     , ControlDataInfo, InstrumentStatusControlViewModel>     ( new InstrumentStatusControlViewModelMapper()     );
			ControlMappers.AddControlMapper<InstrValuesControlXmlEntity          , ControlDataInfo, InstrValuesControlViewModel>          ( new InstrValuesControlViewModelMapper()     );
		}


		protected override void RegisterApplicationViewMappers ()
		{
			// The base call keeps the generic and tabbed view mappers alongside the gateway views
			// below.
			base.RegisterApplicationViewMappers();

			// Each mapper is built with this instance, which gives it access to TranslateText.
			ApplicationViewMappers.AddApplicationViewMapper<InstrumentStatusViewXmlEntity                  , InstrumentStatusViewModel                          >( new InstrumentStatusViewModelMapper( this                  ) );
			ApplicationViewMappers.AddApplicationViewMapper<IOImageControlXmlEntity                        , IOImageControlViewModel                            >( new IOImageControlViewModelMapper( this                    ) );
			ApplicationViewMappers.AddApplicationViewMapper<ParametersControlXmlEntity                     , ParametersControlViewModel                         >( new  ParametersControlViewModelMapper( this                ) );
			ApplicationViewMappers.AddApplicationViewMapper<DeviceInfoControlXmlEntity                     , DeviceInfoControlViewModel                         >( new DeviceInfoControlViewModelMapper( this                 ) );
			ApplicationViewMappers.AddApplicationViewMapper<ModuleInfoControlXmlEntity                     , ModuleInfoControlViewModel                         >( new ModuleInfoControlViewModelMapper( this                 ) );
			ApplicationViewMappers.AddApplicationViewMapper<HostCommunicationStatusControlXmlEntity        , HostCommunicationStatusControlViewModel            >( new HostCommunicationStatusControlViewModelMapper( this    ) );
			ApplicationViewMappers.AddApplicationViewMapper<MultiplexerStatusControlXmlEntity              , MultiplexerStatusControlViewModel                  >( new MultiplexerStatusControlViewModelMapper( this          ) );
			ApplicationViewMappers.AddApplicationViewMapper<SNMPConfigControlXmlEntity                    , SNMPConfigControlViewModel                         >( new SNMPConfigControlViewModelMapper( this                 ) );
			ApplicationViewMappers.AddApplicationViewMapper<SecurityViewXmlEntity                          , SecurityViewModel                                  >( new SecurityViewModelMapper( this                          ) );
			ApplicationViewMappers.AddApplicationViewMapper<EipReadOnlyViewXmlEntity                       , EipReadOnlyViewModel                               >( new EipReadOnlyViewModelMapper( this                       ) );
			ApplicationViewMappers.AddApplicationViewMapper<AddressTableViewXmlEntity                      , AddressTableViewModel                              >( new AddressTableViewModelMapper( this                      ) );
		}
		#endregion


		#region Public Methods
		/// <summary>
		/// This gives code outside the class hierarchy, such as the view mappers, the localized
		/// text for an id.
		/// </summary>
		public string TranslateText ( string textId )
		{
			return TextResources.TranslateText(textId);
		}
		#endregion
	}
}
