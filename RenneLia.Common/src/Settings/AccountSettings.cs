/*
 * Holds the default cash, discount and round-off account ids; each is Guid.Empty until assigned.
 */
using System;

namespace RenneLia.Common.Settings
{
    public class AccountSettings
    {
        #region Properties

        public Guid DefaultCashAccountId {get;set;}

        public Guid DefaultDiscountAccountId { get; set; }

        public Guid DefaultRoundOffAccountId { get; set; }

        #endregion
    }
}
