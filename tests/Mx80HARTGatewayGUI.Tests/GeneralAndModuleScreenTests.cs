/*
 * These tests attach the General Information and Module Overview controls to the view models the
 * mapper built, check the values shown from the test data set, and check which edits reach the
 * DTM. Each test shows a control in a form, attaches the view model with id "1" or "2", then
 * changes an input or pushes read-back XML through the controller and reads the labels and fields
 * again.
 */
using System.Linq;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views;
using Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl;
using Mx80HARTGatewayGUI.Views.ModuleInfo;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// General Information and Module Overview, attached to the view models the mapper made.
    /// </summary>
    public class GeneralAndModuleScreenTests
    {
        [Fact]
        public void GeneralInformationShowsTheDataSetAndSendsEdits()
        {
            Gateway gateway = new Gateway();
            DeviceInfoControl view = new DeviceInfoControl();
            // Forms.Show returns the host form, and disposing it closes the form at the end of the
            // block.
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<DeviceInfoControlViewModel>("1"));

                Assert.Equal("Gateway 1", Forms.Find<FdtTextControl>(view, "TAG_DeviceName").EditText);
                Assert.Equal("5", Forms.Find<FdtTextControl>(view, "TAG_Polling").EditText);
                Assert.Equal("HART MUX", Forms.Find<FdtPackedAsciiControl>(view, "TAG_Descriptor").EditText);
                Assert.Equal("4", Forms.Find<FdtTextControl>(view, "TAG_SlotNumber").EditText);
                Assert.Equal("123456", Forms.Find<FdtTextControl>(view, "TAG_DiagUniqueNumber").EditText);
                // The one NumericUpDown belongs to the rack control and shows the rack number 5
                // from the data set.
                Assert.Equal(5m, Forms.All(view).OfType<NumericUpDown>().Single().Value);
                Assert.True(Forms.Find<FdtTextControl>(view, "TAG_SlotNumber").Enabled);

                FdtPackedAsciiControl tag = Forms.Find<FdtPackedAsciiControl>(view, "TAG_Tag");
                tag.EditText = "GW02";
                tag.CommitEdit();
                Assert.Equal("GW02", gateway.Dtm.LastSet("SetValue::TAG_Tag"));
                FdtTextControl polling = Forms.Find<FdtTextControl>(view, "TAG_Polling");
                polling.EditText = "64";
                polling.CommitEdit();
                // No SetValue is recorded for 64, so this polling value is stopped before it
                // reaches the DTM.
                Assert.Null(gateway.Dtm.LastSet("SetValue::TAG_Polling"));
            }

            DeviceInfoControl disabled = new DeviceInfoControl();
            using (Forms.Show(disabled))
            {
                DeviceInfoControlViewModel viewModel = gateway.View<DeviceInfoControlViewModel>("1");
                // The flag is set before attaching, so the new control reads it while binding and
                // disables both the slot field and the rack control.
                viewModel.IsRackAndSlotInfoDisabled = true;
                disabled.AttachViewModelElement(viewModel);
                Assert.False(Forms.Find<FdtTextControl>(disabled, "TAG_SlotNumber").Enabled);
                Assert.False(Forms.All(disabled).OfType<RackIdControl>().Single().Enabled);
            }
        }

        [Fact]
        public void RackChangeIsSentWithTheXmlOfTheRack()
        {
            Gateway gateway = new Gateway();
            DeviceInfoControl view = new DeviceInfoControl();
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<DeviceInfoControlViewModel>("1"));

                // Setting the numeric value is enough to send the whole rack as XML.
                Forms.All(view).OfType<NumericUpDown>().Single().Value = 7;

                string sent = (string)gateway.Dtm.LastSet("SetValue::TAG_RackId");
                // The sent XML pairs the rack kind CRA with the number 7 and the combined value
                // C007.
                Assert.Contains("<Par Id=\"TAG_RackId\" RackValue=\"CRA\" CraValue=\"7\" Val=\"C007\" />", sent);
                Assert.Contains("ItemKeyConfigDataSingle::TAG_RackId", gateway.Dtm.Gets);
            }
        }

        [Fact]
        public void ModuleOverviewShowsTheDeviceDetailsAndLaterOnes()
        {
            Gateway gateway = new Gateway();
            ModuleInfoControl view = new ModuleInfoControl();
            using (Forms.Show(view))
            {
                // Id "2" selects the Module Overview view model.
                view.AttachViewModelElement(gateway.View<ModuleInfoControlViewModel>("2"));

                Assert.Equal("Gateway", Label(view, "lblProductName"));
                // The raw family and id codes from the device XML are shown as translated text.
                Assert.Equal("Analog input", Label(view, "lblDeviceFamily"));
                Assert.Equal("Input module", Label(view, "lblProductId"));
                Assert.Equal("8", Label(view, "lblNumberOfChannels"));
                FdtComboBoxControl masterMode = Forms.Find<FdtComboBoxControl>(view, "TAG_MasterMode");
                // Selecting choice index 1 sends the value "0", so the list index and the sent
                // value are not the same number.
                masterMode.SelectChoice(1);
                Assert.Equal("0", gateway.Dtm.LastSet("SetValue::TAG_MasterMode"));

                // The read-back device has a new name, family ANALOG_OUTPUT (shown as "Analog
                // output") and 4 channels, and the labels follow it.
                gateway.Controller.UpdateViewData(
                    "<ViewData><ControlData tag=\"TAG_MyDevice\" value=\"&lt;Device name=&quot;Gateway 2&quot; deviceFamily=&quot;ANALOG_OUTPUT&quot; id=&quot;OUTPUT_MODULE&quot; numberOfChannels=&quot;4&quot;/&gt;\"/></ViewData>");

                Assert.Equal("Gateway 2", Label(view, "lblProductName"));
                Assert.Equal("Analog output", Label(view, "lblDeviceFamily"));
                Assert.Equal("4", Label(view, "lblNumberOfChannels"));

                // This device XML has no deviceFamily, and the family label keeps "Analog output"
                // from before while the channel count changes to 2.
                gateway.Controller.UpdateViewData(
                    "<ViewData><ControlData tag=\"TAG_MyDevice\" value=\"&lt;Device name=&quot;Gateway 3&quot; numberOfChannels=&quot;2&quot;/&gt;\"/></ViewData>");

                Assert.Equal("Analog output", Label(view, "lblDeviceFamily"));
                Assert.Equal("2", Label(view, "lblNumberOfChannels"));
            }
        }

        private static string Label(Control view, string name)
        {
            // Labels are matched by their control Name, and Single requires exactly one label with
            // that name.
            return Forms.All(view).OfType<Label>().Single(l => l.Name == name).Text;
        }
    }
}
