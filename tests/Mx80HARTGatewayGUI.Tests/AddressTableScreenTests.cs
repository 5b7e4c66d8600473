/*
 * Checks the address table screen. Each test builds a Gateway over the test DTM and calls Show,
 * which puts an AddressTableView on a form and attaches the view model of application view "11".
 * The test then drives the screen through the controller, through cell edits or through a button
 * click, and checks grid rows, match icons, channel validation and what is sent to the DTM. The
 * using on view.FindForm() disposes the form, and with it the view, at the end of each test.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.FdtActiveX;
using Mx80HARTGatewayGUI.Helpers;
using Mx80HARTGatewayGUI.Views;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// The address table screen, attached to the view model the mapper made.
    /// </summary>
    public class AddressTableScreenTests
    {
        /// <summary>
        /// A DTMInfo document with only the online state, passed with reason 1, which the interop
        /// enum names MaintainView.
        /// </summary>
        private const string Online = "<DTMInfo state=\"online\"/>";

        [Fact]
        public void RowsShowTheDevicesWithTheirMatchIcons()
        {
            Gateway gateway = new Gateway();
            AddressTableView view = Show(gateway);
            using (view.FindForm())
            {
                AddressTableGridEntry[] rows = Forms.Rows<AddressTableGridEntry>(view);

                // Bitmap cells are compared as null, so the icon column (index 1) is checked only
                // by type and identity in the asserts below; column 0 holds the channel and column
                // 2 the device name.
                Assert.Equal(new object[] { "2", null, "TT-101", "5", "Vendor A", "01/02/2015", "Tank temperature" },
                    rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value is Bitmap ? null : c.Value));
                Assert.Equal("PT-202", rows[1].Cells[2].Value);
                Assert.IsType<Bitmap>(rows[0].Cells[1].Value);
                // The second device has a real match icon, not the transparent placeholder.
                Assert.NotSame(ImageLibrary.Instance.Transparent, rows[1].Cells[1].Value);

                // Dev_2 gets an empty Match, Dev_1 is removed with Remove="1", and Dev_3 is added
                // on channel 4 as FT-303; the inner XML is escaped because it sits in the value
                // attribute.
                gateway.Controller.UpdateViewData("<ViewData><ControlData tag=\"TAG_AddressTable\" value=\"&lt;AddressTable&gt;&lt;Par Id=&quot;Dev_2&quot; "
                    + "Match=&quot;&quot;/&gt;&lt;Par Id=&quot;Dev_1&quot; Remove=&quot;1&quot;/&gt;&lt;Par Id=&quot;Dev_3&quot; Channel=&quot;4&quot; Name=&quot;FT-303&quot;/&gt;&lt;/AddressTable&gt;\"/></ViewData>");

                // The rows are fetched again after the update, which leaves Dev_2 followed by the
                // new Dev_3; with an empty or absent Match, every icon is the transparent one.
                rows = Forms.Rows<AddressTableGridEntry>(view);
                Assert.Equal(new object[] { "Dev_2", "Dev_3" }, rows.Select(row => row.Tag));
                Assert.All(rows, row => Assert.Same(ImageLibrary.Instance.Transparent, row.Cells[1].Value));
            }
        }

        [Fact]
        public void ValidChannelIsSentAndAnInvalidOneRestored()
        {
            Gateway gateway = new Gateway();
            AddressTableView view = Show(gateway);
            using (view.FindForm())
            {
                AddressTableGridEntry row = Forms.Rows<AddressTableGridEntry>(view)[0];

                // Channel 9 is out of range, so the cell falls back to "2" and no SetValue reaches
                // the DTM.
                Forms.Edit(row, 0, "9");
                Assert.Equal("2", row.Cells[0].Value);
                Assert.Null(gateway.Dtm.LastSet("SetValue::TAG_AddressTable"));

                // Channel 7 is accepted: it is sent with the device's Id and DeviceName, read back
                // under a key ending in the device id, and then shown in the cell.
                Forms.Edit(row, 0, "7");
                Assert.EndsWith("<AddressTableParam><Par Id=\"Dev_1\" Channel=\"7\" DeviceName=\"TT-101\" /></AddressTableParam>",
                    (string)gateway.Dtm.LastSet("SetValue::TAG_AddressTable"));
                Assert.Contains("ItemKeyConfigDataSingle::TAG_AddressTable::Dev_1", gateway.Dtm.Gets);
                Assert.Equal("7", row.Cells[0].Value);
            }
        }

        [Fact]
        public void ChannelRuleAllowsFourChannelsOnAnAhoDevice()
        {
            Gateway gateway = new Gateway();
            AddressTableView view = Show(gateway);
            using (view.FindForm())
            {
                AddressTableEntryViewModel row = Forms.Rows<AddressTableGridEntry>(view)[0].ViewModelElement;

                // The limits are 0 and 7; negative, too large and non-numeric text are all
                // refused.
                Assert.All(new[] { "0", "7" }, channel => Assert.True(row.ValidateEntry(channel), channel));
                Assert.All(new[] { "-1", "8", "x" }, channel => Assert.False(row.ValidateEntry(channel), channel));

                // A DTMInfo that names an AHO device narrows the valid channels to 0 through 3.
                gateway.Controller.UpdateUi(new UpdateUiArgs(1, "<DTMInfo name=\"MX AHO 1\" state=\"online\"/>"));
                Assert.True(row.ValidateEntry("3"));
                Assert.False(row.ValidateEntry("4"));
            }
        }

        [Fact]
        public void ResetIsEnabledOnlineAndClicked()
        {
            Gateway gateway = new Gateway();
            AddressTableView view = Show(gateway);
            using (view.FindForm())
            {
                string clicked = null;
                gateway.ViewModel.ActionControlClicked += (s, e) => clicked = e.Tag;
                FdtButtonControl reset = Forms.Find<FdtButtonControl>(view, "TAG_ResetAddressTable");
                // The reset button stays disabled until the DTM reports online.
                Assert.False(reset.Enabled);

                gateway.Controller.UpdateUi(new UpdateUiArgs(1, Online));
                Assert.True(reset.Enabled);
                reset.PerformClick();

                Assert.Equal("TAG_ResetAddressTable", clicked);
            }
        }

        private static AddressTableView Show(Gateway gateway)
        {
            AddressTableView view = new AddressTableView();
            Forms.Show(view);
            // View "11" is the address table in the test layout; attaching it after Show gives the
            // grid a handle before rows are built.
            view.AttachViewModelElement(gateway.View<AddressTableViewModel>("11"));
            return view;
        }
    }
}
