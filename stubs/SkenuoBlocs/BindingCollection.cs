// Stand-in for SkenuoBlocs.BindingCollection<T>, a list for grids of the maker's absent helper library:
// the list handed to it, bound as it is.
using System.Collections.Generic;
using System.ComponentModel;

namespace SkenuoBlocs
{
    public class BindingCollection<T> : BindingList<T>
    {
        public BindingCollection(IList<T> list) : base(list) { }
    }
}
