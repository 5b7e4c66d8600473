using System.Drawing;
using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Helpers
{
    /// <summary>
    /// The state images of the grids and controls. States without art of their own get a blank
    /// image of the same size.
    /// </summary>
    internal class ImageLibrary
    {
        private static ImageLibrary _instance;

        private ImageLibrary()
        {
            Transparent = Resources.empty;
            Modified = new Bitmap(Transparent.Width, Transparent.Height);
            Invalid = new Bitmap(Transparent.Width, Transparent.Height);
            Dynamic = new Bitmap(Transparent.Width, Transparent.Height);
            Insecure = new Bitmap(Transparent.Width, Transparent.Height);
        }

        /// <summary>
        /// Gets the one instance.
        /// </summary>
        public static ImageLibrary Instance
        {
            get { return _instance ?? (_instance = new ImageLibrary()); }
        }

        public Bitmap Transparent { get; private set; }

        public Bitmap Modified { get; private set; }

        public Bitmap Invalid { get; private set; }

        public Bitmap Dynamic { get; private set; }

        public Bitmap Insecure { get; private set; }
    }
}
