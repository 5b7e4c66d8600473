/*
 * These tests drive the Instrument Status screen for view model "5". They check the status grid
 * built from the data set, how a ticked checkbox is sent, and how read-back XML updates, removes
 * and adds rows by key. They also check that the reset button depends on the online state, and
 * that the values grid shows units and hides the last four columns for a DTM named "HART AHO 1".
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.FdtActiveX;
using Mx80HARTGatewayGUI.Views;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// Instrument Status with its status and values grids, attached to the view model the mapper made.
    /// </summary>
    public class InstrumentStatusScreenTests
    {
        [Fact]
        public void InstrumentRowsAreBuiltScannedUpdatedAndRemoved()
        {
            Gateway gateway = new Gateway();
            gateway.Controller.UpdateDtmInfo();
            InstrumentStatusView view = new InstrumentStatusView();
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<InstrumentStatusViewModel>("5"));
                InstrStatusGrid grid = Forms.All(view).OfType<InstrStatusGrid>().Single();

                // There are ten columns per row, and the last one is a checkbox.
                Assert.Equal(new object[] { "0", "Vendor A", "Temperature transmitter", "0A1B2C", "0", "0", "120", "0", "0", true }, Cells(grid.Rows[0]));
                // The second row is painted red, and its unique-id cell gets a "Duplicate device
                // ID" tooltip. Its vendor and type cells show the raw number 9999.
                Assert.Equal(new object[] { "1", "9999", "9999", "0A1B2D", "0", "64", "118", "2", "Device appeared", false }, Cells(grid.Rows[1]));
                Assert.Equal(Color.Red, grid.Rows[1].DefaultCellStyle.BackColor);
                Assert.Equal("Duplicate device ID", grid.Rows[1].Cells[3].ToolTipText);

                grid.CurrentCell = grid.Rows[1].Cells[9];
                ((IDataGridViewEditingCell)grid.Rows[1].Cells[9]).EditingCellFormattedValue = true;
                // Ticking column 9 of the row for channel 1 sends InstrStatus with Par Id "1" and
                // the modified flag.
                Forms.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(9, 1));
                Assert.EndsWith("<InstrStatus><Par Id=\"1\" Modified=\"1\" /></InstrStatus>", (string)gateway.Dtm.LastSet("SetValue::TAG_InstrumentStatus"));
                // Unlike the other grids, no single-item read-back of TAG_InstrumentStatus follows
                // the send.
                Assert.DoesNotContain(gateway.Dtm.Gets, key => key.StartsWith("ItemKeyConfigDataSingle::TAG_InstrumentStatus"));

                // Each Par is keyed as CH<channel>_<unique id>. CH0 updates tries and status, CH1
                // is removed, and CH2 is a new row. Status 8 is shown as "Device mismatch" and 32
                // as "Device disappeared".
                gateway.Controller.UpdateViewData("<ViewData><ControlData tag=\"TAG_InstrumentStatus\" value=\"&lt;InstrStatus&gt;"
                    + "&lt;Par Id=&quot;CH0_0A1B2C&quot; Tries=&quot;121&quot; Status=&quot;8&quot;/&gt;&lt;Par Id=&quot;CH1_0A1B2D&quot; Remove=&quot;1&quot;/&gt;"
                    + "&lt;Par Id=&quot;CH2_0A1B2E&quot; Channel=&quot;2&quot; DevType=&quot;4660&quot; UniqueID=&quot;0A1B2E&quot; Status=&quot;32&quot;/&gt;"
                    + "&lt;/InstrStatus&gt;\"/></ViewData>");

                // After the removal, only channels 0 and 2 are left, in that order.
                Assert.Equal(new[] { "0", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("121", grid.Rows[0].Cells[6].Value);
                Assert.Equal("Device mismatch", grid.Rows[0].Cells[8].Value);
                Assert.Equal(new object[] { "Vendor B", "Flow meter", "Device disappeared" },
                    new[] { grid.Rows[1].Cells[1].Value, grid.Rows[1].Cells[2].Value, grid.Rows[1].Cells[8].Value });
            }
        }

        [Fact]
        public void ResetIsEnabledOnlineAndClicked()
        {
            Gateway gateway = new Gateway();
            gateway.Controller.UpdateDtmInfo();
            InstrumentStatusView view = new InstrumentStatusView();
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<InstrumentStatusViewModel>("5"));
                string clicked = null;
                gateway.ViewModel.ActionControlClicked += (s, e) => clicked = e.Tag;
                FdtButtonControl reset = Forms.Find<FdtButtonControl>(view, "TAG_ResetInstrStatus");
                // The reset button is disabled while the DTM is offline.
                Assert.False(reset.Enabled);

                // UpdateUi type 1 carries DTMInfo XML, and the online state enables the reset
                // button before the click.
                gateway.Controller.UpdateUi(new UpdateUiArgs(1, "<DTMInfo state=\"online\"/>"));
                reset.PerformClick();

                Assert.True(reset.Enabled);
                Assert.Equal("TAG_ResetInstrStatus", clicked);
            }
        }

        [Fact]
        public void ValuesShowTheirUnitsAndHideChannels4To7ForAho()
        {
            TestDtm dtm = TestDtm.WithData();
            // The DTM info is replaced before the Gateway is built, so the controller reads this
            // name and the online state.
            dtm.DtmInfo = "<DTMInfo name=\"HART AHO 1\" state=\"online\"/>";
            Gateway gateway = new Gateway(dtm);
            gateway.Controller.UpdateDtmInfo();
            InstrumentStatusView view = new InstrumentStatusView();
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<InstrumentStatusViewModel>("5"));
                InstrValuesGrid grid = Forms.All(view).OfType<InstrValuesGrid>().Single();

                // Values carry their units, and empty cells stay null.
                Assert.Equal(new object[] { "Primary variable", "21.5 degC", "4.01 mA", null, null, null, "1.2 bar", null, null }, Cells(grid.Rows[0]));
                Assert.Equal(new object[] { "Current", "12.00 mA" }, Cells(grid.Rows[1]).Take(2));
                // The first five columns are visible and the last four are hidden for this device
                // name.
                Assert.Equal(new[] { true, true, true, true, true, false, false, false, false },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Visible));
            }
        }

        private static object[] Cells(DataGridViewRow row)
        {
            // Only as many cells as the grid has columns are taken.
            return row.Cells.Cast<DataGridViewCell>().Take(row.DataGridView.Columns.Count).Select(c => c.Value).ToArray();
        }
    }
}
