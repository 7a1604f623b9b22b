/*
 * Stores and reads two kinds of alert settings through the DataEntity context inherited from
 * BaseClass: one set of delivery flags and one sender configuration per alert type. Each write
 * method looks up the existing row, creates and adds one if there is none, copies the entity's
 * fields over, then calls SaveChanges with the current method's reflection info. Read methods map
 * a row back to a plain entity, or return null when no row exists. Delivery options are handled as
 * a single row, while sender configs are keyed by AlertTypeId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistData;

namespace RenneLia.Alerts.AlertLibrary
{
    public class AlertConfigOperations : BaseClass
    {
        /// <summary>
        /// Passes Guid.Empty for all three base constructor arguments.
        /// </summary>
        public AlertConfigOperations()
            : base(Guid.Empty, Guid.Empty, Guid.Empty)
        { }

        #region DeliveryOptions Add and Update
        public void AddUpdateDeliveryOptions(AlertDeliveryOptionEntity deliveryOptionEntity)
        {
            // Takes whichever row comes first, with no filter or order, so this table is read and
            // written as one settings row.
            DeliveryOption deliveryOption = DataEntity.DeliveryOptions.FirstOrDefault();
            if (deliveryOption == null)
            {
                deliveryOption = new DeliveryOption();
                // The new row is added to the context before its fields are set; it is inserted,
                // with the values copied below, when SaveChanges runs.
                DataEntity.DeliveryOptions.Add(deliveryOption);
            }

            deliveryOption.AmountDue = deliveryOptionEntity.AmountDue;
            deliveryOption.AmountReceive = deliveryOptionEntity.AmountReceive;
            deliveryOption.DailySummary = deliveryOptionEntity.DailySummary;
            deliveryOption.OwnerMobile = deliveryOptionEntity.OwnerMobile;
            deliveryOption.RepaireCompleted = deliveryOptionEntity.RepaireCompleted;
            deliveryOption.RepaireReceive = deliveryOptionEntity.RepaireReceive;
            deliveryOption.SalesInvoice = deliveryOptionEntity.SalesInvoice;

            // One SaveChanges call commits either the insert or the update.
            SaveChanges(MethodInfo.GetCurrentMethod());
        }
        #endregion

        #region Get DeliveryOption
        public AlertDeliveryOptionEntity GetDeliveryOptions()
        {
            DeliveryOption deliveryOption = DataEntity.DeliveryOptions.FirstOrDefault();
            if (deliveryOption != null)
            {
                AlertDeliveryOptionEntity deliveryOptionEntity = new AlertDeliveryOptionEntity()
                {
                    AmountDue = deliveryOption.AmountDue,
                    AmountReceive = deliveryOption.AmountReceive,
                    DailySummary = deliveryOption.DailySummary,
                    OwnerMobile = deliveryOption.OwnerMobile,
                    RepaireCompleted = deliveryOption.RepaireCompleted,
                    RepaireReceive = deliveryOption.RepaireReceive,
                    SalesInvoice = deliveryOption.SalesInvoice
                };
                return deliveryOptionEntity;
            }

            // Null until AddUpdateDeliveryOptions has saved a row, so callers must handle the
            // empty case.
            return null;
        }
        #endregion

        #region Add or Update AlertSender Config
        public void AddUpdateConfig(AlertConfigEntity alertConfigEntity)
        {
            // Matching on AlertTypeId gives one row per type: saving type 1 twice updates the same
            // row instead of adding a second one.
            AlertConfig alertConfig = DataEntity.AlertConfigs.Where(w => w.AlertTypeId == alertConfigEntity.AlertTypeId).FirstOrDefault();
            if (alertConfig == null)
            {
                alertConfig = new AlertConfig();
                // AlertTypeId is set only on creation, because it is the lookup key; updates never
                // change it.
                alertConfig.AlertTypeId = alertConfigEntity.AlertTypeId;

                DataEntity.AlertConfigs.Add(alertConfig);
            }
            alertConfig.HostName = alertConfigEntity.HostName;
            alertConfig.IsSSL = alertConfigEntity.IsSSL;
            alertConfig.Port = alertConfigEntity.Port;
            alertConfig.SenderName = alertConfigEntity.SenderName;
            alertConfig.SenderPassword = alertConfigEntity.SenderPassword;
            alertConfig.SenderUserId = alertConfigEntity.SenderUserId;

            SaveChanges(MethodInfo.GetCurrentMethod());
        }
        #endregion

        #region Get AlertSender Config
        public AlertConfigEntity GetAlertConfig(short alertTypeId)
        {
            // The projection runs inside the query, and FirstOrDefault returns null when no config
            // exists for the given type.
            return DataEntity.AlertConfigs.Where(w => w.AlertTypeId == alertTypeId).Select(s => new AlertConfigEntity()
                {
                    AlertTypeId = s.AlertTypeId,
                    HostName = s.HostName,
                    IsSSL = s.IsSSL,
                    Port = s.Port,
                    SenderName = s.SenderName,
                    SenderPassword = s.SenderPassword,
                    SenderUserId=s.SenderUserId
                }).FirstOrDefault();
        }
        #endregion

        #region Delete AlertSender Config
        public void DeleteConfig(short alertTypeId)
        {
            AlertConfig alertConfig = DataEntity.AlertConfigs.Where(w => w.AlertTypeId == alertTypeId).FirstOrDefault();
            // Deleting a type that has no row does nothing, and SaveChanges is called only when a
            // row was actually removed.
            if (alertConfig != null)
            {
                DataEntity.AlertConfigs.Remove(alertConfig);
                SaveChanges(MethodInfo.GetCurrentMethod());
            }
        }
        #endregion
    }
}
