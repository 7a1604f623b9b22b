// Stands in for SourceGrid.Cells.Editors (EditorBase and the TextBox editor): an editor knows
// what starts an edit and which control edits the cell, and turns text into the cell's value.
using System;
using System.ComponentModel;
using System.Globalization;
using DevAge.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    public abstract class EditorBase
    {
        protected EditorBase(Type valueType)
        {
            ValueType = valueType ?? typeof(string);
            EditableMode = EditableMode.Default;
        }

        /// <summary>
        /// The type the edited text must parse as (string accepts any text).
        /// </summary>
        internal Type ValueType { get; }

        public EditableMode EditableMode { get; set; }

        /// <summary>
        /// The control placed over the cell while it is edited.
        /// </summary>
        internal abstract System.Windows.Forms.Control EditControl { get; }

        internal virtual string ValueToText(object value)
        {
            if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero)
            {
                return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            }
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Parses the edited text as ValueType and then as the bound property's type. Empty text
        /// gives null where the property can hold it.
        /// </summary>
        internal virtual bool TryTextToValue(string text, Type targetType, out object value)
        {
            value = null;
            text = text ?? string.Empty;
            try
            {
                if (ValueType != typeof(string) && !string.IsNullOrWhiteSpace(text))
                {
                    Type editType = Nullable.GetUnderlyingType(ValueType) ?? ValueType;
                    TypeDescriptor.GetConverter(editType).ConvertFromString(null, CultureInfo.CurrentCulture, text.Trim());
                }

                if (targetType == typeof(string) || targetType == typeof(object))
                {
                    value = text;
                    return true;
                }

                Type underlying = Nullable.GetUnderlyingType(targetType);
                if (string.IsNullOrWhiteSpace(text))
                {
                    // A value type without null cannot be left empty.
                    return underlying != null || !targetType.IsValueType;
                }

                value = TypeDescriptor.GetConverter(underlying ?? targetType).ConvertFromString(null, CultureInfo.CurrentCulture, text.Trim());
                return true;
            }
            catch (Exception)
            {
                // Type converters wrap a bad text in a plain Exception.
                return false;
            }
        }
    }

    /// <summary>
    /// Edits a cell in a DevAgeTextBox. The box is made by ControlFactory when one is set, so an
    /// application can edit with its own DevAgeTextBox subclass, or it can be given in Control.
    /// </summary>
    public class TextBox : EditorBase
    {
        DevAgeTextBox control;

        public TextBox(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Makes the edit box of every TextBox editor that has not been given one.
        /// </summary>
        public static Func<DevAgeTextBox> ControlFactory { get; set; }

        public DevAgeTextBox Control
        {
            get
            {
                if (control == null)
                {
                    control = (ControlFactory != null ? ControlFactory() : null) ?? new DevAgeTextBox();
                }
                return control;
            }
            set
            {
                control = value;
            }
        }

        internal override System.Windows.Forms.Control EditControl
        {
            get { return Control; }
        }
    }
}
