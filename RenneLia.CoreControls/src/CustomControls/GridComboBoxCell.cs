// The cell of the entry grids' drop-down columns (a DataGridViewComboBoxColumn given a DataSource,
// DisplayMember and ValueMember): its value is the picked item's ValueMember and it shows the item's
// DisplayMember. Mono's combo cell hands the text shown on as the value and shows the value as it
// is, so the two are mapped here through the cell's list.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.CustomControls
{
    public class GridComboBoxCell : DataGridViewComboBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object item = Find(DisplayMember, formattedValue);
            return item != null ? Member(item, ValueMember) : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object item = Find(ValueMember, value);
            return item != null ? Member(item, DisplayMember) : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        private object Find(string member, object key)
        {
            if (key != null && DataSource is IEnumerable)
                foreach (object item in (IEnumerable)DataSource)
                    if (Equals(Member(item, member), key))
                        return item;
            return null;
        }

        private static object Member(object item, string member)
        {
            PropertyDescriptor property = string.IsNullOrEmpty(member) ? null : TypeDescriptor.GetProperties(item)[member];
            return property != null ? property.GetValue(item) : item;
        }
    }
}
