/*
 * Reads and writes alert settings through the data context opened by InitDataEntity: a single
 * delivery-option record, sender settings for each alert type, and alert templates. Every method
 * opens that context in a using block and works on DataEntity inside it. Writes call SaveChanges
 * with the current method before the block ends. The add/update methods look up an existing row
 * and create one only when none matches, so repeated calls update it rather than adding another.
 * Reads copy the stored fields into business-layer objects and return null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RenneLia.BusinessLayer;
using RenneLia.DAL.GistConfigData.ConfigEntities;

using FastMapper;
using System.Reflection;
using RenneLia.BusinessEntities;

namespace RenneLia.BAL.BusinessConfigBAL
{
    public class AlertConfigOperations : ConfigBaseClass
    {
        /// <summary>
        /// Treats DeliveryOptions as a one-row table: the first row found is updated, and a row is
        /// added only when the table is empty, so any further rows are never touched.
        /// </summary>
        public void AddUpdateDeliveryOptions(AlertDeliveryOptionEntity deliveryOptionEntity)
        {

            using (InitDataEntity())
            {

                DeliveryOption deliveryOption = DataEntity.DeliveryOptions.FirstOrDefault();

                if (deliveryOption == null)
                {

                    deliveryOption = new DeliveryOption();
                    DataEntity.DeliveryOptions.Add(deliveryOption);
                }

                // Every field is overwritten from the argument, so a caller must send the full
                // set; a value the caller leaves unset replaces what was stored.
                deliveryOption.AmountDue = deliveryOptionEntity.AmountDue;
                deliveryOption.AmountReceive = deliveryOptionEntity.AmountReceive;
                deliveryOption.DailySummary = deliveryOptionEntity.DailySummary;
                deliveryOption.OwnerMobile = deliveryOptionEntity.OwnerMobile;

                deliveryOption.RepaireCompleted = deliveryOptionEntity.RepaireCompleted;
                deliveryOption.RepaireReceive = deliveryOptionEntity.RepaireReceive;
                deliveryOption.SalesInvoice = deliveryOptionEntity.SalesInvoice;
                deliveryOption.Payment = deliveryOptionEntity.Payment;
                deliveryOption.Receipt = deliveryOptionEntity.Receipt;

                // Nothing is stored until this call; a newly added row and the copied fields are
                // saved together here.
                SaveChanges(MethodBase.GetCurrentMethod());
            }

        }

        public AlertDeliveryOptionEntity GetDeliveryOptions()
        {

            using (InitDataEntity())
            {

                DeliveryOption deliveryOption = DataEntity.DeliveryOptions.FirstOrDefault();
                // Returns null rather than an empty object when no delivery options have been
                // saved yet, so callers must check before reading fields.
                if (deliveryOption != null)
                    return new AlertDeliveryOptionEntity()
                    {
                        AmountDue = deliveryOption.AmountDue,
                        AmountReceive = deliveryOption.AmountReceive,
                        DailySummary = deliveryOption.DailySummary,
                        OwnerMobile = deliveryOption.OwnerMobile,

                        RepaireCompleted = deliveryOption.RepaireCompleted,
                        RepaireReceive = deliveryOption.RepaireReceive,
                        SalesInvoice = deliveryOption.SalesInvoice,
                        Payment = deliveryOption.Payment,
                        Receipt = deliveryOption.Receipt
                    };

                else return null;



            }

        }

        public void AddUpdateConfig(AlertConfigEntity alertConfigEntity)
        {

            using (InitDataEntity())
            {

                // Rows are matched by AlertTypeId; if several share a type, only the first one
                // found is updated.
                AlertConfig alertConfig =
                                DataEntity.AlertConfigs.Where(w => w.AlertTypeId == alertConfigEntity.AlertTypeId).FirstOrDefault();

                if (alertConfig == null)
                {

                    alertConfig = new AlertConfig();
                    // The type id is set only on creation, since an existing row already carries
                    // the matching id.
                    alertConfig.AlertTypeId = alertConfigEntity.AlertTypeId;

                    DataEntity.AlertConfigs.Add(alertConfig);
                }

                alertConfig.HostName = alertConfigEntity.HostName;
                alertConfig.IsSSL = alertConfigEntity.IsSSL;
                alertConfig.Port = alertConfigEntity.Port;
                alertConfig.SenderName = alertConfigEntity.SenderName;
                alertConfig.SenderPassword = alertConfigEntity.SenderPassword;
                alertConfig.SenderUserId = alertConfigEntity.SenderUserId;

                SaveChanges(MethodBase.GetCurrentMethod());
            }

        }

        public AlertConfigEntity GetAlertConfig(Int16 alertTypeId)
        {

            using (InitDataEntity())
            {

                // Yields null when no row exists for the type, and the first match if there are
                // several.
                return (from s in DataEntity.AlertConfigs
                        where s.AlertTypeId == alertTypeId
                        select new AlertConfigEntity
                        {
                            AlertTypeId = s.AlertTypeId,
                            HostName = s.HostName,
                            IsSSL = s.IsSSL,
                            Port = s.Port,
                            SenderName = s.SenderName,
                            SenderPassword = s.SenderPassword,
                            SenderUserId = s.SenderUserId
                        }).FirstOrDefault();
            }

        }


        public void DeleteConfig(Int16 alertTypeId)
        {

            using (InitDataEntity())
            {
                var alertConfig =
                     DataEntity.AlertConfigs.Where(w => w.AlertTypeId == alertTypeId).FirstOrDefault();

                // Deleting a type with no stored config changes nothing and skips SaveChanges.
                if (alertConfig != null)
                {
                    DataEntity.AlertConfigs.Remove(alertConfig);
                    SaveChanges(MethodBase.GetCurrentMethod());
                }
            }

        }


        public AlertTemplateEntity GetAlertTemplate(Int16 remplateId)
        {

            using (InitDataEntity())
            {

                // Returns null when no template has this id.
                return (from s in DataEntity.Templates
                        where s.TemplateId == remplateId
                        select new AlertTemplateEntity
                        {
                            TemplateId = s.TemplateId,
                            TemplateName = s.TemplateName,
                            TemplateBody = s.TemplateBody
                        }).FirstOrDefault();
            }

        }

        /// <summary>
        /// Only replaces the body of an existing template; it never creates one and leaves
        /// TemplateName as stored.
        /// </summary>
        public bool SaveAlertTemplates(AlertTemplateEntity alertTemplateEntity)
        {
            using (InitDataEntity())
            {
                var item = DataEntity.Templates.Where(w => w.TemplateId == alertTemplateEntity.TemplateId).FirstOrDefault();

                if (item != null)
                {
                    item.TemplateBody = alertTemplateEntity.TemplateBody;
                    SaveChanges(MethodBase.GetCurrentMethod());
                    // True means the body was saved; false means no template had this id, which
                    // lets callers report a missing template.
                    return true;
                }
                return false;
            }
        }

    }
}
