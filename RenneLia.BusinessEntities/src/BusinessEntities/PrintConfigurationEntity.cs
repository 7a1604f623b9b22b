namespace RenneLia.BusinessEntities
{
    using System;

    /// <summary>
    /// The default print report for one voucher type of a business.
    /// </summary>
    public class PrintConfigurationEntity
    {
        public Guid BusinessId { get; set; }

        public short ParentVoucherTypeId { get; set; }

        /// <summary>
        /// A short code whose values are fixed by the code that reads it.
        /// </summary>
        public short PrintConfirmationType { get; set; }

        /// <summary>
        /// Specifies the File Name of Default Printing Report.
        /// ReportName+BusinessId+.rdlc
        /// </summary>
        public string DefaultReportFileName { get; set; }

        /// <summary>
        /// PrintConfirmationType values, read back as 1 none, 2 confirm, 3 direct.
        /// </summary>
        public enum PrintConfirmationTypesEnum
        {
            DontAskShowOptions = 1
        }
    }
}
