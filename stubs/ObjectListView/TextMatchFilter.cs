// Stands in for ObjectListView's model filters: TextMatchFilter keeps the rows in which any shown column's
// text contains the given string.
using System;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Filter asks each column for the row's text; empty search text or no list lets every row
    /// through.
    /// </summary>
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    public class TextMatchFilter : IModelFilter
    {
        private readonly ObjectListView listView;
        private readonly string text;
        private readonly StringComparison comparison;

        public TextMatchFilter(ObjectListView olv, string text, StringComparison comparison)
        {
            this.listView = olv;
            this.text = text ?? string.Empty;
            this.comparison = comparison;
        }

        public bool Filter(object modelObject)
        {
            if (this.text.Length == 0 || this.listView == null)
            {
                return true;
            }
            foreach (OLVColumn column in this.listView.Columns)
            {
                if (column != null && column.GetStringValue(modelObject).IndexOf(this.text, this.comparison) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
