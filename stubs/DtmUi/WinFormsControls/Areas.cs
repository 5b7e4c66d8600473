// Stand-in for the DTM UI library (Windows Forms half): the areas of a DTM user interface, that is
// identification, status, standard buttons, navigation tree and application area.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace MmSoftware.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// An area that shows a view model and follows its changes.
    /// </summary>
    public abstract class ViewModelArea<TViewModel> : UserControl where TViewModel : ViewModelElement
    {
        protected TViewModel ViewModel { get; private set; }

        public void AttachViewModelElement(TViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            ViewModel = viewModelElement;
            ViewModel.PropertyChanged += HandlePropertyChanged;
            ShowViewModel();
        }

        public void ReleaseViewModelElement()
        {
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= HandlePropertyChanged;
                ViewModel = null;
            }
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ShowViewModel();
        }

        protected abstract void ShowViewModel();
    }

    /// <summary>
    /// The device name, type and specific line, between the company logo and the device picture.
    /// </summary>
    public class IdentificationArea : ViewModelArea<IdentificationAreaViewModel>
    {
        private readonly PictureBox _logo = new PictureBox { Dock = DockStyle.Left, Width = 120 };
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Right, Width = 120 };
        private readonly Label _deviceName = new Label { Dock = DockStyle.Top, Height = 22 };
        private readonly Label _deviceType = new Label { Dock = DockStyle.Top, Height = 18 };
        private readonly Label _dtmSpecificLine = new Label { Dock = DockStyle.Top, Height = 18 };

        public IdentificationArea()
        {
            _deviceName.Font = new Font(Font.FontFamily, 11f, FontStyle.Bold);
            Controls.Add(_dtmSpecificLine);
            Controls.Add(_deviceType);
            Controls.Add(_deviceName);
            Controls.Add(_logo);
            Controls.Add(_picture);
        }

        public Image CompanyLogo
        {
            get { return _logo.Image; }
            set { _logo.Image = value; }
        }

        public PictureBoxSizeMode CompanyLogoSizeMode
        {
            get { return _logo.SizeMode; }
            set { _logo.SizeMode = value; }
        }

        public Image DevicePicture
        {
            get { return _picture.Image; }
            set { _picture.Image = value; }
        }

        public PictureBoxSizeMode DevicePictureSizeMode
        {
            get { return _picture.SizeMode; }
            set { _picture.SizeMode = value; }
        }

        /// <summary>
        /// A control of the DTM's own shown below the texts; null for none.
        /// </summary>
        public Control DtmSpecificArea { get; set; }

        public Color TextColor
        {
            get { return _deviceName.ForeColor; }
            set { _deviceName.ForeColor = _deviceType.ForeColor = _dtmSpecificLine.ForeColor = value; }
        }

        protected override void ShowViewModel()
        {
            _deviceName.Text = ViewModel.DeviceName;
            _deviceType.Text = ViewModel.DeviceType;
            _dtmSpecificLine.Text = ViewModel.DtmSpecificLine;
        }
    }

    /// <summary>
    /// The connection state, data source, parameter state and the other status texts.
    /// </summary>
    public class StatusArea : ViewModelArea<StatusAreaViewModel>
    {
        private readonly Label _text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public StatusArea()
        {
            Controls.Add(_text);
        }

        /// <summary>
        /// The texts shown, one a part.
        /// </summary>
        public string StatusText
        {
            get { return _text.Text; }
        }

        protected override void ShowViewModel()
        {
            StatusAreaViewModel viewModel = ViewModel;
            List<string> parts = new List<string>();
            parts.Add(viewModel.ConnectionStateText);
            parts.Add(viewModel.DataSourceText);
            parts.Add(viewModel.ParameterStateText);
            if (viewModel.CommunicationInProgress)
            {
                parts.Add(viewModel.CommunicationInProgressText);
            }
            if (viewModel.InstanceDataSetState != InstanceDataSetState.None)
            {
                parts.Add(viewModel.InstanceDataSetStateText);
            }
            if (viewModel.UserInfoVisible)
            {
                parts.Add(viewModel.UserInfo);
            }
            if (viewModel.DirectMode)
            {
                parts.Add(viewModel.DirectModeText);
            }
            parts.RemoveAll(string.IsNullOrEmpty);
            _text.Text = string.Join("  |  ", parts.ToArray());
        }
    }

    /// <summary>
    /// The standard buttons and the help button; a click is passed on through the view model.
    /// </summary>
    public class ActionArea : UserControl
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
        private readonly List<ActionAreaStandardButtonViewModel> _buttonViewModels = new List<ActionAreaStandardButtonViewModel>();
        private ActionAreaViewModel _viewModel;

        public ActionArea()
        {
            Controls.Add(_panel);
        }

        /// <summary>
        /// The buttons shown, the help button first.
        /// </summary>
        public IEnumerable<Button> Buttons
        {
            get
            {
                foreach (Control control in _panel.Controls)
                {
                    yield return (Button)control;
                }
            }
        }

        public void AttachViewModelElement(ActionAreaViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            _viewModel = viewModelElement;
            _viewModel.PropertyChanged += HandlePropertyChanged;
            ShowButtons();
        }

        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= HandlePropertyChanged;
                _viewModel = null;
            }
            ClearButtons();
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ShowButtons();
        }

        private void ShowButtons()
        {
            ClearButtons();
            if (_viewModel.ShowHelpButton)
            {
                Button help = new Button { Text = "Help", AutoSize = true };
                help.Click += delegate { _viewModel.RequestHelp(); };
                _panel.Controls.Add(help);
            }
            List<ActionAreaStandardButtonViewModel> buttons = new List<ActionAreaStandardButtonViewModel>(_viewModel.StandardButtons);
            buttons.Reverse();
            foreach (ActionAreaStandardButtonViewModel buttonViewModel in buttons)
            {
                Button button = new Button { Text = buttonViewModel.Text, Enabled = buttonViewModel.Enabled, Tag = buttonViewModel, AutoSize = true };
                StandardActionButtonId id = buttonViewModel.ButtonId;
                button.Click += delegate { _viewModel.ActivateStandardButton(id); };
                buttonViewModel.PropertyChanged += HandleButtonPropertyChanged;
                _buttonViewModels.Add(buttonViewModel);
                _panel.Controls.Add(button);
            }
        }

        private void ClearButtons()
        {
            foreach (ActionAreaStandardButtonViewModel buttonViewModel in _buttonViewModels)
            {
                buttonViewModel.PropertyChanged -= HandleButtonPropertyChanged;
            }
            _buttonViewModels.Clear();
            _panel.Controls.Clear();
        }

        private void HandleButtonPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (Button button in Buttons)
            {
                ActionAreaStandardButtonViewModel buttonViewModel = button.Tag as ActionAreaStandardButtonViewModel;
                if (buttonViewModel != null)
                {
                    button.Text = buttonViewModel.Text;
                    button.Enabled = buttonViewModel.Enabled;
                }
            }
        }
    }

    /// <summary>
    /// The navigation tree; selecting an element activates it.
    /// </summary>
    public class NavigationArea : UserControl
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly List<NavigationElementViewModel> _elements = new List<NavigationElementViewModel>();
        private bool _selecting;

        public NavigationArea()
        {
            Controls.Add(_tree);
            _tree.AfterSelect += HandleAfterSelect;
        }

        /// <summary>
        /// The tree of the navigation elements.
        /// </summary>
        public TreeView Tree
        {
            get { return _tree; }
        }

        public void AttachViewModelElement(NavigationViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            if (viewModelElement != null)
            {
                AddNodes(_tree.Nodes, viewModelElement.RootElements);
                _tree.ExpandAll();
            }
        }

        public void ReleaseViewModelElement()
        {
            foreach (NavigationElementViewModel element in _elements)
            {
                element.PropertyChanged -= HandleElementPropertyChanged;
            }
            _elements.Clear();
            _tree.Nodes.Clear();
        }

        private void AddNodes(TreeNodeCollection nodes, IEnumerable<NavigationElementViewModel> elements)
        {
            foreach (NavigationElementViewModel element in elements)
            {
                TreeNode node = nodes.Add(element.Label);
                node.Tag = element;
                element.PropertyChanged += HandleElementPropertyChanged;
                _elements.Add(element);
                AddNodes(node.Nodes, element.ChildItems);
            }
        }

        private void HandleElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NavigationElementViewModel element = (NavigationElementViewModel)sender;
            if (e.PropertyName == "IsActive" && element.IsActive)
            {
                _selecting = true;
                _tree.SelectedNode = FindNode(_tree.Nodes, element);
                _selecting = false;
            }
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, NavigationElementViewModel element)
        {
            foreach (TreeNode node in nodes)
            {
                if (ReferenceEquals(node.Tag, element))
                {
                    return node;
                }
                TreeNode found = FindNode(node.Nodes, element);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void HandleAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!_selecting && e.Node != null)
            {
                ((NavigationElementViewModel)e.Node.Tag).Activate();
            }
        }
    }

    /// <summary>
    /// Shows the application view whose id is the area's CurrentViewId, created on first show from
    /// the registered templates.
    /// </summary>
    public class ApplicationArea : UserControl
    {
        private readonly Dictionary<ApplicationViewBaseViewModel, Control> _views = new Dictionary<ApplicationViewBaseViewModel, Control>();
        private ApplicationAreaViewModel _viewModel;

        /// <summary>
        /// The user interface manager whose templates create the views.
        /// </summary>
        internal UiManager UiManager { get; set; }

        public ApplicationAreaViewModel ViewModelElement
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// The view shown now, or null.
        /// </summary>
        public Control CurrentView { get; private set; }

        public void AttachViewModelElement(ApplicationAreaViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            _viewModel = viewModelElement;
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged += HandlePropertyChanged;
                ShowCurrentView();
            }
        }

        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= HandlePropertyChanged;
                _viewModel = null;
            }
            foreach (Control view in _views.Values)
            {
                if (UiManager != null)
                {
                    UiManager.ReleaseView(view);
                }
            }
            _views.Clear();
            CurrentView = null;
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentViewId")
            {
                ShowCurrentView();
            }
        }

        private void ShowCurrentView()
        {
            ApplicationViewBaseViewModel viewModel = _viewModel.CurrentView;
            Control view = null;
            if (viewModel != null && !_views.TryGetValue(viewModel, out view) && UiManager != null)
            {
                view = UiManager.CreateView(viewModel, this);
                if (view != null)
                {
                    _views.Add(viewModel, view);
                }
            }
            foreach (Control other in _views.Values)
            {
                other.Visible = ReferenceEquals(other, view);
            }
            CurrentView = view;
        }
    }

    /// <summary>
    /// The navigation area beside the application area.
    /// </summary>
    public class AdvancedApplicationArea : UserControl
    {
        private readonly SplitContainer _split = new SplitContainer { Size = new Size(800, 500), SplitterDistance = 220, FixedPanel = FixedPanel.Panel1, Dock = DockStyle.Fill };
        private readonly NavigationArea _navigationArea = new NavigationArea { Dock = DockStyle.Fill };
        private readonly ApplicationArea _applicationArea = new ApplicationArea { Dock = DockStyle.Fill };

        public AdvancedApplicationArea()
        {
            _split.Panel1.Controls.Add(_navigationArea);
            _split.Panel2.Controls.Add(_applicationArea);
            Controls.Add(_split);
        }

        public bool NavigationAreaVisible
        {
            get { return !_split.Panel1Collapsed; }
            set { _split.Panel1Collapsed = !value; }
        }

        public ApplicationArea ApplicationArea
        {
            get { return _applicationArea; }
        }

        public NavigationArea NavigationArea
        {
            get { return _navigationArea; }
        }
    }
}
