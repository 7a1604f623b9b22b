namespace RenneLia.DAL.GistData
{
    using System;
    
    /// <summary>
    /// Optional one-to-one row of a purchase, sharing the PurchaseId key; removed with the purchase.
    /// </summary>
    public partial class PurchaseDetail
    {
        public System.Guid PurchaseId { get; set; }
    
        public virtual Purchase Purchase { get; set; }
    }
}
