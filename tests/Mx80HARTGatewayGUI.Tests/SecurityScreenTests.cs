/*
 * Exercises the security access grid. Tests show a SecurityView with the view model fetched under
 * key "9", and Cells reads columns 0, 2, 3 and 4 as index, IP address, subnet-enabled text and
 * mask. Changes come either from the user, through Forms.Edit or a raised Delete key, and are
 * checked on SetValue::TAG_SecurityGrid. Or they come from the device, through
 * Controller.UpdateViewData, and are checked on the same row objects. A row's mask cell is locked
 * while its subnet is off.
 */
using System.Linq;
using System.Windows.Forms;
using Mx80HARTGatewayGUI.Views;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// Security with its access grid, attached to the view model the mapper made.
    /// </summary>
    public class SecurityScreenTests
    {
        [Fact]
        public void HostRowsAreBuiltAndUpdatedFromTheReadBack()
        {
            Gateway gateway = new Gateway();
            SecurityView view = Show(gateway);
            using (view.FindForm())
            {
                SecurityGridEntry[] rows = Forms.Rows<SecurityGridEntry>(view);

                Assert.Equal(new object[] { "1", "192.168.1.10", "Yes", "255.255.255.0" }, Cells(rows[0]));
                // Row 2 holds "..." where no address or mask is set, and its subnet is off.
                Assert.Equal(new object[] { "2", "...", "No", "..." }, Cells(rows[1]));
                Assert.True(rows[1].Cells[4].ReadOnly);
                Assert.False(rows[0].Cells[4].ReadOnly);

                // The update changes P_SecurityItem_2 in place, so the rows array taken earlier
                // still reflects it.
                gateway.Controller.UpdateViewData("<ViewData><ControlData tag=\"TAG_SecurityGrid\" value=\"&lt;SecurityGrid&gt;&lt;Par Id=&quot;P_SecurityItem_2&quot; "
                    + "IpAddr=&quot;10.0.0.5&quot; SubnetMask=&quot;255.0.0.0&quot; SubnetEnabled=&quot;1&quot; Modified=&quot;1&quot;/&gt;&lt;/SecurityGrid&gt;\"/></ViewData>");

                Assert.Equal(new object[] { "2", "10.0.0.5", "Yes", "255.0.0.0" }, Cells(rows[1]));
                Assert.True(rows[1].ViewModelElement.Modified);
                // Turning the subnet on unlocks the mask cell.
                Assert.False(rows[1].Cells[4].ReadOnly);
            }
        }

        [Fact]
        public void NestedGroupIsShownUnderItsParentAndSendsItsOwnId()
        {
            // Replace rewrites each self-closing group with Modified 0 that is directly followed
            // by another ParamGroup, so that it encloses a new group, P_SecurityItem_3.
            TestDtm dtm = TestDtm.WithData();
            dtm.Items["CompleteDataSet"] = ((string)dtm.Items["CompleteDataSet"]).Replace("Modified=&quot;0&quot;/&gt;&lt;ParamGroup",
                "Modified=&quot;0&quot;&gt;&lt;ParamGroup UniqueID=&quot;P_SecurityItem_3&quot; Index=&quot;3&quot; IpAddr=&quot;...&quot; SubnetMask=&quot;...&quot; "
                + "SubnetEnabled=&quot;0&quot; Modified=&quot;0&quot;/&gt;&lt;/ParamGroup&gt;&lt;ParamGroup");
            Gateway gateway = new Gateway(dtm);
            SecurityView view = Show(gateway);
            using (view.FindForm())
            {
                SecurityGridEntry[] rows = Forms.Rows<SecurityGridEntry>(view);
                // The child row appears right after its parent and before the next sibling, which
                // gives the order 1, 3, 2.
                Assert.Equal(new object[] { "1", "3", "2" }, rows.Select(row => row.Cells[0].Value));
                Assert.Same(rows[0], rows[1].ParentNode);

                Forms.Edit(rows[1], 2, "10.0.0.7");

                // The edit on the nested row is sent under that row's own Id, not its parent's.
                Assert.Contains("<Par Id=\"P_SecurityItem_3\" IpAddr=\"10.0.0.7\"", (string)gateway.Dtm.LastSet("SetValue::TAG_SecurityGrid"));
            }
        }

        [Fact]
        public void EditsAreValidatedSentAndCorrected()
        {
            Gateway gateway = new Gateway();
            SecurityView view = Show(gateway);
            using (view.FindForm())
            {
                SecurityGridEntry row = Forms.Rows<SecurityGridEntry>(view)[0];
                SecurityControlViewModel control = gateway.Control<SecurityControlViewModel>("TAG_SecurityGrid");

                // A loopback address fails validation, so nothing is sent.
                Forms.Edit(row, 2, "127.0.0.1");
                Assert.False(row.ViewModelElement.Valid);
                Assert.False(control.Valid);
                Assert.Null(gateway.Dtm.LastSet("SetValue::TAG_SecurityGrid"));

                Forms.Edit(row, 2, "192.168.1.20");
                // The whole Par is sent, including the unchanged mask and SubnetEnabled.
                Assert.EndsWith("<SecurityGrid><Par Id=\"P_SecurityItem_1\" IpAddr=\"192.168.1.20\" SubnetMask=\"255.255.255.0\" SubnetEnabled=\"1\" /></SecurityGrid>",
                    (string)gateway.Dtm.LastSet("SetValue::TAG_SecurityGrid"));
                // After the send, the edited item is read back by its own key.
                Assert.Contains("ItemKeyConfigDataSingle::TAG_SecurityGrid::P_SecurityItem_1", gateway.Dtm.Gets);
                Assert.True(control.Valid);
                Assert.Equal(0, control.ErrorCounter);
            }
        }

        [Fact]
        public void AddressAndMaskRulesKeepTheirBoundaries()
        {
            SecurityGridEntryViewModel row = new SecurityGridEntryViewModel();

            Assert.All(new[] { "", "...", "192.168.1.10", "223.1.1.1", "0.0.0.0" }, ip => Assert.True(row.Validate(ip, "...", false), ip));
            Assert.All(new[] { "224.0.0.1", "127.0.0.1", "169.254.1.1", "192.168.1.300", "::1" }, ip => Assert.False(row.Validate(ip, "...", false), ip));
            Assert.All(new[] { "255.255.255.0", "255.255.255.252", "128.0.0.0" }, mask => Assert.True(row.Validate("10.0.0.1", mask, true), mask));
            Assert.All(new[] { "0.0.0.0", "255.255.255.254", "255.255.255.255", "255.0.255.0", "" }, mask => Assert.False(row.Validate("10.0.0.1", mask, true), mask));
            // A good mask does not rescue a bad address.
            Assert.False(row.Validate("127.0.0.1", "255.0.0.0", true));
            Assert.False(row.Validate("::1", "255.0.0.0", true));
        }

        [Fact]
        public void DeleteOnTwoRowsSendsOneFlatClearDocument()
        {
            Gateway gateway = new Gateway();
            SecurityView view = Show(gateway);
            using (view.FindForm())
            {
                SecurityGridEntry[] rows = Forms.Rows<SecurityGridEntry>(view);
                SecurityGrid grid = (SecurityGrid)rows[0].ParentTreeGrid;
                // Make a cell on row 0 current and select one cell on each of two rows, so that
                // Delete covers two rows at once.
                grid.CurrentCell = rows[0].Cells[2];
                rows[0].Cells[2].Selected = true;
                rows[1].Cells[3].Selected = true;

                // Forms.Raise calls the grid's OnKeyDown with Delete, as a key press would.
                Forms.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));

                string sent = (string)gateway.Dtm.LastSet("SetValue::TAG_SecurityGrid");
                // Splitting on the opening tag yields one more piece than there are tags. Two rows
                // must still give exactly one SecurityGridClearRowID wrapper.
                Assert.Equal(1, sent.Split(new[] { "<SecurityGridClearRowID>" }, System.StringSplitOptions.None).Length - 1);
                Assert.Contains("<Par Id=\"P_SecurityItem_1\" />", sent);
                Assert.Contains("<Par Id=\"P_SecurityItem_2\" />", sent);
                Assert.EndsWith("</SecurityGridClearRowID>", sent);
            }
        }

        /// <summary>
        /// Shows the control, then attaches the view model fetched under key "9".
        /// </summary>
        private static SecurityView Show(Gateway gateway)
        {
            SecurityView view = new SecurityView();
            Forms.Show(view);
            view.AttachViewModelElement(gateway.View<SecurityViewModel>("9"));
            return view;
        }

        /// <summary>
        /// Column 1 is left out of the comparison.
        /// </summary>
        private static object[] Cells(SecurityGridEntry row)
        {
            return new[] { row.Cells[0].Value, row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value };
        }
    }
}
