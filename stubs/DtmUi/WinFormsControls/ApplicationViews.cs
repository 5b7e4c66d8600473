// Stand-in for the DTM UI library (Windows Forms half): the application views, the screens that
// the application area shows.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace MmSoftware.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Base of the screens of the application area.
    /// </summary>
    public class ApplicationView : UserControl
    {
        /// <summary>
        /// The user interface manager that created the view.
        /// </summary>
        internal UiManager UiManager { get; set; }

        /// <summary>
        /// Prepares the view to show the view model: it scrolls when its controls do not fit.
        /// </summary>
        public void AttachViewModelElement(ApplicationViewBaseViewModel viewModelElement)
        {
            AutoScroll = true;
        }
    }

    /// <summary>
    /// Shows one control a control view model, created from the registered control templates and
    /// placed by the layout: in rows and columns, or at their x and y.
    /// </summary>
    public class GenericApplicationView : ApplicationView, IDtmUiArea<GenericApplicationViewViewModel>
    {
        private const int ColumnWidth = 360;
        private const int Spacing = 8;
        private readonly List<Control> _controls = new List<Control>();

        public GenericApplicationViewViewModel ViewModelElement { get; private set; }

        public void AttachViewModelElement(GenericApplicationViewViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            base.AttachViewModelElement(viewModelElement);
            ViewModelElement = viewModelElement;
            int x = Spacing;
            int y = Spacing;
            int rowHeight = 0;
            foreach (ControlViewModel controlViewModel in viewModelElement.Controls)
            {
                Control control = UiManager.CreateControl(controlViewModel);
                if (control == null)
                {
                    continue;
                }
                FdtControl fdtControl = control as FdtControl;
                if (fdtControl != null)
                {
                    fdtControl.SetApplicationView(this);
                }
                if (viewModelElement.LayoutManager == LayoutManager.Absolute)
                {
                    control.Location = new Point(controlViewModel.LocationX, controlViewModel.LocationY);
                }
                else
                {
                    if (controlViewModel.NewRow && _controls.Count > 0)
                    {
                        y += rowHeight + 4;
                        rowHeight = 0;
                    }
                    x = Spacing + controlViewModel.Column * ColumnWidth;
                    control.Location = new Point(x, y);
                    rowHeight = System.Math.Max(rowHeight, control.Height);
                }
                _controls.Add(control);
                Controls.Add(control);
            }
        }

        public void ReleaseViewModelElement()
        {
            foreach (Control control in _controls)
            {
                UiManager.ReleaseControl(control);
                Controls.Remove(control);
                control.Dispose();
            }
            _controls.Clear();
            ViewModelElement = null;
        }
    }

    /// <summary>
    /// Shows a tab a view of a tabbed view model.
    /// </summary>
    public class GenericTabbedApplicationView : ApplicationView, IDtmUiArea<GenericTabbedApplicationViewViewModel>
    {
        private readonly TabControl _tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly List<Control> _views = new List<Control>();

        public GenericTabbedApplicationView()
        {
            Controls.Add(_tabControl);
        }

        public GenericTabbedApplicationViewViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// The tabs.
        /// </summary>
        public TabControl TabControl
        {
            get { return _tabControl; }
        }

        public void AttachViewModelElement(GenericTabbedApplicationViewViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            base.AttachViewModelElement(viewModelElement);
            ViewModelElement = viewModelElement;
            foreach (ApplicationViewBaseViewModel tabViewModel in viewModelElement.ApplicationViews)
            {
                TabPage page = new TabPage(tabViewModel.Label);
                _tabControl.TabPages.Add(page);
                Control view = UiManager.CreateView(tabViewModel, page);
                if (view != null)
                {
                    _views.Add(view);
                }
            }
        }

        public void ReleaseViewModelElement()
        {
            foreach (Control view in _views)
            {
                UiManager.ReleaseView(view);
            }
            _views.Clear();
            _tabControl.TabPages.Clear();
            ViewModelElement = null;
        }
    }
}
