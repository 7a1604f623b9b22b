/*
 * Holds an alert message with its subject, body and SendTo text, a delivery flag, a nullable retry
 * count and error text. Through AlertTypeId and AlertConfigType it can carry an optional alert
 * type.
 */
namespace RenneLia.DAL.GistData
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
        
        public virtual AlertConfigType AlertConfigType { get; set; }
    }
}
