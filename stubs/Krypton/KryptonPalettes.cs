// Stand-in for ComponentFactory.Krypton.Toolkit (see Krypton.cs): the palette kinds and the typed button-spec
// collection that the sale screen's wrappers name; plain properties as the others.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class PaletteContentText : PaletteColors { }

    public class PaletteBack : PaletteColors { }

    public class PaletteInputControlTripleStates : PaletteState { }

    public class PaletteInputControlContentStates : PaletteColors { }

    public class ButtonSpecCollection<T> : ButtonSpecCollection where T : ButtonSpec
    {
        public ButtonSpecCollection(Control owner) : base(owner) { }
    }
}
