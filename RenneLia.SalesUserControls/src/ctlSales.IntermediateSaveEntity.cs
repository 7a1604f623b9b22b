/*
 * Holds the fields of one sales record in a single object: an optional id, invoice date, number,
 * narration, and lists of expense and line-item entities. Alongside it sits an empty partial piece
 * of ctlSales.
 */
using System;
using System.Windows.Forms;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.EventArguments;

using RenneLia.Vouchers.InventoryEntities;
using System.Collections.Generic;

using ProductMastersEntities = RenneLia.Master.InventoryMasterEntities;
using ProductMastersBAL = RenneLia.BAL.Master.InventoryMastersBAL;
using ProductVouchersEntity = RenneLia.Vouchers.InventoryEntities;
using ProductVouchersBAL = RenneLia.BAL.OrderVouchers;
using VchEnt = RenneLia.Vouchers.InventoryEntities;
using SqlHelperEntities = RenneLia.BAL.SqlHelper;
using SqlHelperDAL = RenneLia.DAL.SqlHelperDAL;
using RenneLia.Enums;
using RenneLia.Common;
using RenneLia.CommonUserControls;
using RenneLia.BAL.Masters.AccountMastersBAL;

using RenneLia.Common.DeleteOperations;
using CommonEntities = RenneLia.CommonEntities;
using SystemBAL = RenneLia.BAL.SystemBAL;
using SalesBAL = RenneLia.BAL.Inventory.SalesBAL;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
    }

    /// <summary>
    /// A plain property bag with no logic or validation; callers set and read every value directly.
    /// </summary>
    public class SalesIntermediateSaveEntity
    {
        /// <summary>
        /// Nullable, so an instance can exist without an id.
        /// </summary>
        public Guid? SalesId { get; set; }
        /// <summary>
        /// A value type, so if never set it holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// Neither list is created here; both stay null until a caller assigns one.
        /// </summary>
        public List<PurchaseSalesExpenceEntity> Expenses { get; set; }
        public List<SalesLineItemEntity> SalesItems { get; set; }
    }
}
