namespace Mx80HARTGatewayGUI.Views.HostCommunicationStatus
{
    partial class HostCommunicationStatusControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostCommunicationStatusControl));
            this.fdtButtonControl = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fdtTxtCntrlONoBursts = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.fdtTxtCntrlONoCmds = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.fdtTxtCntrlNoReplies = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.fdtTxtCntrlNoCmds = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdtButtonControl
            // 
            this.fdtButtonControl.AccessibleDescription = null;
            this.fdtButtonControl.AccessibleName = null;
            resources.ApplyResources(this.fdtButtonControl, "fdtButtonControl");
            this.fdtButtonControl.BackgroundImage = null;
            this.fdtButtonControl.Name = "fdtButtonControl";
            this.fdtButtonControl.AutoSize = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.fdtTxtCntrlONoBursts);
            this.groupBox2.Controls.Add(this.fdtTxtCntrlONoCmds);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // fdtTxtCntrlONoBursts
            // 
            this.fdtTxtCntrlONoBursts.AccessibleDescription = null;
            this.fdtTxtCntrlONoBursts.AccessibleName = null;
            resources.ApplyResources(this.fdtTxtCntrlONoBursts, "fdtTxtCntrlONoBursts");
            this.fdtTxtCntrlONoBursts.BackgroundImage = null;
            this.fdtTxtCntrlONoBursts.ControlHeight = 0;
            this.fdtTxtCntrlONoBursts.ControlWidth = 0;
            this.fdtTxtCntrlONoBursts.Font = null;
            this.fdtTxtCntrlONoBursts.LabelLines = 1;
            this.fdtTxtCntrlONoBursts.MaxLength = 0;
            this.fdtTxtCntrlONoBursts.Name = "fdtTxtCntrlONoBursts";
            this.fdtTxtCntrlONoBursts.TextBoxAutoSize = false;
            this.fdtTxtCntrlONoBursts.Tooltip = null;
            // 
            // fdtTxtCntrlONoCmds
            // 
            this.fdtTxtCntrlONoCmds.AccessibleDescription = null;
            this.fdtTxtCntrlONoCmds.AccessibleName = null;
            resources.ApplyResources(this.fdtTxtCntrlONoCmds, "fdtTxtCntrlONoCmds");
            this.fdtTxtCntrlONoCmds.BackgroundImage = null;
            this.fdtTxtCntrlONoCmds.ControlHeight = 0;
            this.fdtTxtCntrlONoCmds.ControlWidth = 0;
            this.fdtTxtCntrlONoCmds.Font = null;
            this.fdtTxtCntrlONoCmds.LabelLines = 1;
            this.fdtTxtCntrlONoCmds.MaxLength = 0;
            this.fdtTxtCntrlONoCmds.Name = "fdtTxtCntrlONoCmds";
            this.fdtTxtCntrlONoCmds.TextBoxAutoSize = false;
            this.fdtTxtCntrlONoCmds.Tooltip = null;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.fdtTxtCntrlNoReplies);
            this.groupBox3.Controls.Add(this.fdtTxtCntrlNoCmds);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // fdtTxtCntrlNoReplies
            // 
            this.fdtTxtCntrlNoReplies.AccessibleDescription = null;
            this.fdtTxtCntrlNoReplies.AccessibleName = null;
            resources.ApplyResources(this.fdtTxtCntrlNoReplies, "fdtTxtCntrlNoReplies");
            this.fdtTxtCntrlNoReplies.BackgroundImage = null;
            this.fdtTxtCntrlNoReplies.ControlHeight = 0;
            this.fdtTxtCntrlNoReplies.ControlWidth = 0;
            this.fdtTxtCntrlNoReplies.Font = null;
            this.fdtTxtCntrlNoReplies.LabelLines = 1;
            this.fdtTxtCntrlNoReplies.MaxLength = 0;
            this.fdtTxtCntrlNoReplies.Name = "fdtTxtCntrlNoReplies";
            this.fdtTxtCntrlNoReplies.TextBoxAutoSize = false;
            this.fdtTxtCntrlNoReplies.Tooltip = null;
            // 
            // fdtTxtCntrlNoCmds
            // 
            this.fdtTxtCntrlNoCmds.AccessibleDescription = null;
            this.fdtTxtCntrlNoCmds.AccessibleName = null;
            resources.ApplyResources(this.fdtTxtCntrlNoCmds, "fdtTxtCntrlNoCmds");
            this.fdtTxtCntrlNoCmds.BackgroundImage = null;
            this.fdtTxtCntrlNoCmds.ControlHeight = 0;
            this.fdtTxtCntrlNoCmds.ControlWidth = 0;
            this.fdtTxtCntrlNoCmds.Font = null;
            this.fdtTxtCntrlNoCmds.LabelLines = 1;
            this.fdtTxtCntrlNoCmds.MaxLength = 0;
            this.fdtTxtCntrlNoCmds.Name = "fdtTxtCntrlNoCmds";
            this.fdtTxtCntrlNoCmds.TextBoxAutoSize = false;
            this.fdtTxtCntrlNoCmds.Tooltip = null;
            // 
            // HostCommunicationStatusControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.fdtButtonControl);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Font = null;
            this.Name = "HostCommunicationStatusControl";
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl fdtButtonControl;
        private System.Windows.Forms.GroupBox groupBox2;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlONoBursts;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlONoCmds;
        private System.Windows.Forms.GroupBox groupBox3;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlNoReplies;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlNoCmds;

    }
}
