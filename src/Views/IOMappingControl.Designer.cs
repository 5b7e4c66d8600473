using System.ComponentModel;
using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views
{
    partial class IOMappingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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
            System.Windows.Forms.DataGridViewCellStyle statusCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.ioMappingGrid = new Mx80HARTGatewayGUI.Views.IOMappingGrid();
            this.colDataItemName = new Mx80HARTGatewayGUI.Views.TreeGridColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.colIO = new Mx80HARTGatewayGUI.Views.DataGridViewDisableCheckBoxColumn();
            this.colUserDefinedLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ioMappingGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ioMappingGrid
            // 
            this.ioMappingGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDataItemName,
            this.colStatus,
            this.colIO,
            this.colUserDefinedLabel});
            this.ioMappingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ioMappingGrid.Location = new System.Drawing.Point(0, 0);
            this.ioMappingGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // colDataItemName
            // 
            this.colDataItemName.FillWeight = 250F;
            this.colDataItemName.HeaderText = "Data item";
            this.colDataItemName.Name = IOMappingGridEntry.ColumnDataItemName;
            this.colDataItemName.ReadOnly = true;
            this.colDataItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus
            // 
            statusCellStyle.NullValue = null;
            this.colStatus.DefaultCellStyle = statusCellStyle;
            this.colStatus.FillWeight = 40F;
            this.colStatus.HeaderText = "";
            this.colStatus.Name = IOMappingGridEntry.ColumnStatus;
            this.colStatus.ReadOnly = true;
            // 
            // colIO
            // 
            this.colIO.FillWeight = 60F;
            this.colIO.HeaderText = "IO";
            this.colIO.Name = IOMappingGridEntry.ColumnIO;
            // 
            // colUserDefinedLabel
            // 
            this.colUserDefinedLabel.FillWeight = 200F;
            this.colUserDefinedLabel.HeaderText = "User label";
            this.colUserDefinedLabel.Name = IOMappingGridEntry.ColumnUserDefinedLabel;
            this.colUserDefinedLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IOMappingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ioMappingGrid);
            this.Name = "IOMappingControl";
            this.Size = new System.Drawing.Size(936, 407);
            ((System.ComponentModel.ISupportInitialize)(this.ioMappingGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private IOMappingGrid ioMappingGrid;
        private TreeGridColumn colDataItemName;
        private DataGridViewImageColumn colStatus;
        private DataGridViewDisableCheckBoxColumn colIO;
        private DataGridViewTextBoxColumn colUserDefinedLabel;
    }
}
