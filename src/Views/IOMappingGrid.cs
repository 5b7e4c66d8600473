/*
 * A tree grid for IO mapping in which users can't add, delete or resize rows or columns, a click
 * selects a whole row, and tree lines are shown.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views
{
	public class IOMappingGrid : TreeGridView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		    ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // ioMappingGridView
		    // 
		    this.AllowUserToAddRows = false;
		    this.AllowUserToDeleteRows = false;
		    this.AllowUserToResizeColumns = false;
		    this.AllowUserToResizeRows = false;
		    this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		    this.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		    this.BackgroundColor = System.Drawing.Color.White;
		    this.BorderStyle = System.Windows.Forms.BorderStyle.None;
		    this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		    dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		    dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		    dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
		    dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		    dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		    dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		    this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
		    this.ColumnHeadersHeight = 30;
		    this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		    this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
		    this.ImageList = null;
		    this.Location = new System.Drawing.Point(105, 380);
		    this.MultiSelect = false;
		    this.Name = "ioMappingGridView";
		    this.RowHeadersVisible = false;
		    this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		    this.TabIndex = 4;
		    this.Name = "ioMappingGridView";
		    this.Size = new System.Drawing.Size(990, 187);
		    ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		    this.ResumeLayout(false);

		}

		public IOMappingGrid()
		{
			InitializeComponent();
			// Set after InitializeComponent, so the designer settings can't override it.
			ShowLines = true;
		}
	}
}
