namespace RenneLia.Utility.ImportExportData.ExcelUserControls
{
    /// <summary>
    /// One field offered in a mapping combo: a column heading read from the sheet, or a field of
    /// the import schema with its data type and whether it must be mapped.
    /// </summary>
    class FieldEntity
    {
        /// <summary>
        /// Empty for the blank entry, so its combo shows no text rather than the type's name.
        /// </summary>
        public string FieldName { get; set; } = string.Empty;
        public string FieldType { get; set; }
        public bool IsRequired { get; set; }
    }
}
