/*
 * These tests drive the EtherNet/IP screen. Each one builds a Gateway on a test DTM, shows an
 * EipReadOnlyView, attaches view model "10", and then checks the connection grid or edits a cell
 * and inspects what the test DTM recorded. The rows array is read once and checked again after
 * UpdateViewData, so read-back data must update the existing row objects in place rather than
 * rebuild them. One fact checks the RPI rule directly on a fresh row view model, with no form.
 */
using System.Linq;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// EtherNet/IP with its connection configuration grid, attached to the view model the mapper made.
    /// </summary>
    public class EtherNetIPScreenTests
    {
        [Fact]
        public void ConnectionRowsAreBuiltTranslatedAndUpdatedFromTheReadBack()
        {
            Gateway gateway = new Gateway();
            EipReadOnlyView view = Show(gateway);
            // FindForm returns the host form made by Forms.Show, so disposing it at the end of the
            // block closes the form and every control in it.
            using (view.FindForm())
            {
                EIPConfigGridEntry[] rows = Forms.Rows<EIPConfigGridEntry>(view);

                // The rows run header, then RPI, input mode and input size. Column 0 holds the
                // translated parameter name, column 2 the value and column 3 the unit.
                Assert.Equal(new object[] { "Input (T->O)", "RPI", "Input mode", "Input size" }, rows.Select(r => r.Cells[0].Value));
                Assert.Equal(new object[] { "100", "ms" }, new[] { rows[1].Cells[2].Value, rows[1].Cells[3].Value });
                Assert.Equal("Multicast", rows[2].Cells[2].Value);
                // The mode cell is a combo box whose items are the translated choices, and
                // "Multicast" is the one selected from the data set.
                Assert.Equal(new object[] { "Point to point", "Multicast" }, ((DataGridViewComboBoxCell)rows[2].Cells[2]).Items.Cast<object>());
                Assert.True(rows[3].Cells[2].ReadOnly);
                Assert.False(rows[1].Cells[2].ReadOnly);
                // The parameter rows hang under the "Input (T->O)" header row in the tree grid.
                Assert.Same(rows[0], rows[1].ParentNode);

                // The read-back holds escaped EIPConfig XML that sets G_RPI to 300 with the
                // Modified and ReadOnly flags. The same rows array is checked afterwards, so the
                // value, the lock and the modified mark must all land on the existing RPI row.
                gateway.Controller.UpdateViewData("<ViewData><ControlData tag=\"TAG_EIPEOConfig\" value=\"&lt;EIPConfig&gt;&lt;Par Id=&quot;G_RPI&quot; "
                    + "Val=&quot;300&quot; Modified=&quot;1&quot; ReadOnly=&quot;1&quot;/&gt;&lt;/EIPConfig&gt;\"/></ViewData>");

                Assert.Equal("300", rows[1].Cells[2].Value);
                Assert.True(rows[1].Cells[2].ReadOnly);
                Assert.True(rows[1].ViewModelElement.Modified);
            }

            TestDtm dtm = TestDtm.WithData();
            // Removing the Unit attribute from the input-size parameter checks that a parameter
            // without a unit still shows its default value of 32 in the value column.
            dtm.Items["CompleteDataSet"] = ((string)dtm.Items["CompleteDataSet"]).Replace("DefaultValue=&quot;32&quot; Unit=&quot;&quot; ", "DefaultValue=&quot;32&quot; ");
            EipReadOnlyView withoutUnit = Show(new Gateway(dtm));
            using (withoutUnit.FindForm())
            {
                Assert.Equal("32", Forms.Rows<EIPConfigGridEntry>(withoutUnit)[3].Cells[2].Value);
            }
        }

        [Fact]
        public void RpiEditIsValidatedSentAndCorrected()
        {
            Gateway gateway = new Gateway();
            EipReadOnlyView view = Show(gateway);
            using (view.FindForm())
            {
                EIPConfigGridEntry rpi = Forms.Rows<EIPConfigGridEntry>(view)[1];
                // Single throws unless exactly one control view model carries this tag.
                EIPConfigControlViewModel control = gateway.Control<EIPConfigControlViewModel>("TAG_EIPEOConfig");

                // 1001 is one above the 20..1000 range. The row and its whole control turn
                // invalid, the reason appears as a tooltip on the name cell, and nothing is sent
                // to the DTM.
                Forms.Edit(rpi, 2, "1001");
                Assert.False(rpi.ViewModelElement.Valid);
                Assert.Equal("The RPI must be from 20 to 1000 ms.", rpi.Cells[1].ToolTipText);
                Assert.False(control.Valid);
                Assert.Null(gateway.Dtm.LastSet("SetValue::TAG_EIPEOConfig"));

                // A valid value sends EIPConfig XML that holds only the changed parameter, marked
                // modified. The single item key for G_RPI is then read back.
                Forms.Edit(rpi, 2, "200");
                Assert.EndsWith("<EIPConfig><Par Id=\"G_RPI\" Value=\"200\" Modified=\"1\" /></EIPConfig>", (string)gateway.Dtm.LastSet("SetValue::TAG_EIPEOConfig"));
                Assert.Contains("ItemKeyConfigDataSingle::TAG_EIPEOConfig::G_RPI", gateway.Dtm.Gets);
                Assert.True(control.Valid);
                // The error counter back at 0 shows that the valid edit cleared the invalid one
                // before it.
                Assert.Equal(0, control.ErrorCounter);
            }
        }

        [Fact]
        public void RpiRuleKeepsItsBoundaries()
        {
            EIPConfigGridEntryViewModel row = new EIPConfigGridEntryViewModel();

            // Both ends are inclusive: 20 and 1000 pass, while 19, 1001, non-numeric text and the
            // empty string all fail.
            Assert.All(new[] { "20", "1000" }, value => Assert.True(row.Validate("G_RPI", value), value));
            Assert.All(new[] { "19", "1001", "abc", "" }, value => Assert.False(row.Validate("G_RPI", value), value));
            // Only G_RPI is range checked by this rule, so even non-numeric text passes for
            // G_InSize.
            Assert.True(row.Validate("G_InSize", "abc"));
        }

        [Fact]
        public void ChoosingTheOptionSendsIt()
        {
            Gateway gateway = new Gateway();
            EipReadOnlyView view = Show(gateway);
            using (view.FindForm())
            {
                // The option control tagged TAG_None is found, and its radio button labelled
                // "None" is checked, which sends the value "0" and reads the tag back.
                Forms.All(Forms.Find<FdtOptionControl>(view, "TAG_None")).OfType<RadioButton>().Single(r => r.Text == "None").Checked = true;

                Assert.Equal("0", gateway.Dtm.LastSet("SetValue::TAG_None"));
                Assert.Contains("ItemKeyConfigDataSingle::TAG_None", gateway.Dtm.Gets);
            }
        }

        /// <summary>
        /// The view is shown before the view model is attached, so its controls exist when binding
        /// starts. Id "10" selects the EtherNet/IP view model.
        /// </summary>
        private static EipReadOnlyView Show(Gateway gateway)
        {
            EipReadOnlyView view = new EipReadOnlyView();
            Forms.Show(view);
            view.AttachViewModelElement(gateway.View<EipReadOnlyViewModel>("10"));
            return view;
        }
    }
}
