/*
 * Holds one report parameter: its name, a short data type id, a default value string, a query
 * string, UI and null flags and a sequence number.
 */
using System;

namespace ReportBuilder.Entities
{
    public class ReportParameterEntity
    {
        #region properties

        public Guid ParameterId { get; set; }
        public Guid ReportId { get; set; }
        public string ParameterName { get; set; }
        public short DataTypeId { get; set; }
        public string DafaultValue { get; set; }
        public string Query { get; set; }
        public bool DisplayOnUI { get; set; }
        public bool AllowNull { get; set; }
        public short Sequence { get; set; }

        #endregion

    }
}
