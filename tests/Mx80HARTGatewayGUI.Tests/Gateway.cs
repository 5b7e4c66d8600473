/*
 * Builds the controller, mapper and view model on a TestDtm, in the same chain as the main view,
 * and exposes them to the screen tests. The assembly attribute stops the tests from running in
 * parallel, so tests that show WinForms forms run one at a time.
 */
using System.Linq;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// The controller and view model as MainView creates them, on a test DTM.
    /// </summary>
    internal class Gateway
    {
        public readonly TestDtm Dtm;
        public readonly DtmUiViewModel ViewModel;
        public readonly Mx80HARTDtmController Controller;

        public Gateway() : this(TestDtm.WithData())
        {
        }

        public Gateway(TestDtm dtm)
        {
            Dtm = dtm;
            ViewModel = new DtmUiViewModel { LogService = new LogService() };
            // The text resources read from the same DTM and log to the view model's log service.
            TextResources textResources = new TextResources(dtm, ViewModel.LogService);
            Mx80HARTDtmViewModelMapper mapper = new Mx80HARTDtmViewModelMapper(ViewModel, textResources);
            Controller = new Mx80HARTDtmController(dtm, ViewModel, mapper, textResources, "42");
            // The layout and the DTM info are loaded here, so every test has its application views
            // and navigation before any control is shown.
            Controller.InitializeLayoutFromDtm();
            Controller.UpdateDtmInfo();
            ViewModel.AutoSetStatusAreaState = true;
        }

        /// <summary>
        /// Single throws unless exactly one control in the application area has the tag.
        /// </summary>
        public T Control<T>(string tag) where T : ControlViewModel
        {
            return (T)ViewModel.ApplicationArea.FindControlsByTag(tag).Single();
        }

        /// <summary>
        /// Views are looked up by application view id, for example "1" for General Information or
        /// "10" for EtherNet/IP.
        /// </summary>
        public T View<T>(string viewId) where T : ApplicationViewBaseViewModel
        {
            return (T)ViewModel.ApplicationArea.ApplicationViews.Single(v => v.ApplicationViewId == viewId);
        }
    }
}
