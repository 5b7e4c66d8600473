/*
 * Builds and fills view models for packed ASCII parameter controls. CreateViewModel turns a layout
 * entry into a fresh view model with size, label lines, string length and validator.
 * MapControlData later applies a data entry on top of the base mapping.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    internal class PackedAsciiControlDataMapper : ParameterControlDataMapper<FdtPackedAsciiControlInfo,
        ControlDataInfo, PackedAsciiControlViewModel>
    {
        public override void MapControlData(ControlDataInfo controlDataInfo, PackedAsciiControlViewModel viewModel)
        {
            base.MapControlData(controlDataInfo, viewModel);

            // The layout's string length stays unless the data entry marks its own length as
            // specified.
            if (controlDataInfo.StringLengthSpecified)
            {
                viewModel.StringLength = controlDataInfo.StringLength;
            }

            IValidator validator = CreateValidator(controlDataInfo.Validator);
            // A null validator from the data entry keeps the one set from the layout.
            // CreateViewModel, by contrast, assigns the result even when it is null.
            if (!ReferenceEquals(null, validator))
            {
                viewModel.Validator = validator;
            }
        }

        public override PackedAsciiControlViewModel CreateViewModel(FdtPackedAsciiControlInfo layoutInfo)
        {
            PackedAsciiControlViewModel viewModel = new PackedAsciiControlViewModel();

            MapLayoutAttributes(viewModel, layoutInfo);


            viewModel.AutoSize = layoutInfo.AutoSize;
            viewModel.StringLength = layoutInfo.StringLength;

            // OverwriteSize and OverwriteLabelLines are optional. When absent, the view model
            // keeps its own defaults for height, width and label lines.
            if (layoutInfo.OverwriteSize != null)
            {
                viewModel.ControlHeight = layoutInfo.OverwriteSize.ControlHeight;
                viewModel.ControlWidth = layoutInfo.OverwriteSize.ControlWidth;
            }

            if (layoutInfo.OverwriteLabelLines != null)
            {
                viewModel.LabelLines = layoutInfo.OverwriteLabelLines.LabelLines;
            }

            viewModel.Validator = CreateValidator(layoutInfo.Validator);

            return viewModel;
        }
    }
}
