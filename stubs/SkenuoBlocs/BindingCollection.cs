// Stand-in for SkenuoBlocs.BindingCollection<T>, a list a grid binds to, of the maker's absent helper
// library: it hands the list on to BindingList<T>.
using System.Collections.Generic;
using System.ComponentModel;

namespace SkenuoBlocs
{
    public class BindingCollection<T> : BindingList<T>
    {
        public BindingCollection(IList<T> list) : base(list) { }
    }
}
