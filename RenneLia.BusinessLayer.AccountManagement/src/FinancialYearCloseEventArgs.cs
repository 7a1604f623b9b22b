/*
 * Event payload holding a settable text message and an unchecked integer progress value.
 */
using System;

namespace RenneLia.BusinessLayer.AccountManagement.Vouchers
{
    public class FinancialYearCloseEventArgs : EventArgs
    {
        // Properties
        public string Message { get; set; }

        public int Progress { get; set; }
    }
}
