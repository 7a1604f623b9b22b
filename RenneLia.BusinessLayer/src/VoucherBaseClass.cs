/*
 * Provides voucher business classes with an Entity Framework context for the VoucherModel model
 * and works out the next voucher number for a voucher type. The constructor sets saveChanges,
 * which decides whether InitDataEntity may open a context from the static
 * BaseClass.ConnectionStringInfo and whether SaveChanges commits. GetMaxVoucherNumber calls
 * GetMaxSequenceNumber for the highest sequence used in this business and year, then combines it
 * with the type's StartNumber, Prefix and Sufix. Both methods read BusinessId and YearId, so those
 * must be set before either is called.
 */
using System;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using System.Text;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.DAL;
using RenneLia.DAL.SystemData;

namespace RenneLia.BusinessLayer
{
    /// <summary>
    /// Hides back end database context class
    /// </summary>
    public class VoucherBaseClass : IDisposable
    {

        #region fields

        string strCononnectionString;

        /// <summary>
        /// True when this instance opened or may open its own context; false when the context was
        /// lent, in which case nothing here opens or commits one.
        /// </summary>
        bool saveChanges;

        /// <summary>
        /// The extension holding the last owned context opened; its IsDisposed state is what allows
        /// InitDataEntity to open a replacement.
        /// </summary>
        GistVoucherDataExtension gistDataParentExtension;
        #endregion

        #region properties

        public Guid BusinessId { get; set; }

        public Guid UserId { get; set; }

        public Guid YearId { get; set; }

        public GistDBVoucherEntities DataEntity { get; private set; }

        #endregion

        #region functionalitymethods

        /// <summary>
        /// Create's a new data entity object for the VoucherDB
        /// </summary>
        /// <returns>Initliazied data entity object</returns>
        public GistVoucherDataExtension InitDataEntity()
        {
            // A new extension is returned on every call, but a context is attached only when an
            // owning instance has a null DataEntity or a disposed previous extension; otherwise
            // DataEntity is left unchanged and the extension carries no context set here.
            GistVoucherDataExtension gistData = new GistVoucherDataExtension();
            if (saveChanges)
            {
                if (DataEntity == null || (gistDataParentExtension!=null && gistDataParentExtension.IsDisposed))
                {

                    // SqlServer selects System.Data.SqlClient with multiple active result sets;
                    // other provider codes select SQL Server Compact 4.0.
                    if (BaseClass.ConnectionStringInfo.DatabaseProvider == (int)DatabaseProvider.SqlServer)
                    {
                        strCononnectionString = string.Format("metadata=res://*/VoucherEntities.VoucherModel.csdl|res://*/VoucherEntities.VoucherModel.ssdl|res://*/VoucherEntities.VoucherModel.msl;provider=System.Data.SqlClient;provider connection string=\"{0};multipleactiveresultsets=True;application name=EntityFramework\"", BaseClass.ConnectionStringInfo.ConnectionString);
                    }
                    else
                    {
                        strCononnectionString = string.Format("metadata=res://*/VoucherEntities.VoucherModel.csdl|res://*/VoucherEntities.VoucherModel.ssdl|res://*/VoucherEntities.VoucherModel.msl;provider=System.Data.SqlServerCe.4.0;provider connection string=\"{0};\"", BaseClass.ConnectionStringInfo.ConnectionString);
                    }

                    gistData.GistEntities = new GistDBVoucherEntities(strCononnectionString);
                    DataEntity = gistData.GistEntities;

                    this.gistDataParentExtension = gistData;
                }
            }
            return gistData;
        }

        public VoucherBaseClass()
        {
            saveChanges = true;
        }

        public VoucherBaseClass(Guid userId, Guid businessId, Guid yearId)
            : this()
        {
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
        }

        public VoucherBaseClass(GistDBVoucherEntities gistEntities, Guid userId, Guid businessId, Guid yearId)
        {
            this.DataEntity = gistEntities;
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
            // With saveChanges false, InitDataEntity never replaces this context and SaveChanges
            // returns false, so vouchers are read and written through the caller's context.
            saveChanges = false;
        }

