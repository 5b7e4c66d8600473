/*
 * Builds a BitEnumeratedControlViewModel from an FDT bit-enumerated control description and later
 * refreshes it from control data. CreateViewModel runs once per control to set layout, labels,
 * validator and the list of bit enumerators. MapControlData can then run for each control-data
 * update, and it only overwrites the fields that the update carries.
 */
using System.Collections.Generic;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    internal class BitEnumeratedControlDataMapper : ParameterControlDataMapper<FdtBitEnumeratedControlInfo, ControlDataInfo, BitEnumeratedControlViewModel>
    {
        public override BitEnumeratedControlViewModel CreateViewModel(FdtBitEnumeratedControlInfo fdtBitEnumeratedControlInfo)
        {
            var result = new BitEnumeratedControlViewModel();
            MapLayoutAttributes(result, fdtBitEnumeratedControlInfo);
            // Label lines are replaced only when the description carries an override; otherwise
            // the view model keeps its existing LabelLines.
            if (fdtBitEnumeratedControlInfo.OverwriteLabelLines != null)
            {
                result.LabelLines = fdtBitEnumeratedControlInfo.OverwriteLabelLines.LabelLines;
            }
            result.Validator = CreateValidator(fdtBitEnumeratedControlInfo.Validator);

            // BitEnumeratorList must be non-null here. The list is sized to the enumerator count
            // and filled in document order, so the view model gets the bits in the same order as
            // the XML.
            var bitEnumeratorViewModels = new List<BitEnumeratorViewModel>(fdtBitEnumeratedControlInfo.BitEnumeratorList.BitEnumerators.Length);
            foreach (BitEnumeratorInfo bitEnumeratorInfo in fdtBitEnumeratedControlInfo.BitEnumeratorList.BitEnumerators)
            {
                var bitEnumeratorViewModel = new BitEnumeratorViewModel()
                                                 {
                                                     Label = bitEnumeratorInfo.Label,
                                                     Tooltip = bitEnumeratorInfo.Tooltip,
                                                     Value = bitEnumeratorInfo.Value,
                                                 };
                bitEnumeratorViewModels.Add(bitEnumeratorViewModel);
            }

            result.SetBitEnumerators(bitEnumeratorViewModels);

            return result;
        }

        public override void MapControlData(ControlDataInfo controlDataInfo,
                                            BitEnumeratedControlViewModel viewModel)
        {
            base.MapControlData(controlDataInfo, viewModel);
            // A null flag, or a null validator from CreateValidator, leaves the values from
            // CreateViewModel or an earlier update in place, so partial updates do not clear them.
            if (!ReferenceEquals(null, controlDataInfo.InconsistentFlag))
            {
                viewModel.SemanticError = controlDataInfo.InconsistentFlag;
            }
            var validator = CreateValidator(controlDataInfo.Validator);
            if (!ReferenceEquals(null, validator))
            {
                viewModel.Validator = validator;
            }
        }
    }
}
