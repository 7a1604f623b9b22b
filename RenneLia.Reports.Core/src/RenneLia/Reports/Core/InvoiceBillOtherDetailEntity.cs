/*
 * Carries the optional extra details printed with one invoice, keyed by InvoiceId: order,
 * transport, LR, dispatch, payment and reference fields, mostly as free text. The dates and Amount
 * are nullable, so an absent value stays null rather than taking a default. IssueTime and
 * TimeRemoval are plain strings, so no time format is enforced.
 */
using System;

namespace RenneLia.Reports.Core
{
    public class InvoiceBillOtherDetailEntity
    {
        
        public Guid InvoiceId{get;set;}
        public string AgainstForm{get;set;}
        public string FormNumber{get;set;}
        public string OrderNumber{get;set;}
        public DateTime? OrderDate{get;set;}
        public string Transport{get;set;}
        public string VehicleNumber{get;set;}
        public string Certificate{get;set;}
        public string LRNumber{get;set;}
        public DateTime? LRDate{get;set;}
        public string IssueTime{get;set;}
        public string RGNumber{get;set;}
        public string TimeRemoval{get;set;}
        public string Remark{get;set;}
        public decimal? Amount{get;set;}
        public string Station { get; set; }
        public string DeliveryNote { get; set; }
        public string ModePayment { get; set; }
        public string SupplierRefNumber { get; set; }
        public string OtherReferences { get; set; }
        public string DispatchDocument { get; set; }
        public DateTime? DispatchDate { get; set; }
        public string Destination { get; set; }
    }
}
