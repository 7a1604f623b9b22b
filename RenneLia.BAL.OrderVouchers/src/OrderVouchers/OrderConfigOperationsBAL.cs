/*
 * Manages the print configuration of order document types and sets up the object mappings for
 * product batches and sales line items. MapEntities is static and registers FastMapper adapter
 * configurations, so it must run before those types are adapted. The instance methods each open a
 * data context through InitDataEntity and work on the DataEntity order types, always filtered by
 * the business the instance was built for. AddUpdate writes one order type, GetOrderType reads one
 * back in full, and GetOrderTypeList gives only id and name pairs.
 */
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistOtherData;
using RenneLia.DAL.GistOtherData.OtherEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Order.OrderEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.OrderVouchers
{
    /// <summary>
    /// This class deals with the Documents/Letters order, so as their configuration.
    /// </summary>
    public class OrderConfigOperationsBAL : OtherBaseClass
    {
        #region Constructor
        /// <summary>
        /// Builds the layer from the user, business and year ids alone, leaving the data context to
        /// the base class.
        /// </summary>
        public OrderConfigOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Hands an existing data context to the base class along with the same ids.
        /// </summary>
        public OrderConfigOperationsBAL(GistDBOtherEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }
        #endregion

        #region Map Entities
        /// <summary>
        /// Registers the mappings once for the process, and callers must run it before adapting
        /// these types.
        /// </summary>
        public static void MapEntities()
        {
            // Flattens the related Product into the batch entity. A missing tax or discount
            // percentage maps to 0, a missing unit or product option maps to an empty string, and
            // serial numbers count as disabled without a product option. Unit1 feeds the purchase
            // unit name and Unit feeds the sales unit name.
            TypeAdapterConfig<ProductBatch, ProductBatchEntity>.NewConfig()
                .MapFrom<String>(dst => dst.ProductName, src => src.Product.ProductName)
                .MapFrom<String>(dst => dst.HSNCode, src => src.Product.HSNCode)
                .MapFrom<Decimal>(dst => dst.SalesTaxPercentage,
                    src => src.Product.SalesTaxPercentage.HasValue ? src.Product.SalesTaxPercentage.Value : 0)
                .MapFrom<Decimal>(dst => dst.PurchaseTaxPercentage,
                    src => src.Product.PurTaxPercentage.HasValue ? src.Product.PurTaxPercentage.Value : 0)
                .MapFrom<Decimal>(dst => dst.DiscountPercentage,
                    src => src.Product.DiscountPercentage.HasValue ? src.Product.DiscountPercentage.Value : 0)
                .MapFrom<Int16>(dst => dst.PurchaseTaxTypeId, src => src.Product.PurTaxTypeId)
                .MapFrom<Int16>(dst => dst.SalesTaxTypeId, src => src.Product.SalesTaxTypeId)
                .MapFrom<String>(dst => dst.PurchaseUnitName,
                    src => src.Product.Unit1 != null ? src.Product.Unit1.UnitName : String.Empty)
                .MapFrom<String>(dst => dst.SalesUnitName,
                    src => src.Product.Unit != null ? src.Product.Unit.UnitName : String.Empty)
                .MapFrom<Decimal>(dst => dst.UnitConversionRate, src => src.Product.UnitConversionRate)
                .MapFrom<String>(dst => dst.QuantityFormat,
                    src => src.Product.ProductOption != null ? src.Product.ProductOption.QuantityFormat : String.Empty)
                .MapFrom<Decimal?>(dst => dst.WarrantyYears,
                    src =>
                        src.Product.ProductOption != null && src.Product.ProductOption.WarrantyType != null
                            ? src.Product.ProductOption.WarrantyType.WarrantyYear
                            : 0)
                .MapFrom<Boolean>(dst => dst.EnableSerialNumber,
                    src => src.Product.ProductOption != null && src.Product.ProductOption.EnableSerialNumber)
                .MapFrom<string>(dst => dst.Alias, src => !string.IsNullOrEmpty(src.Product.Alias) ? src.Product.Alias : string.Empty);


            // Gives the line item's unit name, or an empty string when the line has no unit.
            TypeAdapterConfig<SalesLineItem, SalesLineItemEntity>.NewConfig()
                .MapFrom<String>(dst => dst.SUnit, src => src.Unit != null ? src.Unit.UnitName : String.Empty);
        }
        #endregion

        #region Add/Update Order
        /// <summary>
        /// Adds/Updates order entity/type into the database and returns id
        /// </summary>
        public Int16 AddUpdate(OrderTypeEntity entity)
        {
            // Stays unassigned until one of the two branches below sets it.
            OrderType orderTypeObj;
            // Keeps 0 on update, so only inserts return a real new id.
            Int16 maxId = 0;

            using (var dataEntity = InitDataEntity())
            {
                // A TypeId of 0 marks a new order type, and any other value means an existing one.
                if (entity.TypeId == 0)
                {
                    // Max throws on an empty sequence, so this check is needed. With no rows the
                    // new id is 1.
                    if (DataEntity.OrderTypes.Any())
                        maxId = DataEntity.OrderTypes.Max(m => m.TypeId);
                    else
                        maxId = 0;

                    // The highest TypeId is taken over all order types, not only this business's.
                    // For example, with a maximum of 4 the new type gets id 5.
                    maxId = (short)(maxId + 1);

                    // Stamps the new type with the current business, so the reads below can find
                    // it.
                    orderTypeObj = new OrderType {TypeId = maxId, BusinessId = BusinessId};
                    DataEntity.OrderTypes.Add(orderTypeObj);
                }
                else
                {
                    // Finds the stored type only when it belongs to the current business.
                    orderTypeObj =
                        DataEntity.OrderTypes.Where(w => w.BusinessId == BusinessId && w.TypeId == entity.TypeId).
                            FirstOrDefault();
                }

                // Copies the same header, footer, terms and print settings on both paths.
                orderTypeObj.FooterText = entity.FooterText;
                orderTypeObj.HeaderText = entity.HeaderText;
                orderTypeObj.PrintBankDetails = entity.PrintBankDetails;
                orderTypeObj.PrintLayoutType = entity.PrintLayoutType;
                orderTypeObj.ShowDueDate = entity.ShowDueDate;
                orderTypeObj.ShowTax = entity.ShowTax;
                orderTypeObj.ShowTerms = entity.ShowTerms;
                orderTypeObj.Terms = entity.Terms;
                orderTypeObj.TypeName = entity.TypeName;

                // Passes the current method's details to the base SaveChanges.
                SaveChanges(MethodBase.GetCurrentMethod());
            }

            return maxId;
        }
        #endregion

        #region Order type
        /// <summary>
        /// Returns null when no type with this id exists for the current business.
        /// </summary>
        public OrderTypeEntity GetOrderType(Int16 typeId)
        {
            using (var dataEntity = InitDataEntity())
            {
                // Projects inside the query, so the data row never leaves this method.
                return DataEntity.OrderTypes.Where(w => w.TypeId == typeId && w.BusinessId == BusinessId)
                    .Select(s => new OrderTypeEntity
                    {
                        FooterText = s.FooterText,
                        TypeId = s.TypeId,
                        HeaderText = s.HeaderText,
                        PrintBankDetails = s.PrintBankDetails,
                        PrintLayoutType = s.PrintLayoutType,
                        ShowDueDate = s.ShowDueDate,
                        ShowTax = s.ShowTax,
                        ShowTerms = s.ShowTerms,
                        Terms = s.Terms,
                        TypeName = s.TypeName
                    }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Loads only id and name for each of the business's order types, which suits pick lists.
        /// </summary>
        public List<OrderTypeEntity> GetOrderTypeList()
        {
            using (var dataEntity = InitDataEntity())
            {
                return DataEntity.OrderTypes.Where(w => w.BusinessId == BusinessId)
                    .Select(s => new OrderTypeEntity
                    {
                        TypeId = s.TypeId,
                        TypeName = s.TypeName
                    }).ToList();
            }
        }
        #endregion
    }
}
