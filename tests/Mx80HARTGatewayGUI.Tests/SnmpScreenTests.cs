/*
 * Shows the SNMP configuration control with the view model fetched under key "6" and checks the
 * loaded manager addresses, texts and check boxes. It then pushes a device update while the view
 * is released and checks that reattaching shows it without sending anything back. User edits to a
 * text field and a check box must each reach the Dtm under their own SetValue key. The CheckBox
 * helper digs the inner WinForms CheckBox out of the named CustomCheckBox.
 */
using System.Linq;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views;
using Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// SNMP Configuration, attached to the view model the mapper made.
    /// </summary>
    public class SnmpScreenTests
    {
        [Fact]
        public void SnmpConfigurationShowsTheSettingsAndSendsEdits()
        {
            Gateway gateway = new Gateway();
            SNMPConfigControl view = new SNMPConfigControl();
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<SNMPConfigControlViewModel>("6"));

                Assert.Equal("192.168.0.10", Forms.Find<FdtIpAddressControl>(view, "TAG_IPAddressMgr1").EditText);
                Assert.Equal("192.168.0.11", Forms.Find<FdtIpAddressControl>(view, "TAG_IPAddressMgr2").EditText);
                Assert.Equal("Hall 2", Forms.Find<FdtTextControl>(view, "TAG_SysLocation").EditText);
                Assert.Equal("Operator", Forms.Find<FdtTextControl>(view, "TAG_SysContact").EditText);
                Assert.Equal("alarm", Forms.Find<FdtTextControl>(view, "TAG_SNMPTrap").EditText);
                CheckBox manager = CheckBox(view, "chkSNMPManager");
                CheckBox trap = CheckBox(view, "chkEnableTrap");
                Assert.Equal("SNMP Manager", manager.Text);
                Assert.False(manager.Checked);
                Assert.Equal("Enable Authentication Failure Trap", trap.Text);
                Assert.True(trap.Checked);

                // The update arrives while the view is detached and is picked up when it is
                // attached again. No SetValue for TAG_EnableTrap follows, because a refresh from
                // the device is not sent back as an edit.
                view.ReleaseViewModelElement();
                gateway.Controller.UpdateViewData("<ViewData><ControlData tag=\"TAG_EnableTrap\" value=\"&lt;Par IsChecked=&quot;0&quot; Modified=&quot;0&quot;/&gt;\"/></ViewData>");
                view.AttachViewModelElement(gateway.View<SNMPConfigControlViewModel>("6"));
                Assert.False(trap.Checked);
                Assert.Null(gateway.Dtm.LastSet("SetValue::TAG_EnableTrap"));

                FdtTextControl get = Forms.Find<FdtTextControl>(view, "TAG_SNMPGet");
                // Only CommitEdit sends the text. Setting EditText alone does not.
                get.EditText = "monitor";
                get.CommitEdit();
                // Ticking the inner box sends a CustomCheckBox document with Val 1.
                manager.Checked = true;

                Assert.Equal("monitor", gateway.Dtm.LastSet("SetValue::TAG_SNMPGet"));
                Assert.EndsWith("<CustomCheckBox><Par Id=\"TAG_SNMPManager\" Val=\"1\" /></CustomCheckBox>",
                    (string)gateway.Dtm.LastSet("SetValue::TAG_SNMPManager"));
            }
        }

        /// <summary>
        /// Single throws unless exactly one CustomCheckBox has this name and it holds exactly one
        /// CheckBox.
        /// </summary>
        private static CheckBox CheckBox(Control view, string name)
        {
            return Forms.All(view).OfType<CustomCheckBox>().Single(c => c.Name == name).Controls.OfType<CheckBox>().Single();
        }
    }
}
