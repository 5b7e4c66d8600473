/*
 * Provides a checkbox cell, and a column that uses it, whose cells can be drawn as a greyed glyph.
 * The column installs the cell as its template, so the cells it creates are copies made through
 * Clone, which carries the Enabled flag along. While Enabled is true, Paint draws the background,
 * border and a disabled-style glyph itself; when it is false, the stock checkbox cell paints. The
 * flag changes only drawing, and editing is governed by ReadOnly.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Mx80HARTGatewayGUI.Views
{
    public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Backing field for Enabled; the constructor sets it to true, so a new cell is drawn with
        /// the greyed glyph until a caller clears it.
        /// </summary>
        bool enabledValue;

        public bool Enabled
        {
            get
            {
                return enabledValue;
            }
            set
            {
                enabledValue = value;
            }
        }

                // Override the Clone method so that the Enabled property is copied.
                public override object Clone()
                {
                    // The base copy knows nothing of enabledValue, so the flag is set on it
                    // explicitly; without this, every copy of the template would revert to the
                    // constructor default of true.
                    DataGridViewDisableCheckBoxCell cell = (DataGridViewDisableCheckBoxCell)base.Clone();
                    cell.Enabled = Enabled;    
                    return cell;
                }

        public DataGridViewDisableCheckBoxCell()
                : base()
                {
            this.enabledValue = true;
                }

        protected override void Paint(Graphics graphics,
                Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates elementState, object value,
                object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
                {
                    // On this path only the background, border and glyph are painted, each only
                    // when paintParts asks for it.
                    if (enabledValue)
                    {
                        // Paint the borders and background of the cell.
                        if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                        {
                            Brush cellBackground =
                                new SolidBrush(this.Selected ? cellStyle.SelectionBackColor : cellStyle.BackColor);
                            graphics.FillRectangle(cellBackground, cellBounds);
                            cellBackground.Dispose();
                        }
                        if ((paintParts & DataGridViewPaintParts.Border) ==
                            DataGridViewPaintParts.Border)
                        {
                            PaintBorder(graphics, clipBounds, cellBounds, cellStyle,
                                advancedBorderStyle);
                        }

                        // Calculate the area in which to draw the checkbox.

                        System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
                        
                        // A CheckState value is used as is, a true bool means Checked, and null,
                        // false or any other type stays Unchecked.
                        if (formattedValue != null)
                        {
                            if (formattedValue is System.Windows.Forms.CheckState)
                            {
                                state = (System.Windows.Forms.CheckState)formattedValue;
                            }
                            else if ((formattedValue is bool) && ((bool)formattedValue))
                            {
                                state = System.Windows.Forms.CheckState.Checked;
                            }
                        }
                       
                        // Only Checked maps to the checked glyph, so Indeterminate is drawn as an
                        // unchecked disabled box.
                        CheckBoxState checkboxState = state == CheckState.Checked ? CheckBoxState.CheckedDisabled : CheckBoxState.UncheckedDisabled;
                        
                        Size glyphSize = CheckBoxRenderer.GetGlyphSize(graphics, checkboxState);

                        Point checkBoxLocation = new Point(cellBounds.X, cellBounds.Y);
                       
                        // Integer division centers the glyph: a 100x20 cell with a 13x13 glyph
                        // gives offsets (100-13)/2 = 43 and (20-13)/2 = 3.
                        checkBoxLocation.X += (cellBounds.Width - glyphSize.Width) / 2;
                        checkBoxLocation.Y += (cellBounds.Height - glyphSize.Height) / 2;

                        // Draw the checkbox.
                        
                        if (glyphSize.Width + 4 < cellBounds.Width)
                        {
                            // Reached only when the cell is more than 4 pixels wider than the
                            // glyph; a 15-pixel-wide cell with a 13-pixel glyph fails 17 < 15 and
                            // shows just its background.
                            CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, checkboxState);
                        }
                    }
                    else
                    {
                        // Use base to draw a normal read only checkbox
                        base.Paint(  graphics,
                                 clipBounds,  cellBounds,  rowIndex,
                                 elementState ,  value,
                                 formattedValue ,  errorText,
                                 cellStyle ,
                                 advancedBorderStyle ,
                                 paintParts );
                    }
                }
    }

    public class DataGridViewDisableCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewDisableCheckBoxColumn()
            : base()
        {
            // Rows added to this column get their IO cells as copies of this template, so they are
            // DataGridViewDisableCheckBoxCell instances.
            this.CellTemplate = new DataGridViewDisableCheckBoxCell();
        }
       
    }
}
