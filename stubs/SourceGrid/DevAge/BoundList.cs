// Stands in for DevAge.ComponentModel.BoundList<T> (the list a SourceGrid.DataGrid is bound to);
// the binding work is done by BindingList<T>, over the caller's own list.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevAge.ComponentModel
{
    /// <summary>
    /// A bindable view over the caller's list: rows edited in the grid are written to the same
    /// objects, and a null list binds as an empty one.
    /// </summary>
    public class BoundList<T> : BindingList<T>, IRowChangeNotifier
    {
        public BoundList(IList<T> list)
            : base(list ?? new List<T>())
        {
        }

        void IRowChangeNotifier.RowChanged(int index)
        {
            if (index >= 0 && index < Count)
            {
                ResetItem(index);
            }
        }
    }

    /// <summary>
    /// Lets the grid tell a bound list that it wrote to one of its rows.
    /// </summary>
    internal interface IRowChangeNotifier
    {
        void RowChanged(int index);
    }
}
