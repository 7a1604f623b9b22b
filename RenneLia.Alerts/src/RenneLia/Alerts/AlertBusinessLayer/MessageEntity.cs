/*
 * A mutable data record for one message: its identifier, optional type, date, content, recipient
 * and delivery outcome.
 */
using System;

namespace RenneLia.Alerts.AlertBusinessLayer
{
    public class MessageEntity : global::RenneLia.Alerts.AlertLibrary.AlertEntityBase
    {
        public Guid MessageId { get; set; }

        /// <summary>
        /// Nullable, so a message may have no alert type.
        /// </summary>
        public short? AlertTypeId { get; set; }

        public DateTime AlertDate { get; set; }

        public string Subject { get; set; }

        public string MessageBody { get; set; }

        public string SendTo { get; set; }

        public bool IsDelivered { get; set; }

        public string ErrorMessage { get; set; }
    }
}
