/*
 * Builds the GSTR-1 sections of a tax report view model: B2B and B2CL invoices (4A/4B), B2CS
 * summaries (5), registered and unregistered credit notes (6A/6C) and HSN summaries (12). Some
 * public overloads that take a VMGSTR1 stamp a TaxMenuType and hand the model to
 * _reportDAL.GetTaxReport. Others read a DataTable into entities and shape them here. Shaping uses
 * LINQ GroupBy keys that merge per-line rows into per-invoice or per-rate rows and sum the taxable
 * and cess amounts. B2CL invoices that fail BalFactory's B2CL test are moved into a B2CS summary,
 * so that summary depends on the 4A/4B pass.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using RenneLia.Enums;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    public partial class GSTR1ReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Passes the model through unchanged, so the section fetched depends on whatever
        /// TaxMenuType the caller already set; the sibling methods below overwrite it first.
        /// </summary>
        public VMGSTR1 GetGSTR1_4A_4B_Report(VMGSTR1 gstr1Model)
        {
            return _reportDAL.GetTaxReport(gstr1Model, BalFactory);
        }

        /// <summary>
        /// The menu type set here reaches GetTaxReport only inside the model, since the call
        /// receives nothing else but the factory.
        /// </summary>
        public VMGSTR1 GetGSTR1_4A_B2B_Report(VMGSTR1 gstr1Model)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_4A_B2B;
            return _reportDAL.GetTaxReport(gstr1Model, BalFactory);
        }


        /// <summary>
        /// Same pattern as the B2B variant; the model is changed in place, so a caller reusing it
        /// afterwards sees TaxMenuType left as GSTR1_4A_B2CL.
        /// </summary>
        public VMGSTR1 GetGSTR1_4A_B2CL_Report(VMGSTR1 gstr1Model)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_4A_B2CL;
            return _reportDAL.GetTaxReport(gstr1Model, BalFactory);
        }

        public VMGSTR1 GetGSTR1_5_B2CS_Report(VMGSTR1 gstr1Model)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_5_B2CS;
            return _reportDAL.GetTaxReport(gstr1Model, BalFactory);
        }

        public VMGSTR1 GetGSTR1_6A_CDNR_Report(VMGSTR1 gstr1Model)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_6A_CDNR;
            return _reportDAL.GetTaxReport(gstr1Model, BalFactory);
        }

        public VMGSTR1 GetGSTR1_6C_CDNUR_Report(VMGSTR1 gstr1Model)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_6C_CDNUR;
            return _reportDAL.GetTaxReport(gstr1Model, BalFactory);
        }

        public VMGSTR1 GetGSTR1_12_HSN_Report(VMGSTR1 gstr1Model)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_12_HSN;
            return _reportDAL.GetTaxReport(gstr1Model, BalFactory);
        }

        /// <summary>
        /// Reads five entity lists from the one DataTable through GetTableData at indexes 0 to 4
        /// and fills each section of a fresh VMGSTR1. The index order fixes which entity type each
        /// position is read as, so changing an index here changes which rows become which section.
        /// </summary>
        public void ProcessGSTR1_Report(DataTable dtReportData, DateTime startDate, DateTime endDate)
        {
            VMGSTR1 gstr1Model = new VMGSTR1();
            IEnumerable<GSTR1_B2B_Entity> table_4_B2B_Data = GetTableData<GSTR1_B2B_Entity>(dtReportData, 0);
            IEnumerable<GSTR1_B2CL_Entity> table_4B_B2CL_Data = GetTableData<GSTR1_B2CL_Entity>(dtReportData, 1);
            IEnumerable<GSTR1_B2CS_Entity> table_5_B2CS_Data = GetTableData<GSTR1_B2CS_Entity>(dtReportData, 2);
            IEnumerable<GSTR1_CDNR_Entity> table_6A_CDNR_Data = GetTableData<GSTR1_CDNR_Entity>(dtReportData, 3);
            IEnumerable<GSTR1_CDNUR_Entity> table_6C_CDNUR_Data = GetTableData<GSTR1_CDNUR_Entity>(dtReportData, 4);

            // Table_5 below is built only from the index 2 rows; the B2CL rows demoted to B2CS
            // inside this pass land in Table_4A4B.Table_5_B2CS, not in Table_5.
            gstr1Model.Table_4A4B = GetGSTR1_4A_4B_Report(table_4_B2B_Data, table_4B_B2CL_Data, startDate, endDate);
            gstr1Model.Table_5 = GetGSTR1_5_B2CS_Report(table_5_B2CS_Data);
            gstr1Model.Table_6A = GetGSTR1_6A_CDNR_Report(table_6A_CDNR_Data).Table_6A;
            gstr1Model.Table_6C = GetGSTR1_6C_CDNUR_Report(table_6C_CDNUR_Data).Table_6C;
            // The HSN list is converted from the whole DataTable, not from one indexed slice like
            // the other sections.
            gstr1Model.Table_12_HSN = GetGSTR1_12_HSN_Report(dtReportData, BalFactory);
        }

        /// <summary>
        /// Groups B2B line rows into one row per invoice and rate, then splits B2CL invoices
        /// between 4B and a B2CS remainder using BalFactory.HasB2CLInvoices with the configured
        /// limit. table_5_B2CS_Data starts empty and nothing is added to it, so Table_5_B2CS holds
        /// only the demoted B2CL rows after section 5 grouping.
        /// </summary>
        private VMGSTR1Tables GetGSTR1_4A_4B_Report(IEnumerable<GSTR1_B2B_Entity> table_4A_B2B_Data,
                                           IEnumerable<GSTR1_B2CL_Entity> table_4B_B2CL_Data,
                                           DateTime startDate, DateTime endDate)
        {
            // The state name is looked up for endDate and replaces StateName on every intra-state
            // row in the groupings below; rows with a null interstate flag count as intra-state
            // because each key maps null to false.
            var businessStateName = BalFactory.GetBusinessStateName(endDate);
            var b2CLLimit = BalFactory.GetGSTR1_B2CL_Limit();

            List<GSTR1_B2B_Entity> table_4_4A_B2B_Data = new List<GSTR1_B2B_Entity>();
            List<GSTR1_B2B_Entity> table_4_4B_B2CL_Data = new List<GSTR1_B2B_Entity>();
            List<GSTR1_B2CS_Entity> table_5_B2CS_Data = new List<GSTR1_B2CS_Entity>();
            // Key includes InvoiceValue and TaxPercentage, so one invoice with lines at two rates
            // gives two rows sharing the invoice value with separate taxable sums; lines of 100
            // and 200 at 18% plus 50 at 5% yield rows with TaxableValue 300 and 50. AccountName is
            // keyed rather than summed, so lines with differing names split.
            var groupedTableB2B = table_4A_B2B_Data.GroupBy(o => new
            {
                o.AccountName,
                o.ECommerceGSTIN,
                o.GSTIN,
                o.InvoiceDate,
                o.InvoiceNumber,
                o.InvoiceType,
                o.StateName,
                o.IsReverseCharge,
                o.TaxPercentage,
                o.InvoiceValue,
                IsInterstate = o.IsInterState.HasValue ? o.IsInterState.Value : false
            })
            .Select(s => new GSTR1_B2B_Entity
            {
                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                GSTIN = s.Key.GSTIN,
                InvoiceDate = s.Key.InvoiceDate,
                InvoiceNumber = s.Key.InvoiceNumber,
                InvoiceType = s.Key.InvoiceType,
                AccountName = s.Key.AccountName,
                IsInterstate = s.Key.IsInterstate,
                StateName = !s.Key.IsInterstate ? businessStateName : s.Key.StateName,
                IsReverseCharge = s.Key.IsReverseCharge,
                TaxPercentage = s.Key.TaxPercentage,
                CessAmount = s.Sum(m => m.CessAmount),
                InvoiceValue = s.Key.InvoiceValue,
                TaxableValue = s.Sum(m => m.TaxableValue)
            })
            .OrderBy(o => o.InvoiceDate);


            // ToList runs the deferred grouping once, ordered by invoice date ascending.
            table_4_4A_B2B_Data = groupedTableB2B.ToList<GSTR1_B2B_Entity>();
            var remainToB2CSList = new List<Guid>();

            // Same per-invoice-per-rate grouping for B2CL rows, without party columns. ToList
            // matters because the foreach below and the later Where must see the same entity
            // instances rather than fresh copies from a re-run Select.
            var groupedTableB2CL = table_4B_B2CL_Data.GroupBy(o => new
            {
                o.ECommerceGSTIN,
                o.InvoiceDate,
                o.InvoiceNumber,
                o.StateName,
                o.TaxPercentage,
                IsInterstate = o.IsInterstate.HasValue ? o.IsInterstate.Value : false,
                o.InvoiceValue
            })
            .Select(s => new GSTR1_B2CL_Entity
            {
                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                InvoiceDate = s.Key.InvoiceDate,
                InvoiceNumber = s.Key.InvoiceNumber,
                IsInterstate = s.Key.IsInterstate,
                StateName = !s.Key.IsInterstate ? businessStateName : s.Key.StateName,
                TaxPercentage = s.Key.TaxPercentage,
                CessAmount = s.Sum(m => m.CessAmount),
                InvoiceValue = s.Key.InvoiceValue,
                TaxableValue = s.Sum(m => m.TaxableValue)
            })
            .OrderBy(o => o.InvoiceDate)
            .ToList();

            foreach (var group in groupedTableB2CL)
            {
                // The decision uses the grouped invoice value, the limit and the resolved
                // interstate flag. Rows that pass are copied field by field into a
                // GSTR1_B2B_Entity so 4A and 4B share one row type, with GSTIN and AccountName
                // left unset.
                if (BalFactory.HasB2CLInvoices(group.InvoiceValue, b2CLLimit, group.IsInterstate))
                {
                    GSTR1_B2B_Entity model = new GSTR1_B2B_Entity();
                    model.ECommerceGSTIN = group.ECommerceGSTIN;
                    model.InvoiceDate = group.InvoiceDate;
                    model.InvoiceNumber = group.InvoiceNumber;
                    model.IsInterstate = group.IsInterstate;
                    model.StateName = group.StateName;
                    model.TaxPercentage = group.TaxPercentage;
                    model.CessAmount = group.CessAmount;
                    model.InvoiceValue = group.InvoiceValue;
                    model.TaxableValue = group.TaxableValue;
                    table_4_4B_B2CL_Data.Add(model);
                }
                else
                {
                    // Failing invoices are remembered by KeyID and picked out of groupedTableB2CL
                    // afterwards rather than converted inline.
                    remainToB2CSList.Add(group.KeyID);
                }
            }

            // Regroups the demoted invoices into B2CS rows. IsInterstate was already resolved by
            // the earlier grouping, and StateName already carries the business state for
            // intra-state rows, so the repeated checks keep the same values. Invoice number and
            // date are in this key but are dropped by the section 5 grouping that follows.
            IEnumerable<GSTR1_B2CS_Entity> remainTo_B2CS_Data = groupedTableB2CL.Where(o => remainToB2CSList.Contains(o.KeyID)).GroupBy(o => new
            {
                o.ECommerceGSTIN,
                o.StateName,
                o.TaxPercentage,
                IsEcommerceType = false,
                IsInterstate = o.IsInterstate.HasValue ? o.IsInterstate.Value : false,
                o.InvoiceNumber,
                o.InvoiceDate
            })
            .Select(s => new GSTR1_B2CS_Entity
            {
                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                InvoiceNumber = s.Key.InvoiceNumber,
                InvoiceDate = s.Key.InvoiceDate,
                IsInterState = s.Key.IsInterstate,
                StateName = !s.Key.IsInterstate ? businessStateName : s.Key.StateName,
                TaxPercentage = s.Key.TaxPercentage,
                CessAmount = s.Sum(m => m.CessAmount),
                TaxableValue = s.Sum(m => m.TaxableValue),
                IsEcommerceType = s.Key.IsEcommerceType
            })
            .OrderBy(o => o.StateName);

            // Section 5 grouping collapses the demoted invoices to one row per e-commerce flag,
            // interstate flag, state, e-commerce GSTIN and rate.
            var gtable_5_B2CS_Data = GetGSTR1_5_B2CS_Report(table_5_B2CS_Data.Concat(remainTo_B2CS_Data));

            return new VMGSTR1Tables
            {
                Table_4A = table_4_4A_B2B_Data,
                Table_4B = table_4_4B_B2CL_Data,
                Table_5_B2CS = gtable_5_B2CS_Data
            };

        }

        /// <summary>
        /// Reads index 0 of the table as B2CS rows, groups them per state and rate, and stores them
        /// on the model passed in, which is also the return value.
        /// </summary>
        public VMGSTR1 GetGSTR1_5_B2CS_Report(VMGSTR1 gstr1Model, DataTable dtReportData)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_5_B2CS;
            var model = GetTableData<GSTR1_B2CS_Entity>(dtReportData, 0);
            model = GetGSTR1_5_B2CS_Report(model);
            gstr1Model.Table_5 = model;
            return gstr1Model;
        }

        /// <summary>
        /// Sums cess and taxable value per grouping key; invoice number and date are not in the key
        /// and stay at their defaults. Rows for one state at 18% with TaxableValue 100 and 250
        /// become one row with 350. The result is a deferred query, so each enumeration regroups
        /// the source.
        /// </summary>
        private IEnumerable<GSTR1_B2CS_Entity> GetGSTR1_5_B2CS_Report(IEnumerable<GSTR1_B2CS_Entity> table_5_B2CS_Data)
        {
            table_5_B2CS_Data = table_5_B2CS_Data.GroupBy(o => new
            {
                o.IsEcommerceType,
                o.IsInterState,
                o.StateName,
                o.ECommerceGSTIN,
                o.TaxPercentage
            }).Select(s => new GSTR1_B2CS_Entity
            {
                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                StateName = s.Key.StateName,
                TaxPercentage = s.Key.TaxPercentage,
                CessAmount = s.Sum(m => m.CessAmount),
                TaxableValue = s.Sum(m => m.TaxableValue),
                IsEcommerceType = s.Key.IsEcommerceType,
                IsInterState = s.Key.IsInterState
            }).OrderBy(o => o.StateName);
            return table_5_B2CS_Data;
        }

        /// <summary>
        /// Groups index 0 of the table into one note row per party, note, rate, reason and original
        /// invoice. It copies InvoiceDate and the original invoice details from the key and sums
        /// only TaxableValue; cess is not carried.
        /// </summary>
        public VMGSTR1 GetGSTR1_6A_CDNR_Report(VMGSTR1 gstr1Model, DataTable dtReportData)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_6A_CDNR;
            var model = GetTableData<GSTR1_CDNR_Entity>(dtReportData, 0).GroupBy(o => new
            {
                o.AccountName,
                o.GSTIN,
                o.InvoiceDate,
                o.InvoiceNumber,
                o.InvoiceType,
                o.StateName,
                o.TaxPercentage,
                o.ReturnReasonId,
                o.InvoiceValue,
                IsInterstate = o.IsInterstate.HasValue ? o.IsInterstate.Value : false,
                o.OriginalInvoiceNo,
                o.OriginalInvoiceDate
            })
            .Select(s => new GSTR1_CDNR_Entity
            {
                AccountName = s.Key.AccountName,
                GSTIN = s.Key.GSTIN,
                InvoiceNumber = s.Key.InvoiceNumber,
                InvoiceDate = s.Key.InvoiceDate,
                InvoiceType = s.Key.InvoiceType,
                InvoiceValue = s.Key.InvoiceValue,
                StateName = s.Key.StateName,
                TaxPercentage = s.Key.TaxPercentage,
                OriginalInvoiceNo = s.Key.OriginalInvoiceNo,
                OriginalInvoiceDate = s.Key.OriginalInvoiceDate,
                IsInterstate = s.Key.IsInterstate,
                ReturnReasonId = s.Key.ReturnReasonId,
                TaxableValue = s.Sum(m => m.TaxableValue)
            })
            .OrderBy(o => o.ReturnInvoiceDate).ToList();
            gstr1Model.Table_6A = model;
            return gstr1Model;
        }

        /// <summary>
        /// Groups by note, rate, reason and original invoice without AccountName or GSTIN, so rows
        /// differing only in party fall into one group. The note's date goes to ReturnInvoiceDate
        /// and NoteType is fixed to the literal "B2CL". The new VMGSTR1 holds only Table_6A, still
        /// as a deferred query.
        /// </summary>
        public VMGSTR1 GetGSTR1_6A_CDNR_Report(IEnumerable<GSTR1_CDNR_Entity> table_6A_CDNR_Data)
        {
            var groupedTable = table_6A_CDNR_Data.GroupBy(o => new
            {
                o.InvoiceDate,
                o.InvoiceNumber,
                o.InvoiceType,
                o.StateName,
                o.TaxPercentage,
                o.ReturnReasonId,
                o.InvoiceValue,
                IsInterstate = o.IsInterstate.HasValue ? o.IsInterstate.Value : false,
                o.OriginalInvoiceNo,
                o.OriginalInvoiceDate
            })
            .Select(s => new GSTR1_CDNR_Entity
            {
                ReturnInvoiceDate = s.Key.InvoiceDate,
                InvoiceNumber = s.Key.InvoiceNumber,
                InvoiceType = s.Key.InvoiceType,
                StateName = s.Key.StateName,
                TaxPercentage = s.Key.TaxPercentage,
                OriginalInvoiceNo = s.Key.OriginalInvoiceNo,
                OriginalInvoiceDate = s.Key.OriginalInvoiceDate,
                ReturnReasonId = s.Key.ReturnReasonId,
                NoteType = "B2CL",
                InvoiceValue = s.Key.InvoiceValue,
                IsInterstate = s.Key.IsInterstate,
                TaxableValue = s.Sum(m => m.TaxableValue)
            });
            return new VMGSTR1 { Table_6A = groupedTable };
        }

        /// <summary>
        /// Runs the IEnumerable overload on index 0 of the table, takes only its Table_6C, and
        /// writes it to the caller's model.
        /// </summary>
        public VMGSTR1 GetGSTR1_6C_CDNUR_Report(VMGSTR1 gstr1Model, DataTable dtReportData)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_6C_CDNUR;
            var model = GetGSTR1_6C_CDNUR_Report(GetTableData<GSTR1_CDNUR_Entity>(dtReportData, 0)).Table_6C;
            gstr1Model.Table_6C = model;
            return gstr1Model;
        }


        /// <summary>
        /// Groups unregistered notes per e-commerce GSTIN, note, state, rate, value and interstate
        /// flag, summing TaxableValue. OriginalInvoiceDate and OriginalInvoiceNo are filled from
        /// the note's own date and number, and IsEcommerceType is always false.
        /// </summary>
        public VMGSTR1 GetGSTR1_6C_CDNUR_Report(IEnumerable<GSTR1_CDNUR_Entity> table_6C_CDNUR_Data)
        {
            var groupedTable = table_6C_CDNUR_Data.GroupBy(o => new
            {
                o.ECommerceGSTIN,
                o.InvoiceDate,
                o.InvoiceNumber,
                o.StateName,
                o.TaxPercentage,
                o.InvoiceValue,
                IsInterstate = o.IsInterstate.HasValue ? o.IsInterstate.Value : false
            })
            .Select(s => new GSTR1_CDNUR_Entity
            {
                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                InvoiceDate = s.Key.InvoiceDate,
                InvoiceNumber = s.Key.InvoiceNumber,
                StateName = s.Key.StateName,
                TaxPercentage = s.Key.TaxPercentage,
                InvoiceValue = s.Key.InvoiceValue,
                IsInterstate = s.Key.IsInterstate,
                TaxableValue = s.Sum(m => m.TaxableValue),
                IsEcommerceType = false,
                OriginalInvoiceDate = s.Key.InvoiceDate,
                OriginalInvoiceNo = s.Key.InvoiceNumber
            });
            return new VMGSTR1 { Table_6C = groupedTable };
        }

        /// <summary>
        /// Converts every row of the table to an HSN entity with no grouping or filtering.
        /// </summary>
        public IEnumerable<GSTR1_HSN_Entity> GetGSTR1_12_HSN_Report(DataTable dtReportData, IBALFactory factory)
        {
            var model = DataSetExtension.ConvertDataTable<GSTR1_HSN_Entity>(dtReportData);
            return model;
        }

        /// <summary>
        /// Same conversion; the menu type is written to the caller's model, but the list is
        /// returned, not the model.
        /// </summary>
        public IEnumerable<GSTR1_HSN_Entity> GetGSTR1_12_HSN_Report(VMGSTR1 gstr1Model, DataTable dtReportData, IBALFactory factory)
        {
            gstr1Model.TaxMenuType = TaxMenuType.GSTR1_12_HSN;
            var model = DataSetExtension.ConvertDataTable<GSTR1_HSN_Entity>(dtReportData);
            return model;
        }

        /// <summary>
        /// Merges HSN rows into one per HSN code, product name, rate and unit, summing the tax
        /// amounts, quantity and value. Two rows for one code at 12% with quantities 3 and 5 give
        /// one row with quantity 8.
        /// </summary>
        public VMGSTR1 GetGSTR1_12_HSN_Report(IEnumerable<GSTR1_HSN_Entity> table_12_HSN_Data, bool isCredited)
        {
            // The projection copies each row into a new entity, so only these eleven fields reach
            // the grouping and the output.
            IEnumerable<GSTR1_HSN_Entity> newTable = table_12_HSN_Data.Select(s => new GSTR1_HSN_Entity
            {
                Unit = s.Unit,
                ProductName = s.ProductName,
                HSNCode = s.HSNCode,
                IGSTValue = s.IGSTValue,
                CGSTValue = s.CGSTValue,
                SGSTValue = s.SGSTValue,
                CessAmount = s.CessAmount,
                TaxableValue = s.TaxableValue,
                TaxPercentage = s.TaxPercentage,
                TotalQuantity = s.TotalQuantity,
                TotalValue = s.TotalValue
            });

            newTable = newTable.GroupBy(g => new
            {
                g.HSNCode,
                g.ProductName,
                g.TaxPercentage,
                g.Unit
            }).Select(s => new GSTR1_HSN_Entity()
            {
                Unit = s.Key.Unit,
                ProductName = s.Key.ProductName,
                HSNCode = s.Key.HSNCode,
                IGSTValue = s.Sum(m => m.IGSTValue),
                CGSTValue = s.Sum(m => m.CGSTValue),
                SGSTValue = s.Sum(m => m.SGSTValue),
                CessAmount = s.Sum(m => m.CessAmount),
                TaxableValue = s.Sum(m => m.TaxableValue),
                TaxPercentage = s.Key.TaxPercentage,
                TotalQuantity = s.Sum(m => m.TotalQuantity),
                TotalValue = s.Sum(m => m.TotalValue)
            });

            // The returned VMGSTR1 holds only Table_12_HSN, as a deferred query.
            return new VMGSTR1 { Table_12_HSN = newTable };
        }

    }
}
