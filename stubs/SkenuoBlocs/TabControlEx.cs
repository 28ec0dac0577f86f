// Stand-in for SkenuoBlocs.TabControlEx, a tab control of the maker's absent helper library: its colour
// members are plain properties.
using System.Drawing;
using System.Windows.Forms;

namespace SkenuoBlocs
{
    public class TabControlEx : TabControl
    {
        public Color ArrowColor { get; set; }
        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }
    }
}
