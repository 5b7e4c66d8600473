/*
 * Tests the controller and the mapping layer against a test DTM. Creating a Gateway loads the
 * DTM's layout and data set into navigation elements, application views and control view models.
 * Edits made through ApplyValueFromString are checked against the SetItem values and GetItem keys
 * the test DTM records. Changes from the DTM side come in through UpdateUi, UpdateViewData and
 * UpdateDtmInfo, and the status area follows them. The last two tests cover text translation with
 * defaults and the exception a bad layout raises.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration;
using Mx80HARTGatewayGUI.Exceptions;
using Mx80HARTGatewayGUI.FdtActiveX;
using Mx80HARTGatewayGUI.Views;
using Mx80HARTGatewayGUI.Views.ModuleInfo;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// The controller and the mapping layer: layout and data in, edits out.
    /// </summary>
    public class ControllerTests
    {
        [Fact]
        public void LayoutAndDataSetBuildTheNavigationAndTheViews()
        {
            Gateway gateway = new Gateway();

            NavigationElementViewModel root = gateway.ViewModel.Navigation.RootElements.Single();
            Assert.Equal("1", root.ApplicationViewId);
            // One root navigation element, view "1", holds the 12 child items of the test layout.
            Assert.Equal(12, root.ChildItems.Count);
            Assert.Equal(13, gateway.ViewModel.ApplicationArea.ApplicationViews.Count());

            DeviceInfoControlViewModel deviceInfo = gateway.View<DeviceInfoControlViewModel>("1");
            Assert.Equal(16, deviceInfo.Controls.Count());
            Assert.Equal("5", gateway.Control<TextControlViewModel>("TAG_Polling").Value);
            Assert.Equal("GW01", gateway.Control<PackedAsciiControlViewModel>("TAG_Tag").Value);
            Assert.True(gateway.Control<TextControlViewModel>("TAG_DeviceName").ReadOnly);
            // View "2" is mapped to the module info view model, not to a generic one.
            Assert.IsType<ModuleInfoControlViewModel>(gateway.View<ApplicationViewViewModel>("2"));
            Assert.Equal("1", gateway.Control<ComboBoxControlViewModel>("TAG_MasterMode").Value);

            // Generic view "12" uses the table layout; its TXT_1 control carries value 250 with
            // unit ms, and three Parent steps lead from the control back to the main view model.
            GenericApplicationViewViewModel generic = gateway.View<GenericApplicationViewViewModel>("12");
            Assert.Equal(LayoutManager.Table, generic.LayoutManager);
            TextControlViewModel timeout = gateway.Control<TextControlViewModel>("TXT_1");
            Assert.Equal("250", timeout.Value);
            Assert.Equal("ms", timeout.Unit);
            Assert.Same(gateway.ViewModel, timeout.Parent.Parent.Parent);
            // Combo box choices keep the tags given in the data, in order.
            Assert.Equal(new[] { "F", "S" }, gateway.Control<ComboBoxControlViewModel>("CMB_1").Choices.Select(c => c.Tag));
            Assert.Equal("Static text from the DTM", gateway.Control<StaticTextControlViewModel>("STX_1").Label);

            GenericTabbedApplicationViewViewModel tabs = gateway.View<GenericTabbedApplicationViewViewModel>("13");
            // A tabbed view's sub-views are labelled from the layout, and their controls are
            // reachable by tag like any other.
            Assert.Equal(new[] { "Tab A", "Tab B" }, tabs.ApplicationViews.Select(v => v.Label));
            Assert.Equal("b", gateway.Control<TextControlViewModel>("TXT_B").Value);

            ParamConfigControlViewModel paramConfig = gateway.Control<ParamConfigControlViewModel>("TAG_ParamConfig");
            Assert.IsType<ParametersControlViewModel>(paramConfig.Parent);
            // Straight after loading, InitialXml equals the current value, so it serves as the
            // unedited starting point.
            Assert.Equal(paramConfig.Value, paramConfig.InitialXml);
            Assert.StartsWith("<EIPConfig>", gateway.Control<EIPConfigControlViewModel>("TAG_EIPEOConfig").InitialXml);
            Assert.IsType<SecurityViewModel>(gateway.Control<SecurityControlViewModel>("TAG_SecurityGrid").Parent);
        }

        [Fact]
        public void ValueChangeIsSentAndReadBack()
        {
            Gateway gateway = new Gateway();
            // The read-back answer is prepared beforehand, so the GetItem that follows the set
            // returns modified="true"; that answer makes Modified true and turns the status to
            // Dirty.
            gateway.Dtm.Items["ItemKeyConfigDataSingle::TAG_Polling"] =
                "<ViewData><ControlData tag=\"TAG_Polling\" value=\"7\" modified=\"true\"/></ViewData>";
            TextControlViewModel polling = gateway.Control<TextControlViewModel>("TAG_Polling");

            polling.ApplyValueFromString("7");

            Assert.Equal("7", gateway.Dtm.LastSet("SetValue::TAG_Polling"));
            Assert.Contains("ItemKeyConfigDataSingle::TAG_Polling", gateway.Dtm.Gets);
            Assert.True(polling.Modified);
            Assert.Equal(ParameterState.Dirty, gateway.ViewModel.StatusArea.ParameterState);
        }

        [Fact]
        public void ReadBackKeyNamesTheSingleParameterOfAGridValue()
        {
            Gateway gateway = new Gateway();

            // Grid values name one parameter in the read-back key: ParamConfig appends the Par Id,
            // the security grid appends ParentID and then Id. EIPConfig with two Par elements, and
            // a plain text control holding Par XML, keep only the tag.
            gateway.Control<ParamConfigControlViewModel>("TAG_ParamConfig").ApplyValueFromString(
                "<ParamConfig><Par Id=\"G_NoOfPreambles\" UserDefLbl=\"\" ConfigValue=\"6\"/></ParamConfig>");
            gateway.Control<SecurityControlViewModel>("TAG_SecurityGrid").ApplyValueFromString(
                "<SecurityGrid><Par ParentID=\"P1\" Id=\"Id5\"/></SecurityGrid>");
            gateway.Control<EIPConfigControlViewModel>("TAG_EIPEOConfig").ApplyValueFromString(
                "<EIPConfig><Par Id=\"A\"/><Par Id=\"B\"/></EIPConfig>");
            gateway.Control<TextControlViewModel>("TAG_LongTag").ApplyValueFromString("<Par Id=\"X\"/>");

            Assert.Contains("ItemKeyConfigDataSingle::TAG_ParamConfig::G_NoOfPreambles", gateway.Dtm.Gets);
            Assert.Contains("ItemKeyConfigDataSingle::TAG_SecurityGrid::P1::Id5", gateway.Dtm.Gets);
            Assert.Contains("ItemKeyConfigDataSingle::TAG_EIPEOConfig", gateway.Dtm.Gets);
            Assert.Contains("ItemKeyConfigDataSingle::TAG_LongTag", gateway.Dtm.Gets);
        }

        [Fact]
        public void ValidatorsFromLayoutAndDataRefuseValuesOutOfRange()
        {
            Gateway gateway = new Gateway();
            TextControlViewModel timeout = gateway.Control<TextControlViewModel>("TXT_1");

            // 65536 is one past the allowed maximum, so the control turns invalid, the status
            // shows Error and nothing is sent; 65535 is valid and is sent.
            timeout.ApplyValueFromString("65536");
            Assert.False(timeout.Valid);
            Assert.Equal(ParameterState.Error, gateway.ViewModel.StatusArea.ParameterState);
            Assert.Null(gateway.Dtm.LastSet("SetValue::TXT_1"));
            timeout.ApplyValueFromString("65535");
            Assert.True(timeout.Valid);
            Assert.Equal("65535", gateway.Dtm.LastSet("SetValue::TXT_1"));

            // UpdateViewData adds a double range of 0.5 to 1.5 to TXT_A, a control on a tab; 1.6
            // fails, and the limit 1.5 itself is sent.
            gateway.Controller.UpdateViewData(
                "<ViewData><ControlData tag=\"TXT_A\"><Validator type=\"numericRange_double\" min=\"0.5\" max=\"1.5\"/></ControlData></ViewData>");
            TextControlViewModel tabText = gateway.Control<TextControlViewModel>("TXT_A");
            tabText.ApplyValueFromString("1.6");
            Assert.False(tabText.Valid);
            tabText.ApplyValueFromString("1.5");
            Assert.Equal("1.5", gateway.Dtm.LastSet("SetValue::TXT_A"));

            // Under de-DE the comma is the decimal separator, so "1,2" passes as 1.2 and is sent
            // as typed. The finally block restores the thread's culture so that later tests on
            // this thread are not affected.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                gateway.Controller.UpdateViewData(
                    "<ViewData><ControlData tag=\"TXT_A\"><Validator type=\"numericRange_double\" min=\"0.5\" max=\"1.5\"/></ControlData></ViewData>");
                tabText.ApplyValueFromString("10");
                Assert.False(tabText.Valid);
                tabText.ApplyValueFromString("1,2");
                Assert.Equal("1,2", gateway.Dtm.LastSet("SetValue::TXT_A"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DtmInfoSetsTheStatusArea()
        {
            TestDtm dtm = TestDtm.WithData();
            // Each attribute fills one part of the status area: state, isCommunicating,
            // dataSetState and userLevel; the name goes to the identification area.
            dtm.DtmInfo = "<DTMInfo name=\"Gateway 7\" state=\"online\" dataSetState=\"ValidModified\" userLevel=\"Operator\" isCommunicating=\"true\"/>";
            Gateway gateway = new Gateway(dtm);

            gateway.Controller.UpdateDtmInfo();

            StatusAreaViewModel status = gateway.ViewModel.StatusArea;
            Assert.Equal(ConnectionState.Online, status.ConnectionState);
            Assert.Equal("Online", status.ConnectionStateText);
            Assert.True(status.CommunicationInProgress);
            Assert.Equal(InstanceDataSetState.ValidModified, status.InstanceDataSetState);
            Assert.Equal("Operator", status.UserInfo);
            Assert.Equal("Gateway 7", gateway.ViewModel.IdentificationArea.DeviceName);

            // Reason 1 with a DTMInfo holding only a state changes the connection state and its
            // display text.
            gateway.Controller.UpdateUi(new UpdateUiArgs(1, "<DTMInfo state=\"GoingOffline\"/>"));

            Assert.Equal(ConnectionState.GoingOffline, status.ConnectionState);
            Assert.Equal("Going offline", status.ConnectionStateText);

            // A DTMInfo holding only dataSetState updates the data set state and its text.
            gateway.Controller.UpdateUi(new UpdateUiArgs(1, "<DTMInfo dataSetState=\"InvalidModified\"/>"));

            Assert.Equal(InstanceDataSetState.InvalidModified, status.InstanceDataSetState);
            Assert.Equal("Data set modified, invalid", status.InstanceDataSetStateText);
        }

        [Fact]
        public void TextsComeFromTheDtmElseFromTheDefaults()
        {
            TestDtm dtm = new TestDtm();
            dtm.Texts["UI_TEXT_2"] = "En ligne";
            dtm.Texts["BUTTON_LABEL_OK"] = "OK";
            // A text found in the DTM wins over the built-in default: UI_TEXT_2 is the key of
            // OnlineText. OfflineText has no DTM entry, so its default is used.
            TextResources texts = new TextResources(dtm, null);

            Assert.Equal("En ligne", texts.TranslateText(TextResourceIds.OnlineText));
            Assert.Equal("Offline", texts.TranslateText(TextResourceIds.OfflineText));
            Assert.Equal("OK", texts.TranslateText("BUTTON_LABEL_OK"));
            // A key found neither in the DTM nor among the defaults comes back prefixed with "##".
            Assert.Equal("##BUTTON_LABEL_APPLY", texts.TranslateText("BUTTON_LABEL_APPLY"));
        }

        [Fact]
        public void InvalidLayoutRaisesInvalidLayoutXmlException()
        {
            TestDtm dtm = TestDtm.WithData();
            // "maybe" is not a boolean, so building the Gateway from this layout throws
            // InvalidLayoutXmlException.
            dtm.Items["LayoutDescription"] = "<UILayoutDescription><ApplicationArea enableIconTooltip=\"maybe\"/></UILayoutDescription>";

            Assert.Throws<InvalidLayoutXmlException>(() => new Gateway(dtm));
        }
    }
}
