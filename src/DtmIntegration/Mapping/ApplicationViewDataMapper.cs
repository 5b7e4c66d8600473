using System.Collections.Generic;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Base of the mappers that build an application view model from its layout.
    /// </summary>
    /// <typeparam name="TLayoutInfo">The type of the view layout information.</typeparam>
    /// <typeparam name="TViewModel">The type of the application view model.</typeparam>
    internal abstract class ApplicationViewDataMapper<TLayoutInfo, TViewModel> : IApplicationViewDataMapper
        where TLayoutInfo : ViewLayoutInfo
        where TViewModel : ApplicationViewBaseViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationViewDataMapper{TLayoutInfo, TViewModel}"/> class.
        /// </summary>
        /// <param name="viewModelMapper">The mapper whose control and view mappers this one uses.</param>
        protected ApplicationViewDataMapper(ViewModelMapper viewModelMapper)
        {
            ViewModelMapper = viewModelMapper;
        }

        /// <summary>
        /// Gets the mapper whose control and view mappers this one uses.
        /// </summary>
        protected ViewModelMapper ViewModelMapper { get; private set; }

        /// <summary>
        /// Creates the view model of the view.
        /// </summary>
        /// <param name="layoutInfo">The layout of the view.</param>
        /// <param name="applicationAreaInfo">The application area the view belongs to.</param>
        /// <returns>The view model.</returns>
        public abstract TViewModel CreateViewModel(TLayoutInfo layoutInfo, ApplicationAreaInfo applicationAreaInfo);

        /// <summary>
        /// Creates a view model for each control of the layout, by the control mapper of its layout
        /// type, and puts them into the view in layout order. A control type without a mapper is
        /// left out.
        /// </summary>
        /// <param name="viewModel">The view that receives the controls.</param>
        /// <param name="layoutInfo">The layout of the view.</param>
        /// <param name="applicationAreaInfo">The application area the view belongs to.</param>
        protected void MapFdtControls(ApplicationViewViewModel viewModel, GenericViewInfo layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            List<ControlViewModel> controls = new List<ControlViewModel>();
            if (layoutInfo.FdtControls != null)
            {
                foreach (FdtControlInfo controlInfo in layoutInfo.FdtControls)
                {
                    IViewModelControlMapper controlMapper = ViewModelMapper.ControlMappers.GetByLayoutType(controlInfo.GetType());
                    if (controlMapper != null)
                    {
                        controls.Add(controlMapper.CreateViewModel(controlInfo));
                    }
                }
            }
            viewModel.SetControls(controls);
        }

        /// <summary>
        /// Creates the view model of the view; the layout must be a TLayoutInfo.
        /// </summary>
        ApplicationViewBaseViewModel IApplicationViewDataMapper.CreateViewModel(ViewLayoutInfo layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            return CreateViewModel((TLayoutInfo)layoutInfo, applicationAreaInfo);
        }
    }
}
