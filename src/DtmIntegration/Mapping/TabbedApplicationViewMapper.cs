using System.Collections.Generic;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Represents a Mapper for a tabbed view: one tab per contained view.
    /// </summary>
    internal class TabbedApplicationViewMapper : ApplicationViewDataMapper<TabbedViewInfo, GenericTabbedApplicationViewViewModel>
    {
        public TabbedApplicationViewMapper(ViewModelMapper viewModelMapper)
            : base(viewModelMapper)
        {
        }

        /// <summary>
        /// Creates the tabbed view and the views of its tabs, each by the mapper of its layout type.
        /// A tab whose type has no mapper is left out.
        /// </summary>
        /// <param name="layoutInfo">mapper info.</param>
        /// <returns>The view model.</returns>
        public override GenericTabbedApplicationViewViewModel CreateViewModel(TabbedViewInfo layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            GenericTabbedApplicationViewViewModel viewModel = new GenericTabbedApplicationViewViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId
            };

            List<ApplicationViewBaseViewModel> tabs = new List<ApplicationViewBaseViewModel>();
            if (layoutInfo.TabbedViews != null)
            {
                foreach (ViewLayoutInfo tabInfo in layoutInfo.TabbedViews)
                {
                    IApplicationViewDataMapper tabMapper = ViewModelMapper.ApplicationViewMappers.GetByLayoutType(tabInfo.GetType());
                    if (tabMapper != null)
                    {
                        tabs.Add(tabMapper.CreateViewModel(tabInfo, applicationAreaInfo));
                    }
                }
            }
            viewModel.SetApplicationViews(tabs);

            return viewModel;
        }
    }
}
