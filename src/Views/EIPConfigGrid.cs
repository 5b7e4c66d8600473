/*
 * Configures a TreeGridView subclass for display and in-place editing of a fixed set of rows:
 * users cannot add, delete or resize rows or columns, columns fill the width, and editing starts
 * on a keystroke. InitializeComponent first sets full-row selection and, at its end, cell
 * selection; the later assignment is the one that stays in effect. The constructor then turns on
 * tree lines.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Tree grid of the EtherNet/IP connection parameters; column layout and styling come from
    /// InitializeComponent, the rows are EIPConfigGridEntry nodes.
    /// </summary>
    public class EIPConfigGrid : TreeGridView
    {
        private IContainer components;

        /// <summary>
        /// base.Dispose runs on every path, including when no component container was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", 
            Justification="Control children are disposed by framework")]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
             ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // this.dataGridView
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.BackgroundColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.ColumnHeadersHeight = 30;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.ImageList = null;
            this.Location = new System.Drawing.Point(105, 380);
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TabIndex = 4;
            // this
            this.Name = "eipConfigGrid";
            this.Size = new System.Drawing.Size(200, 487);
            
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit(); 
            this.ResumeLayout(false);
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// ShowLines is set after InitializeComponent so the designer layout cannot overwrite it.
        /// </summary>
        public EIPConfigGrid()
            : base()
        {
            InitializeComponent();
            this.ShowLines = true;
        }
        #endregion
    }
}
