// Stand-in for the DTM UI library (view-model half): the view model of a DTM user interface, its
// areas, the navigation and the application views.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace MmSoftware.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// The view model of a DTM user interface: its areas, help and logging. It passes the clicks of
    /// the action controls on, navigates when a navigation element is activated and, when asked,
    /// keeps the status area's parameter state in step with the parameter controls.
    /// </summary>
    public class DtmUiViewModel : ViewModelElement
    {
        private readonly HelpProviderViewModel _helpProvider;
        private IdentificationAreaViewModel _identificationArea;
        private StatusAreaViewModel _statusArea;
        private ActionAreaViewModel _actionArea;
        private ApplicationAreaViewModel _applicationArea;
        private NavigationViewModel _navigation;
        private bool _autoSetStatusAreaState;

        public DtmUiViewModel()
        {
            _helpProvider = new HelpProviderViewModel(this);
        }

        public event EventHandler<ViewModelElementPropertyChangingEventArgs> PropertyChanging;

        public event EventHandler<ActionControlClickedEventArgs> ActionControlClicked;

        public ILogService LogService { get; set; }

        public HelpProviderViewModel HelpProvider
        {
            get { return _helpProvider; }
        }

        public bool AutoNavigate { get; set; }

        public bool AutoSetNavigationElementStates { get; set; }

        public bool PrivateDialogEnabled { get; set; }

        public bool AutoSetStatusAreaState
        {
            get { return _autoSetStatusAreaState; }
            set
            {
                _autoSetStatusAreaState = value;
                UpdateParameterState();
            }
        }

        public IdentificationAreaViewModel IdentificationArea
        {
            get { return _identificationArea; }
            set { ReplaceArea(ref _identificationArea, value, "IdentificationArea"); }
        }

        public StatusAreaViewModel StatusArea
        {
            get { return _statusArea; }
            set
            {
                ReplaceArea(ref _statusArea, value, "StatusArea");
                UpdateParameterState();
            }
        }

        public ActionAreaViewModel ActionArea
        {
            get { return _actionArea; }
            set { ReplaceArea(ref _actionArea, value, "ActionArea"); }
        }

        public ApplicationAreaViewModel ApplicationArea
        {
            get { return _applicationArea; }
            set
            {
                ConnectControls(false);
                ReplaceArea(ref _applicationArea, value, "ApplicationArea");
                ConnectControls(true);
                UpdateParameterState();
            }
        }

        public NavigationViewModel Navigation
        {
            get { return _navigation; }
            set
            {
                if (_navigation != null)
                {
                    _navigation.NavigationElementActivated -= HandleNavigationElementActivated;
                }
                if (value != null)
                {
                    value.NavigationElementActivated += HandleNavigationElementActivated;
                }
                ReplaceArea(ref _navigation, value, "Navigation");
            }
        }

        /// <summary>
        /// Announces the replacement before and after it.
        /// </summary>
        private void ReplaceArea<T>(ref T field, T value, string propertyName) where T : ViewModelElement
        {
            EventHandler<ViewModelElementPropertyChangingEventArgs> handler = PropertyChanging;
            if (handler != null)
            {
                handler(this, new ViewModelElementPropertyChangingEventArgs(propertyName));
            }
            field = value;
            Adopt(value);
            OnPropertyChanged(propertyName);
        }

        private void ConnectControls(bool connect)
        {
            if (_applicationArea == null)
            {
                return;
            }
            foreach (ControlViewModel control in _applicationArea.AllControls())
            {
                IActionControl actionControl = control as IActionControl;
                if (actionControl != null)
                {
                    actionControl.Clicked -= HandleActionControlClicked;
                    if (connect)
                    {
                        actionControl.Clicked += HandleActionControlClicked;
                    }
                }
                control.PropertyChanged -= HandleControlPropertyChanged;
                if (connect)
                {
                    control.PropertyChanged += HandleControlPropertyChanged;
                }
            }
        }

        private void HandleActionControlClicked(object sender, ActionControlClickedEventArgs e)
        {
            EventHandler<ActionControlClickedEventArgs> handler = ActionControlClicked;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void HandleControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "State")
            {
                UpdateParameterState();
            }
        }

        /// <summary>
        /// Error while a parameter control is invalid, Dirty while one is modified.
        /// </summary>
        private void UpdateParameterState()
        {
            if (!_autoSetStatusAreaState || _statusArea == null || _applicationArea == null)
            {
                return;
            }
            ParameterState state = ParameterState.None;
            foreach (ControlViewModel control in _applicationArea.AllControls())
            {
                ParameterControlViewModel parameter = control as ParameterControlViewModel;
                if (parameter == null)
                {
                    continue;
                }
                if (!parameter.Valid)
                {
                    state = ParameterState.Error;
                    break;
                }
                if (parameter.Modified)
                {
                    state = ParameterState.Dirty;
                }
            }
            _statusArea.ParameterState = state;
        }

        private void HandleNavigationElementActivated(object sender, NavigationElementActivatedEventArgs e)
        {
            if (AutoSetNavigationElementStates)
            {
                _navigation.SetActiveElement(e.NavigationElement);
            }
            if (AutoNavigate && _applicationArea != null)
            {
                _applicationArea.CurrentViewId = e.NavigationElement.ApplicationViewId;
            }
        }
    }

    /// <summary>
    /// Raises HelpRequest with the help context of the view that is shown.
    /// </summary>
    public class HelpProviderViewModel
    {
        private readonly DtmUiViewModel _owner;

        internal HelpProviderViewModel(DtmUiViewModel owner)
        {
            _owner = owner;
        }

        public event EventHandler<OnlineHelpRequestedEventArgs> HelpRequest;

        public void RequestHelp()
        {
            string helpContextId = null;
            if (_owner.ApplicationArea != null && _owner.ApplicationArea.CurrentView != null)
            {
                helpContextId = _owner.ApplicationArea.CurrentView.HelpContextId;
            }
            EventHandler<OnlineHelpRequestedEventArgs> handler = HelpRequest;
            if (handler != null)
            {
                handler(this, new OnlineHelpRequestedEventArgs(helpContextId));
            }
        }
    }

    public class OnlineHelpRequestedEventArgs : EventArgs
    {
        public OnlineHelpRequestedEventArgs(string helpContextId)
        {
            HelpContextId = helpContextId;
        }

        public string HelpContextId { get; private set; }
    }

    public class IdentificationAreaViewModel : ViewModelElement
    {
        private string _deviceName;
        private string _deviceType;
        private string _dtmSpecificLine;

        public string DeviceName
        {
            get { return _deviceName; }
            set { SetProperty(ref _deviceName, value, "DeviceName"); }
        }

        public string DeviceType
        {
            get { return _deviceType; }
            set { SetProperty(ref _deviceType, value, "DeviceType"); }
        }

        public string DtmSpecificLine
        {
            get { return _dtmSpecificLine; }
            set { SetProperty(ref _dtmSpecificLine, value, "DtmSpecificLine"); }
        }
    }

    public class StatusAreaViewModel : ViewModelElement
    {
        private ConnectionState _connectionState;
        private string _connectionStateText;
        private bool _communicationInProgress;
        private string _communicationInProgressText;
        private InstanceDataSetState _instanceDataSetState;
        private string _instanceDataSetStateText;
        private string _userInfo;
        private bool _userInfoVisible;
        private ParameterState _parameterState;
        private string _parameterStateText;
        private bool _deviceDiagnosisStateVisible;
        private bool _directMode;
        private string _directModeText;
        private DataSource _dataSource;
        private string _dataSourceText;

        public ConnectionState ConnectionState
        {
            get { return _connectionState; }
            set { SetProperty(ref _connectionState, value, "ConnectionState"); }
        }

        public string ConnectionStateText
        {
            get { return _connectionStateText; }
            set { SetProperty(ref _connectionStateText, value, "ConnectionStateText"); }
        }

        public bool CommunicationInProgress
        {
            get { return _communicationInProgress; }
            set { SetProperty(ref _communicationInProgress, value, "CommunicationInProgress"); }
        }

        public string CommunicationInProgressText
        {
            get { return _communicationInProgressText; }
            set { SetProperty(ref _communicationInProgressText, value, "CommunicationInProgressText"); }
        }

        public InstanceDataSetState InstanceDataSetState
        {
            get { return _instanceDataSetState; }
            set { SetProperty(ref _instanceDataSetState, value, "InstanceDataSetState"); }
        }

        public string InstanceDataSetStateText
        {
            get { return _instanceDataSetStateText; }
            set { SetProperty(ref _instanceDataSetStateText, value, "InstanceDataSetStateText"); }
        }

        public string UserInfo
        {
            get { return _userInfo; }
            set { SetProperty(ref _userInfo, value, "UserInfo"); }
        }

        public bool UserInfoVisible
        {
            get { return _userInfoVisible; }
            set { SetProperty(ref _userInfoVisible, value, "UserInfoVisible"); }
        }

        /// <summary>
        /// Set by the DTM UI view model while it keeps the state in step with the parameters.
        /// </summary>
        public ParameterState ParameterState
        {
            get { return _parameterState; }
            internal set { SetProperty(ref _parameterState, value, "ParameterState"); }
        }

        public string ParameterStateText
        {
            get { return _parameterStateText; }
            set { SetProperty(ref _parameterStateText, value, "ParameterStateText"); }
        }

        public bool DeviceDiagnosisStateVisible
        {
            get { return _deviceDiagnosisStateVisible; }
            set { SetProperty(ref _deviceDiagnosisStateVisible, value, "DeviceDiagnosisStateVisible"); }
        }

        public bool DirectMode
        {
            get { return _directMode; }
            set { SetProperty(ref _directMode, value, "DirectMode"); }
        }

        public string DirectModeText
        {
            get { return _directModeText; }
            set { SetProperty(ref _directModeText, value, "DirectModeText"); }
        }

        public DataSource DataSource
        {
            get { return _dataSource; }
            set { SetProperty(ref _dataSource, value, "DataSource"); }
        }

        public string DataSourceText
        {
            get { return _dataSourceText; }
            set { SetProperty(ref _dataSourceText, value, "DataSourceText"); }
        }
    }

    public class ActionAreaStandardButtonViewModel : ViewModelElement
    {
        private string _text;
        private bool _enabled = true;

        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value, "Text"); }
        }

        public StandardActionButtonId ButtonId { get; set; }

        public bool Enabled
        {
            get { return _enabled; }
            set { SetProperty(ref _enabled, value, "Enabled"); }
        }
    }

    public class StandardButtonActivatedEventArgs : EventArgs
    {
        public StandardButtonActivatedEventArgs(StandardActionButtonId id)
        {
            Id = id;
        }

        public StandardActionButtonId Id { get; private set; }
    }

    /// <summary>
    /// The standard buttons and the help button at the bottom of the user interface.
    /// </summary>
    public class ActionAreaViewModel : ViewModelElement
    {
        private ReadOnlyCollection<ActionAreaStandardButtonViewModel> _standardButtons =
            new ReadOnlyCollection<ActionAreaStandardButtonViewModel>(new ActionAreaStandardButtonViewModel[0]);
        private bool _showHelpButton;

        public event EventHandler<StandardButtonActivatedEventArgs> StandardButtonActivated;

        public IEnumerable<ActionAreaStandardButtonViewModel> StandardButtons
        {
            get { return _standardButtons; }
        }

        public bool ShowHelpButton
        {
            get { return _showHelpButton; }
            set { SetProperty(ref _showHelpButton, value, "ShowHelpButton"); }
        }

        public void SetStandardButtons(IEnumerable<ActionAreaStandardButtonViewModel> buttons)
        {
            SetProperty(ref _standardButtons, new ReadOnlyCollection<ActionAreaStandardButtonViewModel>(new List<ActionAreaStandardButtonViewModel>(buttons)), "StandardButtons");
        }

        /// <summary>
        /// A standard button was clicked.
        /// </summary>
        public void ActivateStandardButton(StandardActionButtonId id)
        {
            EventHandler<StandardButtonActivatedEventArgs> handler = StandardButtonActivated;
            if (handler != null)
            {
                handler(this, new StandardButtonActivatedEventArgs(id));
            }
        }

        /// <summary>
        /// The help button was clicked.
        /// </summary>
        public void RequestHelp()
        {
            DtmUiViewModel owner = Parent as DtmUiViewModel;
            if (owner != null)
            {
                owner.HelpProvider.RequestHelp();
            }
        }
    }

    public class NavigationElementActivatedEventArgs : EventArgs
    {
        public NavigationElementActivatedEventArgs(NavigationElementViewModel navigationElement)
        {
            NavigationElement = navigationElement;
        }

        public NavigationElementViewModel NavigationElement { get; private set; }
    }

    /// <summary>
    /// The tree of navigation elements.
    /// </summary>
    public class NavigationViewModel : ViewModelElement
    {
        private ReadOnlyCollection<NavigationElementViewModel> _rootElements =
            new ReadOnlyCollection<NavigationElementViewModel>(new NavigationElementViewModel[0]);

        public event EventHandler<NavigationElementActivatedEventArgs> NavigationElementActivated;

        public IList<NavigationElementViewModel> RootElements
        {
            get { return _rootElements; }
        }

        public void SetRootElements(IEnumerable<NavigationElementViewModel> rootElements)
        {
            List<NavigationElementViewModel> elements = new List<NavigationElementViewModel>();
            if (rootElements != null)
            {
                elements.AddRange(rootElements);
            }
            SetProperty(ref _rootElements, new ReadOnlyCollection<NavigationElementViewModel>(elements), "RootElements");
        }

        internal void OnNavigationElementActivated(NavigationElementViewModel element)
        {
            EventHandler<NavigationElementActivatedEventArgs> handler = NavigationElementActivated;
            if (handler != null)
            {
                handler(this, new NavigationElementActivatedEventArgs(element));
            }
        }

        /// <summary>
        /// Marks the element active and every other one inactive.
        /// </summary>
        internal void SetActiveElement(NavigationElementViewModel activeElement)
        {
            SetActiveElement(_rootElements, activeElement);
        }

        private static void SetActiveElement(IEnumerable<NavigationElementViewModel> elements, NavigationElementViewModel activeElement)
        {
            foreach (NavigationElementViewModel element in elements)
            {
                element.IsActive = ReferenceEquals(element, activeElement);
                SetActiveElement(element.ChildItems, activeElement);
            }
        }
    }

    /// <summary>
    /// An element of the navigation tree; activating it asks to show its application view.
    /// </summary>
    public class NavigationElementViewModel : ViewModelElement
    {
        private string _label;
        private string _applicationViewId;
        private bool _isActive;
        private ReadOnlyCollection<NavigationElementViewModel> _childItems =
            new ReadOnlyCollection<NavigationElementViewModel>(new NavigationElementViewModel[0]);

        public string Label
        {
            get { return _label; }
            set { SetProperty(ref _label, value, "Label"); }
        }

        public string ApplicationViewId
        {
            get { return _applicationViewId; }
            set { SetProperty(ref _applicationViewId, value, "ApplicationViewId"); }
        }

        public bool IsActive
        {
            get { return _isActive; }
            internal set { SetProperty(ref _isActive, value, "IsActive"); }
        }

        public IList<NavigationElementViewModel> ChildItems
        {
            get { return _childItems; }
        }

        public void SetChildItems(IEnumerable<NavigationElementViewModel> children)
        {
            SetProperty(ref _childItems, new ReadOnlyCollection<NavigationElementViewModel>(new List<NavigationElementViewModel>(children)), "ChildItems");
        }

        public void Activate()
        {
            ViewModelElement ancestor = Parent;
            while (ancestor != null && !(ancestor is NavigationViewModel))
            {
                ancestor = ancestor.Parent;
            }
            if (ancestor != null)
            {
                ((NavigationViewModel)ancestor).OnNavigationElementActivated(this);
            }
        }
    }

    /// <summary>
    /// The application views and the id of the one to show.
    /// </summary>
    public class ApplicationAreaViewModel : ViewModelElement
    {
        private ReadOnlyCollection<ApplicationViewBaseViewModel> _applicationViews =
            new ReadOnlyCollection<ApplicationViewBaseViewModel>(new ApplicationViewBaseViewModel[0]);
        private string _currentViewId;

        public bool EnableIconTooltip { get; set; }

        public IEnumerable<ApplicationViewBaseViewModel> ApplicationViews
        {
            get { return _applicationViews; }
        }

        public string CurrentViewId
        {
            get { return _currentViewId; }
            set { SetProperty(ref _currentViewId, value, "CurrentViewId"); }
        }

        /// <summary>
        /// The view whose id is CurrentViewId, or null.
        /// </summary>
        public ApplicationViewBaseViewModel CurrentView
        {
            get
            {
                foreach (ApplicationViewBaseViewModel view in _applicationViews)
                {
                    if (view.ApplicationViewId == _currentViewId)
                    {
                        return view;
                    }
                }
                return null;
            }
        }

        public void SetApplicationViews(IEnumerable<ApplicationViewBaseViewModel> views)
        {
            SetProperty(ref _applicationViews, new ReadOnlyCollection<ApplicationViewBaseViewModel>(new List<ApplicationViewBaseViewModel>(views)), "ApplicationViews");
        }

        /// <summary>
        /// The controls of every view, tabbed views included, with the tag; null when there are none.
        /// </summary>
        public ControlViewModel[] FindControlsByTag(string tag)
        {
            List<ControlViewModel> found = new List<ControlViewModel>();
            foreach (ControlViewModel control in AllControls())
            {
                if (control.Tag == tag)
                {
                    found.Add(control);
                }
            }
            return found.Count > 0 ? found.ToArray() : null;
        }

        internal IEnumerable<ControlViewModel> AllControls()
        {
            List<ControlViewModel> controls = new List<ControlViewModel>();
            CollectControls(_applicationViews, controls);
            return controls;
        }

        private static void CollectControls(IEnumerable<ApplicationViewBaseViewModel> views, List<ControlViewModel> controls)
        {
            foreach (ApplicationViewBaseViewModel view in views)
            {
                ApplicationViewViewModel controlView = view as ApplicationViewViewModel;
                if (controlView != null)
                {
                    controls.AddRange(controlView.Controls);
                }
                TabbedApplicationViewViewModel tabbedView = view as TabbedApplicationViewViewModel;
                if (tabbedView != null)
                {
                    CollectControls(tabbedView.ApplicationViews, controls);
                }
            }
        }
    }

    public class ApplicationViewBaseViewModel : ViewModelElement
    {
        private string _label;

        public string ApplicationViewId { get; set; }

        public string HelpContextId { get; set; }

        public string Label
        {
            get { return _label; }
            set { SetProperty(ref _label, value, "Label"); }
        }
    }

    /// <summary>
    /// An application view made of controls.
    /// </summary>
    public class ApplicationViewViewModel : ApplicationViewBaseViewModel
    {
        private ReadOnlyCollection<ControlViewModel> _controls = new ReadOnlyCollection<ControlViewModel>(new ControlViewModel[0]);

        public IEnumerable<ControlViewModel> Controls
        {
            get { return _controls; }
        }

        public void SetControls(IEnumerable<ControlViewModel> controls)
        {
            SetProperty(ref _controls, new ReadOnlyCollection<ControlViewModel>(new List<ControlViewModel>(controls)), "Controls");
        }
    }

    public class GenericApplicationViewViewModel : ApplicationViewViewModel
    {
        public bool AutoSizeLabels { get; set; }

        public LayoutManager LayoutManager { get; set; }

        public bool VerticalDivider { get; set; }
    }

    /// <summary>
    /// An application view made of other application views.
    /// </summary>
    public class TabbedApplicationViewViewModel : ApplicationViewBaseViewModel
    {
        private ReadOnlyCollection<ApplicationViewBaseViewModel> _applicationViews =
            new ReadOnlyCollection<ApplicationViewBaseViewModel>(new ApplicationViewBaseViewModel[0]);

        public IEnumerable<ApplicationViewBaseViewModel> ApplicationViews
        {
            get { return _applicationViews; }
        }

        public void SetApplicationViews(IEnumerable<ApplicationViewBaseViewModel> views)
        {
            SetProperty(ref _applicationViews, new ReadOnlyCollection<ApplicationViewBaseViewModel>(new List<ApplicationViewBaseViewModel>(views)), "ApplicationViews");
        }
    }

    public class GenericTabbedApplicationViewViewModel : TabbedApplicationViewViewModel
    {
    }
}
