/*
 * This test drives the I/O Image screen. It shows an IOImageControl for view model "7" and checks
 * that the mapping grid rows are built as a group with its process-data children. Ticking a
 * checkbox must send the IOScanning XML for that parameter and read it back, and read-back XML
 * must update the existing rows. Select all is only passed on as an action click.
 */
using System.Linq;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// I/O Image with its process-data mapping grid, attached to the view model the mapper made.
    /// </summary>
    public class IOImageScreenTests
    {
        [Fact]
        public void ProcessDataRowsAreBuiltTickedUpdatedAndSelectedAll()
        {
            Gateway gateway = new Gateway();
            IOImageControl view = new IOImageControl();
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<IOImageControlViewModel>("7"));
                string clicked = null;
                gateway.ViewModel.ActionControlClicked += (s, e) => clicked = e.Tag;
                IOMappingGrid grid = Forms.All(view).OfType<IOMappingGrid>().Single();
                IOMappingGridEntry[] rows = grid.Rows.Cast<IOMappingGridEntry>().ToArray();

                // G0 is the group row, with P0 and P1 as its children.
                Assert.Equal(new[] { "G0", "P0", "P1" }, rows.Select(r => r.ViewModelElement.Tag));
                Assert.Same(rows[0], rows[1].ParentNode);
                // The Cells helper takes columns 0, 2 and 3: the name, the checkbox and the user
                // label.
                Assert.Equal(new object[] { "Channel 0 status", true, "Ch0_Status" }, Cells(rows[1]));
                Assert.Equal(new object[] { "Primary variable", false, "Ch0_PV" }, Cells(rows[2]));

                // Making the cell current and setting its editing value before raising the content
                // click reproduces a user ticking P1's checkbox.
                grid.CurrentCell = rows[2].Cells[2];
                ((IDataGridViewEditingCell)rows[2].Cells[2]).EditingCellFormattedValue = true;
                Forms.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(2, rows[2].Index));
                // The sent XML holds only P1, with the new tick, its current label and the
                // modified flag.
                Assert.EndsWith("<IOScanning><Par Id=\"P1\" IsChecked=\"1\" UserDefinedLabel=\"Ch0_PV\" Modified=\"1\" /></IOScanning>",
                    (string)gateway.Dtm.LastSet("SetValue::TAG_IOCNTRL"));
                Assert.Contains("ItemKeyConfigDataSingle::TAG_IOCNTRL::P1", gateway.Dtm.Gets);

                // The read-back unticks P0 and renames its label to "Status". The rows array from
                // before is checked, so the update must land on the existing row.
                gateway.Controller.UpdateViewData("<ViewData><ControlData tag=\"TAG_IOCNTRL\" value=\"&lt;IOScanning&gt;&lt;Par Id=&quot;P0&quot; IsChecked=&quot;0&quot; UserDefinedLabel=&quot;Status&quot; Modified=&quot;1&quot;/&gt;&lt;/IOScanning&gt;\"/></ViewData>");
                Assert.Equal(new object[] { "Channel 0 status", false, "Status" }, Cells(rows[1]));
                Assert.True(rows[1].ViewModelElement.Modified);

                // Select all is reported only as an ActionControlClicked event carrying its tag.
                Forms.Find<FdtButtonControl>(view, "TAG_SelectAll").PerformClick();
                Assert.Equal("TAG_SelectAll", clicked);
            }
        }

        private static object[] Cells(IOMappingGridEntry row)
        {
            return new[] { row.Cells[0].Value, row.Cells[2].Value, row.Cells[3].Value };
        }
    }
}
