// Stands in for ObjectListView's OLVColumn: a ColumnHeader that reads its cell value ("aspect") from each
// row's model object by property, field or method name, dotted paths included.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        private static readonly Dictionary<Tuple<Type, string>, MemberInfo> MemberCache = new Dictionary<Tuple<Type, string>, MemberInfo>();

        private string aspectName;
        private string[] aspectPath = new string[0];

        public OLVColumn()
        {
            this.IsVisible = true;
        }

        /// <summary>
        /// Name of the property (or field, or parameterless method) whose value the column shows;
        /// "Account.Name" walks through nested objects.
        /// </summary>
        public string AspectName
        {
            get
            {
                return this.aspectName;
            }
            set
            {
                this.aspectName = value;
                this.aspectPath = string.IsNullOrEmpty(value) ? new string[0] : value.Split('.');
            }
        }

        /// <summary>
        /// Whether RebuildColumns puts this column into the list; a change shows after the next RebuildColumns.
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Position among the owner's columns, taken from OLVColumnAttribute.DisplayIndex by the Generator.
        /// </summary>
        internal int Order { get; set; }

        /// <summary>
        /// Reads this column's value from the model; null when the model or a step of the path is null or missing.
        /// </summary>
        public object GetValue(object model)
        {
            object value = model;
            foreach (string part in this.aspectPath)
            {
                if (value == null)
                {
                    return null;
                }
                MemberInfo member = FindMember(value.GetType(), part);
                if (member is PropertyInfo)
                {
                    value = ((PropertyInfo)member).GetValue(value, null);
                }
                else if (member is FieldInfo)
                {
                    value = ((FieldInfo)member).GetValue(value);
                }
                else if (member is MethodInfo)
                {
                    value = ((MethodInfo)member).Invoke(value, null);
                }
                else
                {
                    return null;
                }
            }
            return this.aspectPath.Length == 0 ? null : value;
        }

        /// <summary>
        /// The cell text before any FormatCell handler changes it.
        /// </summary>
        public string GetStringValue(object model)
        {
            object value = this.GetValue(model);
            return value == null ? string.Empty : value.ToString();
        }

        private static MemberInfo FindMember(Type type, string name)
        {
            var key = Tuple.Create(type, name);
            lock (MemberCache)
            {
                MemberInfo member;
                if (!MemberCache.TryGetValue(key, out member))
                {
                    const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
                    try
                    {
                        member = (MemberInfo)type.GetProperty(name, flags, null, null, Type.EmptyTypes, null)
                            ?? (MemberInfo)type.GetField(name, flags)
                            ?? type.GetMethod(name, flags, null, Type.EmptyTypes, null);
                    }
                    catch (AmbiguousMatchException)
                    {
                        // A property hidden with "new" in a derived class: the most derived one wins.
                        member = type.GetProperty(name, flags | BindingFlags.DeclaredOnly) ?? FindMember(type.BaseType, name);
                    }
                    MemberCache[key] = member;
                }
                return member;
            }
        }
    }
}
