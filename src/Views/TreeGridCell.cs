/*
 * Draws a tree inside a grid column. The base class paints the cell without its text. Each node is
 * then indented by its depth, with dotted connector lines when the grid shows lines, and gets a
 * plus or minus box if it has children. The column's node image and the text follow. OnMouseDown
 * hit-tests the same box horizontally to toggle expansion, so the offsets in both methods must
 * stay in step.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// The cell of a <see cref="TreeGridColumn"/>: its text is indented by the depth of its node,
    /// after a plus or minus sign for a node with children and the column's node image. Clicking
    /// the sign expands or collapses the node.
    /// </summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        #region Constants

        private const int IndentWidth = 16;
        private const int GlyphSize = 9;

        #endregion

        #region Painting

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Rows that are not tree nodes paint as ordinary text cells.
            TreeGridNode node = OwningRow as TreeGridNode;
            if (node == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // The base paints the background, border and selection but not the content foreground,
            // because the text is drawn afterwards, shifted right past the box and image.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            // For a node at Level 2 the box starts 2 * 16 + 4 = 36 pixels from the cell's left
            // edge.
            int glyphLeft = cellBounds.Left + node.Level * IndentWidth + 4;
            int middle = cellBounds.Top + cellBounds.Height / 2;
            TreeGridView grid = node.ParentTreeGrid;
            if (grid != null && grid.ShowLines && node.Level > 0)
            {
                using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dot })
                {
                    // The line runs through the centre of the parent level's box. For Level 2 that
                    // is 36 - 16 + 4 = 24: down from the cell top to the middle, then across to
                    // 40, the centre of this node's box.
                    int lineX = glyphLeft - IndentWidth + GlyphSize / 2;
                    graphics.DrawLine(pen, lineX, cellBounds.Top, lineX, middle);
                    graphics.DrawLine(pen, lineX, middle, glyphLeft + GlyphSize / 2, middle);
                }
            }
            if (node.Nodes.Count > 0)
            {
                // The width is GlyphSize - 1 because DrawRectangle covers one pixel more than its
                // width, so the outline spans 9 pixels centred on the row's middle.
                Rectangle glyph = new Rectangle(glyphLeft, middle - GlyphSize / 2, GlyphSize - 1, GlyphSize - 1);
                graphics.FillRectangle(Brushes.White, glyph);
                graphics.DrawRectangle(Pens.Gray, glyph);
                graphics.DrawLine(Pens.Black, glyph.Left + 2, middle, glyph.Right - 2, middle);
                // The horizontal bar alone is the minus of an expanded node; the added vertical
                // bar makes the plus of a collapsed one.
                if (!node.IsExpanded)
                {
                    graphics.DrawLine(Pens.Black, glyph.Left + GlyphSize / 2, glyph.Top + 2, glyph.Left + GlyphSize / 2, glyph.Bottom - 2);
                }
            }

            // For Level 2 the text starts at 36 + 9 + 4 = 49, and a node image moves it a further
            // image width + 2.
            int textLeft = glyphLeft + GlyphSize + 4;
            TreeGridColumn column = OwningColumn as TreeGridColumn;
            if (column != null && column.DefaultNodeImage != null)
            {
                Image image = column.DefaultNodeImage;
                graphics.DrawImage(image, textLeft, middle - image.Height / 2, image.Width, image.Height);
                textLeft += image.Width + 2;
            }

            // Text is drawn only when the caller asked for the content foreground. It uses the
            // selection colour for selected cells and is cut with an ellipsis at the cell's right
            // edge.
            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0 && formattedValue != null)
            {
                bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
                Rectangle textBounds = new Rectangle(textLeft, cellBounds.Top, cellBounds.Right - textLeft, cellBounds.Height);
                TextRenderer.DrawText(graphics, formattedValue.ToString(), cellStyle.Font, textBounds,
                    selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        #endregion

        #region Mouse

        /// <summary>
        /// A click on the sign expands or collapses the node.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            TreeGridNode node = OwningRow as TreeGridNode;
            if (node != null && node.Nodes.Count > 0)
            {
                // The event's X is relative to the cell, so no cell offset is added. For Level 2,
                // clicks at 36 through 44 hit the box.
                int glyphLeft = node.Level * IndentWidth + 4;
                if (e.X >= glyphLeft && e.X < glyphLeft + GlyphSize)
                {
                    if (node.IsExpanded)
                    {
                        node.Collapse();
                    }
                    else
                    {
                        node.Expand();
                    }
                    return;
                }
            }
            // Clicks outside the box, and clicks on nodes without children, get the base handling.
            base.OnMouseDown(e);
        }

        #endregion
    }
}
