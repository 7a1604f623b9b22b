/*
 * Holds one business's tax registration numbers as strings, keyed by BusinessId alone, with a
 * reference back to that business.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class BusinessTax
    {
        public System.Guid BusinessId { get; set; }
        public string TINNo { get; set; }
        public string PANNo { get; set; }
        public string CSTNo { get; set; }
        public string LSTNo { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
