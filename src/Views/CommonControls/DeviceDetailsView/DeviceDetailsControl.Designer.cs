namespace Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView
{
    partial class DeviceDetailsControl : MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView.DeviceDetailsControl));
            this.lblDevicesPerChannel = new System.Windows.Forms.Label();
            this.lblNumberOfChannels = new System.Windows.Forms.Label();
            this.lblDeviceFamily = new System.Windows.Forms.Label();
            this.lblProductFamily = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblVendor = new System.Windows.Forms.Label();
            this.lblProductId = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblHeaderModularity = new System.Windows.Forms.Label();
            this.lblHeaderProductName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDevicesPerChannel
            // 
            this.lblDevicesPerChannel.AccessibleDescription = null;
            this.lblDevicesPerChannel.AccessibleName = null;
            resources.ApplyResources(this.lblDevicesPerChannel, "lblDevicesPerChannel");
            this.lblDevicesPerChannel.AutoEllipsis = true;
            this.lblDevicesPerChannel.ForeColor = System.Drawing.Color.Green;
            this.lblDevicesPerChannel.Name = "lblDevicesPerChannel";
            // 
            // lblNumberOfChannels
            // 
            this.lblNumberOfChannels.AccessibleDescription = null;
            this.lblNumberOfChannels.AccessibleName = null;
            resources.ApplyResources(this.lblNumberOfChannels, "lblNumberOfChannels");
            this.lblNumberOfChannels.AutoEllipsis = true;
            this.lblNumberOfChannels.ForeColor = System.Drawing.Color.Green;
            this.lblNumberOfChannels.Name = "lblNumberOfChannels";
            // 
            // lblDeviceFamily
            // 
            this.lblDeviceFamily.AccessibleDescription = null;
            this.lblDeviceFamily.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceFamily, "lblDeviceFamily");
            this.lblDeviceFamily.AutoEllipsis = true;
            this.lblDeviceFamily.ForeColor = System.Drawing.Color.Green;
            this.lblDeviceFamily.Name = "lblDeviceFamily";
            // 
            // lblProductFamily
            // 
            this.lblProductFamily.AccessibleDescription = null;
            this.lblProductFamily.AccessibleName = null;
            resources.ApplyResources(this.lblProductFamily, "lblProductFamily");
            this.lblProductFamily.AutoEllipsis = true;
            this.lblProductFamily.ForeColor = System.Drawing.Color.Green;
            this.lblProductFamily.Name = "lblProductFamily";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblVendor
            // 
            this.lblVendor.AccessibleDescription = null;
            this.lblVendor.AccessibleName = null;
            resources.ApplyResources(this.lblVendor, "lblVendor");
            this.lblVendor.AutoEllipsis = true;
            this.lblVendor.ForeColor = System.Drawing.Color.Green;
            this.lblVendor.Name = "lblVendor";
            // 
            // lblProductId
            // 
            this.lblProductId.AccessibleDescription = null;
            this.lblProductId.AccessibleName = null;
            resources.ApplyResources(this.lblProductId, "lblProductId");
            this.lblProductId.AutoEllipsis = true;
            this.lblProductId.ForeColor = System.Drawing.Color.Green;
            this.lblProductId.Name = "lblProductId";
            // 
            // lblProductName
            // 
            this.lblProductName.AccessibleDescription = null;
            this.lblProductName.AccessibleName = null;
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.AutoEllipsis = true;
            this.lblProductName.ForeColor = System.Drawing.Color.Green;
            this.lblProductName.Name = "lblProductName";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblHeaderModularity
            // 
            this.lblHeaderModularity.AccessibleDescription = null;
            this.lblHeaderModularity.AccessibleName = null;
            resources.ApplyResources(this.lblHeaderModularity, "lblHeaderModularity");
            this.lblHeaderModularity.Name = "lblHeaderModularity";
            // 
            // lblHeaderProductName
            // 
            this.lblHeaderProductName.AccessibleDescription = null;
            this.lblHeaderProductName.AccessibleName = null;
            resources.ApplyResources(this.lblHeaderProductName, "lblHeaderProductName");
            this.lblHeaderProductName.Name = "lblHeaderProductName";
            // 
            // DeviceDetailsControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblDevicesPerChannel);
            this.Controls.Add(this.lblNumberOfChannels);
            this.Controls.Add(this.lblDeviceFamily);
            this.Controls.Add(this.lblProductFamily);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblVendor);
            this.Controls.Add(this.lblProductId);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblHeaderModularity);
            this.Controls.Add(this.lblHeaderProductName);
            this.Font = null;
            this.Name = "DeviceDetailsControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lblDevicesPerChannel;
        private System.Windows.Forms.Label lblNumberOfChannels;
        private System.Windows.Forms.Label lblDeviceFamily;
        private System.Windows.Forms.Label lblProductFamily;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.Label lblProductId;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblHeaderModularity;
        private System.Windows.Forms.Label lblHeaderProductName;
    }
}
