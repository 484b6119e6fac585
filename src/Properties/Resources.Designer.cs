using System.Drawing;
using System.Resources;

namespace TelmeRix.Properties
{
    /// <summary>
    /// The images of Resources.resx, as the designer's strongly typed class gives them.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan =
            new ResourceManager("TelmeRix.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap smile
        {
            get { return (Bitmap)resourceMan.GetObject("smile"); }
        }

        internal static Bitmap window
        {
            get { return (Bitmap)resourceMan.GetObject("window"); }
        }

        internal static Bitmap window_delete2
        {
            get { return (Bitmap)resourceMan.GetObject("window_delete2"); }
        }

        internal static Bitmap window_top
        {
            get { return (Bitmap)resourceMan.GetObject("window_top"); }
        }
    }
}
