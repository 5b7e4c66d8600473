/*
 * A text column for a DataGridView that makes its cells TreeGridCell instances and holds a default
 * node image, which it hands on to its copies when cloned.
 */
namespace Mx80HARTGatewayGUI.Views
{
    public class TreeGridColumn : System.Windows.Forms.DataGridViewTextBoxColumn
    {
        internal System.Drawing.Image _defaultNodeImage;

        public TreeGridColumn() : base()
        {
            // New cells in this column are copied from this template.
            this.CellTemplate = new TreeGridCell();
        }

        public override object Clone()
        {
            TreeGridColumn c = (TreeGridColumn)base.Clone();
            // The image field is set here so that a cloned column keeps the same image.
            c._defaultNodeImage = this._defaultNodeImage;
            return c;
        }

        public System.Drawing.Image DefaultNodeImage
        {
            get
            {
                return _defaultNodeImage;
            }
            set
            {
                this._defaultNodeImage = value;
            }
        }

    }
}
