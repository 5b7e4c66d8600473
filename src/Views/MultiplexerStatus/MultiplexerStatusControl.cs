/*
 * Hosts a multiplexer status view made of a status sub-control, eight text and combo box fields,
 * and two message labels. AttachViewModelElement first releases any earlier view model and stores
 * the new one. It then gives each child view model to the field whose Tag matches. It also listens
 * to the grandparent DtmUiViewModel's status area, so the status sub-control is enabled only while
 * the connection state is Online. ReleaseViewModelElement undoes these links through the same tag
 * lookup. Dispose calls it, so a control disposed while still attached also detaches its children
 * and its status area handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Properties;
using Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl;
using MuxStatusControlViewModel = Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl.MuxStatusControlViewModel;
namespace Mx80HARTGatewayGUI.Views.MultiplexerStatus
{
    public class MultiplexerStatusControl : ApplicationView, IDtmUiArea<MultiplexerStatusControlViewModel>
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private CommonControls.MuxStatusControl.MuxStatusControl muxStatusControl;
        private System.Windows.Forms.GroupBox deviceInfoGroupBox;
        private FdtTextControl fdtTxtCntrlInstrOnInstLst;
        private FdtComboBoxControl fdtCmBoxCntrlScanCmd;
        private FdtComboBoxControl fdtCmBoxCntrlScanMode;
        private FdtComboBoxControl fdtCmBoxCntrlSearchAlgo;
        private FdtComboBoxControl fdtCmBoxCntrlGender;
        private FdtTextControl fdtTxtCntrlCommRetryCnt;
        private FdtTextControl fdtTxtCntrlMxInstConn;
        private FdtTextControl fdtTxtCntrlBsyRetryCnt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label MsgWnd2;
        private System.Windows.Forms.Label MsgWnd1;
        /// <summary>
        /// Holds the attached view model apart from ViewModelElement: after a release this field
        /// returns to null, while ViewModelElement keeps its last value.
        /// </summary>
        private MultiplexerStatusControlViewModel _viewModel;

        /// <summary>
        /// The legend images are read from the project resources once for each instance, when the
        /// control is constructed.
        /// </summary>
        private readonly Bitmap _legendGreen = Resources.Green;
        private readonly Bitmap _legendGray = Resources.Gray;
        private readonly Bitmap _legendRed = Resources.Red;

        #endregion

        public MultiplexerStatusControl()
        {
            InitializeComponent();
            // These are set after InitializeComponent, so the resource strings replace any text
            // that ApplyResources gave the labels.
            MsgWnd1.Text = Resources.MsgWnd_Perform;
            MsgWnd2.Text = Resources.MsgWnd_Store;
            Dock = DockStyle.Fill;
            Load += MultiplexerStatusControlLoad;
        }

        #region Component Designer generated code

        /// <summary>
        /// For each control, ApplyResources reads size, position and text from the resource entries
        /// named after that control; SuspendLayout and ResumeLayout bracket the setup so layout
        /// runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiplexerStatusControl));
            this.deviceInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.fdtTxtCntrlInstrOnInstLst = new FdtTextControl();
            this.fdtCmBoxCntrlScanCmd = new FdtComboBoxControl();
            this.fdtCmBoxCntrlScanMode = new FdtComboBoxControl();
            this.fdtCmBoxCntrlSearchAlgo = new FdtComboBoxControl();
            this.fdtCmBoxCntrlGender = new FdtComboBoxControl();
            this.fdtTxtCntrlCommRetryCnt = new FdtTextControl();
            this.fdtTxtCntrlMxInstConn = new FdtTextControl();
            this.fdtTxtCntrlBsyRetryCnt = new FdtTextControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MsgWnd2 = new System.Windows.Forms.Label();
            this.MsgWnd1 = new System.Windows.Forms.Label();
            this.muxStatusControl = new CommonControls.MuxStatusControl.MuxStatusControl();
            this.deviceInfoGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceInfoGroupBox
            // 
            this.deviceInfoGroupBox.AccessibleDescription = null;
            this.deviceInfoGroupBox.AccessibleName = null;
            resources.ApplyResources(this.deviceInfoGroupBox, "deviceInfoGroupBox");
            this.deviceInfoGroupBox.BackgroundImage = null;
            this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlInstrOnInstLst);
            this.deviceInfoGroupBox.Controls.Add(this.fdtCmBoxCntrlScanCmd);
            this.deviceInfoGroupBox.Controls.Add(this.fdtCmBoxCntrlScanMode);
            this.deviceInfoGroupBox.Controls.Add(this.fdtCmBoxCntrlSearchAlgo);
            this.deviceInfoGroupBox.Controls.Add(this.fdtCmBoxCntrlGender);
            this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlCommRetryCnt);
            this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlMxInstConn);
            this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlBsyRetryCnt);
            this.deviceInfoGroupBox.Name = "deviceInfoGroupBox";
            this.deviceInfoGroupBox.TabStop = false;
            // 
            // fdtTxtCntrlInstrOnInstLst
            // 
            this.fdtTxtCntrlInstrOnInstLst.AccessibleDescription = null;
            this.fdtTxtCntrlInstrOnInstLst.AccessibleName = null;
            resources.ApplyResources(this.fdtTxtCntrlInstrOnInstLst, "fdtTxtCntrlInstrOnInstLst");
            this.fdtTxtCntrlInstrOnInstLst.BackgroundImage = null;
            this.fdtTxtCntrlInstrOnInstLst.ControlHeight = 0;
            this.fdtTxtCntrlInstrOnInstLst.ControlWidth = 0;
            this.fdtTxtCntrlInstrOnInstLst.Font = null;
            this.fdtTxtCntrlInstrOnInstLst.LabelLines = 1;
            this.fdtTxtCntrlInstrOnInstLst.MaxLength = 0;
            this.fdtTxtCntrlInstrOnInstLst.Name = "fdtTxtCntrlInstrOnInstLst";
            this.fdtTxtCntrlInstrOnInstLst.TextBoxAutoSize = false;
            this.fdtTxtCntrlInstrOnInstLst.Tooltip = null;
            // 
            // fdtCmBoxCntrlScanCmd
            // 
            this.fdtCmBoxCntrlScanCmd.AccessibleDescription = null;
            this.fdtCmBoxCntrlScanCmd.AccessibleName = null;
            resources.ApplyResources(this.fdtCmBoxCntrlScanCmd, "fdtCmBoxCntrlScanCmd");
            this.fdtCmBoxCntrlScanCmd.BackgroundImage = null;
            this.fdtCmBoxCntrlScanCmd.Font = null;
            this.fdtCmBoxCntrlScanCmd.LabelLines = 1;
            this.fdtCmBoxCntrlScanCmd.Name = "fdtCmBoxCntrlScanCmd";
            this.fdtCmBoxCntrlScanCmd.Tooltip = null;
            // 
            // fdtCmBoxCntrlScanMode
            // 
            this.fdtCmBoxCntrlScanMode.AccessibleDescription = null;
            this.fdtCmBoxCntrlScanMode.AccessibleName = null;
            resources.ApplyResources(this.fdtCmBoxCntrlScanMode, "fdtCmBoxCntrlScanMode");
            this.fdtCmBoxCntrlScanMode.BackgroundImage = null;
            this.fdtCmBoxCntrlScanMode.Font = null;
            this.fdtCmBoxCntrlScanMode.LabelLines = 1;
            this.fdtCmBoxCntrlScanMode.Name = "fdtCmBoxCntrlScanMode";
            this.fdtCmBoxCntrlScanMode.Tooltip = null;
            // 
            // fdtCmBoxCntrlSearchAlgo
            // 
            this.fdtCmBoxCntrlSearchAlgo.AccessibleDescription = null;
            this.fdtCmBoxCntrlSearchAlgo.AccessibleName = null;
            resources.ApplyResources(this.fdtCmBoxCntrlSearchAlgo, "fdtCmBoxCntrlSearchAlgo");
            this.fdtCmBoxCntrlSearchAlgo.BackgroundImage = null;
            this.fdtCmBoxCntrlSearchAlgo.Font = null;
            this.fdtCmBoxCntrlSearchAlgo.LabelLines = 1;
            this.fdtCmBoxCntrlSearchAlgo.Name = "fdtCmBoxCntrlSearchAlgo";
            this.fdtCmBoxCntrlSearchAlgo.Tooltip = null;
            // 
            // fdtCmBoxCntrlGender
            // 
            this.fdtCmBoxCntrlGender.AccessibleDescription = null;
            this.fdtCmBoxCntrlGender.AccessibleName = null;
            resources.ApplyResources(this.fdtCmBoxCntrlGender, "fdtCmBoxCntrlGender");
            this.fdtCmBoxCntrlGender.BackgroundImage = null;
            this.fdtCmBoxCntrlGender.Font = null;
            this.fdtCmBoxCntrlGender.LabelLines = 1;
            this.fdtCmBoxCntrlGender.Name = "fdtCmBoxCntrlGender";
            this.fdtCmBoxCntrlGender.Tooltip = null;
            // 
            // fdtTxtCntrlCommRetryCnt
            // 
            this.fdtTxtCntrlCommRetryCnt.AccessibleDescription = null;
            this.fdtTxtCntrlCommRetryCnt.AccessibleName = null;
            resources.ApplyResources(this.fdtTxtCntrlCommRetryCnt, "fdtTxtCntrlCommRetryCnt");
            this.fdtTxtCntrlCommRetryCnt.BackgroundImage = null;
            this.fdtTxtCntrlCommRetryCnt.ControlHeight = 0;
            this.fdtTxtCntrlCommRetryCnt.ControlWidth = 0;
            this.fdtTxtCntrlCommRetryCnt.Font = null;
            this.fdtTxtCntrlCommRetryCnt.LabelLines = 1;
            this.fdtTxtCntrlCommRetryCnt.MaxLength = 0;
            this.fdtTxtCntrlCommRetryCnt.Name = "fdtTxtCntrlCommRetryCnt";
            this.fdtTxtCntrlCommRetryCnt.TextBoxAutoSize = false;
            this.fdtTxtCntrlCommRetryCnt.Tooltip = null;
            // 
            // fdtTxtCntrlMxInstConn
            // 
            this.fdtTxtCntrlMxInstConn.AccessibleDescription = null;
            this.fdtTxtCntrlMxInstConn.AccessibleName = null;
            resources.ApplyResources(this.fdtTxtCntrlMxInstConn, "fdtTxtCntrlMxInstConn");
            this.fdtTxtCntrlMxInstConn.BackgroundImage = null;
            this.fdtTxtCntrlMxInstConn.ControlHeight = 0;
            this.fdtTxtCntrlMxInstConn.ControlWidth = 0;
            this.fdtTxtCntrlMxInstConn.Font = null;
            this.fdtTxtCntrlMxInstConn.LabelLines = 1;
            this.fdtTxtCntrlMxInstConn.MaxLength = 0;
            this.fdtTxtCntrlMxInstConn.Name = "fdtTxtCntrlMxInstConn";
            this.fdtTxtCntrlMxInstConn.TextBoxAutoSize = false;
            this.fdtTxtCntrlMxInstConn.Tooltip = null;
            // 
            // fdtTxtCntrlBsyRetryCnt
            // 
            this.fdtTxtCntrlBsyRetryCnt.AccessibleDescription = null;
            this.fdtTxtCntrlBsyRetryCnt.AccessibleName = null;
            resources.ApplyResources(this.fdtTxtCntrlBsyRetryCnt, "fdtTxtCntrlBsyRetryCnt");
            this.fdtTxtCntrlBsyRetryCnt.BackgroundImage = null;
            this.fdtTxtCntrlBsyRetryCnt.ControlHeight = 0;
            this.fdtTxtCntrlBsyRetryCnt.ControlWidth = 0;
            this.fdtTxtCntrlBsyRetryCnt.Font = null;
            this.fdtTxtCntrlBsyRetryCnt.LabelLines = 1;
            this.fdtTxtCntrlBsyRetryCnt.MaxLength = 0;
            this.fdtTxtCntrlBsyRetryCnt.Name = "fdtTxtCntrlBsyRetryCnt";
            this.fdtTxtCntrlBsyRetryCnt.TextBoxAutoSize = false;
            this.fdtTxtCntrlBsyRetryCnt.Tooltip = null;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.MsgWnd2);
            this.groupBox1.Controls.Add(this.MsgWnd1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // MsgWnd2
            // 
            this.MsgWnd2.AccessibleDescription = null;
            this.MsgWnd2.AccessibleName = null;
            resources.ApplyResources(this.MsgWnd2, "MsgWnd2");
            this.MsgWnd2.Name = "MsgWnd2";
            // 
            // MsgWnd1
            // 
            this.MsgWnd1.AccessibleDescription = null;
            this.MsgWnd1.AccessibleName = null;
            resources.ApplyResources(this.MsgWnd1, "MsgWnd1");
            this.MsgWnd1.Name = "MsgWnd1";
            // 
            // muxStatusControl
            // 
            this.muxStatusControl.AccessibleDescription = null;
            this.muxStatusControl.AccessibleName = null;
            resources.ApplyResources(this.muxStatusControl, "muxStatusControl");
            this.muxStatusControl.BackColor = System.Drawing.Color.White;
            this.muxStatusControl.BackgroundImage = null;
            this.muxStatusControl.Font = null;
            this.muxStatusControl.IsInitialized = false;
            this.muxStatusControl.Name = "muxStatusControl";
            // 
            // MultiplexerStatusControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.muxStatusControl);
            this.Controls.Add(this.deviceInfoGroupBox);
            this.Font = null;
            this.Name = "MultiplexerStatusControl";
            this.deviceInfoGroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the view model for this control.
        /// </summary>
        public MultiplexerStatusControlViewModel ViewModelElement
        {
            get;
            // Only AttachViewModelElement assigns this, and a release leaves it unchanged.
            private set;
        }

        #endregion

        private void MultiplexerStatusControlLoad(object sender, EventArgs e)
        {
          
        }

        #region Event Handling

        protected override void Dispose(bool disposing)
        {
            // The release runs before base.Dispose and whatever the disposing flag is, so child
            // links and the status area handler are dropped on every dispose path.
            ReleaseViewModelElement();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ReleaseViewModelElement provides a way for a parent control to gracefully release this control
        /// before releasing the viewModelElement.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            // _viewModel is set by AttachViewModelElement and cleared here, so only an attached
            // view model is released, and only once.
            if ((_viewModel != null))
            {
                _viewModel.PropertyChanged -= HandleViewModelPropertyChanged;

                // Repeats the grandparent lookup made when attaching; if the grandparent is not a
                // DtmUiViewModel, no handler was added, so none is removed.
                var deviceApplicationViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;
                if (deviceApplicationViewModel != null)
                    deviceApplicationViewModel.StatusArea.PropertyChanged -= StatusAreaPropertyChanged;

                if (ViewModelElement.Controls != null)
               {
                      foreach (ControlViewModel control in ViewModelElement.Controls)
                     {
                         // Uses the same tags as AttachControlViewModels, so each child releases
                         // only the view model it was given. The first chain covers the two text
                         // fields and the second covers the rest. Because the tags differ, any
                         // control matches at most one branch. For example, TAG_Gender fails both
                         // text tests and releases fdtCmBoxCntrlGender.
                         if (control.Tag == "TAG_MaxInstConnected")
                             fdtTxtCntrlMxInstConn.ReleaseViewModelElement();                     
                         else if (control.Tag == "TAG_InstOnInstrList")
                             fdtTxtCntrlInstrOnInstLst.ReleaseViewModelElement();
                        
                         
                         if (control.Tag == "TAG_Gender")
                             fdtCmBoxCntrlGender.ReleaseViewModelElement();
                         else if (control.Tag == "TAG_SearchAlgo")
                             fdtCmBoxCntrlSearchAlgo.ReleaseViewModelElement();
                         else if (control.Tag == "TAG_ScanCmd")
                             fdtCmBoxCntrlScanCmd.ReleaseViewModelElement();
                         else if (control.Tag == "TAG_ScanMode")
                             fdtCmBoxCntrlScanMode.ReleaseViewModelElement();                      
                         else if (control.Tag == "TAG_BusyRetryCnt")
                             fdtTxtCntrlBsyRetryCnt.ReleaseViewModelElement();                      
                         else if (control.Tag == "TAG_CommRetryCnt")
                             fdtTxtCntrlCommRetryCnt.ReleaseViewModelElement();                       
                         else if (control.Tag == "TAG_MuxStatus")
                             muxStatusControl.ReleaseViewModelElement();
                     }                 
               }
                // Cleared only after the children are released, so a second call finds null and
                // does nothing.
                _viewModel = null;
            }
        }

        #endregion

        /// <summary>
        /// Updates the state of the control when the view model is changed.
        /// </summary>
        private void StatusAreaPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Runs for any status area property change, not only ConnectionState, and reads the
            // state again each time. Any state other than Online disables muxStatusControl.
            var deviceApplicationViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;
            if (deviceApplicationViewModel != null)
            {
                ConnectionState connectionState = deviceApplicationViewModel.StatusArea.ConnectionState;
                muxStatusControl.Enabled = (connectionState == ConnectionState.Online);
            }
        }

        #region View Model Element

        /// <summary>
        /// Attaches the specified view model.
        /// </summary>
        public void AttachViewModelElement(MultiplexerStatusControlViewModel viewModelElement)
        {
            // Checked before the release, so a null argument leaves the current attachment in
            // place.
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }

            // Releasing first removes the previous view model's handler and child links. Attaching
            // the same object twice therefore does not subscribe StatusAreaPropertyChanged twice.
            ReleaseViewModelElement();
            // attach the specified viewModelElement to this control    
            base.AttachViewModelElement(viewModelElement);
            // Must be set before AttachControlViewModels and the Parent lookup, both of which read
            // ViewModelElement; _viewModel is what ReleaseViewModelElement checks.
            ViewModelElement = viewModelElement;
            _viewModel = viewModelElement;
          

            // attach the viewModel for each sub-control  
            AttachControlViewModels();

            // The handler only reacts to later changes, so the current connection state is applied
            // here at once after subscribing.
            var deviceApplicationViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;
            if (deviceApplicationViewModel != null)
            {
                deviceApplicationViewModel.StatusArea.PropertyChanged += StatusAreaPropertyChanged;
                ConnectionState connectionState = deviceApplicationViewModel.StatusArea.ConnectionState;
                muxStatusControl.Enabled = (connectionState == ConnectionState.Online);
            }
        }

        private void HandleViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Updates the state of the control when the view model is changed.
        /// </summary>
        private void UpdateProperty(string propertyName)
        {
        
        }

        #endregion

        #region Wire-up

        /// <summary>
        /// Attaches the view model for all sub-controls.
        /// </summary>
        /// <remarks>
        /// Since the layout files do not waranty the exact order of the controls many times it is necessary to loop through 
        /// all controls to connect the correct viewmodel to the appropriate control.  
        /// </remarks>
        private void AttachControlViewModels()
        {
                // Each field is given its host view before any view model is attached to it.
                fdtCmBoxCntrlScanCmd.SetApplicationView(this);
                fdtCmBoxCntrlScanMode.SetApplicationView(this);
                fdtTxtCntrlBsyRetryCnt.SetApplicationView(this);
                fdtTxtCntrlCommRetryCnt.SetApplicationView(this);                
                fdtCmBoxCntrlGender.SetApplicationView(this);                     
                fdtTxtCntrlMxInstConn.SetApplicationView(this);                 
                fdtCmBoxCntrlSearchAlgo.SetApplicationView(this);                 
                fdtTxtCntrlInstrOnInstLst.SetApplicationView(this);                  

            
                // When Controls is null, no child field receives a view model.
                if (ViewModelElement.Controls != null)
                {

                    foreach (ControlViewModel control in ViewModelElement.Controls)
                    {
                        // Text fields are matched in the first chain and all other tags in the
                        // second. A control whose tag matches none of them is skipped.
                        if (control.Tag == "TAG_MaxInstConnected")
                             fdtTxtCntrlMxInstConn.AttachViewModelElement(control as TextControlViewModel);
                        else if (control.Tag == "TAG_InstOnInstrList")
                                fdtTxtCntrlInstrOnInstLst.AttachViewModelElement(control as TextControlViewModel);
                        
                     
                        if (control.Tag == "TAG_Gender")
                            fdtCmBoxCntrlGender.AttachViewModelElement(control as ComboBoxControlViewModel);
                        else if (control.Tag == "TAG_SearchAlgo")
                            fdtCmBoxCntrlSearchAlgo.AttachViewModelElement(control as ComboBoxControlViewModel);
                        else if (control.Tag == "TAG_ScanCmd")
                            fdtCmBoxCntrlScanCmd.AttachViewModelElement(control as ComboBoxControlViewModel);
                        else if (control.Tag == "TAG_ScanMode")
                            fdtCmBoxCntrlScanMode.AttachViewModelElement(control as ComboBoxControlViewModel);
                        else if (control.Tag == "TAG_BusyRetryCnt")
                        {
                            // Attach comes first because the next lines set the validator on the
                            // child's ViewModelElement, which only exists after the attach. The
                            // NumericValidator with bounds 0 and 5 replaces whatever validator
                            // that view model held before.
                            fdtTxtCntrlBsyRetryCnt.AttachViewModelElement(control as TextControlViewModel);
                            var validator = new NumericValidator()
                            {
                                MinRange = 0,
                                MaxRange = 5
                            };
                            fdtTxtCntrlBsyRetryCnt.ViewModelElement.Validator = validator;
                        }
                        else if (control.Tag == "TAG_CommRetryCnt")
                        {
                            // Uses the same attach-then-validate order and the same 0 to 5 bounds
                            // as the busy retry count.
                            fdtTxtCntrlCommRetryCnt.AttachViewModelElement(control as TextControlViewModel);
                            var validator = new NumericValidator()
                            {
                                MinRange = 0,
                                MaxRange = 5
                            };
                            fdtTxtCntrlCommRetryCnt.ViewModelElement.Validator = validator;

                        }
                        else if (control.Tag == "TAG_MuxStatus")
                            muxStatusControl.AttachViewModelElement(control as MuxStatusControlViewModel);
                    }

                }
        
        }

        #endregion
    }
}
