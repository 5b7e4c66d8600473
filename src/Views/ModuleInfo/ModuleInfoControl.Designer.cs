namespace Mx80HARTGatewayGUI.Views.ModuleInfo
{
	partial class ModuleInfoControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleInfoControl));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.deviceInfoGroupBox = new System.Windows.Forms.GroupBox();
			this.fdtCbBoxSwMode = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtComboBoxControl();
			this.deviceIdentityControl = new Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView.DeviceDetailsControl();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.deviceInfoGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.Image = global::Mx80HARTGatewayGUI.Properties.Resources.HART;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// deviceInfoGroupBox
			// 
			this.deviceInfoGroupBox.AccessibleDescription = null;
			this.deviceInfoGroupBox.AccessibleName = null;
			resources.ApplyResources(this.deviceInfoGroupBox, "deviceInfoGroupBox");
			this.deviceInfoGroupBox.BackgroundImage = null;
			this.deviceInfoGroupBox.Controls.Add(this.deviceIdentityControl);
			this.deviceInfoGroupBox.Controls.Add(this.fdtCbBoxSwMode);
			this.deviceInfoGroupBox.Name = "deviceInfoGroupBox";
			this.deviceInfoGroupBox.TabStop = false;
			// 
			// fdtCbBoxSwMode
			// 
			this.fdtCbBoxSwMode.AccessibleDescription = null;
			this.fdtCbBoxSwMode.AccessibleName = null;
			resources.ApplyResources(this.fdtCbBoxSwMode, "fdtCbBoxSwMode");
			this.fdtCbBoxSwMode.BackgroundImage = null;
			this.fdtCbBoxSwMode.Font = null;
			this.fdtCbBoxSwMode.LabelLines = 1;
			this.fdtCbBoxSwMode.Name = "fdtCbBoxSwMode";
			this.fdtCbBoxSwMode.Tooltip = null;
			// 
			// deviceIdentityControl
			// 
			this.deviceIdentityControl.AccessibleDescription = null;
			this.deviceIdentityControl.AccessibleName = null;
			resources.ApplyResources(this.deviceIdentityControl, "deviceIdentityControl");
			this.deviceIdentityControl.BackColor = System.Drawing.Color.White;
			this.deviceIdentityControl.BackgroundImage = null;
			this.deviceIdentityControl.Font = null;
			this.deviceIdentityControl.Name = "deviceIdentityControl";
			// 
			// ModuleInfoControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = null;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.deviceInfoGroupBox);
			this.Font = null;
			this.Name = "ModuleInfoControl";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.deviceInfoGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox deviceInfoGroupBox;
		private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtComboBoxControl fdtCbBoxSwMode;
		private Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView.DeviceDetailsControl deviceIdentityControl;
	}
}
