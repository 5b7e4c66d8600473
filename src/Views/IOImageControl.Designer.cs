namespace Mx80HARTGatewayGUI.Views
{
    partial class IOImageControl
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

        /// <summary>
        /// Releases the view-model element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (this.ViewModelElement != null)
            {
                this.ViewModelElement.PropertyChanged -= this.HandleViewModelPropertyChanged;

                if (this.ViewModelElement.Controls != null)
                {
                    foreach (var control in this.ViewModelElement.Controls)
                    {
                        if (control.Tag == "TAG_IOCNTRL")
                        {
                            ioMappingControl.ReleaseViewModelElement();
                        }
                        else if(control.Tag == "TAG_BtnRestoreProcessData")
                        {
                            fdtBtnCtlRestore.ReleaseViewModelElement();
                        }
                        else if (control.Tag == "TAG_SelectAll")
                        {
                            fdtBtnSelectAll.ReleaseViewModelElement();
                        }
                    }
                }
                this.ViewModelElement = null;
            }
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fdtBtnCtlRestore = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl();
            this.fdtBtnSelectAll = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ioMappingControl = new Mx80HARTGatewayGUI.Views.IOMappingControl();
            this.MsgWindow = new System.Windows.Forms.GroupBox();
            this.MsgWindow2 = new System.Windows.Forms.Label();
            this.MsgWindow1 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.MsgWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdtBtnCtlRestore
            // 
            this.fdtBtnCtlRestore.AutoSize = true;
            this.fdtBtnCtlRestore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdtBtnCtlRestore.Location = new System.Drawing.Point(237, 10);
            this.fdtBtnCtlRestore.Name = "fdtBtnCtlRestore";
            this.fdtBtnCtlRestore.Size = new System.Drawing.Size(102, 48);
            this.fdtBtnCtlRestore.TabIndex = 1;
            this.fdtBtnCtlRestore.AutoSize = true;
            this.fdtBtnCtlRestore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // fdtBtnSelectAll
            // 
            this.fdtBtnSelectAll.AutoSize = true;
            this.fdtBtnSelectAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdtBtnSelectAll.Location = new System.Drawing.Point(30, 10);
            this.fdtBtnSelectAll.Name = "fdtBtnSelectAll";
            this.fdtBtnSelectAll.Size = new System.Drawing.Size(102, 48);
            this.fdtBtnSelectAll.TabIndex = 0;
            this.fdtBtnSelectAll.AutoSize = true;
            this.fdtBtnSelectAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(12, 12);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.ioMappingControl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.MsgWindow);
            this.splitContainer1.Panel2.Controls.Add(this.fdtBtnCtlRestore);
            this.splitContainer1.Panel2.Controls.Add(this.fdtBtnSelectAll);
            this.splitContainer1.Panel2MinSize = 150;
            this.splitContainer1.Size = new System.Drawing.Size(936, 554);
            this.splitContainer1.SplitterDistance = 407;
            this.splitContainer1.TabIndex = 2;
            // 
            // ioMappingControl
            // 
            this.ioMappingControl.AutoScroll = true;
            this.ioMappingControl.BackColor = System.Drawing.Color.White;
            this.ioMappingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ioMappingControl.Location = new System.Drawing.Point(0, 0);
            this.ioMappingControl.Name = "ioMappingControl";
            this.ioMappingControl.Size = new System.Drawing.Size(936, 407);
            this.ioMappingControl.TabIndex = 0;
            // 
            // MsgWindow
            // 
            this.MsgWindow.Controls.Add(this.MsgWindow2);
            this.MsgWindow.Controls.Add(this.MsgWindow1);
            this.MsgWindow.Location = new System.Drawing.Point(13, 65);
            this.MsgWindow.Name = "MsgWindow";
            this.MsgWindow.Size = new System.Drawing.Size(780, 68);
            this.MsgWindow.TabIndex = 2;
            this.MsgWindow.TabStop = false;
            // 
            // MsgWindow2
            // 
            this.MsgWindow2.AutoSize = true;
            this.MsgWindow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MsgWindow2.Location = new System.Drawing.Point(10, 44);
            this.MsgWindow2.Name = "MsgWindow2";
            this.MsgWindow2.Size = new System.Drawing.Size(0, 13);
            this.MsgWindow2.TabIndex = 1;
            // 
            // MsgWindow1
            // 
            this.MsgWindow1.AutoSize = true;
            this.MsgWindow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MsgWindow1.Location = new System.Drawing.Point(10, 16);
            this.MsgWindow1.Name = "MsgWindow1";
            this.MsgWindow1.Size = new System.Drawing.Size(0, 13);
            this.MsgWindow1.TabIndex = 0;
            // 
            // IOImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Name = "IOImageControl";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.Size = new System.Drawing.Size(960, 578);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.MsgWindow.ResumeLayout(false);
            this.MsgWindow.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl fdtBtnCtlRestore;
        private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl fdtBtnSelectAll;
        private Mx80HARTGatewayGUI.Views.IOMappingControl ioMappingControl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox MsgWindow;
        private System.Windows.Forms.Label MsgWindow2;
        private System.Windows.Forms.Label MsgWindow1;
    }
}
