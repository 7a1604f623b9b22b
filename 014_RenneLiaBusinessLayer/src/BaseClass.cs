using RenneLia.DAL;
using System;

namespace RenneLia.BusinessLayer
{
    /// <summary>
    /// Connection text and a provider code compared against DatabaseProvider values.
    /// </summary>
    public class ConnectionInfo
    {
        public string ConnectionString { get; set; }

        public short DatabaseProvider { get; set; }
    }

    /// <summary>
    /// base class containing type definitions and validations for most of the business classes
    /// </summary>
    public class BaseClass : IDisposable
    {
        public Guid BusinessId { get; set; }

        public Guid UserId { get; set; }

        public Guid YearId { get; set; }

        public Guid CashAccountId { get; private set; }

        public Guid PurchaseAccountId { get; private set; }

        public Guid SalesAccountId { get; private set; }

        /// <summary>
        /// Static and shared by every base class. It must be set before any InitDataEntity call,
        /// because those calls read it directly.
        /// </summary>
        public static ConnectionInfo ConnectionStringInfo { get; set; }


        #region IDisposable Members

        public void Dispose()
        {
            return;
        }

        #endregion

    }
}
