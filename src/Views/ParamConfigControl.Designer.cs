using System.ComponentModel;
using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views
{
   
    partial class ParamConfigControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamConfigControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.paramConfigGrid = new Mx80HARTGatewayGUI.Views.ParamConfigGrid();
            this.treeGridColumn1 = new Mx80HARTGatewayGUI.Views.TreeGridColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.paramConfigGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // paramConfigGrid
            // 
            this.paramConfigGrid.AccessibleDescription = null;
            this.paramConfigGrid.AccessibleName = null;
            this.paramConfigGrid.AllowUserToAddRows = false;
            this.paramConfigGrid.AllowUserToDeleteRows = false;
            this.paramConfigGrid.AllowUserToResizeColumns = false;
            this.paramConfigGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.paramConfigGrid, "paramConfigGrid");
            this.paramConfigGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.paramConfigGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.paramConfigGrid.BackgroundColor = System.Drawing.Color.White;
            this.paramConfigGrid.BackgroundImage = null;
            this.paramConfigGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.paramConfigGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.paramConfigGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.paramConfigGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.paramConfigGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.treeGridColumn1,
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.paramConfigGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.paramConfigGrid.Font = null;
            this.paramConfigGrid.ImageList = null;
            this.paramConfigGrid.MultiSelect = false;
            this.paramConfigGrid.Name = "paramConfigGrid";
            this.paramConfigGrid.RowHeadersVisible = false;
            this.paramConfigGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.paramConfigGrid.ShowLines = false;
            // 
            // treeGridColumn1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = null;
            this.treeGridColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridColumn1.DefaultNodeImage = null;
            this.treeGridColumn1.FillWeight = 252.2917F;
            resources.ApplyResources(this.treeGridColumn1, "treeGridColumn1");
            this.treeGridColumn1.Name = "treeGridColumn1";
            this.treeGridColumn1.ReadOnly = true;
            this.treeGridColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 82.83437F;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 111.921F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 212.8668F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParamConfigControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.paramConfigGrid);
            this.Font = null;
            this.Name = "ParamConfigControl";
            ((System.ComponentModel.ISupportInitialize)(this.paramConfigGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ParamConfigGrid paramConfigGrid;
        private TreeGridColumn treeGridColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;


    }
}
