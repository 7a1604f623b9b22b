/*
 * Stores one in-progress voucher for each pair of year id and voucher type as a file under
 * root\IntermediateData, through a SerializeObject helper. Each pair maps to the file
 * IntermediateData\{yearId}\{voucherType}. Reading is destructive: GetIntermediateSavedVoucher
 * returns the stored object and deletes its file, so a second call for the same pair yields
 * default(T). DeleteIntermediateSavedVoucher drops a draft without reading it.
 */
namespace RenneLia.Common
{
    using RenneLia.Enums;
    using RenneLia.Common.Settings;
    using System;
    using System.IO;

    public class VoucherObjectSerializer
    {
        #region Members

        private SystemSettings systemSettings;

        private SerializeObject serializeObject;

        private string path;

        #endregion

        #region Constructors

        public VoucherObjectSerializer()
        {
            this.serializeObject = new SerializeObject();
            this.systemSettings = new SystemSettings();
            // Directory.CreateDirectory creates every missing folder along the path, including the
            // Gist root itself.
            this.path = Path.Combine(this.systemSettings.SettingPath, "IntermediateData");
            if (!Directory.Exists(this.path))
            {
                Directory.CreateDirectory(this.path);
            }
        }

        #endregion

        #region Methods

        public void IntermediateVoucherSave<T>(T voucherObjectEntity, Guid yearId, VoucherTypeEnum parentVoucherType)
        {
            try
            {
                // The year id becomes a folder name in its default hyphenated form, and the enum
                // member's name becomes the file name; member X under year id G gives
                // IntermediateData\G\X.
                var path = Path.Combine(this.path, Convert.ToString(yearId), parentVoucherType.ToString());
                // A null entity writes nothing and raises nothing, so any earlier draft stays.
                if (voucherObjectEntity != null)
                {
                    this.serializeObject.Serialize(voucherObjectEntity, path);
                }
            }
            catch
            {
                throw;
            }
        }

        public T GetIntermediateSavedVoucher<T>(Guid yearId, VoucherTypeEnum parentVoucherType)
        {
            var item = default(T);
            try
            {
                var path = Path.Combine(this.path, Convert.ToString(yearId), parentVoucherType.ToString());
                // With no saved file, item stays default(T), which is null for reference types.
                if (File.Exists(path))
                {
                    item = this.serializeObject.DeSerialize<T>(path);
                    // Deletion follows a successful read, so if DeSerialize throws, the file stays
                    // on disk.
                    File.Delete(path);
                }

                return item;
            }
            catch
            {
                throw;
            }
        }

        public void DeleteIntermediateSavedVoucher(Guid yearId, VoucherTypeEnum parentVoucherType)
        {
            var path = Path.Combine(this.path, Convert.ToString(yearId), parentVoucherType.ToString());
            // Checking first makes the call a no-op when no draft exists.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        #endregion
    }
}
