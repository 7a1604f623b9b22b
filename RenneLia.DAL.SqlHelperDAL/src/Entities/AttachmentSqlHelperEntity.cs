using System;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A file attached to a voucher (table Attachments).
    /// </summary>
    public class AttachmentSqlHelperEntity
    {
        public Guid Id { get; set; }
        public string FileName { get; set; }
        public Guid VoucherId { get; set; }
        public DateTime CreatedOn { get; set; }
        public byte[] FileContent { get; set; }
    }
}
