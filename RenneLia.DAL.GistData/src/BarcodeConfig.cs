/*
 * Stores one business's barcode settings as a single XML string, keyed by BusinessId.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class BarcodeConfig
    {
        public System.Guid BusinessId { get; set; }
        public string BarcodeXML { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
