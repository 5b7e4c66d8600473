namespace Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl
{
    partial class MuxStatusControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MuxStatusControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ResetButton = new System.Windows.Forms.Button();
            this.cPicBoxMoreStatusAvail = new SoloPictureBox.CustomPictureBox();
            this.cPicBoxColdStart = new SoloPictureBox.CustomPictureBox();
            this.cPicBoxConfigChanged = new SoloPictureBox.CustomPictureBox();
            this.cPicBoxDeviceMal = new SoloPictureBox.CustomPictureBox();
            this.lblMoreStatusAvail = new System.Windows.Forms.Label();
            this.lblColdStart = new System.Windows.Forms.Label();
            this.lblConfigChanged = new System.Windows.Forms.Label();
            this.lblDeviceMal = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.ResetButton);
            this.groupBox1.Controls.Add(this.cPicBoxMoreStatusAvail);
            this.groupBox1.Controls.Add(this.cPicBoxColdStart);
            this.groupBox1.Controls.Add(this.cPicBoxConfigChanged);
            this.groupBox1.Controls.Add(this.cPicBoxDeviceMal);
            this.groupBox1.Controls.Add(this.lblMoreStatusAvail);
            this.groupBox1.Controls.Add(this.lblColdStart);
            this.groupBox1.Controls.Add(this.lblConfigChanged);
            this.groupBox1.Controls.Add(this.lblDeviceMal);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ResetButton
            // 
            this.ResetButton.AccessibleDescription = null;
            this.ResetButton.AccessibleName = null;
            resources.ApplyResources(this.ResetButton, "ResetButton");
            this.ResetButton.BackgroundImage = null;
            this.ResetButton.Font = null;
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // cPicBoxMoreStatusAvail
            // 
            this.cPicBoxMoreStatusAvail.AccessibleDescription = null;
            this.cPicBoxMoreStatusAvail.AccessibleName = null;
            resources.ApplyResources(this.cPicBoxMoreStatusAvail, "cPicBoxMoreStatusAvail");
            this.cPicBoxMoreStatusAvail.BackgroundImage = null;
            this.cPicBoxMoreStatusAvail.Font = null;
            this.cPicBoxMoreStatusAvail.Name = "cPicBoxMoreStatusAvail";
            this.cPicBoxMoreStatusAvail.ToolTipMessage = null;
            // 
            // cPicBoxColdStart
            // 
            this.cPicBoxColdStart.AccessibleDescription = null;
            this.cPicBoxColdStart.AccessibleName = null;
            resources.ApplyResources(this.cPicBoxColdStart, "cPicBoxColdStart");
            this.cPicBoxColdStart.BackgroundImage = null;
            this.cPicBoxColdStart.Font = null;
            this.cPicBoxColdStart.Name = "cPicBoxColdStart";
            this.cPicBoxColdStart.ToolTipMessage = null;
            // 
            // cPicBoxConfigChanged
            // 
            this.cPicBoxConfigChanged.AccessibleDescription = null;
            this.cPicBoxConfigChanged.AccessibleName = null;
            resources.ApplyResources(this.cPicBoxConfigChanged, "cPicBoxConfigChanged");
            this.cPicBoxConfigChanged.BackgroundImage = null;
            this.cPicBoxConfigChanged.Font = null;
            this.cPicBoxConfigChanged.Name = "cPicBoxConfigChanged";
            this.cPicBoxConfigChanged.ToolTipMessage = null;
            // 
            // cPicBoxDeviceMal
            // 
            this.cPicBoxDeviceMal.AccessibleDescription = null;
            this.cPicBoxDeviceMal.AccessibleName = null;
            resources.ApplyResources(this.cPicBoxDeviceMal, "cPicBoxDeviceMal");
            this.cPicBoxDeviceMal.BackColor = System.Drawing.Color.Transparent;
            this.cPicBoxDeviceMal.BackgroundImage = null;
            this.cPicBoxDeviceMal.Font = null;
            this.cPicBoxDeviceMal.Name = "cPicBoxDeviceMal";
            this.cPicBoxDeviceMal.ToolTipMessage = null;
            // 
            // lblMoreStatusAvail
            // 
            this.lblMoreStatusAvail.AccessibleDescription = null;
            this.lblMoreStatusAvail.AccessibleName = null;
            resources.ApplyResources(this.lblMoreStatusAvail, "lblMoreStatusAvail");
            this.lblMoreStatusAvail.Font = null;
            this.lblMoreStatusAvail.Name = "lblMoreStatusAvail";
            // 
            // lblColdStart
            // 
            this.lblColdStart.AccessibleDescription = null;
            this.lblColdStart.AccessibleName = null;
            resources.ApplyResources(this.lblColdStart, "lblColdStart");
            this.lblColdStart.Font = null;
            this.lblColdStart.Name = "lblColdStart";
            // 
            // lblConfigChanged
            // 
            this.lblConfigChanged.AccessibleDescription = null;
            this.lblConfigChanged.AccessibleName = null;
            resources.ApplyResources(this.lblConfigChanged, "lblConfigChanged");
            this.lblConfigChanged.Font = null;
            this.lblConfigChanged.Name = "lblConfigChanged";
            // 
            // lblDeviceMal
            // 
            this.lblDeviceMal.AccessibleDescription = null;
            this.lblDeviceMal.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceMal, "lblDeviceMal");
            this.lblDeviceMal.Font = null;
            this.lblDeviceMal.Name = "lblDeviceMal";
            // 
            // MuxStatusControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.Name = "MuxStatusControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private SoloPictureBox.CustomPictureBox cPicBoxMoreStatusAvail;
        private SoloPictureBox.CustomPictureBox cPicBoxColdStart;
        private SoloPictureBox.CustomPictureBox cPicBoxConfigChanged;
        private SoloPictureBox.CustomPictureBox cPicBoxDeviceMal;
        private System.Windows.Forms.Label lblMoreStatusAvail;
        private System.Windows.Forms.Label lblColdStart;
        private System.Windows.Forms.Label lblConfigChanged;
        private System.Windows.Forms.Label lblDeviceMal;
        private System.Windows.Forms.Button ResetButton;
    }
}
