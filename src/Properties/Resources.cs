/*
 * Each getter builds a new Bitmap of fixed size on every read, so two reads never share an object
 * and each caller owns disposing its copy.
 */
using System.Drawing;

namespace Properties
{
    /// <summary>The images the screens show. The art is lost: each is a blank placeholder.</summary>
    internal static class Resources
    {
        /// <summary>
        /// At 500 by 100 pixels this is the only wide image; the rest are 16 or 48 pixels square.
        /// </summary>
        internal static Bitmap pic登录图_Image { get { return new Bitmap(500, 100); } }
        internal static Bitmap btn退出_Values_Image { get { return new Bitmap(16, 16); } }
        internal static Bitmap btn确定_Values_Image { get { return new Bitmap(16, 16); } }
        internal static Bitmap voice { get { return new Bitmap(16, 16); } }
        internal static Bitmap pic票据打印机_Image { get { return new Bitmap(48, 48); } }
        internal static Bitmap pictureBox1_Image { get { return new Bitmap(48, 48); } }
        internal static Bitmap btnsa选择数据库_Image { get { return new Bitmap(16, 16); } }
    }
}
