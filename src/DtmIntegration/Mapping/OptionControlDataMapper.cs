using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using Mx80HARTGatewayGUI.Exceptions;
using System.Collections.Generic;
using System.Linq;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Maps option control layout XML to an OptionControlViewModel, including any fixed choices in
    /// the layout.
    /// </summary>
    internal class OptionControlDataMapper : ParameterControlDataMapper<FdtOptionControlInfo, ControlDataInfo, OptionControlViewModel>
    {
        /// <summary>
        /// Create a view model for given layout information
        /// </summary>
        /// <param name="fdtOptionControlInfo">Layout Info</param>
        /// <returns>View model</returns>
        public override OptionControlViewModel CreateViewModel(FdtOptionControlInfo fdtOptionControlInfo)
        {
            OptionControlViewModel viewModel = new OptionControlViewModel();
            MapLayoutAttributes(viewModel, fdtOptionControlInfo);

            // The label line count is changed only when the layout gives an override; otherwise
            // the view model keeps its own default.
            if (fdtOptionControlInfo.OverwriteLabelLines != null)
            {
                viewModel.LabelLines = fdtOptionControlInfo.OverwriteLabelLines.LabelLines;
            }

            // In mode Display the Choices have to be created here.
            // In mode edit they are set when the control data are mapped
            List<ChoiceViewModel> choices = CreateChoices(fdtOptionControlInfo.ChoiceCollection);
            // With no choice collection SetChoices is skipped, so choices set later from control
            // data are not replaced by an empty list.
            if (!object.ReferenceEquals(null, choices))
            {
                viewModel.SetChoices(choices);
            }
            return viewModel;
        }

        /// <summary>
        /// Create Choices from ChoiceCollectionInfo
        /// </summary>
        private static List<ChoiceViewModel> CreateChoices(ChoiceCollectionInfo choiceCollectionInfo)
        {
            // Returns null, not an empty list, so the caller can tell "no collection" from
            // "collection with no choices".
            if (object.ReferenceEquals(null, choiceCollectionInfo))
            {
                return null;
            }
            List<ChoiceViewModel> choices = new List<ChoiceViewModel>();

            // Choices keep the order of the layout XML; only caption and tag are copied.
            foreach (ChoiceInfo choiceInfo in choiceCollectionInfo.Choices)
            {
                ChoiceViewModel choice = new ChoiceViewModel
                {
                    Caption = choiceInfo.Caption,
                    Tag = choiceInfo.Tag
                };
                choices.Add(choice);
            }
            return choices;
        }
    }
}
