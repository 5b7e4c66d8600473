#region Using directives

using Mx80HARTGatewayGUI.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
#endregion

namespace Mx80HARTGatewayGUI.Views
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

using Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl;

public class DeviceInfoControl : ApplicationView, IDtmUiArea<DeviceInfoControlViewModel>
{
    private System.ComponentModel.IContainer components = null;

    private GroupBox groupBox2;
    private FdtPackedAsciiControl fdtTxtCntrlMessage;
    private FdtPackedAsciiControl fdtTxtCntrlDescriptor;
    private FdtPackedAsciiControl fdtTxtCntrlTag;
    private FdtTextControl fdtTxtPolling;
    private GroupBox deviceInfoGroupBox;
    private FdtTextControl fdtTxtCntrlUniqueNumber; 
    private FdtTextControl fdtTxtCntrlFlag;
    private FdtTextControl fdtTxtCntrlHwVersion;
    private FdtTextControl fdtTxtCntrlSwVersion;
    private FdtTextControl fdtTxtCntrlUniCmdRev;
    private FdtTextControl fdtTxtCntrlMnfDevType;
    private FdtTextControl fdtTxtCntrlCmdPreamble;
    private FdtTextControl fdtTxtCntrlMnfNo;
    private GroupBox groupBox1;
    private RackIdControl rackIdControl;
    private FdtTextControl fdtTxtCntrlDeviceName;
    private FdtTextControl fdtTxtCntrlSlotNumber;
    private FdtTextControl fdtTxtCntrlLongTag;
    private GroupBox groupBox3;
    private Label MsgWindow;
    private Label MsgWindow1;

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceInfoControl));
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.fdtTxtCntrlLongTag = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlMessage = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtPackedAsciiControl();
        this.fdtTxtCntrlDescriptor = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtPackedAsciiControl();
        this.fdtTxtCntrlTag = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtPackedAsciiControl();
        this.fdtTxtPolling = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.deviceInfoGroupBox = new System.Windows.Forms.GroupBox();
        this.fdtTxtCntrlUniqueNumber = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlFlag = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlHwVersion = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlSwVersion = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlUniCmdRev = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlMnfDevType = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlCmdPreamble = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlMnfNo = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.rackIdControl = new Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl.RackIdControl();
        this.fdtTxtCntrlSlotNumber = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.fdtTxtCntrlDeviceName = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.MsgWindow1 = new System.Windows.Forms.Label();
        this.MsgWindow = new System.Windows.Forms.Label();
        this.groupBox2.SuspendLayout();
        this.deviceInfoGroupBox.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.SuspendLayout();
        this.groupBox2.AccessibleDescription = null;
        this.groupBox2.AccessibleName = null;
        resources.ApplyResources(this.groupBox2, "groupBox2");
        this.groupBox2.BackgroundImage = null;
        this.groupBox2.Controls.Add(this.fdtTxtCntrlLongTag);
        this.groupBox2.Controls.Add(this.fdtTxtCntrlMessage);
        this.groupBox2.Controls.Add(this.fdtTxtCntrlDescriptor);
        this.groupBox2.Controls.Add(this.fdtTxtCntrlTag);
        this.groupBox2.Controls.Add(this.fdtTxtPolling);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.TabStop = false;
        this.fdtTxtCntrlLongTag.AccessibleDescription = null;
        this.fdtTxtCntrlLongTag.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlLongTag, "fdtTxtCntrlLongTag");
        this.fdtTxtCntrlLongTag.BackgroundImage = null;
        this.fdtTxtCntrlLongTag.ControlHeight = 0;
        this.fdtTxtCntrlLongTag.ControlWidth = 0;
        this.fdtTxtCntrlLongTag.Font = null;
        this.fdtTxtCntrlLongTag.LabelLines = 1;
        this.fdtTxtCntrlLongTag.MaxLength = 0;
        this.fdtTxtCntrlLongTag.Name = "fdtTxtCntrlLongTag";
        this.fdtTxtCntrlLongTag.TextBoxAutoSize = false;
        this.fdtTxtCntrlLongTag.Tooltip = null;
        this.fdtTxtCntrlMessage.AccessibleDescription = null;
        this.fdtTxtCntrlMessage.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlMessage, "fdtTxtCntrlMessage");
        this.fdtTxtCntrlMessage.BackgroundImage = null;
        this.fdtTxtCntrlMessage.ControlHeight = 0;
        this.fdtTxtCntrlMessage.ControlWidth = 0;
        this.fdtTxtCntrlMessage.Font = null;
        this.fdtTxtCntrlMessage.LabelLines = 1;
        this.fdtTxtCntrlMessage.MaxLength = 0;
        this.fdtTxtCntrlMessage.Name = "fdtTxtCntrlMessage";
        this.fdtTxtCntrlMessage.TextBoxAutoSize = false;
        this.fdtTxtCntrlMessage.Tooltip = null;
        this.fdtTxtCntrlDescriptor.AccessibleDescription = null;
        this.fdtTxtCntrlDescriptor.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlDescriptor, "fdtTxtCntrlDescriptor");
        this.fdtTxtCntrlDescriptor.BackgroundImage = null;
        this.fdtTxtCntrlDescriptor.ControlHeight = 0;
        this.fdtTxtCntrlDescriptor.ControlWidth = 0;
        this.fdtTxtCntrlDescriptor.Font = null;
        this.fdtTxtCntrlDescriptor.LabelLines = 1;
        this.fdtTxtCntrlDescriptor.MaxLength = 0;
        this.fdtTxtCntrlDescriptor.Name = "fdtTxtCntrlDescriptor";
        this.fdtTxtCntrlDescriptor.TextBoxAutoSize = false;
        this.fdtTxtCntrlDescriptor.Tooltip = null;
        this.fdtTxtCntrlTag.AccessibleDescription = null;
        this.fdtTxtCntrlTag.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlTag, "fdtTxtCntrlTag");
        this.fdtTxtCntrlTag.BackgroundImage = null;
        this.fdtTxtCntrlTag.ControlHeight = 0;
        this.fdtTxtCntrlTag.ControlWidth = 0;
        this.fdtTxtCntrlTag.Font = null;
        this.fdtTxtCntrlTag.LabelLines = 1;
        this.fdtTxtCntrlTag.MaxLength = 0;
        this.fdtTxtCntrlTag.Name = "fdtTxtCntrlTag";
        this.fdtTxtCntrlTag.TextBoxAutoSize = false;
        this.fdtTxtCntrlTag.Tooltip = null;
        this.fdtTxtPolling.AccessibleDescription = null;
        this.fdtTxtPolling.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtPolling, "fdtTxtPolling");
        this.fdtTxtPolling.BackgroundImage = null;
        this.fdtTxtPolling.ControlHeight = 0;
        this.fdtTxtPolling.ControlWidth = 0;
        this.fdtTxtPolling.Font = null;
        this.fdtTxtPolling.LabelLines = 1;
        this.fdtTxtPolling.MaxLength = 0;
        this.fdtTxtPolling.Name = "fdtTxtPolling";
        this.fdtTxtPolling.TextBoxAutoSize = false;
        this.fdtTxtPolling.Tooltip = null;
        this.deviceInfoGroupBox.AccessibleDescription = null;
        this.deviceInfoGroupBox.AccessibleName = null;
        resources.ApplyResources(this.deviceInfoGroupBox, "deviceInfoGroupBox");
        this.deviceInfoGroupBox.BackgroundImage = null;
        this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlUniqueNumber);
        this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlFlag);
        this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlHwVersion);
        this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlSwVersion);
        this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlUniCmdRev);
        this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlMnfDevType);
        this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlCmdPreamble);
        this.deviceInfoGroupBox.Controls.Add(this.fdtTxtCntrlMnfNo);
        this.deviceInfoGroupBox.Name = "deviceInfoGroupBox";
        this.deviceInfoGroupBox.TabStop = false;
        this.fdtTxtCntrlUniqueNumber.AccessibleDescription = null;
        this.fdtTxtCntrlUniqueNumber.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlUniqueNumber, "fdtTxtCntrlUniqueNumber");
        this.fdtTxtCntrlUniqueNumber.BackgroundImage = null;
        this.fdtTxtCntrlUniqueNumber.ControlHeight = 0;
        this.fdtTxtCntrlUniqueNumber.ControlWidth = 0;
        this.fdtTxtCntrlUniqueNumber.Font = null;
        this.fdtTxtCntrlUniqueNumber.LabelLines = 1;
        this.fdtTxtCntrlUniqueNumber.MaxLength = 0;
        this.fdtTxtCntrlUniqueNumber.Name = "fdtTxtCntrlUniqueNumber";
        this.fdtTxtCntrlUniqueNumber.TextBoxAutoSize = false;
        this.fdtTxtCntrlUniqueNumber.Tooltip = null;
        this.fdtTxtCntrlFlag.AccessibleDescription = null;
        this.fdtTxtCntrlFlag.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlFlag, "fdtTxtCntrlFlag");
        this.fdtTxtCntrlFlag.BackgroundImage = null;
        this.fdtTxtCntrlFlag.ControlHeight = 0;
        this.fdtTxtCntrlFlag.ControlWidth = 0;
        this.fdtTxtCntrlFlag.Font = null;
        this.fdtTxtCntrlFlag.LabelLines = 1;
        this.fdtTxtCntrlFlag.MaxLength = 0;
        this.fdtTxtCntrlFlag.Name = "fdtTxtCntrlFlag";
        this.fdtTxtCntrlFlag.TextBoxAutoSize = false;
        this.fdtTxtCntrlFlag.Tooltip = null;
        this.fdtTxtCntrlHwVersion.AccessibleDescription = null;
        this.fdtTxtCntrlHwVersion.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlHwVersion, "fdtTxtCntrlHwVersion");
        this.fdtTxtCntrlHwVersion.BackgroundImage = null;
        this.fdtTxtCntrlHwVersion.ControlHeight = 0;
        this.fdtTxtCntrlHwVersion.ControlWidth = 0;
        this.fdtTxtCntrlHwVersion.Font = null;
        this.fdtTxtCntrlHwVersion.LabelLines = 1;
        this.fdtTxtCntrlHwVersion.MaxLength = 0;
        this.fdtTxtCntrlHwVersion.Name = "fdtTxtCntrlHwVersion";
        this.fdtTxtCntrlHwVersion.TextBoxAutoSize = false;
        this.fdtTxtCntrlHwVersion.Tooltip = null;
        this.fdtTxtCntrlSwVersion.AccessibleDescription = null;
        this.fdtTxtCntrlSwVersion.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlSwVersion, "fdtTxtCntrlSwVersion");
        this.fdtTxtCntrlSwVersion.BackgroundImage = null;
        this.fdtTxtCntrlSwVersion.ControlHeight = 0;
        this.fdtTxtCntrlSwVersion.ControlWidth = 0;
        this.fdtTxtCntrlSwVersion.Font = null;
        this.fdtTxtCntrlSwVersion.LabelLines = 1;
        this.fdtTxtCntrlSwVersion.MaxLength = 0;
        this.fdtTxtCntrlSwVersion.Name = "fdtTxtCntrlSwVersion";
        this.fdtTxtCntrlSwVersion.TextBoxAutoSize = false;
        this.fdtTxtCntrlSwVersion.Tooltip = null;
        this.fdtTxtCntrlUniCmdRev.AccessibleDescription = null;
        this.fdtTxtCntrlUniCmdRev.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlUniCmdRev, "fdtTxtCntrlUniCmdRev");
        this.fdtTxtCntrlUniCmdRev.BackgroundImage = null;
        this.fdtTxtCntrlUniCmdRev.ControlHeight = 0;
        this.fdtTxtCntrlUniCmdRev.ControlWidth = 0;
        this.fdtTxtCntrlUniCmdRev.Font = null;
        this.fdtTxtCntrlUniCmdRev.LabelLines = 1;
        this.fdtTxtCntrlUniCmdRev.MaxLength = 0;
        this.fdtTxtCntrlUniCmdRev.Name = "fdtTxtCntrlUniCmdRev";
        this.fdtTxtCntrlUniCmdRev.TextBoxAutoSize = false;
        this.fdtTxtCntrlUniCmdRev.Tooltip = null;
        this.fdtTxtCntrlMnfDevType.AccessibleDescription = null;
        this.fdtTxtCntrlMnfDevType.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlMnfDevType, "fdtTxtCntrlMnfDevType");
        this.fdtTxtCntrlMnfDevType.BackgroundImage = null;
        this.fdtTxtCntrlMnfDevType.ControlHeight = 0;
        this.fdtTxtCntrlMnfDevType.ControlWidth = 0;
        this.fdtTxtCntrlMnfDevType.Font = null;
        this.fdtTxtCntrlMnfDevType.LabelLines = 1;
        this.fdtTxtCntrlMnfDevType.MaxLength = 0;
        this.fdtTxtCntrlMnfDevType.Name = "fdtTxtCntrlMnfDevType";
        this.fdtTxtCntrlMnfDevType.TextBoxAutoSize = false;
        this.fdtTxtCntrlMnfDevType.Tooltip = null;
        this.fdtTxtCntrlCmdPreamble.AccessibleDescription = null;
        this.fdtTxtCntrlCmdPreamble.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlCmdPreamble, "fdtTxtCntrlCmdPreamble");
        this.fdtTxtCntrlCmdPreamble.BackgroundImage = null;
        this.fdtTxtCntrlCmdPreamble.ControlHeight = 0;
        this.fdtTxtCntrlCmdPreamble.ControlWidth = 0;
        this.fdtTxtCntrlCmdPreamble.Font = null;
        this.fdtTxtCntrlCmdPreamble.LabelLines = 1;
        this.fdtTxtCntrlCmdPreamble.MaxLength = 0;
        this.fdtTxtCntrlCmdPreamble.Name = "fdtTxtCntrlCmdPreamble";
        this.fdtTxtCntrlCmdPreamble.TextBoxAutoSize = false;
        this.fdtTxtCntrlCmdPreamble.Tooltip = null;
        this.fdtTxtCntrlMnfNo.AccessibleDescription = null;
        this.fdtTxtCntrlMnfNo.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlMnfNo, "fdtTxtCntrlMnfNo");
        this.fdtTxtCntrlMnfNo.BackgroundImage = null;
        this.fdtTxtCntrlMnfNo.ControlHeight = 0;
        this.fdtTxtCntrlMnfNo.ControlWidth = 0;
        this.fdtTxtCntrlMnfNo.Font = null;
        this.fdtTxtCntrlMnfNo.LabelLines = 1;
        this.fdtTxtCntrlMnfNo.MaxLength = 0;
        this.fdtTxtCntrlMnfNo.Name = "fdtTxtCntrlMnfNo";
        this.fdtTxtCntrlMnfNo.TextBoxAutoSize = false;
        this.fdtTxtCntrlMnfNo.Tooltip = null;
        this.groupBox1.AccessibleDescription = null;
        this.groupBox1.AccessibleName = null;
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.BackgroundImage = null;
        this.groupBox1.Controls.Add(this.rackIdControl);
        this.groupBox1.Controls.Add(this.fdtTxtCntrlSlotNumber);
        this.groupBox1.Controls.Add(this.fdtTxtCntrlDeviceName);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        this.rackIdControl.AccessibleDescription = null;
        this.rackIdControl.AccessibleName = null;
        resources.ApplyResources(this.rackIdControl, "rackIdControl");
        this.rackIdControl.BackColor = System.Drawing.Color.White;
        this.rackIdControl.BackgroundImage = null;
        this.rackIdControl.Font = null;
        this.rackIdControl.IsInitialized = false;
        this.rackIdControl.Name = "rackIdControl";
        this.rackIdControl.Enabled = true;
        this.fdtTxtCntrlSlotNumber.AccessibleDescription = null;
        this.fdtTxtCntrlSlotNumber.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlSlotNumber, "fdtTxtCntrlSlotNumber");
        this.fdtTxtCntrlSlotNumber.BackgroundImage = null;
        this.fdtTxtCntrlSlotNumber.ControlHeight = 0;
        this.fdtTxtCntrlSlotNumber.ControlWidth = 0;
        this.fdtTxtCntrlSlotNumber.Font = null;
        this.fdtTxtCntrlSlotNumber.LabelLines = 1;
        this.fdtTxtCntrlSlotNumber.MaxLength = 0;
        this.fdtTxtCntrlSlotNumber.Name = "fdtTxtCntrlSlotNumber";
        this.fdtTxtCntrlSlotNumber.TextBoxAutoSize = false;
        this.fdtTxtCntrlSlotNumber.Tooltip = null;
        this.fdtTxtCntrlSlotNumber.Enabled = true;
        this.fdtTxtCntrlDeviceName.AccessibleDescription = null;
        this.fdtTxtCntrlDeviceName.AccessibleName = null;
        resources.ApplyResources(this.fdtTxtCntrlDeviceName, "fdtTxtCntrlDeviceName");
        this.fdtTxtCntrlDeviceName.BackgroundImage = null;
        this.fdtTxtCntrlDeviceName.ControlHeight = 0;
        this.fdtTxtCntrlDeviceName.ControlWidth = 0;
        this.fdtTxtCntrlDeviceName.Font = null;
        this.fdtTxtCntrlDeviceName.LabelLines = 1;
        this.fdtTxtCntrlDeviceName.MaxLength = 0;
        this.fdtTxtCntrlDeviceName.Name = "fdtTxtCntrlDeviceName";
        this.fdtTxtCntrlDeviceName.TextBoxAutoSize = false;
        this.fdtTxtCntrlDeviceName.Tooltip = null;
        this.fdtTxtCntrlDeviceName.Enabled = false;
        this.groupBox3.AccessibleDescription = null;
        this.groupBox3.AccessibleName = null;
        resources.ApplyResources(this.groupBox3, "groupBox3");
        this.groupBox3.BackgroundImage = null;
        this.groupBox3.Controls.Add(this.MsgWindow1);
        this.groupBox3.Controls.Add(this.MsgWindow);
        this.groupBox3.Font = null;
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.TabStop = false;
        this.MsgWindow1.AccessibleDescription = null;
        this.MsgWindow1.AccessibleName = null;
        resources.ApplyResources(this.MsgWindow1, "MsgWindow1");
        this.MsgWindow1.Name = "MsgWindow1";
        this.MsgWindow.AccessibleDescription = null;
        this.MsgWindow.AccessibleName = null;
        resources.ApplyResources(this.MsgWindow, "MsgWindow");
        this.MsgWindow.Name = "MsgWindow";
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.BackgroundImage = null;
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.deviceInfoGroupBox);
        this.Controls.Add(this.groupBox1);
        this.Font = null;
        this.Name = "DeviceInfoControl";
        this.groupBox2.ResumeLayout(false);
        this.deviceInfoGroupBox.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public DeviceInfoControlViewModel ViewModelElement
    {
        get;
        private set;
    }

    public DeviceInfoControl()
    {
        this.InitializeComponent();
        this.MsgWindow.Text = Resources.MsgWnd_GeneralInformation;
        this.MsgWindow1.Text = Resources.SlotModification;
        this.Dock = DockStyle.Fill;
    }
    
    public void ReleaseViewModelElement()
    {
        if (this.ViewModelElement != null)
        {
            this.ViewModelElement.PropertyChanged -= new PropertyChangedEventHandler(this.HandleViewModelPropertyChanged);
            if (this.ViewModelElement.Controls != null)
            {
                foreach (ControlViewModel controlViewModel in this.ViewModelElement.Controls)
                {
					if (controlViewModel.Tag == "TAG_DeviceName")
                    {
                        this.fdtTxtCntrlDeviceName.ReleaseViewModelElement();
                    }
					if (controlViewModel.Tag == "TAG_Polling")
                    {
                        this.fdtTxtPolling.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_Descriptor")
                    {
                        this.fdtTxtCntrlDescriptor.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_LongTag")
                    {
                        this.fdtTxtCntrlLongTag.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_Message")
                    {
                        this.fdtTxtCntrlMessage.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_Tag")
                    {
                        this.fdtTxtCntrlTag.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_SlotNumber")
                    {
                        this.fdtTxtCntrlSlotNumber.ReleaseViewModelElement();
                    }
					else if (controlViewModel.Tag == "TAG_RackId")
					{
						this.rackIdControl.ReleaseViewModelElement();
					}
                    else if (controlViewModel.Tag == "TAG_DiagManufactoryNumber")
                    {
                        this.fdtTxtCntrlMnfNo.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_DiagCmdPreambleCount")
                    {
                        this.fdtTxtCntrlCmdPreamble.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_DiagManufactoryDevType")
                    {
                        this.fdtTxtCntrlMnfDevType.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_UniversalCmdRev")
                    {
                       this.fdtTxtCntrlUniCmdRev.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_DiagSwVersion")
                    {
                        this.fdtTxtCntrlSwVersion.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_DiagHwVersion")
                    {
                        this.fdtTxtCntrlHwVersion.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_DiagFlag")
                    {
                        this.fdtTxtCntrlFlag.ReleaseViewModelElement();
                    }
                    else if (controlViewModel.Tag == "TAG_DiagUniqueNumber")
                    {
                        this.fdtTxtCntrlUniqueNumber.ReleaseViewModelElement();
                    }
                }
            }
            this.ViewModelElement = null;
        }
    }

    protected override void Dispose(bool disposing)
    {
        ReleaseViewModelElement();
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public void AttachViewModelElement(DeviceInfoControlViewModel viewModelElement)
    {
        if (viewModelElement == null)
        {
            throw new ArgumentNullException("viewModelElement");
        }

        this.fdtTxtCntrlSlotNumber.Enabled = !viewModelElement.IsRackAndSlotInfoDisabled;
        this.rackIdControl.Enabled = !viewModelElement.IsRackAndSlotInfoDisabled;

        this.ReleaseViewModelElement();
        
        base.AttachViewModelElement(viewModelElement);
        this.ViewModelElement = viewModelElement;
        this.AttachControlViewModels();
    }

    private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        this.UpdateProperty(e.PropertyName);
    }

    private void UpdateProperty(string propertyName)
    {
    }

    private void AttachControlViewModels()
    {
        this.fdtTxtCntrlDescriptor.SetApplicationView(this);
        this.fdtTxtCntrlLongTag.SetApplicationView(this);
        this.fdtTxtCntrlMessage.SetApplicationView(this);
        this.fdtTxtCntrlTag.SetApplicationView(this);
        this.fdtTxtCntrlSlotNumber.SetApplicationView(this);
        this.fdtTxtCntrlDeviceName.SetApplicationView(this);
        this.fdtTxtPolling.SetApplicationView(this);
        this.fdtTxtCntrlMnfNo.SetApplicationView(this);
        this.fdtTxtCntrlMnfDevType.SetApplicationView(this);
        this.fdtTxtCntrlCmdPreamble.SetApplicationView(this);
        this.fdtTxtCntrlUniCmdRev.SetApplicationView(this);
        this.fdtTxtCntrlSwVersion.SetApplicationView(this);
        this.fdtTxtCntrlHwVersion.SetApplicationView(this);
        this.fdtTxtCntrlFlag.SetApplicationView(this);
        this.fdtTxtCntrlUniqueNumber.SetApplicationView(this);
        if (this.ViewModelElement.Controls != null)
        {
            foreach (ControlViewModel controlViewModel in this.ViewModelElement.Controls)
            {
				if (controlViewModel.Tag == "TAG_DeviceName")
                {
                    this.fdtTxtCntrlDeviceName.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
				if (controlViewModel.Tag == "TAG_Polling")
                {
                    this.fdtTxtPolling.AttachViewModelElement(controlViewModel as TextControlViewModel);
					NumericValidator validator = new NumericValidator();
					validator.MinRange=0;
					validator.MaxRange=63;
					this.fdtTxtPolling.ViewModelElement.Validator =  validator;
                }
                else if (controlViewModel.Tag == "TAG_Descriptor")
                {
                    this.fdtTxtCntrlDescriptor.AttachViewModelElement(controlViewModel as PackedAsciiControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_LongTag")
                {
                    this.fdtTxtCntrlLongTag.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_Message")
                {
                    this.fdtTxtCntrlMessage.AttachViewModelElement(controlViewModel as PackedAsciiControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_Tag")
                {
                    this.fdtTxtCntrlTag.AttachViewModelElement(controlViewModel as PackedAsciiControlViewModel);
                }                                  
                else if (controlViewModel.Tag == "TAG_SlotNumber")
                {
                    this.fdtTxtCntrlSlotNumber.AttachViewModelElement(controlViewModel as TextControlViewModel);
                    
                    if (ViewModelElement.IsRackAndSlotInfoDisabled)
                    {
                        this.fdtTxtCntrlSlotNumber.Enabled = false;
                        this.rackIdControl.Enabled = false;
                    }
                    else
                    {
                        NumericValidator validator = new NumericValidator();
                        validator.MinRange=0;
                        validator.MaxRange=11;
                        this.fdtTxtCntrlSlotNumber.ViewModelElement.Validator =  validator;
                    }
                }
				else if (controlViewModel.Tag == "TAG_RackId")
				{
					this.rackIdControl.AttachViewModelElement(controlViewModel as RackIdControlViewModel);
				}
                else if (controlViewModel.Tag == "TAG_DiagManufactoryNumber")
                {
                    this.fdtTxtCntrlMnfNo.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_DiagCmdPreambleCount")
                {
                    this.fdtTxtCntrlCmdPreamble.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_DiagManufactoryDevType")
                {
                    this.fdtTxtCntrlMnfDevType.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_UniversalCmdRev")
                {
                   this.fdtTxtCntrlUniCmdRev.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_DiagSwVersion")
                {
                    this.fdtTxtCntrlSwVersion.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_DiagHwVersion")
                {
                    this.fdtTxtCntrlHwVersion.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_DiagFlag")
                {
                    this.fdtTxtCntrlFlag.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
                else if (controlViewModel.Tag == "TAG_DiagUniqueNumber")
                {
                    this.fdtTxtCntrlUniqueNumber.AttachViewModelElement(controlViewModel as TextControlViewModel);
                }
            }
        }
    }
}
}
