/*
 * Exercises the host communication and multiplexer status screens, each attached to the view model
 * fetched under its key. Reset buttons stay disabled until Controller.UpdateUi delivers the Online
 * DTMInfo. Clicks are caught through gateway.ViewModel.ActionControlClicked rather than on the
 * Dtm. The multiplexer status lights are read through reflection on private fields, by matching
 * each picture box's Image against the legend bitmaps. The last test checks that a release
 * followed by two attaches leaves the view subscribed to StatusArea only once.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.FdtActiveX;
using Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl;
using Mx80HARTGatewayGUI.Views.HostCommunicationStatus;
using Mx80HARTGatewayGUI.Views.MultiplexerStatus;
using SoloPictureBox;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// Host Communication Status and Multiplexer Status, attached to the view models the mapper made.
    /// </summary>
    public class StatusScreenTests
    {
        /// <summary>
        /// Passed to UpdateUi to switch the DTM state to online, which enables the reset buttons.
        /// </summary>
        private const string Online = "<DTMInfo state=\"online\"/>";

        [Fact]
        public void HostCommunicationStatusShowsTheCountersAndResetsThemOnline()
        {
            Gateway gateway = new Gateway();
            HostCommunicationStatusControl view = new HostCommunicationStatusControl();
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<HostCommunicationStatusControlViewModel>("3"));
                string clicked = null;
                gateway.ViewModel.ActionControlClicked += (s, e) => clicked = e.Tag;

                Assert.Equal("1234", Forms.Find<FdtTextControl>(view, "TAG_NoOfCmds").EditText);
                Assert.Equal("1200", Forms.Find<FdtTextControl>(view, "TAG_NoOfReplies").EditText);
                Assert.Equal("3", Forms.Find<FdtTextControl>(view, "TAG_ONoOfBursts").EditText);
                Assert.Equal("42", Forms.Find<FdtTextControl>(view, "TAG_ONoOfCmds").EditText);
                FdtButtonControl reset = Forms.Find<FdtButtonControl>(view, "TAG_ResetCounters");
                // At the start the DTM is not online, so the reset button is disabled.
                Assert.False(reset.Enabled);

                gateway.Controller.UpdateUi(new UpdateUiArgs(1, Online));
                Assert.True(reset.Enabled);
                reset.PerformClick();

                Assert.Equal("TAG_ResetCounters", clicked);
            }
        }

        [Fact]
        public void MultiplexerStatusSendsSettingsAndShowsTheStatusBits()
        {
            Gateway gateway = new Gateway();
            MultiplexerStatusControl view = new MultiplexerStatusControl();
            using (Forms.Show(view))
            {
                view.AttachViewModelElement(gateway.View<MultiplexerStatusControlViewModel>("4"));
                string clicked = null;
                gateway.ViewModel.ActionControlClicked += (s, e) => clicked = e.Tag;

                Forms.Find<FdtComboBoxControl>(view, "TAG_ScanMode").SelectChoice(0);
                FdtTextControl busyRetries = Forms.Find<FdtTextControl>(view, "TAG_BusyRetryCnt");
                // There are two commits, 6 then 4, but the asserts below expect a single recorded
                // SetValue that holds the last value, 4.
                busyRetries.EditText = "6";
                busyRetries.CommitEdit();
                busyRetries.EditText = "4";
                busyRetries.CommitEdit();
                Assert.Equal("0", gateway.Dtm.LastSet("SetValue::TAG_ScanMode"));
                Assert.Equal(1, gateway.Dtm.Sets.Count(s => s.Key == "SetValue::TAG_BusyRetryCnt"));
                Assert.Equal("4", gateway.Dtm.LastSet("SetValue::TAG_BusyRetryCnt"));

                MuxStatusControl mux = Forms.All(view).OfType<MuxStatusControl>().Single();
                // The light pattern is checked before any status arrives, then again after the
                // update with value 64.
                Assert.Equal(new[] { "_legendRed", "_legendGreen", "_legendRed", "_legendGreen" }, Lights(mux));
                gateway.Controller.UpdateViewData("<ViewData><ControlData tag=\"TAG_MuxStatus\" value=\"64\"/></ViewData>");
                Assert.Equal(new[] { "_legendGreen", "_legendRed", "_legendGreen", "_legendGreen" }, Lights(mux));

                gateway.Controller.UpdateUi(new UpdateUiArgs(1, Online));
                // The multiplexer control holds exactly one Button. Once the DTM is online,
                // clicking it reports TAG_ResetStatusCounter.
                Forms.All(mux).OfType<Button>().Single().PerformClick();
                Assert.Equal("TAG_ResetStatusCounter", clicked);
            }
        }

        [Fact]
        public void MultiplexerStatusReleasedAndAttachedAgainFollowsTheStatusOnce()
        {
            Gateway gateway = new Gateway();
            // The same view model is reused across every attach below.
            MultiplexerStatusControlViewModel viewModel = gateway.View<MultiplexerStatusControlViewModel>("4");
            MultiplexerStatusControl view = new MultiplexerStatusControl();
            view.AttachViewModelElement(viewModel);
            MuxStatusControl mux = Forms.All(view).OfType<MuxStatusControl>().Single();

            // The view goes online only after it is released, so the mux control stays disabled
            // and has no view model.
            view.ReleaseViewModelElement();
            gateway.Controller.UpdateUi(new UpdateUiArgs(1, Online));
            Assert.False(mux.Enabled);
            Assert.Null(mux.ViewModelElement);

            view.AttachViewModelElement(viewModel);
            // A second attach straight after the first must not add another subscription.
            view.AttachViewModelElement(viewModel);
            // Reads the non-public PropertyChanged backing field of ViewModelElement on StatusArea
            // and counts the handlers whose target is the view. The count must be exactly one.
            Delegate handlers = (Delegate)typeof(ViewModelElement)
                .GetField("PropertyChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(gateway.ViewModel.StatusArea);
            Assert.Equal(1, handlers.GetInvocationList().Count(d => d.Target == view));
        }

        /// <summary>
        /// The bitmap fields shown by the malfunction, configuration, cold start and more-status lights.
        /// </summary>
        private static string[] Lights(MuxStatusControl mux)
        {
            // Each box's current Image is matched by reference to the legend field holding the
            // same bitmap. Single throws if none or more than one matches.
            string[] boxes = { "cPicBoxDeviceMal", "cPicBoxConfigChanged", "cPicBoxColdStart", "cPicBoxMoreStatusAvail" };
            string[] legends = { "_legendRed", "_legendGreen", "_legendGray" };
            return boxes.Select(box =>
            {
                CustomPictureBox picture = (CustomPictureBox)Field(mux, box);
                return legends.Single(legend => ReferenceEquals(Field(mux, legend), picture.Image));
            }).ToArray();
        }

        /// <summary>
        /// Reads a non-public instance field declared on the runtime type. Private fields of base
        /// classes are not found, and a missing name makes the GetValue call fail.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
