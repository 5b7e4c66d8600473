/*
 * Builds the module info application view model from its layout entity. It copies the view id,
 * help context id and label, then has the base class fill in the contained controls using the
 * application area data. The ViewModelMapper given to the constructor is handed to the base class
 * and kept there.
 */
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views.ModuleInfo
{
    #region IViewModelMapper<ModuleInfoControlXmlEntity> Members

    /// <summary>
    /// This class is responsible for mapping one ModuleInfoControl XML entity to its corresponding view model.
    /// </summary>
    class ModuleInfoControlViewModelMapper : ApplicationViewDataMapper<ModuleInfoControlXmlEntity, ModuleInfoControlViewModel>
    {
        #region Constructors

        public ModuleInfoControlViewModelMapper(ViewModelMapper viewModelMapper) : base(viewModelMapper)
        {

        }
        #endregion

        #region ApplicationViewDataMapper<ModuleInfoControlXmlEntity> Members

        public override ModuleInfoControlViewModel CreateViewModel(ModuleInfoControlXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            // Header fields come straight from the layout entity and are set before any controls
            // are mapped.
            ModuleInfoControlViewModel layoutViewModel = new ModuleInfoControlViewModel
            {
                
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label
            };

            // Fills the new model's contained controls from the layout entity and the application
            // area info before the model is returned.
            MapFdtControls(layoutViewModel, layoutInfo, applicationAreaInfo);

            return layoutViewModel;
        }
        #endregion
    }


    #endregion
}
