/*
 * Fixes the business, year and user Guids when an instance is built and gives subclasses typed
 * readers for a named column of the current row of an IDataReader. Every reader goes through
 * GetValue, which turns DBNull into null. Each *WithNull method converts any other value using the
 * invariant culture, and the matching *Value method replaces null with a default: empty string, 0,
 * false, Guid.Empty or DateTime.MinValue. The reader must already be positioned on a row by Read.
 */
using System;
using System.Data;
using System.Globalization;

namespace RenneLia.DAL.SqlHelperDAL
{
    /// <summary>
    /// Base of the classes that run raw SQL through SqlHelperDAL: holds the business, year and
    /// user the queries are scoped to, and reads typed values from a data reader. A NULL column
    /// gives the type's empty value (Get*Value) or null (Get*WithNull).
    /// </summary>
    public class SqlHelperDALBase
    {
        /// <summary>
        /// The private setters mean only the constructors assign these, and the parameterless
        /// constructor leaves all three as Guid.Empty.
        /// </summary>
        public Guid BusinessId { get; private set; }
        public Guid YearId { get; private set; }
        public Guid UserId { get; private set; }

        #region Constructors

        protected SqlHelperDALBase()
        {
        }

        /// <summary>
        /// UserId keeps Guid.Empty with this overload.
        /// </summary>
        protected SqlHelperDALBase(Guid businessId, Guid yearId)
        {
            this.BusinessId = businessId;
            this.YearId = yearId;
        }

        /// <summary>
        /// Chains to the two-argument constructor, so business and year are assigned in one place.
        /// </summary>
        protected SqlHelperDALBase(Guid businessId, Guid yearId, Guid userId)
            : this(businessId, yearId)
        {
            this.UserId = userId;
        }

        #endregion

        #region Reader Values

        protected string GetStringValue(IDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            // The invariant culture fixes the text form, so decimal 1.5 reads "1.5" even where the
            // current culture writes "1,5".
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected decimal GetDecimalValue(IDataReader reader, string column)
        {
            return this.GetDecimalWithNull(reader, column) ?? decimal.Zero;
        }

        protected decimal? GetDecimalWithNull(IDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            // A string value such as "12.50" is parsed with "." as the decimal separator whatever
            // the machine culture is.
            return value == null ? (decimal?)null : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        protected Guid GetGuidValue(IDataReader reader, string column)
        {
            return this.GetGuidWithNull(reader, column) ?? Guid.Empty;
        }

        protected Guid? GetGuidWithNull(IDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            if (value == null)
            {
                return null;
            }

            if (value is Guid)
            {
                return (Guid)value;
            }

            // A byte array must hold exactly 16 bytes or the Guid constructor throws
            // ArgumentException, and any other value must be text in a Guid format or Guid.Parse
            // throws FormatException.
            byte[] bytes = value as byte[];
            return bytes != null ? new Guid(bytes) : Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        protected DateTime GetDateTimeValue(IDataReader reader, string column)
        {
            return this.GetDateTimeWithNull(reader, column) ?? DateTime.MinValue;
        }

        protected DateTime? GetDateTimeWithNull(IDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            if (value == null)
            {
                return null;
            }

            // Values that are not DateTime are turned into text and parsed with the invariant
            // culture, so the result does not depend on the machine's date format, and unparsable
            // text throws FormatException.
            return value is DateTime ? (DateTime)value : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        protected bool GetBooleanValue(IDataReader reader, string column)
        {
            return this.GetBooleanWithNull(reader, column) ?? false;
        }

        protected bool? GetBooleanWithNull(IDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            if (value == null)
            {
                return null;
            }

            string text = value as string;
            if (text != null)
            {
                // A bit stored as text reads "1"/"0" or "True"/"False".
                int number;
                // Numeric text counts as true when it is non-zero, so "1" and "2" give true and
                // "0" gives false; other text goes to bool.Parse, which accepts "True" or "False"
                // and throws FormatException for text such as "yes".
                return int.TryParse(text, out number) ? number != 0 : bool.Parse(text);
            }

            // Numeric values follow the same rule: 0 gives false and any other number gives true.
            return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        protected short GetShortValue(IDataReader reader, string column)
        {
            return this.GetShortWithNull(reader, column) ?? 0;
        }

        protected short? GetShortWithNull(IDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            // Values outside -32768..32767 throw OverflowException, and fractions round half to
            // even, so 2.5 gives 2.
            return value == null ? (short?)null : Convert.ToInt16(value, CultureInfo.InvariantCulture);
        }

        protected int GetIntValue(IDataReader reader, string column)
        {
            return this.GetIntWithNull(reader, column) ?? 0;
        }

        protected int? GetIntWithNull(IDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            // Fractions round half to even here too: 2.5 gives 2 and 3.5 gives 4, while values
            // beyond the int range throw OverflowException.
            return value == null ? (int?)null : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        protected long GetLongValue(IDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            // Converts inline rather than through a WithNull method, but still returns 0 for NULL
            // like the other *Value methods.
            return value == null ? 0 : Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The column's value, or null for NULL.
        /// </summary>
        private static object GetValue(IDataReader reader, string column)
        {
            // Reads the column by name, so a misspelt column fails inside the reader's indexer
            // rather than here.
            object value = reader[column];
            return value == DBNull.Value ? null : value;
        }

        #endregion
    }
}
