using System;
using System.Collections.Generic;
using System.Linq;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Lookup container for control mappers.
    /// </summary>
    class ControlMappersLookup
    {
        readonly Dictionary<Type, IViewModelControlMapper> _indexedByLayoutModelType = new Dictionary<Type, IViewModelControlMapper>();
        readonly Dictionary<Type, IViewModelControlMapper> _indexedByViewModelType = new Dictionary<Type, IViewModelControlMapper>();

        /// <summary>
        /// Initializes a new instance of the ControlMappersLookup class.
        /// </summary>
        public ControlMappersLookup()
        {

        }

        /// <summary>
        /// Adds control mapper into collection of mappers.
        /// </summary>
        /// <typeparam name="TLayoutInfo">Type of mapped layout info source.</typeparam>
        /// <typeparam name="TControlInfo">Type of mapped control info source.</typeparam>
        /// <typeparam name="TViewModel">Type of mapped user control view model.</typeparam>
        /// <param name="controlMapper">Control mapper to add into container.</param>
        public void AddControlMapper<TLayoutInfo, TControlInfo, TViewModel>(ViewModelControlMapper<TLayoutInfo, TControlInfo, TViewModel> controlMapper)
            where TLayoutInfo : FdtControlInfo
            where TControlInfo : ControlDataInfo
            where TViewModel : ControlViewModel
        {
            // Dictionary.Add throws on a duplicate key, so each layout type and each view model
            // type may be registered only once.
            _indexedByLayoutModelType.Add(typeof(TLayoutInfo), controlMapper);
            _indexedByViewModelType.Add(typeof(TViewModel), controlMapper);
        }

        /// <summary>
        /// Selects mapper from the container for specified layout type.
        /// </summary>
        /// <param name="layoutType">Type of the layout XML entity.</param>
        /// <returns>Mapper type which can map XML layout entity into view model object.</returns>
        public IViewModelControlMapper GetByLayoutType(Type layoutType)
        {
            // Returns null instead of throwing when no mapper fits the type.
            if (_indexedByLayoutModelType.ContainsKey(layoutType))
                return _indexedByLayoutModelType[layoutType];

            return null;
        }

        /// <summary>
        /// Selects mapper from the container for specified view model type.
        /// </summary>
        /// <param name="viewModelType">Type of the view model.</param>
        /// <returns>Mapper type which can map XML layout entity into view model object.</returns>
        public IViewModelControlMapper GetByViewModelType(Type viewModelType)
        {
            // Returns null when no mapper is registered for the view model type.
            if (_indexedByViewModelType.ContainsKey(viewModelType))
                return _indexedByViewModelType[viewModelType];

            return null;
        }
    }
}
