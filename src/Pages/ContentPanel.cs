/*
 * Composes a Krypton panel from an ItemOptions control built from name and source, plus the
 * supplied 面板 panel.
 */
namespace Pages
{
    using ComponentFactory.Krypton.Toolkit;
    using Pages;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class ContentPanel : KryptonPanel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContentPanel(string name, TelbeVio.面板 panel, ItemSource source)
        {
            ItemOptions options = new ItemOptions(name, source);
            // Added first, options ends up in front of panel in the z-order.
            this.Controls.Add(options);
            // Adding panel here moves it out of any previous parent.
            this.Controls.Add(panel);
        }
    }
}
