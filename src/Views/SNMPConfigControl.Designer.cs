namespace Mx80HARTGatewayGUI.Views
{
    partial class SNMPConfigControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            this.ReleaseViewModelElement();
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.grpManagers = new System.Windows.Forms.GroupBox();
            this.grpAgent = new System.Windows.Forms.GroupBox();
            this.grpCommunities = new System.Windows.Forms.GroupBox();
            this.fdtIpCntrlManager1 = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtIpAddressControl();
            this.fdtIpCntrlManager2 = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtIpAddressControl();
            this.chkSNMPManager = new Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox.CustomCheckBox();
            this.chkEnableTrap = new Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox.CustomCheckBox();
            this.fdtTxtCntrlLocation = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.fdtTxtCntrlContact = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.fdtTxtCntrlGet = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.fdtTxtCntrlSet = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.fdtTxtCntrlTrap = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl();
            this.grpManagers.SuspendLayout();
            this.grpAgent.SuspendLayout();
            this.grpCommunities.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpManagers
            // 
            this.grpManagers.Controls.Add(this.fdtIpCntrlManager1);
            this.grpManagers.Controls.Add(this.fdtIpCntrlManager2);
            this.grpManagers.Controls.Add(this.chkSNMPManager);
            this.grpManagers.Controls.Add(this.chkEnableTrap);
            this.grpManagers.Location = new System.Drawing.Point(8, 8);
            this.grpManagers.Name = "grpManagers";
            this.grpManagers.Size = new System.Drawing.Size(460, 160);
            this.grpManagers.TabIndex = 0;
            this.grpManagers.TabStop = false;
            this.grpManagers.Text = "SNMP managers";
            // 
            // grpAgent
            // 
            this.grpAgent.Controls.Add(this.fdtTxtCntrlLocation);
            this.grpAgent.Controls.Add(this.fdtTxtCntrlContact);
            this.grpAgent.Location = new System.Drawing.Point(8, 176);
            this.grpAgent.Name = "grpAgent";
            this.grpAgent.Size = new System.Drawing.Size(460, 92);
            this.grpAgent.TabIndex = 1;
            this.grpAgent.TabStop = false;
            this.grpAgent.Text = "Agent";
            // 
            // grpCommunities
            // 
            this.grpCommunities.Controls.Add(this.fdtTxtCntrlGet);
            this.grpCommunities.Controls.Add(this.fdtTxtCntrlSet);
            this.grpCommunities.Controls.Add(this.fdtTxtCntrlTrap);
            this.grpCommunities.Location = new System.Drawing.Point(8, 276);
            this.grpCommunities.Name = "grpCommunities";
            this.grpCommunities.Size = new System.Drawing.Size(460, 126);
            this.grpCommunities.TabIndex = 2;
            this.grpCommunities.TabStop = false;
            this.grpCommunities.Text = "Community names";
            // 
            // fdtIpCntrlManager1
            // 
            this.fdtIpCntrlManager1.Location = new System.Drawing.Point(10, 20);
            this.fdtIpCntrlManager1.Name = "fdtIpCntrlManager1";
            this.fdtIpCntrlManager1.Size = new System.Drawing.Size(440, 26);
            this.fdtIpCntrlManager1.TabIndex = 0;
            // 
            // fdtIpCntrlManager2
            // 
            this.fdtIpCntrlManager2.Location = new System.Drawing.Point(10, 54);
            this.fdtIpCntrlManager2.Name = "fdtIpCntrlManager2";
            this.fdtIpCntrlManager2.Size = new System.Drawing.Size(440, 26);
            this.fdtIpCntrlManager2.TabIndex = 1;
            // 
            // chkSNMPManager
            // 
            this.chkSNMPManager.Location = new System.Drawing.Point(10, 88);
            this.chkSNMPManager.Name = "chkSNMPManager";
            this.chkSNMPManager.Size = new System.Drawing.Size(440, 30);
            this.chkSNMPManager.TabIndex = 2;
            // 
            // chkEnableTrap
            // 
            this.chkEnableTrap.Location = new System.Drawing.Point(10, 122);
            this.chkEnableTrap.Name = "chkEnableTrap";
            this.chkEnableTrap.Size = new System.Drawing.Size(440, 30);
            this.chkEnableTrap.TabIndex = 3;
            // 
            // fdtTxtCntrlLocation
            // 
            this.fdtTxtCntrlLocation.Location = new System.Drawing.Point(10, 20);
            this.fdtTxtCntrlLocation.Name = "fdtTxtCntrlLocation";
            this.fdtTxtCntrlLocation.Size = new System.Drawing.Size(440, 26);
            this.fdtTxtCntrlLocation.TabIndex = 4;
            // 
            // fdtTxtCntrlContact
            // 
            this.fdtTxtCntrlContact.Location = new System.Drawing.Point(10, 54);
            this.fdtTxtCntrlContact.Name = "fdtTxtCntrlContact";
            this.fdtTxtCntrlContact.Size = new System.Drawing.Size(440, 26);
            this.fdtTxtCntrlContact.TabIndex = 5;
            // 
            // fdtTxtCntrlGet
            // 
            this.fdtTxtCntrlGet.Location = new System.Drawing.Point(10, 20);
            this.fdtTxtCntrlGet.Name = "fdtTxtCntrlGet";
            this.fdtTxtCntrlGet.Size = new System.Drawing.Size(440, 26);
            this.fdtTxtCntrlGet.TabIndex = 6;
            // 
            // fdtTxtCntrlSet
            // 
            this.fdtTxtCntrlSet.Location = new System.Drawing.Point(10, 54);
            this.fdtTxtCntrlSet.Name = "fdtTxtCntrlSet";
            this.fdtTxtCntrlSet.Size = new System.Drawing.Size(440, 26);
            this.fdtTxtCntrlSet.TabIndex = 7;
            // 
            // fdtTxtCntrlTrap
            // 
            this.fdtTxtCntrlTrap.Location = new System.Drawing.Point(10, 88);
            this.fdtTxtCntrlTrap.Name = "fdtTxtCntrlTrap";
            this.fdtTxtCntrlTrap.Size = new System.Drawing.Size(440, 26);
            this.fdtTxtCntrlTrap.TabIndex = 8;
            // 
            // SNMPConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpManagers);
            this.Controls.Add(this.grpAgent);
            this.Controls.Add(this.grpCommunities);
            this.Name = "SNMPConfigControl";
            this.Size = new System.Drawing.Size(480, 410);
            this.grpManagers.ResumeLayout(false);
            this.grpAgent.ResumeLayout(false);
            this.grpCommunities.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpManagers;
        private System.Windows.Forms.GroupBox grpAgent;
        private System.Windows.Forms.GroupBox grpCommunities;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtIpAddressControl fdtIpCntrlManager1;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtIpAddressControl fdtIpCntrlManager2;
        private Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox.CustomCheckBox chkSNMPManager;
        private Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox.CustomCheckBox chkEnableTrap;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlLocation;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlContact;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlGet;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlSet;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtTextControl fdtTxtCntrlTrap;
    }
}
