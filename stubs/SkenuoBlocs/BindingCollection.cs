// Stand-in for SkenuoBlocs.BindingCollection<T>, the bindable list of the maker's absent helper library:
// it hands the given list to Windows Forms' BindingList, which shows it in a grid.
using System.Collections.Generic;
using System.ComponentModel;

namespace SkenuoBlocs
{
    public class BindingCollection<T> : BindingList<T>
    {
        public BindingCollection(IList<T> 列表) : base(列表) { }
    }
}
