// Stand-in for ComponentFactory.Krypton.Toolkit (see Krypton.cs): the palette kinds that the sale screen's
// wrappers name; plain properties as the others.

namespace ComponentFactory.Krypton.Toolkit
{
    public class PaletteContentText : PaletteColors { }

    public class PaletteBack : PaletteColors { }

    public class PaletteInputControlTripleStates : PaletteState { }
}
