// Stand-in for SkenuoBlocs.BindingCollection<T>, the bindable list of the maker's absent helper library:
// a BindingList over the list it is given.
using System.Collections.Generic;
using System.ComponentModel;

namespace SkenuoBlocs
{
    public class BindingCollection<T> : BindingList<T>
    {
        public BindingCollection(IList<T> list) : base(list) { }
    }
}
