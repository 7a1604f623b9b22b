/*
 * Holds user, business and year identifiers inherited by the voucher entities.
 */
using System;

namespace RenneLia.Vouchers.AccountEntities {
    public class AccountEntityBase {
        public Guid UserId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
    }
}
