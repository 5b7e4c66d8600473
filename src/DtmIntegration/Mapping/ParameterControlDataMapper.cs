using System.Collections.Generic;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Maps the parameter attributes of the layout and of the control data onto a parameter
    /// control view model: tooltip and unit, then the choices, the value (through
    /// ApplyValueFromString), the semantic error and the modified flag.
    /// </summary>
    /// <typeparam name="TLayoutInfo">The type of the layout information.</typeparam>
    /// <typeparam name="TControlInfo">The type of the control information.</typeparam>
    /// <typeparam name="TViewModel">The type of the view model.</typeparam>
    internal abstract class ParameterControlDataMapper<TLayoutInfo, TControlInfo, TViewModel>
        : ViewModelControlMapper<TLayoutInfo, TControlInfo, TViewModel>
        where TLayoutInfo : FdtParameterControlInfo
        where TControlInfo : ControlDataInfo
        where TViewModel : ParameterControlViewModel
    {
        /// <summary>
        /// Maps the control data.
        /// </summary>
        /// <param name="controlDataInfo">The control data information.</param>
        /// <param name="controlViewModel">The control view model.</param>
        public override void MapControlData(TControlInfo controlDataInfo, TViewModel controlViewModel)
        {
            base.MapControlData(controlDataInfo, controlViewModel);

            // Absent attributes keep what the layout or earlier data set.
            if (controlDataInfo.Unit != null)
            {
                controlViewModel.Unit = controlDataInfo.Unit;
            }
            if (controlDataInfo.Tooltip != null)
            {
                controlViewModel.Tooltip = controlDataInfo.Tooltip;
            }

            // Choices come before the value, so the value can name one of them.
            ComboBoxControlViewModel choiceViewModel = controlViewModel as ComboBoxControlViewModel;
            if (choiceViewModel != null && controlDataInfo.ChoiceCollection != null)
            {
                choiceViewModel.SetChoices(ConvertChoices(controlDataInfo.ChoiceCollection));
            }
            if (controlDataInfo.Value != null)
            {
                controlViewModel.ApplyValueFromString(controlDataInfo.Value);
            }
            if (controlDataInfo.SemanticError != null)
            {
                controlViewModel.SemanticError = controlDataInfo.SemanticError;
            }
            if (controlDataInfo.ModifiedSpecified)
            {
                controlViewModel.Modified = controlDataInfo.Modified;
            }
        }

        /// <summary>
        /// Maps the layout attributes.
        /// </summary>
        /// <param name="controlViewModel">The control view model.</param>
        /// <param name="fdtControlInfo">The fdt control information.</param>
        protected override void MapLayoutAttributes(TViewModel controlViewModel, TLayoutInfo fdtControlInfo)
        {
            base.MapLayoutAttributes(controlViewModel, fdtControlInfo);
            controlViewModel.Tooltip = fdtControlInfo.Tooltip;
            controlViewModel.Unit = fdtControlInfo.Unit;
        }

        /// <summary>
        /// Converts the choices of a choice collection, keeping their order.
        /// </summary>
        protected static List<ChoiceViewModel> ConvertChoices(ChoiceCollectionInfo choiceCollectionInfo)
        {
            List<ChoiceViewModel> choices = new List<ChoiceViewModel>();
            if (choiceCollectionInfo.Choices != null)
            {
                foreach (ChoiceInfo choiceInfo in choiceCollectionInfo.Choices)
                {
                    choices.Add(new ChoiceViewModel { Caption = choiceInfo.Caption, Tag = choiceInfo.Tag });
                }
            }
            return choices;
        }
    }
}
