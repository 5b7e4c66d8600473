using Mx80HARTGatewayGUI.Helpers;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.Views
{
    partial class EIPConfigControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EIPConfigControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MsgWnd2 = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.eipConfigGrid = new EIPConfigGrid();
            this.treeGridColumn1 = new TreeGridColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eipConfigGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.MsgWnd2);
            this.groupBox1.Controls.Add(this.lblDescription);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // MsgWnd2
            // 
            this.MsgWnd2.AccessibleDescription = null;
            this.MsgWnd2.AccessibleName = null;
            resources.ApplyResources(this.MsgWnd2, "MsgWnd2");
            this.MsgWnd2.Name = "MsgWnd2";
            // 
            // lblDescription
            // 
            this.lblDescription.AccessibleDescription = null;
            this.lblDescription.AccessibleName = null;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // eipConfigGrid
            // 
            this.eipConfigGrid.AccessibleDescription = null;
            this.eipConfigGrid.AccessibleName = null;
            this.eipConfigGrid.AllowUserToAddRows = false;
            this.eipConfigGrid.AllowUserToDeleteRows = false;
            this.eipConfigGrid.AllowUserToResizeColumns = false;
            this.eipConfigGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.eipConfigGrid, "eipConfigGrid");
            this.eipConfigGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.eipConfigGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.eipConfigGrid.BackgroundColor = System.Drawing.Color.White;
            this.eipConfigGrid.BackgroundImage = null;
            this.eipConfigGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.eipConfigGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.eipConfigGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.eipConfigGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.eipConfigGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.treeGridColumn1,
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.eipConfigGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.eipConfigGrid.Font = null;
            this.eipConfigGrid.ImageList = null;
            this.eipConfigGrid.MultiSelect = false;
            this.eipConfigGrid.Name = "eipConfigGrid";
            this.eipConfigGrid.RowHeadersVisible = false;
            this.eipConfigGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.eipConfigGrid.ShowLines = false;
            // 
            // treeGridColumn1
            // 
            this.treeGridColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = null;
            this.treeGridColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridColumn1.DefaultNodeImage = null;
            this.treeGridColumn1.FillWeight = 115.5006F;
            resources.ApplyResources(this.treeGridColumn1, "treeGridColumn1");
            this.treeGridColumn1.Name = "treeGridColumn1";
            this.treeGridColumn1.ReadOnly = true;
            this.treeGridColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.FillWeight = 115.5006F;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 180.0399F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 309.6811F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EIPConfigControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.eipConfigGrid);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.Name = "EIPConfigControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eipConfigGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblDescription;
        private EIPConfigGrid eipConfigGrid;
        private System.Windows.Forms.Label MsgWnd2;
        private TreeGridColumn treeGridColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    }
}
