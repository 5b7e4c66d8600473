// Stand-in for the picture box control library: a picture box with a tooltip.
using System.Drawing;
using System.Windows.Forms;

namespace SoloPictureBox
{
    /// <summary>
    /// A picture box that shows an image and a tooltip.
    /// </summary>
    public class CustomPictureBox : PictureBox
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipMessage;

        /// <summary>
        /// The text of the tooltip.
        /// </summary>
        public string ToolTipMessage
        {
            get { return _toolTipMessage; }
            set
            {
                _toolTipMessage = value;
                _toolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Shows the image.
        /// </summary>
        public void SetImageToPictureBox(Bitmap image)
        {
            Image = image;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
