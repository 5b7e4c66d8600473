using System;
using System.Globalization;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Provides layout mapping between a layout xml structure and the controlwise view model on one hand and
    /// between an instance data xml structure and the controlwise view model on the other hand.
    /// </summary>
    /// <typeparam name="TLayoutInfo">The type of the layout information.</typeparam>
    /// <typeparam name="TControlInfo">The type of the control information.</typeparam>
    /// <typeparam name="TViewModel">The type of the view model.</typeparam>
    public abstract class ViewModelControlMapper<TLayoutInfo, TControlInfo, TViewModel> : IViewModelControlMapper
        where TLayoutInfo : FdtControlInfo
        where TControlInfo : ControlDataInfo
        where TViewModel : ControlViewModel
    {
        /// <summary>
        /// Creates the view model.
        /// </summary>
        /// <param name="layoutInfo">The fdt control information.</param>
        /// <returns></returns>
        public abstract TViewModel CreateViewModel(TLayoutInfo layoutInfo);

        /// <summary>
        /// Gets the type of the layout information.
        /// </summary>
        /// <value>The type of the layout information.</value>
        public System.Type LayoutType
        {
            // Lets a caller pick the mapper by layout element type without knowing the generic
            // arguments.
            get
            {
                return typeof(TLayoutInfo);
            }
        }
        
        /// <summary>
        /// Gets the type of the view model.
        /// </summary>
        /// <value>The type of the view model.</value>
        public System.Type ViewModelType
        {
            get
            {
                return typeof(TViewModel);
            }
        }

        /// <summary>
        /// Maps the control data.
        /// </summary>
        /// <param name="controlDataInfo">The control data information.</param>
        /// <param name="controlViewModel">The control view model.</param>
        public virtual void MapControlData(TControlInfo controlDataInfo, TViewModel controlViewModel)
        {
             // Enabled is copied only when the instance data marks it as specified, so an absent
             // value keeps the state set from the layout.
             if (controlDataInfo.EnabledSpecified)
             {
               controlViewModel.Enabled = controlDataInfo.Enabled;
              }
     
             // A null label keeps the layout label; an empty string still overwrites it.
             if (!object.ReferenceEquals(null, controlDataInfo.Label))
             {
                 controlViewModel.Label = controlDataInfo.Label;
             }
        }

        /// <summary>
        /// Creates the view model.
        /// </summary>
        /// <param name="fdtControlInfo">The fdt control information.</param>
        /// <returns></returns>
        ControlViewModel IViewModelControlMapper.CreateViewModel(FdtControlInfo fdtControlInfo)
        {
            // The cast through object throws InvalidCastException when the caller passes layout
            // info of another type, so callers must choose the mapper by LayoutType.
            return CreateViewModel((TLayoutInfo)(object)fdtControlInfo);
        }

        /// <summary>
        /// Maps the control data.
        /// </summary>
        /// <param name="controlDataInfo">The control data information.</param>
        /// <param name="controlViewModel">The control view model.</param>
        void IViewModelControlMapper.MapControlData(ControlDataInfo controlDataInfo, ControlViewModel controlViewModel)
        {
            // Both arguments must match TControlInfo and TViewModel, or the casts throw before
            // MapControlData runs.
            MapControlData((TControlInfo)(object)controlDataInfo, (TViewModel)(object)controlViewModel);
        }

        /// <summary>
        /// Creates the validator for the specified validator information.
        /// </summary>
        /// <param name="validatorInfo">The validator information.</param>
        /// <returns></returns>
        protected IValidator CreateValidator(ValidatorInfo validatorInfo)
        {
            if (object.ReferenceEquals(null, validatorInfo))
            {
                // No validator information means no validator, not a default one.
                return null;
            }

            IValidator validator = null;
            // Only these two type strings are known; any other type yields null.
            if (validatorInfo.Type == "numericRange")
            {
                // Convert.ToInt64 returns 0 for a null Min or Max and throws on text that is not
                // an integer, so "0" to "" gives the range 0 to 0.
                long min = Convert.ToInt64(validatorInfo.Min);
                long max = Convert.ToInt64(validatorInfo.Max);
                validator = new ValidatorNumericRangeSigned(min, max);
            }
            else if (validatorInfo.Type == "numericRange_double")
            {
                // The layout writes the bounds with a decimal point, whatever the machine's culture.
                double min = Convert.ToDouble(validatorInfo.Min, CultureInfo.InvariantCulture);
                double max = Convert.ToDouble(validatorInfo.Max, CultureInfo.InvariantCulture);
                validator = new ValidatorNumericRangeDouble(min, max);
            }


            return validator;
        }

        /// <summary>
        /// Maps the layout attributes.
        /// </summary>
        /// <param name="controlViewModel">The control view model.</param>
        /// <param name="fdtControlInfo">The fdt control information.</param>
        protected virtual void MapLayoutAttributes(TViewModel controlViewModel, TLayoutInfo fdtControlInfo)
        {
            controlViewModel.Tag = fdtControlInfo.Tag;
            // The layout Enabled flag controls ReadOnly here, while MapControlData later sets
            // Enabled from instance data; the two are separate properties.
            controlViewModel.ReadOnly = !fdtControlInfo.Enabled;
            controlViewModel.Label = fdtControlInfo.Label;

            // With no Location element the position properties keep their defaults.
            if (fdtControlInfo.Location != null)
            {
                controlViewModel.Column = fdtControlInfo.Location.Column;
                controlViewModel.LocationX = fdtControlInfo.Location.LocationX;
                controlViewModel.LocationY = fdtControlInfo.Location.LocationY;
                controlViewModel.NewRow = fdtControlInfo.Location.NewRow;
            }
        }
    }
}
