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
        /// The text of the sales alert template, filled as the sale's queued alert fills it ({0}
        /// the amount, {1} the lines, here the invoice number and date); a plain sentence with the
        /// same facts when the template is missing.
        /// </summary>
        public string GetSalesMessage(string businessName, string customerName, string invoiceNumber, DateTime invoiceDate, decimal amount)
        {
            short templateId = (short)RenneLia.Enums.AlertTemplateEnum.SalesTemplateId;
            Template template = DataEntity.Templates.Where(w => w.TemplateId == templateId).FirstOrDefault();
            if (template == null || string.IsNullOrEmpty(template.TemplateBody))
            {
                return string.Format("Dear {1}, thank you for your purchase. Invoice {2} dated {3:d} for {4:0.00}. {0}", businessName, customerName, invoiceNumber, invoiceDate, amount);
            }
            return string.Format(template.TemplateBody, amount, string.Format("Invoice {0} dated {1:d}", invoiceNumber, invoiceDate));
        }

        /// <summary>
        /// Queues the e-mail and WhatsApp alerts of one saved sale (the sales BAL's alert of the
        /// older sales screen): template 1 takes {0} the grand total and {1} one line per item,
        /// "name Qty:quantity". Only a customer with an e-mail or a first phone number gets one;
        /// every exception is swallowed, so a failed alert never fails the sale.
        /// </summary>
        public void AddSalesAlertMessage(object salesGuidId)
        {
            try
            {
                var salesId = Guid.Parse(salesGuidId.ToString());
                var salesEntity = DataEntity.Sales.Where(w => w.SalesId == salesId).SingleOrDefault();
                var account = DataEntity.Accounts.Where(w => w.AccountId == salesEntity.CustomerId).SingleOrDefault();
                if (salesEntity != null && account.AccountMailingAddress != null && (!string.IsNullOrEmpty(account.AccountMailingAddress.Email) || !string.IsNullOrEmpty(account.AccountMailingAddress.Phone1)))
                {
                    var alerts = DataEntity.AlertConfigs.ToList();
                    var sbItems = new System.Text.StringBuilder();
                    var template = DataEntity.Templates.Where(w => w.TemplateId == (short)1).FirstOrDefault();
                    if (template != null)
                    {
                        foreach (var item in salesEntity.SalesLineItems)
                        {
                            var batchEntity = DataEntity.ProductBatches.Where(w => w.BatchId == item.BatchId).SingleOrDefault();
                            sbItems.AppendLine(string.Format("{0} Qty:{1}", batchEntity.Product.ProductName, item.Quantity.ToString(batchEntity.Product.ProductOption.QuantityFormat)));
                        }

                        string messageBody = string.Format(template.TemplateBody, salesEntity.GrandTotal, sbItems.ToString());
                        foreach (var alert in alerts)
                        {
                            // Type 1 goes to the e-mail, type 2 to Phone1 (a 10-digit number gets the
                            // DefaultCountryPhoneCode setting in front).
                            if ((1 == alert.AlertTypeId && !string.IsNullOrEmpty(account.AccountMailingAddress.Email))
                                || (2 == alert.AlertTypeId && !string.IsNullOrEmpty(account.AccountMailingAddress.Phone1)))
                            {
                                var message = new MessageEntity();
                                message.AlertDate = DateTime.Now;
                                message.AlertTypeId = alert.AlertTypeId;
                                message.ErrorMessage = string.Empty;
                                message.IsDelivered = false;
                                message.MessageBody = messageBody;
                                message.SendTo = 1 == alert.AlertTypeId ? account.AccountMailingAddress.Email : (account.AccountMailingAddress.Phone1.Length == 10 ? System.Configuration.ConfigurationManager.AppSettings["DefaultCountryPhoneCode"] + account.AccountMailingAddress.Phone1 : account.AccountMailingAddress.Phone1);
                                message.Subject = string.Format("Sales Invoice# {0}", salesEntity.InvoiceNumber);
                                AddMessage(message);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
