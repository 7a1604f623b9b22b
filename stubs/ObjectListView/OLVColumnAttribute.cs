// Stands in for ObjectListView's OLVColumnAttribute and Generator: entity properties carrying the attribute
// become OLVColumns of a list, named, titled, sized, aligned and ordered from the attribute's arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class OLVColumnAttribute : Attribute
    {
        public OLVColumnAttribute()
        {
            this.DisplayIndex = -1;
            this.Width = -1;
            this.TextAlign = HorizontalAlignment.Left;
            this.IsVisible = true;
            this.IsEditable = true;
        }

        public int DisplayIndex { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public int Width { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Carried for the entity classes; this list offers no cell editing, so nothing reads it.
        /// </summary>
        public bool IsEditable { get; set; }

        /// <summary>
        /// Carried for the entity classes; this list has no tile view, so nothing reads it.
        /// </summary>
        public bool IsTileViewColumn { get; set; }
    }

    public static class Generator
    {
        /// <summary>
        /// Replaces the list's columns with one OLVColumn per [OLVColumn] property of the type: the aspect is
        /// the property, Name is the attribute's Name (else the property name), Text its Title. Columns are
        /// ordered by DisplayIndex (declaration order where it is absent), then the visible ones are shown.
        /// A type with no [OLVColumn] property gets a column per public property, titled from its name, as
        /// ObjectListView's Generator makes them.
        /// </summary>
        public static void GenerateColumns(ObjectListView olv, Type type)
        {
            if (olv == null || type == null)
            {
                return;
            }
            var columns = new List<OLVColumn>();
            int declared = 0;
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            bool allProperties = !properties.Any(p => Attribute.IsDefined(p, typeof(OLVColumnAttribute)));
            foreach (PropertyInfo property in properties)
            {
                var attribute = (OLVColumnAttribute)Attribute.GetCustomAttribute(property, typeof(OLVColumnAttribute));
                if (attribute == null && !allProperties)
                {
                    continue;
                }
                attribute = attribute ?? new OLVColumnAttribute { Title = Regex.Replace(property.Name.Replace('_', ' '), "(?<=[a-z])(?=[A-Z])", " ") };
                var column = new OLVColumn
                {
                    AspectName = property.Name,
                    Name = string.IsNullOrEmpty(attribute.Name) ? property.Name : attribute.Name,
                    Text = attribute.Title ?? property.Name,
                    TextAlign = attribute.TextAlign,
                    IsVisible = attribute.IsVisible,
                    Order = attribute.DisplayIndex >= 0 ? attribute.DisplayIndex : int.MaxValue / 2 + declared
                };
                if (attribute.Width >= 0)
                {
                    column.Width = attribute.Width;
                }
                declared++;
                columns.Add(column);
            }
            olv.AllColumns.Clear();
            olv.AllColumns.AddRange(columns.OrderBy(c => c.Order));
            olv.RebuildColumns();
        }
    }
}
