/*
 * These tests drive MainView as the frame does. Start shows it and calls Init with a test DTM, and
 * the tests then use its buttons, properties and UpdateUI calls while checking the Sets, Gets and
 * close requests the DTM recorded. Edit commits a polling address change that the DTM reads back
 * as modified, which turns the view dirty. CetDtm and ModificationFrame add a frame that must
 * authorize a change before it is applied and that records each validate and apply call.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Interop.dtmMANAGERSatellite_01;
using Jigfdt.Fdt100;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views;
using SchneiderElectric.Cet.FrameDtm;
using SchneiderPrivateControlInterface.Interop;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// MainView as the frame creates it, initialised with a test DTM.
    /// </summary>
    public class MainViewTests
    {
        /// <summary>
        /// The invoke id passed to Init comes back in every close request the view sends.
        /// </summary>
        private const string InvokeId = "7";
        private const string Online = "<DTMInfo name=\"Gateway 1\" state=\"online\"/>";

        [Fact]
        public void StartShowsTheTreeTheFirstViewAndTheStatus()
        {
            TestDtm dtm = TestDtm.WithData();
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                // There is a single root node, "General Information", with 12 children.
                TreeNode root = Forms.All(view).OfType<NavigationArea>().Single().Tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("General Information", root.Text);
                Assert.Equal(12, root.Nodes.Count);
                Assert.IsType<DeviceInfoControl>(Forms.All(view).OfType<ApplicationArea>().Single().CurrentView);
                // After start, rack and slot info is disabled on the General Information view
                // model.
                Assert.True(view.ViewModel.ApplicationArea.ApplicationViews.OfType<DeviceInfoControlViewModel>().Single().IsRackAndSlotInfoDisabled);
                Assert.Equal("Offline  |  Local data set", Forms.All(view).OfType<StatusArea>().Single().StatusText);
                Assert.Equal("Gateway 1", view.ViewModel.IdentificationArea.DeviceName);
                Assert.False(Button(view, "OK").Enabled);
                Assert.False(Button(view, "Apply").Enabled);
                Assert.True(Button(view, "Cancel").Enabled);
                // Init registers the view with the DTM, and PrepareToRelease clears that
                // registration again.
                Assert.Same(view, dtm.RegisteredControl);
            }
        }

        [Fact]
        public void EditEnablesOkAndApplyAndApplySendsTheChanges()
        {
            TestDtm dtm = TestDtm.WithData();
            // This item is read after Apply and marks TAG_Polling as no longer modified, which
            // clears the dirty state.
            dtm.Items["OnApplyDataSet"] = "<ViewData><ControlData tag=\"TAG_Polling\" modified=\"false\"/></ViewData>";
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                // GetProperty("Dirty") returns the state as an XML document whose value attribute
                // is "false" or "true".
                Assert.Equal(DirtyProperty("false"), Dirty(view));

                Edit(view, dtm);
                Assert.True(Button(view, "OK").Enabled);
                Assert.True(Button(view, "Apply").Enabled);
                Assert.Equal(DirtyProperty("true"), Dirty(view));

                Button(view, "Apply").PerformClick();
                Assert.Equal("ApplyChanges", dtm.Sets.Last().Key);
                Assert.Equal("OnApplyDataSet", dtm.Gets.Last());
                Assert.False(Button(view, "Apply").Enabled);
                Assert.Equal(DirtyProperty("false"), Dirty(view));
                // Apply keeps the view open, while OK and Cancel ask the frame to close.
                Assert.Empty(dtm.CloseRequests);

                string value;
                // An unknown property name returns 4 with a null value, whereas Dirty returns 0.
                Assert.Equal(4, ((ICetDtmActiveX)view).GetProperty("Other", out value));
                Assert.Null(value);
            }
        }

        [Fact]
        public void CancelAndOkAskTheFrameToClose()
        {
            TestDtm dtm = TestDtm.WithData();
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                // Cancel sends CancelChanges even with nothing edited, and asks to close with the
                // invoke id.
                Button(view, "Cancel").PerformClick();
                Assert.Equal("CancelChanges", dtm.Sets.Last().Key);
                Assert.Equal(new[] { InvokeId }, dtm.CloseRequests);

                Edit(view, dtm);
                Button(view, "OK").PerformClick();
                Assert.Equal("ApplyChanges", dtm.Sets.Last().Key);
                Assert.Equal(new[] { InvokeId, InvokeId }, dtm.CloseRequests);
            }
        }

        [Fact]
        public void ModificationFrameValidatesBeforeAndRecordsAfterTheChanges()
        {
            // This DTM implements ICetDtmCore, so the view reaches the modification frame and the
            // identification area is hidden.
            CetDtm dtm = TestDtm.WithData<CetDtm>();
            dtm.Items["SystemTag"] = "Property_Gateway";
            // The SystemTag and LastModification items are passed as the two arguments of every
            // validate and apply call.
            dtm.Items["LastModification"] = "TAG_Polling";
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                Assert.False(Forms.All(view).OfType<IdentificationArea>().Single().Visible);
                Edit(view, dtm);

                dtm.Frame.Authorized = false;
                // With validation refused, Apply records only the Validate call and sends no
                // ApplyChanges.
                Button(view, "Apply").PerformClick();
                Assert.Equal(new[] { "Validate Property_Gateway TAG_Polling" }, dtm.Frame.Calls);
                Assert.DoesNotContain(dtm.Sets, s => s.Key == "ApplyChanges");

                dtm.Frame.Authorized = true;
                Button(view, "OK").PerformClick();
                // OK validates again, and once validation succeeds the changes are sent and the
                // frame records the Apply.
                Assert.Equal(new[] { "Validate Property_Gateway TAG_Polling", "Validate Property_Gateway TAG_Polling", "Apply Property_Gateway TAG_Polling" }, dtm.Frame.Calls);
                Assert.Equal("ApplyChanges", dtm.Sets.Last().Key);
                Assert.Equal(new[] { InvokeId }, dtm.CloseRequests);
            }
        }

        [Fact]
        public void ActionControlClickSendsItAndRefreshesTheView()
        {
            TestDtm dtm = TestDtm.WithData();
            dtm.DtmInfo = Online;
            // This item is read after the button click to refresh the host communication view.
            dtm.Items["HostCommunicationStatus"] = "<ViewData><ControlData tag=\"TAG_NoOfCmds\" value=\"0\"/></ViewData>";
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                // Child item 1 is the view that holds the reset-counters button.
                view.ViewModel.Navigation.RootElements[0].ChildItems[1].Activate();

                Forms.Find<FdtButtonControl>(view, "TAG_ResetCounters").PerformClick();

                Assert.Equal("ButtonClick::TAG_ResetCounters", dtm.Sets.Last().Key);
                Assert.Equal("HostCommunicationStatus", dtm.Gets.Last());
                Assert.Equal("0", Forms.Find<FdtTextControl>(view, "TAG_NoOfCmds").EditText);

                // Without the item, the click is still sent and the shown value stays at "0".
                dtm.Items.Remove("HostCommunicationStatus");
                Forms.Find<FdtButtonControl>(view, "TAG_ResetCounters").PerformClick();
                Assert.Equal(2, dtm.Sets.Count(s => s.Key == "ButtonClick::TAG_ResetCounters"));
                Assert.Equal("0", Forms.Find<FdtTextControl>(view, "TAG_NoOfCmds").EditText);
            }
        }

        [Fact]
        public void UpdateUiMapsTheStatusRereadsAKeyAndReloadsTheLayout()
        {
            TestDtm dtm = TestDtm.WithData();
            dtm.Items["HostCommunicationStatus"] = "<ViewData><ControlData tag=\"TAG_NoOfCmds\" value=\"0\"/></ViewData>";
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                IUpdateUI updateUi = view;

                updateUi.UpdateUI(1, "<DTMInfo name=\"Gateway 2\" state=\"online\"/>");
                Assert.Equal(ConnectionState.Online, view.ViewModel.StatusArea.ConnectionState);
                Assert.Equal("Gateway 2", view.ViewModel.IdentificationArea.DeviceName);

                // Type 100 names a DTM item key, and the view rereads that key into the matching
                // controls.
                updateUi.UpdateUI(100, "HostCommunicationStatus");
                Assert.Equal("0", view.ViewModel.ApplicationArea.FindControlsByTag("TAG_NoOfCmds").Cast<TextControlViewModel>().Single().Value);

                view.ViewModel.Navigation.RootElements[0].ChildItems[1].Activate();
                // A LayoutDescription key reads the layout again, reloads the controls with the
                // data set value 1234, and returns to the first view.
                updateUi.UpdateUI(100, "LayoutDescription");
                Assert.Equal(2, dtm.Gets.Count(key => key == "LayoutDescription"));
                Assert.Equal("1234", view.ViewModel.ApplicationArea.FindControlsByTag("TAG_NoOfCmds").Cast<TextControlViewModel>().Single().Value);
                Assert.IsType<DeviceInfoControl>(Forms.All(view).OfType<ApplicationArea>().Single().CurrentView);
            }
        }

        [Fact]
        public void TimerAsksTheShownViewForARescanOnceOnline()
        {
            TestDtm dtm = TestDtm.WithData();
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                // While offline, 1300 ms of timer ticks send no button click.
                Pump(1300);
                Assert.DoesNotContain(dtm.Sets, s => s.Key.StartsWith("ButtonClick::"));

                ((IUpdateUI)view).UpdateUI(1, Online);
                Pump(1300);
                // Once online, the timer asks the shown first view to rescan through its
                // TAG_Default button.
                Assert.Contains(dtm.Sets, s => s.Key == "ButtonClick::TAG_Default");

                // Child item 3 is the Instrument Status view, whose rescan tag replaces
                // TAG_Default.
                view.ViewModel.Navigation.RootElements[0].ChildItems[3].Activate();
                Pump(1300);
                Assert.Equal("ButtonClick::TAG_RescanInstrStatus", dtm.Sets.Last().Key);
            }
        }

        [Fact]
        public void HelpButtonAsksTheDtmForTheHostAndTheCulture()
        {
            TestDtm dtm = TestDtm.WithData();
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                // Clearing the reads leaves only the two reads made by the Help button.
                dtm.Gets.Clear();

                Button(view, "Help").PerformClick();

                Assert.Equal(new[] { "IsRunningInsideUnity", "CurrentUICulture" }, dtm.Gets);
            }
        }

        [Fact]
        public void ReleaseCancelsUnappliedChangesAndUnregisters()
        {
            TestDtm dtm = TestDtm.WithData();
            MainView view = Start(dtm);
            using (view.FindForm())
            {
                Edit(view, dtm);

                ((IFdtActiveX)view).PrepareToRelease();

                // Unapplied changes are cancelled on release, and the view asks the frame to
                // close.
                Assert.Equal("CancelChanges", dtm.Sets.Last().Key);
                Assert.Equal(new[] { InvokeId }, dtm.CloseRequests);
                Assert.Null(dtm.RegisteredControl);
                // Release also drops the view model.
                Assert.Null(view.ViewModel);
            }
        }

        /// <summary>
        /// The view is shown before Init, so its controls exist when the layout is attached.
        /// </summary>
        private static MainView Start(TestDtm dtm)
        {
            MainView view = new MainView();
            Forms.Show(view);
            ((IFdtActiveX)view).Init(InvokeId, dtm);
            return view;
        }

        /// <summary>
        /// Changes the polling address, which the DTM reads back as modified.
        /// </summary>
        private static void Edit(MainView view, TestDtm dtm)
        {
            // The read-back item is stored before the commit, so the read that follows the send
            // already finds the modified value.
            dtm.Items["ItemKeyConfigDataSingle::TAG_Polling"] = "<ViewData><ControlData tag=\"TAG_Polling\" value=\"6\" modified=\"true\"/></ViewData>";
            FdtTextControl polling = Forms.Find<FdtTextControl>(view, "TAG_Polling");
            polling.EditText = "6";
            polling.CommitEdit();
        }

        private static Button Button(MainView view, string text)
        {
            return Forms.All(view).OfType<ActionArea>().Single().Buttons.Single(b => b.Text == text);
        }

        private static string Dirty(MainView view)
        {
            string value;
            // Reading Dirty must return 0, and only the output value is handed back.
            Assert.Equal(0, ((ICetDtmActiveX)view).GetProperty("Dirty", out value));
            return value;
        }

        private static string DirtyProperty(string value)
        {
            // The expected text must match exactly, including the spaces around each equals sign.
            return "<?xml version = \"1.0\" encoding = \"UTF-8\"?><Dirty xmlns:xsi = \"http://www.w3.org/2001/XMLSchema-instance\" "
                + "xsi:noNamespaceSchemaLocation = \"DirtySchema.xsd\" value = \"" + value + "\" />";
        }

        /// <summary>
        /// Runs the message loop for the time, so that timers fire.
        /// </summary>
        private static void Pump(int milliseconds)
        {
            // The loop sleeps 10 ms between DoEvents calls, so WinForms timers can fire on this
            // thread for the whole period.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A DTM inside a frame that authorizes and records modifications.
        /// </summary>
        private class CetDtm : TestDtm, ICetDtmCore
        {
            /// <summary>
            /// One frame is kept for each DTM, so its recorded calls and the Authorized switch
            /// persist across clicks.
            /// </summary>
            public readonly ModificationFrame Frame = new ModificationFrame();

            public ICetFrame GetCetFrame()
            {
                return Frame;
            }

            public string GetDtmID()
            {
                return "Dtm1";
            }
        }

        private class ModificationFrame : ICetFrame, ICetControlFrameModification
        {
            /// <summary>
            /// Calls records each validate and apply as "&lt;verb&gt; &lt;system tag&gt; &lt;last
            /// modification&gt;".
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Authorized is false by default, so validation refuses until a test sets it.
            /// </summary>
            public bool Authorized;

            public void GetActiveXPresenter(string dtmId, string functionId, object activeX, out string tagName, out ICetFrameActiveXPresenter presenter)
            {
                // The DTM id is returned as the tag name with no presenter.
                tagName = dtmId;
                presenter = null;
            }

            public void ValidateModification(string systemTag, string lastModification, out bool modificationAuthorized)
            {
                Calls.Add("Validate " + systemTag + " " + lastModification);
                // The Authorized value at the time of the call decides whether the view may apply.
                modificationAuthorized = Authorized;
            }

            public void ApplyModification(string systemTag, string lastModification, out bool modificationApplied)
            {
                Calls.Add("Apply " + systemTag + " " + lastModification);
                // Apply always reports success.
                modificationApplied = true;
            }
        }
    }
}
