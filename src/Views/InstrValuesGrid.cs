/*
 * Sets up a TreeGridView for instrument values entirely in code: rows are read-only, one full row
 * is selected at a time, columns fill the width, the header row is a fixed 31 pixels with wrapped
 * text, and row headers are hidden; the constructor then turns on tree lines.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Mx80HARTGatewayGUI.Views
{
   /// <summary>
   /// Generic Instrument Information grid.
   /// </summary>
   [Designer(typeof(ControlDesigner))]
   public class InstrValuesGrid : TreeGridView
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Initializes a new instance of the <see cref="InstrValuesGrid"/> class.
      /// </summary>
      public InstrValuesGrid()
      {
         InitializeComponent();
         this.ShowLines = true;
      }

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

      /// <summary>
      /// BeginInit/EndInit and SuspendLayout/ResumeLayout wrap these settings so they apply as one
      /// batch.
      /// </summary>
      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         this.SuspendLayout();
         // 
         // dataGridView1
         // 
         this.AllowUserToAddRows = false;
         this.AllowUserToDeleteRows = false;
         this.AllowUserToResizeColumns = true;
         this.AllowUserToResizeRows = false;
         this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
         this.BackgroundColor = Color.White;
         this.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
         dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
         dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
         this.ColumnHeadersHeight = 31;
         this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
         this.ImageList = null;
         this.Location = new System.Drawing.Point(105, 380);
         this.MultiSelect = false;
         this.RowHeadersVisible = false;
         this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.TabIndex = 4;
         this.Name = "InstrValueGrid";
         this.Size = new System.Drawing.Size(200, 560);
         ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
         this.ResumeLayout(false);

      }

   }
}
