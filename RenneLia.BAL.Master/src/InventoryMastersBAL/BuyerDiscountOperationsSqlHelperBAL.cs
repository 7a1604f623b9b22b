/*
 * Reads buyer discount settings for the current business through a SqlHelperDAL connection opened
 * per call. Get loads one buyer's discount record together with its account name and buyer type.
 * GetBuyerProductDiscount finds a buyer's discount on a product: it tries a product-level row
 * first and falls back to a row for the product's group only when none is found. Each query is
 * assembled from fixed SQL fragments, and the buyer and product ids are passed as parameters.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Enums;

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    public class BuyerDiscountOperationsSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// The ids are handed to the base in the order business, year, user. Get reads
        /// this.BusinessId, which comes from the base.
        /// </summary>
        public BuyerDiscountOperationsSqlHelperBAL(Guid userId, Guid businessId, Guid yearId)
            : base( businessId, yearId, userId)
        {

        }
        /// <summary>
        /// Returns null when no row matches. Because both joins are inner joins, a BuyerDiscount
        /// row whose account or buyer type is missing is also not found.
        /// </summary>
        public BuyerDiscountEntity Get(Guid accountId)
        {
            using (SqlHelperDAL _sqlhelper = new SqlHelperDAL())
            {
                BuyerDiscountEntity entity = null;
                StringBuilder _query = new StringBuilder();
                string select_query = "SELECT BD.[AccountId] ,BD.[BusinessId] ,BD.[BuyerTypeId] ,BD.[Discount], A.AccountName,BT.BuyerType FROM [BuyerDiscount] BD";
                string inn_query = " INNER JOIN BuyerType BT ON  BD.BuyerTypeId=BT.TypeId ";
                string inn_query1 = " INNER JOIN Accounts A ON  BD.AccountId=A.AccountId ";
                // The business filter keeps discount rows of other businesses out, even for the
                // same account.
                string where_query = " WHERE BD.BusinessId=@BusinessId AND A.AccountId=@AccountId";
                _query.AppendLine(select_query);
                _query.AppendLine(inn_query);
                _query.AppendLine(inn_query1);
                _query.AppendLine(where_query);
                List<SqlParametersEntity> _param = new List<SqlParametersEntity>();
                _param.Add(new SqlParametersEntity { ParameterName = "BusinessId", DbType = DbType.Guid, Value = this.BusinessId });
                _param.Add(new SqlParametersEntity { ParameterName = "AccountId", DbType = DbType.Guid, Value = accountId });
                using (IDataReader _reader = _sqlhelper.GetDataReader(_query.ToString(), _param, null))
                {
                    // Only the first row is read, whichever the server returns first, since the
                    // query has no ORDER BY.
                    while (_reader.Read())
                    {
                        entity = new BuyerDiscountEntity();
                        entity.BusinessId = GetGuidValue(_reader, "BusinessId");
                        entity.AccountId = GetGuidValue(_reader, "AccountId");
                        entity.AccountName = GetStringValue(_reader, "AccountName");
                        entity.BuyerTypeId = GetShortValue(_reader, "BuyerTypeId");
                        entity.BuyerTypeName = GetStringValue(_reader, "BuyerType");
                        // Discount is read with the null-tolerant getter, so a buyer with no
                        // discount value still yields an entity.
                        entity.Discount = GetDecimalWithNull(_reader, "Discount");
                        break;
                    }
                    _reader.Close();
                    _reader.Dispose();
                }
                return entity;
            }
        }

        /// <summary>
        /// Returns the buyer's discount on the product; when none is set, the discount on the product's group
        /// </summary>
        /// <param name="buyerId"></param>
        /// <param name="productId"></param>
        /// <returns></returns>
        public decimal GetBuyerProductDiscount(Guid buyerId, Guid productId)
        {
            // Stays 0 when neither lookup finds a row, so callers get no discount rather than an
            // error.
            decimal _disc = 0;
            using (SqlHelperDAL _sqlhelper = new SqlHelperDAL())
            {
                //Get discount on product
                StringBuilder _query = new StringBuilder();
                string select_query = "SELECT Discount FROM [BuyerProductDiscount] BD";
                // Because of Discount>0, a product-level row holding 0 does not count as found and
                // does not block the group fallback.
                string where_query = " WHERE BD.DiscountOnGroupLevel=0 AND BD.Discount>0 AND BD.AccountId=@AccountId AND BD.ProductId=@ProductId";
                _query.AppendLine(select_query);
                _query.AppendLine(where_query);
                List<SqlParametersEntity> _param = new List<SqlParametersEntity>();
                _param.Add(new SqlParametersEntity { ParameterName = "AccountId", DbType = DbType.Guid, Value = buyerId });
                _param.Add(new SqlParametersEntity { ParameterName = "ProductId", DbType = DbType.Guid, Value = productId });
                // Tracks whether the product-level query matched, which decides whether the group
                // query runs.
                bool _found = false;
                using (IDataReader _reader = _sqlhelper.GetDataReader(_query.ToString(), _param, null))
                {
                    while (_reader.Read())
                    {
                        _found = true;
                        _disc = GetDecimalValue(_reader, "Discount");
                        break;
                    }
                    _reader.Close();
                    _reader.Dispose();
                }
                // Example: a product-level row of 5 returns 5. With no such row and a group-level
                // row of 3, the result is 3. With neither, the result is 0.
                if (!_found)
                {
                    //check in product group
                    _query = new StringBuilder();
                    select_query = "SELECT Discount FROM [BuyerProductDiscount] BD";
                    string inner_query = " INNER JOIN ProductGroups PG ON BD.ProductGroupId=PG.GroupId ";
                    // Joining through ProductGroups to Products finds the group that productId
                    // belongs to, so the group-level row is matched by the product id rather than
                    // by a group id.
                    string inner_query1 = " INNER JOIN Products P ON PG.GroupId=P.GroupId ";
                    where_query = " WHERE BD.DiscountOnGroupLevel=1 AND BD.Discount>0 AND BD.AccountId=@AccountId AND P.ProductId=@ProductId";
                    _query.AppendLine(select_query);
                    _query.AppendLine(inner_query);
                    _query.AppendLine(inner_query1);
                    _query.AppendLine(where_query);
                    _param = new List<SqlParametersEntity>();
                    _param.Add(new SqlParametersEntity { ParameterName = "AccountId", DbType = DbType.Guid, Value = buyerId });
                    _param.Add(new SqlParametersEntity { ParameterName = "ProductId", DbType = DbType.Guid, Value = productId });

                    using (IDataReader _reader = _sqlhelper.GetDataReader(_query.ToString(), _param, null))
                    {
                        // When several group-level rows match, only the first returned is used.
                        while (_reader.Read())
                        {
                            _disc = GetDecimalValue(_reader, "Discount");
                            break;
                        }
                        _reader.Close();
                        _reader.Dispose();
                    }
                }
                // Returned from inside the using block, so the helper is disposed after both
                // queries.
                return _disc;
            }
        }
    }
}
