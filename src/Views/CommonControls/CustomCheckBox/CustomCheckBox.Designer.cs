namespace Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox
{
	partial class CustomCheckBox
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
			this.checkBoxCustom = new System.Windows.Forms.CheckBox();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            this.SuspendLayout();
			// 
			// checkBoxCustom
			// 
			this.checkBoxCustom.AutoSize = true;
			this.checkBoxCustom.Location = new System.Drawing.Point(30, 7);
			this.checkBoxCustom.Name = "checkBoxCustom";
			this.checkBoxCustom.Size = new System.Drawing.Size(109, 17);
			this.checkBoxCustom.TabIndex = 0;
			this.checkBoxCustom.Text = "checkBoxCustom";
			this.checkBoxCustom.UseVisualStyleBackColor = true;
			// 
            // imgStatus
            // 
            this.imgStatus.Location = new System.Drawing.Point(3, 3);
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.Size = new System.Drawing.Size(21, 21);
            this.imgStatus.TabIndex = 5;
            this.imgStatus.TabStop = false;
			// 
			// CustomCheckBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Controls.Add(this.imgStatus);
			this.Controls.Add(this.checkBoxCustom);
			this.Name = "fdtCheckBox";
			this.Size = new System.Drawing.Size(187, 30);
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.CheckBox checkBoxCustom;
        private System.Windows.Forms.PictureBox imgStatus;
	}
}
