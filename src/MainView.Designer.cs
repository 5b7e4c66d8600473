namespace Mx80HARTGatewayGUI
{
    using Mx80HARTGatewayGUI.FdtActiveX;
    using MmSoftware.DtmManager.DtmUi.WinFormsControls;
    using MmSoftware.DtmManager.DtmUi.ViewModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.IO;
    using Jigfdt.Fdt100;
    using System.Globalization;
    using System.Threading;
    using System.Resources;
    using Microsoft.Win32;
    using System.Drawing;
    using Interop.dtmMANAGERSatellite_01;
    using SchneiderElectric.Cet.FrameDtm;

    /// <summary>
    /// Displays an FDT DTM's graphical user interface.
    /// </summary>
    [Guid(MyGuid)]
    [ComVisible(true)]
    [ProgId(MyProgId)]
    public class MainView : FdtActiveXImpl, IUpdateUI, ICetDtmActiveX, ICetPropertyServer, ICetEventable
    {
        #region Members

        private const string MyGuid = "30B1C01F-1377-41c2-86EE-81BE6917BACC";
        private const string MyProgId = "Mx80HARTGatewayGUI.MainView";
        private const string InstrumentStatusAppViewID = "5";

        private IContainer _components;
        private IdentificationArea _identificationArea;
        private StatusArea _statusArea;
        private ActionArea _actionArea;
        private System.Windows.Forms.Timer _monitoringTimer = new System.Windows.Forms.Timer();
        private AdvancedApplicationArea _advancedApplicationArea;
        private bool _dataSetLocked;
        private Mx80HARTDtmController _dtmController;
        private UiManager _uiManager;
        private object lockObject = new object();

		#region CETMembers
		private readonly Dictionary<string, string> privateProperties = new Dictionary<string, string>(5);
        #endregion

        string _currentSelectedNode;

        #endregion

        #region Constructors

        public MainView()
            : base(MyProgId)
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this._advancedApplicationArea = new MmSoftware.DtmManager.DtmUi.WinFormsControls.AdvancedApplicationArea();
            this._actionArea = new MmSoftware.DtmManager.DtmUi.WinFormsControls.ActionArea();
            this._statusArea = new MmSoftware.DtmManager.DtmUi.WinFormsControls.StatusArea();
            this._identificationArea = new MmSoftware.DtmManager.DtmUi.WinFormsControls.IdentificationArea();
            this.SuspendLayout();
            // 
            // _advancedApplicationArea
            // 
            this._advancedApplicationArea.AccessibleDescription = null;
            this._advancedApplicationArea.AccessibleName = null;
            resources.ApplyResources(this._advancedApplicationArea, "_advancedApplicationArea");
            this._advancedApplicationArea.BackColor = System.Drawing.Color.White;
            this._advancedApplicationArea.BackgroundImage = null;
            this._advancedApplicationArea.Font = null;
            this._advancedApplicationArea.Name = "_advancedApplicationArea";
            this._advancedApplicationArea.NavigationAreaVisible = false;
            // 
            // _actionArea
            // 
            this._actionArea.AccessibleDescription = null;
            this._actionArea.AccessibleName = null;
            resources.ApplyResources(this._actionArea, "_actionArea");
            this._actionArea.BackgroundImage = null;
            this._actionArea.Font = null;
            this._actionArea.Name = "_actionArea";
            // 
            // _statusArea
            // 
            this._statusArea.AccessibleDescription = null;
            this._statusArea.AccessibleName = null;
            resources.ApplyResources(this._statusArea, "_statusArea");
            this._statusArea.BackgroundImage = null;
            this._statusArea.Font = null;
            this._statusArea.Name = "_statusArea";
            this._statusArea.TabStop = false;
            // 
            // _identificationArea
            // 
            this._identificationArea.AccessibleDescription = null;
            this._identificationArea.AccessibleName = null;
            resources.ApplyResources(this._identificationArea, "_identificationArea");
            this._identificationArea.BackColor = System.Drawing.SystemColors.Window;
            this._identificationArea.BackgroundImage = null;
            this._identificationArea.CompanyLogo = ((System.Drawing.Image)(resources.GetObject("_identificationArea.CompanyLogo")));
            this._identificationArea.CompanyLogoSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._identificationArea.DevicePicture = ((System.Drawing.Image)(resources.GetObject("_identificationArea.DevicePicture")));
            this._identificationArea.DevicePictureSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this._identificationArea.DtmSpecificArea = null;
            this._identificationArea.Font = null;
            this._identificationArea.Name = "_identificationArea";
            this._identificationArea.TabStop = false;
            this._identificationArea.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // MainView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this._advancedApplicationArea);
            this.Controls.Add(this._identificationArea);
            this.Controls.Add(this._actionArea);
            this.Controls.Add(this._statusArea);
            this.Font = null;
            this.Name = "MainView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region IDtmUiView Interface

        /// <summary>
        /// The view's ViewModel
        /// </summary>
        public DtmUiViewModel ViewModel
        {
            get;
            private set;
        }
        #endregion

        #region IUpdateUI Members

        void IUpdateUI.UpdateUI(int reason, object details)
        {
            SynchronizationContext.Send(new SendOrPostCallback(SynchronizedUpdateUi),
                new UpdateUiArgs(reason, details));
        }

        #endregion

        /// <summary>
        /// Performs the initialization of the elements in this view.
        /// </summary>
        /// <remarks>Exceptions thrown from this method are currently ignored.</remarks>
        protected override void OnInitialize()
        {
            try
            {
                LogService logService = CreateLogService();

                CreateViewModel(logService);
                CreateDtmController();

                _uiManager = new UiManager(this, this.ViewModel.HelpProvider,
                    this.ViewModel.LogService,
                    System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));

                RegisterDtm();

                string cultureCode = _dtmController.GetOfflineUICultureFromDtm();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(int.Parse(cultureCode));

                _dtmController.InitializeLayoutFromDtm();
                ConfigureStatusArea();
                ConfigureActionArea();
                AttachViewModel();

                RegisterViews();
                RegisterViewControls();

                _dtmController.UpdateDtmInfo();
                InitializePrivateProperties();
                SubscribeActiveXPresenterCETProperties();
                SelectFirstNode();
            }
            catch (Exception exception)
            {
                if (ViewModel != null && ViewModel.LogService != null)
                {
                    ViewModel.LogService.LogMessage(LogLevel.Error, "MainView.OnInitialize", exception.ToString());
                }
            }
        }

		#region CETMethods
        private void SubscribeActiveXPresenterCETProperties()
        {
            ICetDtmCore core = this.Dtm as ICetDtmCore;
            ICetFrameActiveXPresenter presenter = null;
            if (core != null)
            {
                ICetFrame cetFrame = core.GetCetFrame();
                if (cetFrame != null)
                {
                    try
                    {
                        string tagName;
                        cetFrame.GetActiveXPresenter(core.GetDtmID(), GetFunctionId(), this, out tagName, out presenter);
                        _identificationArea.Visible = false;
                    }
                    catch (Exception)
                    {
                    }

                }
            }
        }

        private string GetFunctionId()
        {
            string disconnectedRangeFunction = "1001";
            return disconnectedRangeFunction;
        }
        #endregion

        /// <summary>
        /// Performs the cleanup of the elements in this view.
        /// </summary>
        protected override void OnPrepareToRelease()
        {
            if (ViewModel != null)
            {
                bool discardChanges = ((ViewModel.StatusArea.ParameterState == ParameterState.Dirty) || (ViewModel.StatusArea.ParameterState == ParameterState.Error));
                if (discardChanges)
                {
                    _dtmController.CancelChanges();
                }

                ReleaseViewModel();

                ViewModel.ActionArea.StandardButtonActivated -= new EventHandler<StandardButtonActivatedEventArgs>(HandleActionAreaStandardButtonActivated);
                ViewModel.StatusArea.PropertyChanged -= new PropertyChangedEventHandler(HandleStatusAreaPropertyChanged);
                ViewModel.ActionControlClicked -= new EventHandler<ActionControlClickedEventArgs>(HandleViewModelActionControlClicked);
                        
                _uiManager.Dispose();
                _uiManager = null;

                _dtmController = null;

                ViewModel.HelpProvider.HelpRequest -= HandleHelpRequest;
                ViewModel = null;
            }
            UnregisterDtm();
        }

        private void CreateViewModel(LogService logService)
        {
            ViewModel = new DtmUiViewModel();
            ViewModel.LogService = logService;
            ViewModel.HelpProvider.HelpRequest += HandleHelpRequest;

            ViewModel.AutoNavigate = true;
            ViewModel.AutoSetNavigationElementStates = true;

            ViewModel.ActionControlClicked += new EventHandler<ActionControlClickedEventArgs>(HandleViewModelActionControlClicked);
        }

        private void CreateDtmController()
        {
            DtmIntegration.TextResources textResources = new DtmIntegration.TextResources(this.Dtm, this.ViewModel.LogService);
            Mx80HARTDtmViewModelMapper mapper = new Mx80HARTDtmViewModelMapper(this.ViewModel, textResources);
           
            _dtmController = new Mx80HARTDtmController(this.Dtm, this.ViewModel, mapper, textResources, this.InvokeId);
        }

        private LogService CreateLogService()
        {
            LogService logService = new LogService();
            logService.Initialize(LogLevel.Trace, MyProgId);
            return logService;
        }

        private void _cmdEnableDisableIdentification_Click(object sender, EventArgs e)
        {
            ToolStripButton toolStripButton = sender as ToolStripButton;
            if (toolStripButton != null)
            {
                SetIdentificationAreaEnabledState(toolStripButton.Checked);
            }
        }

        private void _cmdEnableDisableNavigation_Click(object sender, EventArgs e)
        {
            ToolStripButton toolStripButton = sender as ToolStripButton;
            if (toolStripButton != null)
            {
                SetNavigationEnabledState(toolStripButton.Checked);
            }
        }

        private void AttachViewModel()
        {
            if (ViewModel == null)
            {
                throw new InvalidOperationException("The ViewModel property has not been initialized before the call to AttachViewModel().");
            }

            if (ViewModel.ApplicationArea != null)
            {
                // result of attach can be ignored because we know that the 
                // previous ViewModel was released before. 
                _advancedApplicationArea.ApplicationArea.AttachViewModelElement(ViewModel.ApplicationArea);
            }

            if (ViewModel.Navigation != null)
            {
                // result of attach can be ignored because we know that the 
                // previous ViewModel was released before.
                _advancedApplicationArea.NavigationArea.AttachViewModelElement(ViewModel.Navigation);
            }

            if (ViewModel.ActionArea != null)
            {
                // result of attach can be ignored because we know that the 
                // previous ViewModel was released before.
                _actionArea.AttachViewModelElement(ViewModel.ActionArea);
            }

            if (ViewModel.StatusArea != null)
            {
                // result of attach can be ignored because we know that the 
                // previous ViewModel was released before.
                _statusArea.AttachViewModelElement(ViewModel.StatusArea);
            }

            if (ViewModel.IdentificationArea != null)
            {
                // result of attach can be ignored because we know that the 
                // previous ViewModel was released before.
                _identificationArea.AttachViewModelElement(ViewModel.IdentificationArea);
            }

            ViewModel.PropertyChanged += new PropertyChangedEventHandler(HandleViewModelPropertyChanged);
            ViewModel.PropertyChanging += new EventHandler<ViewModelElementPropertyChangingEventArgs>(HandleViewModelPropertyChanging);

            _monitoringTimer.Tick += new EventHandler(_monitoringTimer_Tick);
            _monitoringTimer.Interval = 1000;
            _monitoringTimer.Start();
        }
        
        private void _monitoringTimer_Tick(object sender, EventArgs e)
        {
            _monitoringTimer.Stop();

            try
            {
                lock (this.lockObject)
                {
                    if (ViewModel != null &&
                        ViewModel.StatusArea.ConnectionState == ConnectionState.Online &&
                        !string.IsNullOrEmpty(_currentSelectedNode))
                    {
                        switch (_currentSelectedNode)
                        {
                            case MainView.InstrumentStatusAppViewID:
                                bool currentCommunicationInProgressValue =
                                    ViewModel.StatusArea.CommunicationInProgress;
                                ViewModel.StatusArea.CommunicationInProgress = true;
                                _dtmController.RequestToDtm("TAG_RescanInstrStatus", "ItemKeyInstrumentStatus");
                                ViewModel.StatusArea.CommunicationInProgress =
                                    currentCommunicationInProgressValue;
                                break;

                            default:
                                currentCommunicationInProgressValue = ViewModel.StatusArea.CommunicationInProgress;
                                ViewModel.StatusArea.CommunicationInProgress = true;
                                _dtmController.RequestToDtm("TAG_Default", "ItemKeyDefault");
                                ViewModel.StatusArea.CommunicationInProgress =
                                    currentCommunicationInProgressValue;
                                break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                _monitoringTimer.Enabled = true;
            }
        }
        
        private void ReleaseViewModel()
        {
            ViewModel.PropertyChanged -= new PropertyChangedEventHandler(HandleViewModelPropertyChanged);
            ViewModel.PropertyChanging -= new EventHandler<ViewModelElementPropertyChangingEventArgs>(HandleViewModelPropertyChanging);
            
            ViewModel.Navigation.NavigationElementActivated -= new EventHandler<NavigationElementActivatedEventArgs>(
                Navigation_NavigationElementActivated);

            _identificationArea.ReleaseViewModelElement();
            _actionArea.ReleaseViewModelElement();
            _statusArea.ReleaseViewModelElement();
            _advancedApplicationArea.NavigationArea.ReleaseViewModelElement();
            _advancedApplicationArea.ApplicationArea.ReleaseViewModelElement();

            _monitoringTimer.Enabled = false;
        }

        private void ConfigureActionArea()
        {
            List<ActionAreaStandardButtonViewModel> standardButtons = new List<ActionAreaStandardButtonViewModel>();

            ActionAreaStandardButtonViewModel button = new ActionAreaStandardButtonViewModel();
            button.Text = _dtmController.TranslateText("BUTTON_LABEL_OK");
            button.ButtonId = StandardActionButtonId.Ok;
            button.Enabled = false;
            standardButtons.Add(button);
            button = new ActionAreaStandardButtonViewModel();
            button.Text = _dtmController.TranslateText("BUTTON_LABEL_CANCEL");
            button.ButtonId = StandardActionButtonId.Cancel;
            standardButtons.Add(button);
            ActionAreaStandardButtonViewModel applyButton = new ActionAreaStandardButtonViewModel();
            applyButton.Text = _dtmController.TranslateText("BUTTON_LABEL_APPLY");
            applyButton.ButtonId = StandardActionButtonId.Apply;
            applyButton.Enabled = false;
            standardButtons.Add(applyButton);

            ViewModel.ActionArea.ShowHelpButton = true; // To show the help button in the bottom action area.
            ViewModel.ActionArea.SetStandardButtons(standardButtons);

            ViewModel.ActionArea.StandardButtonActivated += new EventHandler<StandardButtonActivatedEventArgs>(HandleActionAreaStandardButtonActivated);
        }

        private void ConfigureStatusArea()
        {
            StatusAreaIconChange();

            ViewModel.StatusArea.DeviceDiagnosisStateVisible = false;
            ViewModel.StatusArea.DirectMode = false;
            ViewModel.StatusArea.DirectModeText = string.Empty; // This text is visible only when DirectMode is true.
            ViewModel.AutoSetStatusAreaState = true;
            ViewModel.StatusArea.PropertyChanged += new PropertyChangedEventHandler(HandleStatusAreaPropertyChanged);
            SetParameterStateTooltiptext();
            ViewModel.StatusArea.UserInfoVisible = false;
            ViewModel.StatusArea.InstanceDataSetState = InstanceDataSetState.None;
        }

        private void StatusAreaIconChange()
        {
            if (_dataSetLocked)
            {
                if (ViewModel.StatusArea.ConnectionState == ConnectionState.Online)
                {
                    ViewModel.StatusArea.DataSource = DataSource.DevicePublic;
                    ViewModel.StatusArea.DataSourceText = _dtmController.TranslateText(DtmIntegration.TextResourceIds.DataSourceDeviceText);
                }
                else
                {
                    ViewModel.StatusArea.DataSource = DataSource.Local;
                    ViewModel.StatusArea.DataSourceText = _dtmController.TranslateText(DtmIntegration.TextResourceIds.DataSourceLocalText);
                }
            }
            else
            {
                if (ViewModel.StatusArea.ConnectionState == ConnectionState.Online)
                {
                    ViewModel.StatusArea.DataSource = DataSource.DevicePublic;
                    ViewModel.StatusArea.DataSourceText = _dtmController.TranslateText(DtmIntegration.TextResourceIds.DataSourceDeviceText);
                }
                else
                {
                    ViewModel.StatusArea.DataSource = DataSource.LocalPublic;
                    ViewModel.StatusArea.DataSourceText = _dtmController.TranslateText(DtmIntegration.TextResourceIds.DataSourceLocalPublicText);
                }
            }
        }

        private void RegisterDtm()
        {
            IDTMBaseServices instanceOfFdtInterface = this.Dtm as IDTMBaseServices;
            if (instanceOfFdtInterface != null)
            {
                try
                {
                    _dataSetLocked = instanceOfFdtInterface.RegisterActiveXControl(this.ProgId, this.InvokeId, this, true);
                }
                catch (Exception exception)
                {
                    if (ViewModel != null && ViewModel.LogService != null)
                    {
                        ViewModel.LogService.LogMessage(LogLevel.Error, "MainView.RegisterDtm", exception.ToString());
                    }
                }
            }
        }

        private void RegisterViewControls()
        {
            _uiManager.RegisterControlTemplate<TextControlViewModel, FdtTextControl>(
                new WinFormsControlTemplate<TextControlViewModel, FdtTextControl>());
            _uiManager.RegisterControlTemplate<ComboBoxControlViewModel, FdtComboBoxControl>(
                new WinFormsControlTemplate<ComboBoxControlViewModel, FdtComboBoxControl>());
            _uiManager.RegisterControlTemplate<StaticTextControlViewModel, FdtStaticTextControl>(
                new WinFormsControlTemplate<StaticTextControlViewModel, FdtStaticTextControl>());
            _uiManager.RegisterControlTemplate<CaptionControlViewModel, FdtCaptionControl>(
                new WinFormsControlTemplate<CaptionControlViewModel, FdtCaptionControl>());
            _uiManager.RegisterControlTemplate<BitEnumeratedControlViewModel, FdtBitEnumeratedControl>(
                new WinFormsControlTemplate<BitEnumeratedControlViewModel, FdtBitEnumeratedControl>());
            _uiManager.RegisterControlTemplate<ImageControlViewModel, FdtImageControl>(
                new WinFormsControlTemplate<ImageControlViewModel, FdtImageControl>());
            _uiManager.RegisterControlTemplate<OptionControlViewModel, FdtOptionControl>(
                new WinFormsControlTemplate<OptionControlViewModel, FdtOptionControl>());
            _uiManager.RegisterControlTemplate<PackedAsciiControlViewModel, FdtPackedAsciiControl>(
                new WinFormsControlTemplate<PackedAsciiControlViewModel, FdtPackedAsciiControl>());
            _uiManager.RegisterControlTemplate<ButtonControlViewModel, FdtButtonControl>(
                new WinFormsControlTemplate<ButtonControlViewModel, FdtButtonControl>());
            _uiManager.RegisterControlTemplate<IpAddressControlViewModel, FdtIpAddressControl>(
                new WinFormsControlTemplate<IpAddressControlViewModel, FdtIpAddressControl>());

            _uiManager.RegisterControlTemplate<Views.CommonControls.DeviceDetailsView.DeviceDetailsControlViewModel,
                Views.CommonControls.DeviceDetailsView.DeviceDetailsControl>(
                new WinFormsControlTemplate<Views.CommonControls.DeviceDetailsView.DeviceDetailsControlViewModel,
                Views.CommonControls.DeviceDetailsView.DeviceDetailsControl>());
            _uiManager.RegisterControlTemplate<Views.CommonControls.RackIdControl.RackIdControlViewModel,
                Views.CommonControls.RackIdControl.RackIdControl>(
                new WinFormsControlTemplate<Views.CommonControls.RackIdControl.RackIdControlViewModel,
                Views.CommonControls.RackIdControl.RackIdControl>());
            _uiManager.RegisterControlTemplate<Views.SecurityControlViewModel,
                Views.SecurityControl>(
                new WinFormsControlTemplate<Views.SecurityControlViewModel,
                Views.SecurityControl>());
            _uiManager.RegisterControlTemplate<Views.CommonControls.MuxStatusControl.MuxStatusControlViewModel,
                Views.CommonControls.MuxStatusControl.MuxStatusControl>(
                new WinFormsControlTemplate<Views.CommonControls.MuxStatusControl.MuxStatusControlViewModel,
                Views.CommonControls.MuxStatusControl.MuxStatusControl>());
            _uiManager.RegisterControlTemplate<Views.CommonControls.CustomCheckBox.CustomCheckBoxViewModel,
                Views.CommonControls.CustomCheckBox.CustomCheckBox>(
                new WinFormsControlTemplate<Views.CommonControls.CustomCheckBox.CustomCheckBoxViewModel,
                Views.CommonControls.CustomCheckBox.CustomCheckBox>());
            _uiManager.RegisterControlTemplate<Views.AddressTable.AddressTableControlViewModel,
                Views.AddressTable.AddressTableControl>(
                new WinFormsControlTemplate<Views.AddressTable.AddressTableControlViewModel,
                Views.AddressTable.AddressTableControl>());
            _uiManager.RegisterControlTemplate<Views.IOMappingControlViewModel,
                Views.IOMappingControl>(
                new WinFormsControlTemplate<Views.IOMappingControlViewModel,
                Views.IOMappingControl>());
            _uiManager.RegisterControlTemplate<Views.EIPConfigControlViewModel,
                Views.EIPConfigControl>(
                new WinFormsControlTemplate<Views.EIPConfigControlViewModel,
                Views.EIPConfigControl>());
            _uiManager.RegisterControlTemplate<Views.ParamConfigControlViewModel,
                Views.ParamConfigControl>(
                new WinFormsControlTemplate<Views.ParamConfigControlViewModel,
                Views.ParamConfigControl>());
            _uiManager.RegisterControlTemplate<Views.InstrumentStatus.InstrumentStatusControlViewModel,
                Views.InstrumentStatus.InstrumentStatusControl>(
                new WinFormsControlTemplate<Views.InstrumentStatus.InstrumentStatusControlViewModel,
                Views.InstrumentStatus.InstrumentStatusControl>());
            _uiManager.RegisterControlTemplate<Views.InstrValues.InstrValuesControlViewModel,
                Views.InstrValues.InstrValuesControl>(
                new WinFormsControlTemplate<Views.InstrValues.InstrValuesControlViewModel,
                Views.InstrValues.InstrValuesControl>());
        }

        private void RegisterViews()
        {
            _uiManager.RegisterApplicationViewTemplate<GenericApplicationViewViewModel,
                GenericApplicationView>(new WinFormsApplicationViewTemplate<GenericApplicationViewViewModel,
                GenericApplicationView>());
            _uiManager.RegisterApplicationViewTemplate<GenericTabbedApplicationViewViewModel,
                GenericTabbedApplicationView>(new WinFormsApplicationViewTemplate<GenericTabbedApplicationViewViewModel,
                GenericTabbedApplicationView>());
            _uiManager.RegisterApplicationViewTemplate<Views.DeviceInfoControlViewModel,
                Views.DeviceInfoControl>(new WinFormsApplicationViewTemplate<Views.DeviceInfoControlViewModel,
                Views.DeviceInfoControl>());
            _uiManager.RegisterApplicationViewTemplate<Views.ModuleInfo.ModuleInfoControlViewModel,
                Views.ModuleInfo.ModuleInfoControl>(new WinFormsApplicationViewTemplate<Views.ModuleInfo.ModuleInfoControlViewModel,
                Views.ModuleInfo.ModuleInfoControl>());
            _uiManager.RegisterApplicationViewTemplate<Views.HostCommunicationStatus.HostCommunicationStatusControlViewModel,
                Views.HostCommunicationStatus.HostCommunicationStatusControl>(new WinFormsApplicationViewTemplate<Views.HostCommunicationStatus.HostCommunicationStatusControlViewModel,
                Views.HostCommunicationStatus.HostCommunicationStatusControl>());
            _uiManager.RegisterApplicationViewTemplate<Views.MultiplexerStatus.MultiplexerStatusControlViewModel,
                 Views.MultiplexerStatus.MultiplexerStatusControl>(new WinFormsApplicationViewTemplate<Views.MultiplexerStatus.MultiplexerStatusControlViewModel,
                 Views.MultiplexerStatus.MultiplexerStatusControl>());
            _uiManager.RegisterApplicationViewTemplate<Views.SNMPConfigControlViewModel,
                Views.SNMPConfigControl>(new WinFormsApplicationViewTemplate<Views.SNMPConfigControlViewModel,
                Views.SNMPConfigControl>());
            _uiManager.RegisterApplicationViewTemplate<Views.IOImageControlViewModel,
                Views.IOImageControl>(new WinFormsApplicationViewTemplate<Views.IOImageControlViewModel,
                Views.IOImageControl>());
            _uiManager.RegisterApplicationViewTemplate<Views.InstrumentStatusViewModel,
                Views.InstrumentStatusView>(new WinFormsApplicationViewTemplate<Views.InstrumentStatusViewModel,
                Views.InstrumentStatusView>());
            _uiManager.RegisterApplicationViewTemplate<Views.ParametersControlViewModel, Views.ParametersControl>(
                new WinFormsApplicationViewTemplate<Views.ParametersControlViewModel,
                    Views.ParametersControl>());
            _uiManager.RegisterApplicationViewTemplate<Views.SecurityViewModel, Views.SecurityView>(
                new WinFormsApplicationViewTemplate<Views.SecurityViewModel,
                    Views.SecurityView>());
             _uiManager.RegisterApplicationViewTemplate<Views.EipReadOnlyViewModel, Views.EipReadOnlyView>(
                new WinFormsApplicationViewTemplate<Views.EipReadOnlyViewModel,
                    Views.EipReadOnlyView>());
             _uiManager.RegisterApplicationViewTemplate<Views.AddressTableViewModel, Views.AddressTableView>(
                new WinFormsApplicationViewTemplate<Views.AddressTableViewModel,
                    Views.AddressTableView>());
            _dtmController.GetIsUnity();
            if ((_dtmController.IsControlParameterImplemented) || _dtmController.GetIsUnity() != "Unity")
            {
                // Check wether GenericApplicationViewViewModel is the first view
                // Only GenericApplicationViewViewModel has Label "General Information" so it doesnt need checking it Type
                foreach (ApplicationViewBaseViewModel appviewmodel in _advancedApplicationArea.ApplicationArea.ViewModelElement.ApplicationViews)
                {
                    if (appviewmodel.Label == "General Information")
                    {
                        Mx80HARTGatewayGUI.Views.DeviceInfoControlViewModel device = appviewmodel as Mx80HARTGatewayGUI.Views.DeviceInfoControlViewModel;
                        device.IsRackAndSlotInfoDisabled = true;
                        break;
                    }
                }

            }
        }

        private void SetIdentificationAreaEnabledState(bool enabled)
        {
            _identificationArea.Visible = enabled;
        }

        private void SetNavigationEnabledState(bool enabled)
        {
            _advancedApplicationArea.NavigationAreaVisible = enabled;
        }

        /// <summary>
        /// Select first navigation node after Dtm intialization
        /// </summary>
        private void SelectFirstNode()
        {
            SetNavigationEnabledState(true);
            if (ViewModel.Navigation != null && ViewModel.Navigation.RootElements.Count > 0)
            {
                NavigationElementViewModel rootElement = ViewModel.Navigation.RootElements[0];
                rootElement.ApplicationViewId = "1"; // Refer 1st View key in Dtm LayoutDescription. here it indicates General Information.
                ViewModel.Navigation.NavigationElementActivated += 
                    new EventHandler<NavigationElementActivatedEventArgs>(Navigation_NavigationElementActivated);
                if (rootElement != null)
                {
                    rootElement.Activate();
                }
            }
        }

        void Navigation_NavigationElementActivated(object sender, NavigationElementActivatedEventArgs e)
        {
            _currentSelectedNode = e.NavigationElement.ApplicationViewId;
        }

        #region IUpdateUI Implementation

        private void SynchronizedUpdateUi(object args)
        {
            UpdateUiArgs updateUiArgs = (UpdateUiArgs)(args);

            if (_dtmController != null)
            {
                try
                {
                    _dtmController.UpdateUi(updateUiArgs);

                    if (updateUiArgs.Details.Equals("LayoutDescription"))
                    {
                        SelectFirstNode();
                    }
                }
                catch (Exception exception)
                {
                    if (ViewModel != null && ViewModel.LogService != null)
                    {
                        ViewModel.LogService.LogMessage(LogLevel.Error, "MainView.SynchronizedUpdateUi", exception.ToString());
                    }
                }
            }
        }

        private void UnregisterDtm()
        {
            IDTMBaseServices fdtInterface = this.Dtm as IDTMBaseServices;
            if (fdtInterface != null)
            {
                fdtInterface.UnregisterActiveXControl(this.InvokeId, true);
            }
        }

        #endregion

        /// <summary>
        /// Handler method to process the event occurred when one standard button is clicked.
        /// </summary>
        /// <param name="sender">
        /// Sender of the event.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void HandleActionAreaStandardButtonActivated(object sender, StandardButtonActivatedEventArgs e)
        {
            ICetDtmCore dtmcore = this.Dtm as ICetDtmCore;
            ICetFrame cetFrame = dtmcore != null ? dtmcore.GetCetFrame() : null;
            SchneiderPrivateControlInterface.Interop.ICetControlFrameModification modificationInterface = cetFrame as SchneiderPrivateControlInterface.Interop.ICetControlFrameModification;
    
            Mx80HARTDtmController dtmController = _dtmController;

            switch (e.Id)
            {
                case StandardActionButtonId.Apply:
                    if (modificationInterface != null)
                    {
                        // Unity v5      
                        bool modificationAuthorized = false;
                        // The DtmTag eg Property_HartHostParamConfig
                        string systemTag;
                        dtmController.GetSystemTagFromDTM(out systemTag);
                        // The LastModification eg TAG_BtnRestoreParamConfig
                        string lastModification;
                        dtmController.GetLastModification(out lastModification);

                        modificationInterface.ValidateModification(systemTag, lastModification, out modificationAuthorized);

                        if (modificationAuthorized)
                        {
                            dtmController.ApplyChanges();
                            bool modificationSucceded = false;
                            modificationInterface.ApplyModification(systemTag, lastModification, out modificationSucceded);
                        }
                    }
                    else
                    {
                        dtmController.ApplyChanges();
                    }
                    break;
                case StandardActionButtonId.Cancel:
                    dtmController.CancelChanges();
                    break;
                case StandardActionButtonId.Ok:
                    if (modificationInterface != null)
                    {
                        // Unity v5
                        bool modificationAuthorized = false;
                        // The DtmTag eg Property_HartHostParamConfig
                        string systemTag;
                        dtmController.GetSystemTagFromDTM(out systemTag);
                        // The LastModification eg TAG_BtnRestoreParamConfig
                        string lastModification;
                        dtmController.GetLastModification(out lastModification);

                        modificationInterface.ValidateModification(systemTag, lastModification, out modificationAuthorized);

                        if (modificationAuthorized)
                        {
                            dtmController.OnOk();
                            string lastModification1;
                            dtmController.GetLastModification(out lastModification1);
                            bool modificationApplied = false;
                            modificationInterface.ApplyModification(systemTag, lastModification1, out modificationApplied);
                        }
                    }
                    else
                    {
                        dtmController.OnOk();
                    }
                    break;
            }
        }

        private void HandleHelpRequest(object sender, OnlineHelpRequestedEventArgs e)
        {
            string isunity = _dtmController.GetIsUnity();
            string path = null;
            string help_language = _dtmController.GetOfflineUICultureFromDtm();

            if (isunity == "Unity")
            {
                path = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Schneider Electric\Unity Pro XL\ProductVersion0\Install", "HelpPath", null);
                if (path != null)
                {

                    if (help_language == "1033")
                    { path = path + @"\1033\hartaio.chm"; }
                    else if (help_language == "1036")
                    { path = path + @"\1036\hartaio.chm"; }
                    else if (help_language == "1040")
                    { path = path + @"\1040\hartaio.chm"; }
                    else if (help_language == "2052")
                    { path = path + @"\2052\hartaio.chm"; }
                    else if (help_language == "1034")
                    { path = path + @"\1034\hartaio.chm"; }
                    else if (help_language == "1031")
                    { path = path + @"\1031\hartaio.chm"; }
                    else
                    { path = path + @"\1033\hartaio.chm"; }

                    using(Form f = new Form())
                    {
                        Help.ShowHelp(f, path, HelpNavigator.Topic, e.HelpContextId);
                    }
                }
                else
                {
                    path = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Schneider Electric\Unity Pro XL\ProductVersion0\Install", "HelpPath", null);
                    if (path != null)
                    {
                        if (help_language == "1033")
                        { path = path + @"\1033\hartaio.chm"; }
                        else if (help_language == "1036")
                        { path = path + @"\1036\hartaio.chm"; }
                        else if (help_language == "1040")
                        { path = path + @"\1040\hartaio.chm"; }
                        else if (help_language == "2052")
                        { path = path + @"\2052\hartaio.chm"; }
                        else if (help_language == "1034")
                        { path = path + @"\1034\hartaio.chm"; }
                        else if (help_language == "1031")
                        { path = path + @"\1031\hartaio.chm"; }
                        else
                        { path = path + @"\1033\hartaio.chm"; }
                        using (Form f = new Form())
                        {
                            Help.ShowHelp(f, path, HelpNavigator.Topic, e.HelpContextId);
                        }
                    }
                }

            }
            else
            {
                if (help_language == "1033")
                { path = Path.Combine(Assembly.GetExecutingAssembly().Location, "../Help/1033/hartaio.chm"); }
                else if (help_language == "1036")
                { path = Path.Combine(Assembly.GetExecutingAssembly().Location, "../Help/1036/hartaio.chm"); }
                else if (help_language == "1040")
                { path = Path.Combine(Assembly.GetExecutingAssembly().Location, "../Help/1040/hartaio.chm"); }
                else if (help_language == "2052")
                { path = Path.Combine(Assembly.GetExecutingAssembly().Location, "../Help/2052/hartaio.chm"); }
                else if (help_language == "1034")
                { path = Path.Combine(Assembly.GetExecutingAssembly().Location, "../Help/1034/hartaio.chm"); }
                else if (help_language == "1031")
                { path = Path.Combine(Assembly.GetExecutingAssembly().Location, "../Help/1031/hartaio.chm"); }
                else
                { path = Path.Combine(Assembly.GetExecutingAssembly().Location, "../Help/1033/hartaio.chm"); }

            
                if (path != null)
                {
                    // Since path can't be constant ... the following method must be called this way
                    using (Form f = new Form())
                    {
                        Help.ShowHelp(f, path, HelpNavigator.Topic, e.HelpContextId);
                    }
                }
            }
        }

        private void HandleStatusAreaPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ParameterState")
            {
                SetParameterStateTooltiptext();
                bool hasChanges = (ViewModel.StatusArea.ParameterState == ParameterState.Dirty);

                foreach (ActionAreaStandardButtonViewModel currentActionAreaStandardButton in ViewModel.ActionArea.StandardButtons)
                {
					#region FdtCmd
                    switch (currentActionAreaStandardButton.ButtonId)
                    {
                        case StandardActionButtonId.Apply:
                            currentActionAreaStandardButton.Enabled = hasChanges;
                            break;
                        case StandardActionButtonId.Ok:
                            currentActionAreaStandardButton.Enabled = hasChanges;
                            break;
                    }
					#endregion
                }
                StatusAreaIconChange();
            }
        }
            
        private void SetParameterStateTooltiptext()
        {
            switch (ViewModel.StatusArea.ParameterState)
            {
                case ParameterState.Writing:
                    ViewModel.StatusArea.ParameterStateText = _dtmController.TranslateText(DtmIntegration.TextResourceIds.ParameterStateWritingText);
                    break;

                case ParameterState.Error:
                    ViewModel.StatusArea.ParameterStateText = _dtmController.TranslateText(DtmIntegration.TextResourceIds.ParameterStateErrorText);
                    break;

                case ParameterState.Dirty:
                    ViewModel.StatusArea.ParameterStateText = _dtmController.TranslateText(DtmIntegration.TextResourceIds.ParameterStateDirtyText);
                    break;

                case ParameterState.Reading:
                    ViewModel.StatusArea.ParameterStateText = _dtmController.TranslateText(DtmIntegration.TextResourceIds.ParameterStateReadingText);
                    break;

                default:
                    ViewModel.StatusArea.ParameterStateText = string.Empty;
                    break;
            }
        }

        void HandleViewModelActionControlClicked(object sender, ActionControlClickedEventArgs e)
        {
            if (e.Tag == "TAG_ResetStatusCounter")
            {
                _dtmController.RequestToDtm(e.Tag, "ItemKeyDefault");
            }
            if (e.Tag == "TAG_ResetCounters")
            {
                _dtmController.NotifyToDtm(e.Tag, "HostCommunicationStatus");
            }
            if (e.Tag == "TAG_BtnRestoreProcessData")
            {
                _dtmController.NotifyToDtm(e.Tag, "ItemKeyProcessData");
            }
            if (e.Tag == "TAG_SelectAll")
            {
                _dtmController.NotifyToDtm(e.Tag, "ItemKeyProcessData");
            }
            if (e.Tag == "TAG_ResetAddressTable")
            {
                _dtmController.NotifyToDtm(e.Tag, "Item_AddressTable");
            }
            if (e.Tag == "TAG_BtnRestoreParamConfig")
            {
                _dtmController.NotifyToDtm(e.Tag, "ItemKeyParamConfig");
            }
            if (e.Tag == "TAG_RescanInstrStatus")
            {
                _dtmController.NotifyToDtm(e.Tag, "ItemKeyInstrumentStatus");
            }
            if (e.Tag == "TAG_ResetInstrStatus")
            {
                _dtmController.NotifyToDtm(e.Tag, "ItemKeyInstrumentStatus");
            }
        }

        /// <summary>
        /// Handler method to process the event occurred when any ViewModel property has changed.
        /// </summary>
        /// <param name="sender">
        /// Sender of the event.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool allPropertiesChanged = string.IsNullOrEmpty(e.PropertyName);
            if (allPropertiesChanged || e.PropertyName == "ApplicationArea")
            {
                _advancedApplicationArea.ApplicationArea.AttachViewModelElement(ViewModel.ApplicationArea);
            }

            if (allPropertiesChanged || e.PropertyName == "Navigation")
            {
                _advancedApplicationArea.NavigationArea.AttachViewModelElement(ViewModel.Navigation);
            }

            if (allPropertiesChanged || e.PropertyName == "ActionArea")
            {
                _actionArea.AttachViewModelElement(ViewModel.ActionArea);
            }

            if (allPropertiesChanged || e.PropertyName == "StatusArea")
            {
                _statusArea.AttachViewModelElement(ViewModel.StatusArea);
            }
        }

        /// <summary>
        /// Handler method for events that are raised when any ViewModel property is changing.
        /// </summary>
        /// <param name="sender">
        /// Sender of the event.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void HandleViewModelPropertyChanging(object sender, ViewModelElementPropertyChangingEventArgs e)
        {
            bool allPropertiesChanging = string.IsNullOrEmpty(e.PropertyName);
            if (allPropertiesChanging || e.PropertyName == "ApplicationArea")
            {
                _advancedApplicationArea.ApplicationArea.ReleaseViewModelElement();
            }

            if (allPropertiesChanging || e.PropertyName == "Navigation")
            {
                _advancedApplicationArea.NavigationArea.ReleaseViewModelElement();
            }

            if (allPropertiesChanging || e.PropertyName == "ActionArea")
            {
                _actionArea.ReleaseViewModelElement();
            }

            if (allPropertiesChanging || e.PropertyName == "StatusArea")
            {
                _statusArea.ReleaseViewModelElement();
            }
        }

		#region ICetDtmActiveX
        int ICetDtmActiveX.Event(string sourceID, string eventID, string value)
        {
            throw new NotImplementedException();
        }
		#endregion

		#region CETMethods
        private void InitializePrivateProperties()
        {
            //Dictionary of private properties
            string dirtyProperty = "<?xml version = \"1.0\" encoding = \"UTF-8\"?>" +
               "<Dirty xmlns:xsi = \"http://www.w3.org/2001/XMLSchema-instance\" " +
                    "xsi:noNamespaceSchemaLocation = \"DirtySchema.xsd\" value = \"{0}\" />";
            privateProperties.Add("Dirty", dirtyProperty);
        }

        int ICetDtmActiveX.GetProperty(string propID, out string value)
        {
            switch (propID)
            {
                case "Dirty":
                    bool hasChanges = (ViewModel.StatusArea.ParameterState == ParameterState.Dirty) ||
                        (ViewModel.StatusArea.ParameterState == ParameterState.Error);
                    value = string.Format(privateProperties["Dirty"],
                        hasChanges ? "true" : "false");
                    break;
                default:
                    value = null;
                    return 4;
            }
            return 0;
        }

        int ICetDtmActiveX.Subscribe(string targetID, string propID, ICetEventable target)
        {
            return 0;
        }

        int ICetDtmActiveX.Unsubscribe(string targetID, string propID)
        {
            return 0;
        }

        int ICetPropertyServer.Event(string sourceID, string eventID, string value)
        {
            throw new NotImplementedException();
        }

        int ICetPropertyServer.GetProperty(string propID, out string value)
        {
            value = null;
            if (propID.Equals("Dirty"))
            {
                value = "true";
            }
            return 0;
        }

        int ICetPropertyServer.Subscribe(string targetID, string propID, ICetEventable target)
        {
            throw new NotImplementedException();
        }

        int ICetPropertyServer.Unsubscribe(string targetID, string propID)
        {
            throw new NotImplementedException();
        }

        int ICetEventable.Event(string sourceID, string eventID, string value)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
