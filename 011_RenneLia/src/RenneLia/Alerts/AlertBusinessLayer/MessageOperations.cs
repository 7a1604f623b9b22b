using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistData;

namespace RenneLia.Alerts.AlertBusinessLayer
{
    /// <summary>
    /// The queue of outgoing alerts in the Messages table: vouchers add rows, the publisher reads
    /// the undelivered ones and marks each as delivered or failed.
    /// </summary>
    public class MessageOperations : BaseClass
    {
        public MessageOperations()
            : base(Guid.Empty, Guid.Empty, Guid.Empty)
        { }

        #region Add Message
        public void AddMessage(MessageEntity messageEntity)
        {
            Message message = new Message();
            message.MessageId = messageEntity.MessageId == Guid.Empty ? Guid.NewGuid() : messageEntity.MessageId;
            message.AlertTypeId = messageEntity.AlertTypeId;
            message.AlertDate = messageEntity.AlertDate;
            message.Subject = messageEntity.Subject;
            message.MessageBody = messageEntity.MessageBody;
            message.SendTo = messageEntity.SendTo;
            message.IsDelivered = messageEntity.IsDelivered;
            message.ErrorMessage = messageEntity.ErrorMessage;
            message.RetryCount = 0;
            DataEntity.Messages.Add(message);

            SaveChanges(MethodInfo.GetCurrentMethod());
            messageEntity.MessageId = message.MessageId;
        }
        #endregion

        #region Get Undelivered Messages
        public ReadOnlyCollection<MessageEntity> GetUndeliveredMessages()
        {
            // Oldest first, so a backlog is sent in the order it was queued.
            return DataEntity.Messages.Where(w => !w.IsDelivered).OrderBy(o => o.AlertDate).Select(s => new MessageEntity()
                {
                    MessageId = s.MessageId,
                    AlertTypeId = s.AlertTypeId,
                    AlertDate = s.AlertDate,
                    Subject = s.Subject,
                    MessageBody = s.MessageBody,
                    SendTo = s.SendTo,
                    IsDelivered = s.IsDelivered,
                    ErrorMessage = s.ErrorMessage
                }).ToList().AsReadOnly();
        }
        #endregion

        #region Mark Delivered / Error
        public void MarkDelivered(Guid messageId, string deliveryId)
        {
            Message message = DataEntity.Messages.Where(w => w.MessageId == messageId).FirstOrDefault();
            if (message != null)
            {
                message.IsDelivered = true;
                // The table has no own column for the sender's message id; a delivered row keeps
                // it in ErrorMessage, which it does not otherwise use.
                message.ErrorMessage = deliveryId;
                SaveChanges(MethodInfo.GetCurrentMethod());
            }
        }

        public void MarkAsError(Guid messageId, string errorMessage)
        {
            Message message = DataEntity.Messages.Where(w => w.MessageId == messageId).FirstOrDefault();
            if (message != null)
            {
                message.IsDelivered = false;
                message.ErrorMessage = errorMessage;
                message.RetryCount = (short)((message.RetryCount ?? 0) + 1);
                SaveChanges(MethodInfo.GetCurrentMethod());
            }
        }
        #endregion

        #region Sales Message
        /// <summary>
        /// The text of the sales alert template ({0} business, {1} customer, {2} invoice number,
        /// {3} invoice date, {4} amount); a plain sentence with the same facts when the template
        /// is missing.
        /// </summary>
        public string GetSalesMessage(string businessName, string customerName, string invoiceNumber, DateTime invoiceDate, decimal amount)
        {
            short templateId = (short)RenneLia.Enums.AlertTemplateEnum.SalesTemplateId;
            Template template = DataEntity.Templates.Where(w => w.TemplateId == templateId).FirstOrDefault();
            string templateBody = template == null || string.IsNullOrEmpty(template.TemplateBody)
                ? "Dear {1}, thank you for your purchase. Invoice {2} dated {3:d} for {4:0.00}. {0}"
                : template.TemplateBody;
            return string.Format(templateBody, businessName, customerName, invoiceNumber, invoiceDate, amount);
        }
        #endregion
    }
}
