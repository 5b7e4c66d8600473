/*
 * This test shows the whole application and navigation area in a form, with a UiManager that has
 * the generic view and control templates registered. Selecting navigation entries then shows a
 * GenericApplicationView or a GenericTabbedApplicationView, built from the layout the controller
 * loaded. The test checks that text edits reach the DTM only when valid and that button clicks
 * come back as events.
 */
using System.Linq;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// Generic and tabbed screens and the areas, from the layout through the controller, shown
    /// through the templates as MainView registers them.
    /// </summary>
    public class LibraryViewTests
    {
        [Fact]
        public void GenericAndTabbedViewsShowTheirControlsAndPassEditsAndClicksOn()
        {
            Gateway gateway = new Gateway();
            AdvancedApplicationArea areas = new AdvancedApplicationArea();
            using (Form form = Forms.Show(areas))
            {
                // Register adds the template pairs, so the application area can create WinForms
                // views and controls for the generic view models.
                UiManager uiManager = Register(new UiManager(form, gateway.ViewModel.HelpProvider, gateway.ViewModel.LogService, "."));
                // With AutoNavigate set, selecting a tree node below shows that node's view.
                gateway.ViewModel.AutoNavigate = true;
                areas.ApplicationArea.AttachViewModelElement(gateway.ViewModel.ApplicationArea);
                areas.NavigationArea.AttachViewModelElement(gateway.ViewModel.Navigation);
                string clicked = null;
                gateway.ViewModel.ActionControlClicked += (s, e) => clicked = e.Tag;

                // This selects the eleventh child under the root node, which shows a generic view.
                areas.NavigationArea.Tree.SelectedNode = areas.NavigationArea.Tree.Nodes[0].Nodes[10];

                Assert.IsType<GenericApplicationView>(areas.ApplicationArea.CurrentView);
                FdtTextControl timeout = Forms.Find<FdtTextControl>(areas, "TXT_1");
                Assert.Equal("250", timeout.EditText);
                timeout.EditText = "300";
                timeout.CommitEdit();
                Assert.Equal("300", gateway.Dtm.LastSet("SetValue::TXT_1"));
                // 70000 fails validation, so the count of TXT_1 sends below stays at 1 from the
                // "300" edit.
                timeout.EditText = "70000";
                timeout.CommitEdit();
                Assert.False(timeout.ViewModelElement.Valid);
                Assert.Equal(1, gateway.Dtm.Sets.Count(s => s.Key == "SetValue::TXT_1"));
                Forms.Find<FdtButtonControl>(areas, "BTN_1").PerformClick();
                Assert.Equal("BTN_1", clicked);

                // The tabbed view is opened through its navigation view model, without using the
                // tree.
                gateway.ViewModel.Navigation.RootElements[0].ChildItems[11].Activate();

                GenericTabbedApplicationView tabs = Assert.IsType<GenericTabbedApplicationView>(areas.ApplicationArea.CurrentView);
                Assert.Equal(new[] { "Tab A", "Tab B" }, tabs.TabControl.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("b", Forms.Find<FdtTextControl>(tabs, "TXT_B").EditText);
                // The UiManager is disposed while the form is still open.
                uiManager.Dispose();
            }
        }

        /// <summary>
        /// The generic views and the standard controls, as MainView registers them.
        /// </summary>
        private static UiManager Register(UiManager uiManager)
        {
            // These registrations map each view model type to the WinForms view or control that
            // shows it.
            uiManager.RegisterApplicationViewTemplate(new WinFormsApplicationViewTemplate<GenericApplicationViewViewModel, GenericApplicationView>());
            uiManager.RegisterApplicationViewTemplate(new WinFormsApplicationViewTemplate<GenericTabbedApplicationViewViewModel, GenericTabbedApplicationView>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<TextControlViewModel, FdtTextControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<ComboBoxControlViewModel, FdtComboBoxControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<StaticTextControlViewModel, FdtStaticTextControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<CaptionControlViewModel, FdtCaptionControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<BitEnumeratedControlViewModel, FdtBitEnumeratedControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<ImageControlViewModel, FdtImageControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<OptionControlViewModel, FdtOptionControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<PackedAsciiControlViewModel, FdtPackedAsciiControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<ButtonControlViewModel, FdtButtonControl>());
            uiManager.RegisterControlTemplate(new WinFormsControlTemplate<IpAddressControlViewModel, FdtIpAddressControl>());
            return uiManager;
        }
    }
}
