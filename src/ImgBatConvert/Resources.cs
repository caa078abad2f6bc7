/*
 * Two strings and four bitmaps are read from the assembly's embedded "ImgBatConvert.Resources"
 * table through one shared ResourceManager. Each is looked up by name on every access.
 */
using System.Drawing;
using System.Resources;

namespace ImgBatConvert
{
    /// <summary>
    /// Resources.resx 中的字符串和图片
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("ImgBatConvert.Resources", typeof(Resources).Assembly);

        internal static string PositionByPercent
        {
            get { return resourceMan.GetString("PositionByPercent"); }
        }

        internal static string PositionByOffet
        {
            get { return resourceMan.GetString("PositionByOffet"); }
        }

        internal static Bitmap Showed
        {
            // GetObject returns null when no entry has this name, and the cast passes null
            // through. An entry of another type makes the cast throw.
            get { return (Bitmap)resourceMan.GetObject("Showed"); }
        }

        internal static Bitmap Collapsed
        {
            get { return (Bitmap)resourceMan.GetObject("Collapsed"); }
        }

        internal static Bitmap vShowed
        {
            get { return (Bitmap)resourceMan.GetObject("vShowed"); }
        }

        internal static Bitmap vCollapsed
        {
            get { return (Bitmap)resourceMan.GetObject("vCollapsed"); }
        }
    }
}
