/*
 * Plain data holder for one message: a Guid id, subject, body and recipient strings, a delivery
 * flag, an optional retry count and an error text, with no logic of its own.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    
    public partial class Message
    {
        public System.Guid MessageId { get; set; }
        public Nullable<short> AlertTypeId { get; set; }
        public System.DateTime AlertDate { get; set; }
        public string Subject { get; set; }
        public string MessageBody { get; set; }
        public string SendTo { get; set; }
        public bool IsDelivered { get; set; }
        public Nullable<short> RetryCount { get; set; }
        public string ErrorMessage { get; set; }
    }
}
