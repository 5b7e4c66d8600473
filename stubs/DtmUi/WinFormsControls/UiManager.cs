// Stand-in for the DTM UI library (Windows Forms half): the registry of the control and view
// templates, which creates the controls and screens of the view models.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace MmSoftware.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Creates the control of a control view model of type TViewModel.
    /// </summary>
    public class WinFormsControlTemplate<TViewModel, TControl> : UiManager.ITemplate
        where TViewModel : ControlViewModel
        where TControl : Control, IDtmUiArea<TViewModel>, new()
    {
        Control UiManager.ITemplate.Create(ViewModelElement viewModel, UiManager uiManager)
        {
            TControl control = new TControl();
            FdtControl fdtControl = control as FdtControl;
            if (fdtControl != null)
            {
                fdtControl.UiManager = uiManager;
            }
            control.AttachViewModelElement((TViewModel)viewModel);
            return control;
        }

        void UiManager.ITemplate.Release(Control control)
        {
            ((TControl)control).ReleaseViewModelElement();
        }
    }

    /// <summary>
    /// Creates the screen of an application view model of type TViewModel.
    /// </summary>
    public class WinFormsApplicationViewTemplate<TViewModel, TView> : UiManager.ITemplate
        where TViewModel : ApplicationViewBaseViewModel
        where TView : ApplicationView, IDtmUiArea<TViewModel>, new()
    {
        Control UiManager.ITemplate.Create(ViewModelElement viewModel, UiManager uiManager)
        {
            TView view = new TView();
            view.UiManager = uiManager;
            view.Dock = DockStyle.Fill;
            // Through the interface: the view's own overload, not the base's.
            ((IDtmUiArea<TViewModel>)view).AttachViewModelElement((TViewModel)viewModel);
            return view;
        }

        void UiManager.ITemplate.Release(Control control)
        {
            ((IDtmUiArea<TViewModel>)control).ReleaseViewModelElement();
        }
    }

    /// <summary>
    /// Holds the templates, creates controls and screens from them, and asks the help provider for
    /// help when the user presses F1 in the owner.
    /// </summary>
    public class UiManager : IDisposable
    {
        /// <summary>
        /// What a template does.
        /// </summary>
        public interface ITemplate
        {
            Control Create(ViewModelElement viewModel, UiManager uiManager);

            void Release(Control control);
        }

        private readonly Control _owner;
        private readonly HelpProviderViewModel _helpProvider;
        private readonly ILogService _logService;
        private readonly Dictionary<Type, ITemplate> _templates = new Dictionary<Type, ITemplate>();
        private readonly Dictionary<Control, ITemplate> _created = new Dictionary<Control, ITemplate>();
        private readonly List<ApplicationArea> _applicationAreas = new List<ApplicationArea>();

        /// <summary>
        /// Creates the manager of the user interface in the owner; the application areas in the
        /// owner show their screens through it.
        /// </summary>
        public UiManager(Control owner, HelpProviderViewModel helpProvider, ILogService logService, string baseDirectory)
        {
            _owner = owner;
            _helpProvider = helpProvider;
            _logService = logService;
            BaseDirectory = baseDirectory;
            _owner.HelpRequested += HandleHelpRequested;
            FindApplicationAreas(owner);
            foreach (ApplicationArea area in _applicationAreas)
            {
                area.UiManager = this;
            }
        }

        /// <summary>
        /// The folder relative file names are taken from.
        /// </summary>
        public string BaseDirectory { get; private set; }

        public void RegisterControlTemplate<TViewModel, TControl>(WinFormsControlTemplate<TViewModel, TControl> template)
            where TViewModel : ControlViewModel
            where TControl : Control, IDtmUiArea<TViewModel>, new()
        {
            _templates[typeof(TViewModel)] = template;
        }

        public void RegisterApplicationViewTemplate<TViewModel, TView>(WinFormsApplicationViewTemplate<TViewModel, TView> template)
            where TViewModel : ApplicationViewBaseViewModel
            where TView : ApplicationView, IDtmUiArea<TViewModel>, new()
        {
            _templates[typeof(TViewModel)] = template;
        }

        /// <summary>
        /// Creates the control of a control view model; null when no template is registered.
        /// </summary>
        internal Control CreateControl(ControlViewModel viewModel)
        {
            return Create(viewModel);
        }

        internal void ReleaseControl(Control control)
        {
            ITemplate template;
            if (_created.TryGetValue(control, out template))
            {
                template.Release(control);
                _created.Remove(control);
            }
        }

        /// <summary>
        /// Creates the screen of a view model in the container; null when no template is registered.
        /// </summary>
        internal Control CreateView(ApplicationViewBaseViewModel viewModel, Control container)
        {
            Control view = Create(viewModel);
            if (view != null)
            {
                container.Controls.Add(view);
            }
            return view;
        }

        internal void ReleaseView(Control view)
        {
            ReleaseControl(view);
            if (view.Parent != null)
            {
                view.Parent.Controls.Remove(view);
            }
            view.Dispose();
        }

        public void Dispose()
        {
            _owner.HelpRequested -= HandleHelpRequested;
            foreach (ApplicationArea area in _applicationAreas)
            {
                area.UiManager = null;
            }
        }

        private Control Create(ViewModelElement viewModel)
        {
            ITemplate template;
            if (!_templates.TryGetValue(viewModel.GetType(), out template))
            {
                if (_logService != null)
                {
                    _logService.LogMessage(LogLevel.Warning, "UiManager", "No template for " + viewModel.GetType().Name);
                }
                return null;
            }
            Control control = template.Create(viewModel, this);
            _created[control] = template;
            return control;
        }

        private void FindApplicationAreas(Control control)
        {
            ApplicationArea area = control as ApplicationArea;
            if (area != null)
            {
                _applicationAreas.Add(area);
            }
            foreach (Control child in control.Controls)
            {
                FindApplicationAreas(child);
            }
        }

        private void HandleHelpRequested(object sender, HelpEventArgs e)
        {
            _helpProvider.RequestHelp();
            e.Handled = true;
        }
    }
}
