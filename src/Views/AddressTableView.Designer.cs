namespace Mx80HARTGatewayGUI.Views
{
   public partial class AddressTableView
   {
      /// <summary> 
      ///   Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      private Views.AddressTable.AddressTableControl addressTableControl;

      private MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl fdtBtnCtlAddressTableReset;

      #region Component Designer generated code

      /// <summary> 
      ///   Required method for Designer support - do not modify 
      ///   the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.fdtBtnCtlAddressTableReset = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl();
         this.addressTableControl = new Mx80HARTGatewayGUI.Views.AddressTable.AddressTableControl();
         this.SuspendLayout();
         // 
         // fdtBtnCtlAddressTableReset
         // 
         this.fdtBtnCtlAddressTableReset.Enabled = false;
         this.fdtBtnCtlAddressTableReset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.fdtBtnCtlAddressTableReset.Location = new System.Drawing.Point(3, 350);
         this.fdtBtnCtlAddressTableReset.Name = "fdtBtnCtlAddressTableReset";
         this.fdtBtnCtlAddressTableReset.Size = new System.Drawing.Size(85, 45);
         this.fdtBtnCtlAddressTableReset.TabIndex = 1;
         this.fdtBtnCtlAddressTableReset.AutoSize = true;
         // 
         // addressTableControl
         // 
         this.addressTableControl.AutoScroll = true;
         this.addressTableControl.BackColor = System.Drawing.Color.White;
         this.addressTableControl.Dock = System.Windows.Forms.DockStyle.Top;
         this.addressTableControl.Location = new System.Drawing.Point(0, 0);
         this.addressTableControl.Name = "addressTableControl";
         this.addressTableControl.Size = new System.Drawing.Size(817, 340);
         this.addressTableControl.TabIndex = 0;
         // 
         // AddressTableView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScroll = true;
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.addressTableControl);
         this.Controls.Add(this.fdtBtnCtlAddressTableReset);
         this.Name = "AddressTableView";
         this.Size = new System.Drawing.Size(817, 400);
         this.ResumeLayout(false);

      }

      #endregion

   }
}
