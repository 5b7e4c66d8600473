// Stand-in for the DTM UI library's status icons: blank placeholder images.
using System.Drawing;

namespace MmSoftware.DtmManager.DtmUi.Resources.Icons
{
    public static class StatusIcons
    {
        private static readonly Bitmap Blank = new Bitmap(16, 16);

        public static Bitmap ValueIsChangedByUser
        {
            get { return Blank; }
        }

        public static Bitmap InvalidValue
        {
            get { return Blank; }
        }

        public static Bitmap DynamicValue
        {
            get { return Blank; }
        }

        public static Bitmap InsecureValue
        {
            get { return Blank; }
        }
    }
}
