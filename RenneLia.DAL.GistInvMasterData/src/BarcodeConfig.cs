/*
 * Pairs a business with a BarcodeXML string; the class has no navigation properties.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class BarcodeConfig
    {
        public System.Guid BusinessId { get; set; }
        public string BarcodeXML { get; set; }
    }
}
