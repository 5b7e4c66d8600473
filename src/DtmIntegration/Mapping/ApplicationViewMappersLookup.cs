using System;
using System.Collections.Generic;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Lookup container for application view mappers.
    /// </summary>
    class ApplicationViewMappersLookup
    {
        readonly Dictionary<Type, IApplicationViewDataMapper> _indexedByLayoutModelType = new Dictionary<Type, IApplicationViewDataMapper>();

        /// <summary>
        /// Adds an application view mapper into the collection of mappers.
        /// </summary>
        /// <typeparam name="TLayoutInfo">Type of mapped layout info source.</typeparam>
        /// <typeparam name="TViewModel">Type of mapped application view model.</typeparam>
        /// <param name="mapper">Application view mapper to add into container.</param>
        public void AddApplicationViewMapper<TLayoutInfo, TViewModel>(ApplicationViewDataMapper<TLayoutInfo, TViewModel> mapper)
            where TLayoutInfo : ViewLayoutInfo
            where TViewModel : ApplicationViewBaseViewModel
        {
            // Dictionary.Add throws on a duplicate key, so each layout type may be registered only
            // once.
            _indexedByLayoutModelType.Add(typeof(TLayoutInfo), mapper);
        }

        /// <summary>
        /// Selects mapper from the container for specified layout type.
        /// </summary>
        /// <param name="layoutType">Type of the layout XML entity.</param>
        /// <returns>The mapper of that exact layout type, or null.</returns>
        public IApplicationViewDataMapper GetByLayoutType(Type layoutType)
        {
            IApplicationViewDataMapper mapper;
            return _indexedByLayoutModelType.TryGetValue(layoutType, out mapper) ? mapper : null;
        }
    }
}
