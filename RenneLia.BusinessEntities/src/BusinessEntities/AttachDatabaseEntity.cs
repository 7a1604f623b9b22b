namespace RenneLia.BusinessEntities
{
    using System;

    /// <summary>
    /// This entity is used to handle operations with local database on a machine.
    /// </summary>
    [Serializable]
    public class AttachDatabaseEntity
    {
        /// <summary>
        /// Gets or sets database Path
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets business name
        /// </summary>
        public string BusinessName { get; set; }

        /// <summary>
        /// Gets or sets business Id
        /// </summary>
        public Guid BusinessId { get; set; }

        /// <summary>
        /// Gets or sets TRUE if database is an Estimate not an Original one.
        /// </summary>
        public bool IsEstimate { get; set; }

        /// <summary>
        /// Gets or sets TRUE if database is an External one not an Original one.
        /// </summary>
        public bool IsExternal { get; set; }

        /// <summary>
        /// Gets or sets Attached Date
        /// </summary>
        public DateTime AttachDate { get; set; }

        /// <summary>
        /// Business type of selected business
        /// </summary>
        public string SelectedBusinessTypeName { get; set; }

        /// <summary>
        /// This store selected date format name
        /// </summary>
        public string DateFormat { get; set; }
    }
}
