/*
 * Configures a TreeGridView as a fixed-layout grid: rows cannot be added, deleted or resized,
 * columns fill the width, only one cell can be selected and there are no row headers.
 */
using System.Drawing;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views
{
	/// <summary>
	/// Renders a HART Security Table.
	/// </summary>
	public class SecurityGrid : TreeGridView
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Releases the unmanaged resources used by the System.Windows.Forms.Control and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var dataGridViewCellStyle1 = new DataGridViewCellStyle();
			var dataGridViewCellStyle2 = new DataGridViewCellStyle();

			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// SecurityGrid
			// 
			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			this.AllowUserToResizeColumns = false;
			this.AllowUserToResizeRows = false;
			this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.BackgroundColor = Color.White;
			this.BorderStyle = BorderStyle.None;
			this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.ColumnHeadersHeight = 35;
			this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.ImageList = null;
			this.Location = new System.Drawing.Point(105, 380);
			this.MultiSelect = false;
			this.RowHeadersVisible = false;
			this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.TabIndex = 4;
			
			this.Name = "SecurityGrid";
			this.Size = new System.Drawing.Size(200, 487);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		}

		public SecurityGrid()
		{
			InitializeComponent();
			// Tree lines are hidden after InitializeComponent, so this setting is what applies.
			ShowLines = false;
		}
	}
}
