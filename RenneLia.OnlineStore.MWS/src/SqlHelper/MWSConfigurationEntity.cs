using System;

namespace RenneLia.OnlineStore.MWS.SqlHelper
{
    /// <summary>
    /// A business's marketplace (Amazon MWS) account, saved per business by frmConfigure as
    /// %AppData%\Gist\MWS\Configuration_[BusinessId].obj with the two keys encrypted.
    /// </summary>
    [Serializable()]
    public class MWSConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
        /// <summary>
        /// Address of the orders service (the marketplace API endpoint).
        /// </summary>
        public string ServiceURL { get; set; }
    }
}
