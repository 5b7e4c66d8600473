namespace Mx80HARTGatewayGUI.Views
{
    partial class ParametersControl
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
            this.fdtBtnCtlRestore = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl();
            this.paramConfigControl = new Mx80HARTGatewayGUI.Views.ParamConfigControl();
            this.MsgWindowBox = new System.Windows.Forms.GroupBox();
            this.MsgWnd2 = new System.Windows.Forms.Label();
            this.MsgWnd1 = new System.Windows.Forms.Label();
            this.MsgWindowBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdtBtnCtlRestore
            // 
            this.fdtBtnCtlRestore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdtBtnCtlRestore.Location = new System.Drawing.Point(12, 395);
            this.fdtBtnCtlRestore.Name = "fdtBtnCtlRestore";
            this.fdtBtnCtlRestore.Size = new System.Drawing.Size(88, 45);
            this.fdtBtnCtlRestore.TabIndex = 1;
            this.fdtBtnCtlRestore.AutoSize = true;
            // 
            // paramConfigControl
            // 
            this.paramConfigControl.AutoScroll = true;
            this.paramConfigControl.BackColor = System.Drawing.Color.White;
            this.paramConfigControl.Location = new System.Drawing.Point(12, 12);
            this.paramConfigControl.Name = "paramConfigControl";
            this.paramConfigControl.Size = new System.Drawing.Size(593, 377);
            this.paramConfigControl.TabIndex = 0;
            // 
            // MsgWindowBox
            // 
            this.MsgWindowBox.Controls.Add(this.MsgWnd2);
            this.MsgWindowBox.Controls.Add(this.MsgWnd1);
            this.MsgWindowBox.Location = new System.Drawing.Point(12, 446);
            this.MsgWindowBox.Name = "MsgWindowBox";
            this.MsgWindowBox.Size = new System.Drawing.Size(593, 60);
            this.MsgWindowBox.TabIndex = 2;
            this.MsgWindowBox.TabStop = false;
            // 
            // MsgWnd2
            // 
            this.MsgWnd2.AutoSize = true;
            this.MsgWnd2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MsgWnd2.Location = new System.Drawing.Point(16, 36);
            this.MsgWnd2.Name = "MsgWnd2";
            this.MsgWnd2.Size = new System.Drawing.Size(0, 13);
            this.MsgWnd2.TabIndex = 1;
            // 
            // MsgWnd1
            // 
            this.MsgWnd1.AutoSize = true;
            this.MsgWnd1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MsgWnd1.Location = new System.Drawing.Point(17, 13);
            this.MsgWnd1.Name = "MsgWnd1";
            this.MsgWnd1.Size = new System.Drawing.Size(0, 13);
            this.MsgWnd1.TabIndex = 0;
            // 
            // ParametersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MsgWindowBox);
            this.Controls.Add(this.fdtBtnCtlRestore);
            this.Controls.Add(this.paramConfigControl);
            this.Name = "ParametersControl";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.Size = new System.Drawing.Size(620, 515);
            this.MsgWindowBox.ResumeLayout(false);
            this.MsgWindowBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ParamConfigControl paramConfigControl;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl fdtBtnCtlRestore;
        private System.Windows.Forms.GroupBox MsgWindowBox;
        private System.Windows.Forms.Label MsgWnd2;
        private System.Windows.Forms.Label MsgWnd1;
    }
}
