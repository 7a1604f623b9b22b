// Event data of ctlSearchWithMobileNumber: the account picked for a mobile number (AccountId is
// Guid.Empty when the number belongs to no account; AccountName is then the name typed).
using System;

namespace RenneLia.CommonUserControls.Classes
{
    public class MobileSearchEventArgs : EventArgs
    {
        public Guid AccountId { get; set; }
        public string AccountName { get; set; }
        public string MobileNumber { get; set; }
    }

    /// <summary>
    /// Raised when the mobile number search is closed without a pick.
    /// </summary>
    public class MobileSearchCloseEventArgs : EventArgs
    {
    }
}
