/*
 * Holds additional values for one sales line item as plain get/set properties with no logic or
 * validation of its own. Nothing here keeps each amount in step with its matching Discount or
 * Excise value, so code that fills the object must set both sides.
 */
using System;

namespace RenneLia.SalesUserControls {
    public class SalesLineItemAdditionalEntity {
        public int RowId {
            get;
            set;
        }

        public Guid ProductId {
            get;
            set;
        }

        public Guid? SalesManId {
            get;
            set;
        }

        public decimal Discount2 {
            get;
            set;
        }

        public decimal Discount3 {
            get;
            set;
        }

        public decimal Discount2Amount {
            get;
            set;
        }

        public decimal Discount3Amount {
            get;
            set;
        }

        public decimal ExcisePer {
            get;
            set;
        }

        public decimal ExciseCess1Per {
            get;
            set;
        }

        public decimal ExciseCess2Per {
            get;
            set;
        }

        public decimal ExciseAmount {
            get;
            set;
        }

        public decimal ExciseCess1Amount {
            get;
            set;
        }

        public decimal ExciseCess2Amount {
            get;
            set;
        }

        /// <summary>
        /// PurLineItemId, ChallanItemId and SalesManId are nullable, so each stays null unless a
        /// caller assigns it and must be checked with HasValue before use.
        /// </summary>
        public Guid? PurLineItemId {
            get;
            set;
        }

        public Guid? ChallanItemId
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to null, not an empty string, when no caller assigns it.
        /// </summary>
        public string PurchaseInvoiceNumber {
            get;
            set;
        }
    }
}
