using RenneLia.DAL;
using RenneLia.DAL.GistData;
using System;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;
using System.Reflection;
using System.Text;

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

        /// <summary>
        /// The single-model context used by the legacy business classes.
        /// </summary>
        public GistEntities DataEntity { get; private set; }

        private bool saveChanges;

        public BaseClass()
        {
            saveChanges = true;
        }

        /// <summary>
        /// Opens an own GistEntities context (model resources Gist.csdl/.ssdl/.msl); SaveChanges commits it.
        /// </summary>
        public BaseClass(Guid userId, Guid businessId, Guid yearId)
            : this()
        {
            this.UserId = userId;
            this.BusinessId = businessId;
            this.YearId = yearId;
            string provider = ConnectionStringInfo.DatabaseProvider == (int)DatabaseProvider.SqlServer
                ? "System.Data.SqlClient;provider connection string=\"{0};multipleactiveresultsets=True;application name=EntityFramework\""
                : "System.Data.SqlServerCe.4.0;provider connection string=\"{0};\"";
            this.DataEntity = new GistEntities(string.Format("metadata=res://*/Gist.csdl|res://*/Gist.ssdl|res://*/Gist.msl;provider=" + provider, ConnectionStringInfo.ConnectionString));
        }

        /// <summary>
        /// Shares a context owned by another business object. SaveChanges then returns false, so
        /// that owner must commit the changes itself.
        /// </summary>
        public BaseClass(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
        {
            this.DataEntity = dataEntity;
            this.UserId = userId;
            this.BusinessId = businessId;
            this.YearId = yearId;
            saveChanges = false;
        }

        /// <summary>
        /// Saves the context when it is owned; false for a borrowed one. Errors are rethrown with
        /// their inner and validation messages.
        /// </summary>
        public bool SaveChanges(MethodBase callingMethod)
        {
            try
            {
                if (!saveChanges)
                {
                    return false;
                }
                DataEntity.SaveChanges();
                return true;
            }
            catch (DbUpdateException ex)
            {
                StringBuilder errMessage = new StringBuilder();
                for (Exception e = ex; e != null; e = e.InnerException)
                {
                    errMessage.AppendLine(e.Message);
                }
                throw new Exception(errMessage.ToString());
            }
            catch (DbEntityValidationException ex)
            {
                StringBuilder errMessage = new StringBuilder();
                foreach (var item in ex.EntityValidationErrors.SelectMany(s => s.ValidationErrors))
                {
                    errMessage.AppendLine(item.ErrorMessage);
                }
                throw new Exception(errMessage.ToString());
            }
        }

        /// <summary>
        /// Next voucher number of a type for this business and year: prefix, sequence, suffix. The
        /// sequence is the highest used plus one, but never below the type's StartNumber nor 1.
        /// </summary>
        public virtual string GetMaxVoucherNumber(short voucherTypeId, out long maxSequenceNumber)
        {
            var vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId);
            maxSequenceNumber = vouchers.Any() ? vouchers.Max(m => m.SequenceNumber) : 0;
            var voucherType = DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId).FirstOrDefault();
            if (voucherType != null)
            {
                maxSequenceNumber = maxSequenceNumber == 0 ? voucherType.StartNumber : Math.Max(voucherType.StartNumber, maxSequenceNumber + 1);
            }
            if (maxSequenceNumber <= 0)
            {
                maxSequenceNumber = 1;
            }
            return voucherType == null ? string.Empty : string.Format("{0}{1}{2}", voucherType.Prefix, maxSequenceNumber, voucherType.Sufix);
        }


        #region IDisposable Members

        public void Dispose()
        {
            if (saveChanges && DataEntity != null)
            {
                DataEntity.Dispose();
            }
        }

        #endregion

    }
}