        /// <summary>
        /// Used to save context changes
        /// </summary>
        /// <param name="callingMethod"></param>
        /// <returns></returns>
        public bool SaveChanges(MethodBase callingMethod)
        {
            try
            {
                // Writes and returns true only for an owned context; a borrowed one yields false
                // with no database call.
                if (saveChanges)
                {
                    DataEntity.SaveChanges();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (DbUpdateException ex)
            {
                StringBuilder errMessage = new StringBuilder();
                // At most three messages are kept: the update exception's and those of its first
                // two inner exceptions.
                errMessage.AppendLine(ex.Message);
                if (ex.InnerException != null)
                {
                    errMessage.AppendLine(ex.InnerException.Message);
                    if (ex.InnerException.InnerException != null)
                    {
                        errMessage.AppendLine(ex.InnerException.InnerException.Message);
                    }
                }

                throw new Exception(errMessage.ToString());

            }
            catch (DbEntityValidationException ex)
            {
                StringBuilder errMessage = new StringBuilder();
                // Every validation error across all failing entities becomes one line of the
                // thrown message.
                foreach (var items in ex.EntityValidationErrors)
                {
                    foreach (var item in items.ValidationErrors)
                    {
                        errMessage.AppendLine(item.ErrorMessage);
                    }
                }
                throw new Exception(errMessage.ToString());
            }
        }

        /// <summary>
        /// Checsk any null or empty input
        /// </summary>
        /// <param name="input"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public bool ValidateInputEmpty(string input, string fieldName)
        {
            // Null and "" give false; whitespace counts as input.
            if (string.IsNullOrEmpty(input))
            {

                return false;

            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Get the maximum sequence number for a voucher type
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <returns></returns>
        private long GetMaxSequenceNumber(short voucherTypeId)
        {
            // When reached from GetMaxVoucherNumber, the context opened there is live and its
            // extension not yet disposed, so this call reuses DataEntity instead of opening a
            // second context.
            using (InitDataEntity())
            {
                // The Any check comes first because Max over no rows throws for a non-nullable
                // number; with no vouchers of this type in the business and year, 0 is returned.
                if (!DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Any())
                {
                    return 0;
                }
                else
                {


                    return DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Max(m => m.SequenceNumber);

                }
            }
        }
        #endregion

        #region virtualMethods
        /// <summary>
        /// Get the maximum Voucher Number based on the prefix, maximum sequence number of vouchers available and the sufix
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <param name="maxSequenceNumber"></param>
        /// <returns></returns>
        public virtual string GetMaxVoucherNumber(short voucherTypeId, out long maxSequenceNumber)
        {
            // Opens the context if needed; the whole calculation, including the nested
            // GetMaxSequenceNumber call, then runs against one DataEntity.
            using (InitDataEntity())
            {
                string strMaximumReceiptNumber = string.Empty;
                // 0 here means no voucher of this type exists yet for this business and year.
                maxSequenceNumber = GetMaxSequenceNumber(voucherTypeId);
                var defaultVoucherType = DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId).FirstOrDefault();
                if (defaultVoucherType != null)
                {
                    // No vouchers take StartNumber; otherwise the larger of StartNumber and
                    // highest plus one. Examples with StartNumber 100: highest 0 gives 100,
                    // highest 42 gives 100, highest 100 gives 101, highest 150 gives 151.
                    maxSequenceNumber = maxSequenceNumber == 0 ? defaultVoucherType.StartNumber : defaultVoucherType.StartNumber > maxSequenceNumber ? defaultVoucherType.StartNumber : maxSequenceNumber + 1;
                }

                // Lifts zero or negative results to 1, e.g. StartNumber 0 with no vouchers.
                // Without a matching voucher type, the out value is the unchanged highest
                // sequence, such as 7, and only reaches this floor when it is 0.
                if (maxSequenceNumber <= 0)
                {
                    maxSequenceNumber = 1;
                }
                // Without a voucher type for this business the returned number is ""; otherwise
                // Prefix, sequence and Sufix are joined, e.g. "INV" + 101 + "-A" gives "INV101-A".
                if (defaultVoucherType != null)
                {
                    strMaximumReceiptNumber = string.Format("{0}{1}{2}", defaultVoucherType.Prefix, maxSequenceNumber, defaultVoucherType.Sufix);
                }
                return strMaximumReceiptNumber;
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            return;
        }

        #endregion
    }
}
