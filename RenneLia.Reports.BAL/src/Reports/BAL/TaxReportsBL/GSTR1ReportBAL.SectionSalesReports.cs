/*
 * Builds the GSTR-1 section lists from sales and sales-return rows that come from the base class.
 * The regular sales reports all call GetGSTR1_Salesremain_To_B2CS and split its rows by a
 * TaxableValue limit of 250000, any cess, and whether a GSTIN is present. The B2CS report copies
 * some rows one to one and adds per-invoice summaries of the rest: zero-rate summaries are added
 * as summed, positive-rate summaries are added negated. The CMP variants read
 * GetCMPGSTR1_Salesremain_To_B2CS and use different splits. The CDNR and CDNUR reports group
 * return rows, and intrastate rows take the state name from GetSamplecompanyAndyearSelect.
 */
using RenneLia.Master.Account.Entities;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    public partial class GSTR1ReportBAL : BusinessLayer.ReportBaseClass
    {
       


        #region One Source GSTR Tax Report

        /// <summary>
        /// Get B2B Sales Invoice Information
        /// </summary>
        public List<GSTR1_B2B_Entity> GetGSTR1_B2B_SalesReport(GSTR1_B2B_Entity gSTR_B2B_Entity)
        {
            // Rows come from GetGSTR1_Salesremain_To_B2CS, which every regular sales report here
            // calls with its own filter entity. ToList materialises them once before filtering.
            var remainToB2CS = GetGSTR1_Salesremain_To_B2CS(gSTR_B2B_Entity).ToList();

            // A row goes to B2B when it has a GSTIN and either its TaxableValue is above 250000 or
            // it carries any cess. Exactly 250000 with no cess does not qualify. Example: 300000
            // with GSTIN is kept, 1000 with cess 5 and GSTIN is kept, and 300000 without GSTIN
            // falls to B2CL instead. When IsInterstate is false, StateName becomes the input's
            // BusinessState; otherwise the row keeps its own state.
            var b2BSales = remainToB2CS.Where(w => (w.TaxableValue > 250000 || w.CessAmount > 0) && !string.IsNullOrEmpty(w.GSTIN)).Select(s => new GSTR1_B2B_Entity
            {
                GSTIN = s.GSTIN,
                InvoiceDate = s.InvoiceDate,
                InvoiceNumber = s.InvoiceNumber,
                BusinessAccountName = s.BusinessAccountName,
                InvoiceValue = s.InvoiceValue,
                TaxableValue = s.TaxableValue,
                TaxPercentage = s.TaxPercentage,
                CessAmount = s.CessAmount,
                IsInterstate = s.IsInterstate,
                StateName = s.IsInterstate == false ? gSTR_B2B_Entity.BusinessState : s.StateName,
                IsReverseCharge = s.IsReverseCharge,
                IsEcommerceType = s.IsEcommerceType,
                ECommerceGSTIN = s.ECommerceGSTIN
            }).ToList();

            return b2BSales;
        }

        /// <summary>
        /// Get B2CL Sales Invoice Information
        /// </summary>
        public List<GSTR1_B2CL_Entity> GetGSTR1_B2CL_Sales_Report(GSTR1_B2CL_Entity gSTR1_B2CL_Entity)
        {
            // This uses the same value-or-cess test as B2B, but for rows with a null or empty
            // GSTIN, so the two reports split those rows with no overlap. Unlike B2B,
            // IsReverseCharge and IsEcommerceType are not set here.
            var b2CLSales = GetGSTR1_Salesremain_To_B2CS(gSTR1_B2CL_Entity).Where(w => (w.TaxableValue > 250000 || w.CessAmount > 0) && string.IsNullOrEmpty(w.GSTIN)).Select(s => new GSTR1_B2CL_Entity
            {
                InvoiceDate = s.InvoiceDate,
                InvoiceNumber = s.InvoiceNumber,
                BusinessAccountName = s.BusinessAccountName,
                InvoiceValue = s.InvoiceValue,
                TaxableValue = s.TaxableValue,
                TaxPercentage = s.TaxPercentage,
                CessAmount = s.CessAmount,
                IsInterstate = s.IsInterstate,
                StateName = s.IsInterstate == false ? gSTR1_B2CL_Entity.BusinessState : s.StateName,
                ECommerceGSTIN = s.ECommerceGSTIN
            });

            // The Select above is deferred and runs only here, once.
            return b2CLSales.ToList();
        }

        /// <summary>
        /// Get B2CS Sales Invoice Information
        /// </summary>
        public List<GSTR1_B2CS_Entity> GetGSTR1_B2CS_Sales_Report(GSTR1_B2CS_Entity gSTR1_B2CS_Entity)
        {
            // Row selection counts SalesId values, not invoices. It picks rows at or below 250000
            // that have a GSTIN, no cess and a non-negative TotalSaleAmount, and these rows are
            // copied one to one. All other rows are handled below.
            var remainToB2CSList = GetGSTR1_Salesremain_To_B2CS(gSTR1_B2CS_Entity).Where(w => w.TaxableValue <= 250000 && !(w.CessAmount > 0) && !string.IsNullOrEmpty(w.GSTIN) && w.TotalSaleAmount >= 0).Select(s => s.SalesId).ToList();

            // Rows are fetched a second time and matched by SalesId. A row that failed the test
            // above still comes in when another row with the same SalesId passed it. These copies
            // seed b2CSSales, which both summary passes read and extend.
            var b2CSSales = GetGSTR1_Salesremain_To_B2CS(gSTR1_B2CS_Entity).Where(w => remainToB2CSList.Contains(w.SalesId)).Select(s => new GSTR1_B2CS_Entity
            {
                InvoiceDate = s.InvoiceDate,
                InvoiceNumber = s.InvoiceNumber,
                BusinessAccountName = s.BusinessAccountName,
                InvoiceValue = s.InvoiceValue,
                TaxableValue = s.TaxableValue,
                TaxPercentage = s.TaxPercentage,
                CessAmount = s.CessAmount,
                IsInterState = s.IsInterstate,
                StateName = s.IsInterstate == false ? gSTR1_B2CS_Entity.BusinessState : s.StateName,
                ECommerceGSTIN = s.ECommerceGSTIN,
                IsEcommerceType = string.IsNullOrEmpty(s.ECommerceGSTIN) ? false : true
            }).ToList();

            // This holds every row whose SalesId was not picked above, whatever its value or
            // GSTIN, except rows with a GSTIN and cess, which the B2B report takes. The two passes
            // below add only rows with a tax rate of exactly zero or above zero.
            var remainb2cssales = GetGSTR1_Salesremain_To_B2CS(gSTR1_B2CS_Entity).Where(w => !remainToB2CSList.Contains(w.SalesId) && !(w.CessAmount > 0 && !string.IsNullOrEmpty(w.GSTIN))).ToList();

            // The zero-rate pass groups the remaining rows by InvoiceDate and InvoiceNumber and
            // keeps only rows with TaxRate 0. The query is deferred, so Any and foreach each
            // evaluate it over the same list.
            var saleGroup = remainb2cssales.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber }).Select(s => new { s.Key.InvoiceDate, s.Key.InvoiceNumber, InvoiceRemain = s.Where(w => w.TaxRate == 0).ToList() });

            if (saleGroup.Any())
            {
                foreach (var item in saleGroup)
                {
                    // An invoice with no zero-rate rows has an empty InvoiceRemain and adds
                    // nothing in this pass.
                    if (item.InvoiceRemain.Any())
                    {
                        // InvoiceRemain holds only TaxRate 0 rows, so this list has the single
                        // value 0 and the loop runs once per invoice.
                        var taxRemainList = item.InvoiceRemain.Select(s => s.TaxRate).Distinct().ToList();

                        foreach (var taxRemainItem in taxRemainList)
                        {
                            var taxRemainGroup = item.InvoiceRemain.Where(w => w.TaxRate == taxRemainItem && w.TaxRate == 0);

                            // Rows are projected first so StateName is resolved before grouping by
                            // state. Interstate rows keep their own state, and the rest take
                            // BusinessState.
                            var b2cssalesremain = taxRemainGroup.Select(s => new GSTR1_B2CS_Entity
                            {
                                InvoiceDate = s.InvoiceDate,
                                InvoiceNumber = s.InvoiceNumber,
                                BusinessAccountName = s.BusinessAccountName,
                                InvoiceValue = s.InvoiceValue,
                                TaxableValue = s.TaxableValue,
                                TaxPercentage = s.TaxPercentage,
                                CessAmount = s.CessAmount,
                                IsInterState = s.IsInterstate,
                                StateName = s.IsInterstate == false ? gSTR1_B2CS_Entity.BusinessState : s.StateName,
                                ECommerceGSTIN = s.ECommerceGSTIN,
                                IsEcommerceType = string.IsNullOrEmpty(s.ECommerceGSTIN) ? false : true
                            }).ToList();

                            // For each invoice and resolved state, only rows whose TaxPercentage
                            // equals the current TaxRate (here 0) stay. A zero-rate row with
                            // TaxPercentage 5 is left out of this summary, and the positive-rate
                            // pass skips it too, so it appears nowhere in the result.
                            var sattegroup = b2cssalesremain.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.StateName }).Select(s => new { s.Key.InvoiceDate, s.Key.InvoiceNumber, s.Key.StateName, sales = s.Where(w => w.TaxPercentage == taxRemainItem).ToList() });

                            if (sattegroup.Any())
                            {
                                foreach (var item2 in sattegroup)
                                {

                                    // A summary is added only when b2CSSales has no row yet with
                                    // the same date, number, state and percentage. That row can be
                                    // a one-to-one copy from above or a summary added earlier. In
                                    // that case the remaining rows are dropped, not merged into
                                    // the existing row.
                                    if (b2CSSales.Any(w => w.InvoiceDate == item2.InvoiceDate && w.InvoiceNumber == item2.InvoiceNumber && w.StateName == item2.StateName && w.TaxPercentage == taxRemainItem) == false)
                                    {
                                        if (item2.sales.Any())
                                        {
                                            // The group's rows merge per interstate flag, state,
                                            // percentage and e-commerce GSTIN. TaxableValue is
                                            // summed and CessAmount is forced to zero;
                                            // BusinessAccountName and InvoiceValue are not set.
                                            // Example: two 0% rows of one invoice in one state
                                            // with TaxableValue 400 and 100 become one row of 500.
                                            var b2csremain = item2.sales.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.IsInterState, g.StateName, g.TaxPercentage, g.ECommerceGSTIN, g.IsEcommerceType }).Select(s => new GSTR1_B2CS_Entity
                                            {
                                                InvoiceDate = s.Key.InvoiceDate,
                                                InvoiceNumber = s.Key.InvoiceNumber,
                                                IsInterState = s.Key.IsInterState,
                                                StateName = s.Key.IsInterState == false ? gSTR1_B2CS_Entity.BusinessState : s.Key.StateName,
                                                TaxPercentage = s.Key.TaxPercentage,
                                                CessAmount = decimal.Zero,
                                                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                                                IsEcommerceType = string.IsNullOrEmpty(s.Key.ECommerceGSTIN) ? false : true,
                                                TaxableValue = s.Sum(m => m.TaxableValue)
                                            }).ToList();

                                            // Adding straight into b2CSSales lets the duplicate
                                            // check see these rows, both for later groups and in
                                            // the positive-rate pass.
                                            b2CSSales.AddRange(b2csremain);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // The positive-rate pass runs over the same remaining rows with the same steps as the
            // zero-rate pass, but for TaxRate above 0. Each summary's TaxableValue is negated.
            var salesReturnGroup = remainb2cssales.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber }).Select(s => new { s.Key.InvoiceDate, s.Key.InvoiceNumber, InvoiceRemain = s.Where(w => w.TaxRate > 0).ToList() });

            if (salesReturnGroup.Any())
            {
                foreach (var item in salesReturnGroup)
                {
                    if (item.InvoiceRemain.Any())
                    {
                        // Each distinct positive TaxRate on the invoice gets its own summary run,
                        // so an invoice with rates 5 and 18 runs twice.
                        var taxRemainList = item.InvoiceRemain.Select(s => s.TaxRate).Distinct().ToList();

                        foreach (var taxRemainItem in taxRemainList)
                        {
                            var taxRemainGroup = item.InvoiceRemain.Where(w => w.TaxRate == taxRemainItem && w.TaxRate > 0);

                            var b2cssalesremain = taxRemainGroup.Select(s => new GSTR1_B2CS_Entity
                            {
                                InvoiceDate = s.InvoiceDate,
                                InvoiceNumber = s.InvoiceNumber,
                                BusinessAccountName = s.BusinessAccountName,
                                InvoiceValue = s.InvoiceValue,
                                TaxableValue = s.TaxableValue,
                                TaxPercentage = s.TaxPercentage,
                                CessAmount = s.CessAmount,
                                IsInterState = s.IsInterstate,
                                StateName = s.IsInterstate == false ? gSTR1_B2CS_Entity.BusinessState : s.StateName,
                                ECommerceGSTIN = s.ECommerceGSTIN,
                                IsEcommerceType = string.IsNullOrEmpty(s.ECommerceGSTIN) ? false : true
                            }).ToList();

                            // Only rows whose TaxPercentage equals the current TaxRate stay. A row
                            // with TaxRate 18 but TaxPercentage 12 therefore enters no summary.
                            var sattegroup = b2cssalesremain.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.StateName }).Select(s => new { s.Key.InvoiceDate, s.Key.InvoiceNumber, s.Key.StateName, sales = s.Where(w => w.TaxPercentage == taxRemainItem).ToList() });

                            if (sattegroup.Any())
                            {
                                foreach (var item2 in sattegroup)
                                {

                                    // This is the same duplicate check as in the zero-rate pass,
                                    // now against the current positive percentage.
                                    if (b2CSSales.Any(w => w.InvoiceDate == item2.InvoiceDate && w.InvoiceNumber == item2.InvoiceNumber && w.StateName == item2.StateName && w.TaxPercentage == taxRemainItem) == false)
                                    {
                                        if (item2.sales.Any())
                                        {
                                            // Example: rows with TaxableValue 1000 and 500, both
                                            // at TaxRate and TaxPercentage 18 in one state, become
                                            // a single row of -1500, because the sum is multiplied
                                            // by decimal.MinusOne.
                                            var b2csremain = item2.sales.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.IsInterState, g.StateName, g.TaxPercentage, g.ECommerceGSTIN, g.IsEcommerceType }).Select(s => new GSTR1_B2CS_Entity
                                            {
                                                InvoiceDate = s.Key.InvoiceDate,
                                                InvoiceNumber = s.Key.InvoiceNumber,
                                                IsInterState = s.Key.IsInterState,
                                                StateName = s.Key.IsInterState == false ? gSTR1_B2CS_Entity.BusinessState : s.Key.StateName,
                                                TaxPercentage = s.Key.TaxPercentage,
                                                CessAmount = decimal.Zero,
                                                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                                                IsEcommerceType = string.IsNullOrEmpty(s.Key.ECommerceGSTIN) ? false : true,
                                                TaxableValue = decimal.MinusOne * s.Sum(m => m.TaxableValue)
                                            }).ToList();

                                            b2CSSales.AddRange(b2csremain);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // ToList returns a new list: first the one-to-one copies, then the summaries in the
            // order they were added.
            return b2CSSales.ToList();
        }

        public List<GSTR1_B2B_Entity> GetCMPGSTR1_B2B_SalesReport(GSTR1_B2B_Entity gSTR_B2B_Entity)
        {
            // The CMP variants read their rows from GetCMPGSTR1_Salesremain_To_B2CS. Here it is
            // called once, and the result is filtered without being materialised first.
            var cmpsales = GetCMPGSTR1_Salesremain_To_B2CS(gSTR_B2B_Entity);

            // Every intrastate row with a GSTIN is taken, with no value or cess limit. Because
            // IsInterstate must be false, StateName always resolves to BusinessState.
            var b2BSales = cmpsales.Where(w => w.IsInterstate == false && !string.IsNullOrEmpty(w.GSTIN)).Select(s => new GSTR1_B2B_Entity
            {
                GSTIN = s.GSTIN,
                InvoiceDate = s.InvoiceDate,
                InvoiceNumber = s.InvoiceNumber,
                BusinessAccountName = s.BusinessAccountName,
                InvoiceValue = s.InvoiceValue,
                TaxableValue = s.TaxableValue,
                TaxPercentage = s.TaxPercentage,
                CessAmount = s.CessAmount,
                IsInterstate = s.IsInterstate,
                StateName = s.IsInterstate == false ? gSTR_B2B_Entity.BusinessState : s.StateName,
                IsReverseCharge = s.IsReverseCharge,
                IsEcommerceType = s.IsEcommerceType,
                ECommerceGSTIN = s.ECommerceGSTIN
            }).ToList();

            return b2BSales;
        }

        public List<GSTR1_B2CL_Entity> GetCMPGSTR1_B2CL_Sales_Report(GSTR1_B2CL_Entity gSTR1_B2CL_Entity)
        {
            return null;
        }


        public List<GSTR1_B2CS_Entity> GetCMPGSTR1_B2CS_Sales_Report(GSTR1_B2CS_Entity gSTR1_B2CS_Entity)
        {

            // Unlike the regular B2CS report, any row with a GSTIN and a non-negative
            // TotalSaleAmount is picked, whatever its value or cess. Selection again works by
            // SalesId.
            var remainToB2CSList = GetCMPGSTR1_Salesremain_To_B2CS(gSTR1_B2CS_Entity).Where(w => !string.IsNullOrEmpty(w.GSTIN) && w.TotalSaleAmount >= 0).Select(s => s.SalesId).ToList();

            // Every row sharing a picked SalesId is copied one to one, as in
            // GetGSTR1_B2CS_Sales_Report.
            var b2CSSales = GetCMPGSTR1_Salesremain_To_B2CS(gSTR1_B2CS_Entity).Where(w => remainToB2CSList.Contains(w.SalesId)).Select(s => new GSTR1_B2CS_Entity
            {
                InvoiceDate = s.InvoiceDate,
                InvoiceNumber = s.InvoiceNumber,
                BusinessAccountName = s.BusinessAccountName,
                InvoiceValue = s.InvoiceValue,
                TaxableValue = s.TaxableValue,
                TaxPercentage = s.TaxPercentage,
                CessAmount = s.CessAmount,
                IsInterState = s.IsInterstate,
                StateName = s.IsInterstate == false ? gSTR1_B2CS_Entity.BusinessState : s.StateName,
                ECommerceGSTIN = s.ECommerceGSTIN,
                IsEcommerceType = string.IsNullOrEmpty(s.ECommerceGSTIN) ? false : true
            }).ToList();

            // The remainder keeps every row whose SalesId was not picked, with no cess exclusion.
            // It feeds the same zero-rate and positive-rate passes as the regular report.
            var remainb2cssales = GetCMPGSTR1_Salesremain_To_B2CS(gSTR1_B2CS_Entity).Where(w => !remainToB2CSList.Contains(w.SalesId)).ToList();

            // The zero-rate pass works step for step as in GetGSTR1_B2CS_Sales_Report. For each
            // invoice and state, it sums TaxRate 0 rows whose TaxPercentage is also 0.
            var saleGroup = remainb2cssales.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber }).Select(s => new { s.Key.InvoiceDate, s.Key.InvoiceNumber, InvoiceRemain = s.Where(w => w.TaxRate == 0).ToList() });

            if (saleGroup.Any())
            {
                foreach (var item in saleGroup)
                {
                    if (item.InvoiceRemain.Any())
                    {
                        var taxRemainList = item.InvoiceRemain.Select(s => s.TaxRate).Distinct().ToList();

                        foreach (var taxRemainItem in taxRemainList)
                        {
                            var taxRemainGroup = item.InvoiceRemain.Where(w => w.TaxRate == taxRemainItem && w.TaxRate == 0);

                            var b2cssalesremain = taxRemainGroup.Select(s => new GSTR1_B2CS_Entity
                            {
                                InvoiceDate = s.InvoiceDate,
                                InvoiceNumber = s.InvoiceNumber,
                                BusinessAccountName = s.BusinessAccountName,
                                InvoiceValue = s.InvoiceValue,
                                TaxableValue = s.TaxableValue,
                                TaxPercentage = s.TaxPercentage,
                                CessAmount = s.CessAmount,
                                IsInterState = s.IsInterstate,
                                StateName = s.IsInterstate == false ? gSTR1_B2CS_Entity.BusinessState : s.StateName,
                                ECommerceGSTIN = s.ECommerceGSTIN,
                                IsEcommerceType = string.IsNullOrEmpty(s.ECommerceGSTIN) ? false : true
                            }).ToList();

                            var sattegroup = b2cssalesremain.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.StateName }).Select(s => new { s.Key.InvoiceDate, s.Key.InvoiceNumber, s.Key.StateName, sales = s.Where(w => w.TaxPercentage == taxRemainItem).ToList() });

                            if (sattegroup.Any())
                            {
                                foreach (var item2 in sattegroup)
                                {

                                    // An existing row for the same invoice, state and percentage,
                                    // including a one-to-one copy, blocks the summary.
                                    if (b2CSSales.Any(w => w.InvoiceDate == item2.InvoiceDate && w.InvoiceNumber == item2.InvoiceNumber && w.StateName == item2.StateName && w.TaxPercentage == taxRemainItem) == false)
                                    {
                                        if (item2.sales.Any())
                                        {
                                            var b2csremain = item2.sales.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.IsInterState, g.StateName, g.TaxPercentage, g.ECommerceGSTIN, g.IsEcommerceType }).Select(s => new GSTR1_B2CS_Entity
                                            {
                                                InvoiceDate = s.Key.InvoiceDate,
                                                InvoiceNumber = s.Key.InvoiceNumber,
                                                IsInterState = s.Key.IsInterState,
                                                StateName = s.Key.IsInterState == false ? gSTR1_B2CS_Entity.BusinessState : s.Key.StateName,
                                                TaxPercentage = s.Key.TaxPercentage,
                                                CessAmount = decimal.Zero,
                                                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                                                IsEcommerceType = string.IsNullOrEmpty(s.Key.ECommerceGSTIN) ? false : true,
                                                TaxableValue = s.Sum(m => m.TaxableValue)
                                            }).ToList();

                                            b2CSSales.AddRange(b2csremain);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // The positive-rate pass sums each invoice's rows with TaxRate above 0 and a matching
            // TaxPercentage, per state and rate. Each sum is added negated unless an equal row
            // already exists.
            var salesReturnGroup = remainb2cssales.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber }).Select(s => new { s.Key.InvoiceDate, s.Key.InvoiceNumber, InvoiceRemain = s.Where(w => w.TaxRate > 0).ToList() });

            if (salesReturnGroup.Any())
            {
                foreach (var item in salesReturnGroup)
                {
                    if (item.InvoiceRemain.Any())
                    {
                        var taxRemainList = item.InvoiceRemain.Select(s => s.TaxRate).Distinct().ToList();

                        foreach (var taxRemainItem in taxRemainList)
                        {
                            var taxRemainGroup = item.InvoiceRemain.Where(w => w.TaxRate == taxRemainItem && w.TaxRate > 0);

                            var b2cssalesremain = taxRemainGroup.Select(s => new GSTR1_B2CS_Entity
                            {
                                InvoiceDate = s.InvoiceDate,
                                InvoiceNumber = s.InvoiceNumber,
                                BusinessAccountName = s.BusinessAccountName,
                                InvoiceValue = s.InvoiceValue,
                                TaxableValue = s.TaxableValue,
                                TaxPercentage = s.TaxPercentage,
                                CessAmount = s.CessAmount,
                                IsInterState = s.IsInterstate,
                                StateName = s.IsInterstate == false ? gSTR1_B2CS_Entity.BusinessState : s.StateName,
                                ECommerceGSTIN = s.ECommerceGSTIN,
                                IsEcommerceType = string.IsNullOrEmpty(s.ECommerceGSTIN) ? false : true
                            }).ToList();

                            var sattegroup = b2cssalesremain.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.StateName }).Select(s => new { s.Key.InvoiceDate, s.Key.InvoiceNumber, s.Key.StateName, sales = s.Where(w => w.TaxPercentage == taxRemainItem).ToList() });

                            if (sattegroup.Any())
                            {
                                foreach (var item2 in sattegroup)
                                {

                                    if (b2CSSales.Any(w => w.InvoiceDate == item2.InvoiceDate && w.InvoiceNumber == item2.InvoiceNumber && w.StateName == item2.StateName && w.TaxPercentage == taxRemainItem) == false)
                                    {
                                        if (item2.sales.Any())
                                        {
                                            var b2csremain = item2.sales.GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.IsInterState, g.StateName, g.TaxPercentage, g.ECommerceGSTIN, g.IsEcommerceType }).Select(s => new GSTR1_B2CS_Entity
                                            {
                                                InvoiceDate = s.Key.InvoiceDate,
                                                InvoiceNumber = s.Key.InvoiceNumber,
                                                IsInterState = s.Key.IsInterState,
                                                StateName = s.Key.IsInterState == false ? gSTR1_B2CS_Entity.BusinessState : s.Key.StateName,
                                                TaxPercentage = s.Key.TaxPercentage,
                                                CessAmount = decimal.Zero,
                                                ECommerceGSTIN = s.Key.ECommerceGSTIN,
                                                IsEcommerceType = string.IsNullOrEmpty(s.Key.ECommerceGSTIN) ? false : true,
                                                TaxableValue = decimal.MinusOne * s.Sum(m => m.TaxableValue)
                                            }).ToList();

                                            b2CSSales.AddRange(b2csremain);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            return b2CSSales.ToList();
        }

        /// <summary>
        /// Get CDNR Sales Information
        /// </summary>
        public List<GSTR1_CDNR_Entity> GetGSTR1_CDNR_Sales_Report(GSTR1_CDNR_Entity gSTR1_CDN_Entity)
        {
            // The result of GetSamplecompanyAndyearSelect for the input's BusinessId and YearId
            // becomes StateName for every intrastate group.
            var businessStateName = GetSamplecompanyAndyearSelect(gSTR1_CDN_Entity.BusinessId, gSTR1_CDN_Entity.YearId);

            // Nothing is filtered here, by GSTIN or otherwise; every row returned by
            // GetGSTR1_SalesReturnInfoInformation is grouped.
            var salesreturnInfo = GetGSTR1_SalesReturnInfoInformation(gSTR1_CDN_Entity);

            // Rows are summed per return document, original invoice, percentage, state and party.
            // InvoiceValue is part of the key, so rows of one document with different InvoiceValue
            // stay separate. TaxableValue is summed and CessAmount is zero. Example: two 12% rows
            // with equal keys and TaxableValue 300 and 200 give one row of 500.
            var returnSales = salesreturnInfo.GroupBy(g => new { g.ReturnInvoiceDate, g.OriginalInvoiceNumber, g.IsInterstate, g.TaxPercentage, g.IsPreGST, g.ReturnInvoiceNumber, g.ReasonOfReturn, g.GSTIN, g.AccountName, g.DocumentType, g.InvoiceValue, g.StateName, g.OriginalInvoiceDate }).Select(s => new GSTR1_CDNR_Entity
            {
                GSTIN = s.Key.GSTIN,
                ReturnInvoiceDate = s.Key.ReturnInvoiceDate,
                ReturnInvoiceNumber = s.Key.ReturnInvoiceNumber,
                AccountName = s.Key.AccountName,
                DocumentType = s.Key.DocumentType,
                IsInterstate = s.Key.IsInterstate,
                StateName = s.Key.IsInterstate == false ? businessStateName : s.Key.StateName,
                TaxPercentage = s.Key.TaxPercentage,
                CessAmount = decimal.Zero,
                InvoiceValue = s.Key.InvoiceValue,
                TaxableValue = s.Sum(m => m.TaxableValue),
                IsPreGST = s.Key.IsPreGST,
                OriginalInvoiceNo = s.Key.OriginalInvoiceNumber,
                OrigialInvoiceDate = s.Key.OriginalInvoiceDate,
                ReasonOfReturn = s.Key.ReasonOfReturn
            });

            // The grouping is deferred and runs only here.
            return returnSales.ToList();
        }

        /// <summary>
        /// Get CDNUR Sales Information
        /// </summary>
        public List<GSTR1_CDNUR_Entity> GetGSTR1_CDNUR_Sales_Report(GSTR1_CDNUR_Entity gSTR1_CDNUR_Entity)
        {
            // As in the CDNR report, intrastate groups take this state name.
            var businessStateName = GetSamplecompanyAndyearSelect(gSTR1_CDNUR_Entity.BusinessId, gSTR1_CDNUR_Entity.YearId);

            var salesreturnInfo = GetGSTR1_SalesReturnInfoInformation(gSTR1_CDNUR_Entity);

            // Unlike CDNR, the key leaves out GSTIN and AccountName, so rows are not split by
            // party. It adds URType, which is copied to each result row, and TaxableValue is
            // summed with CessAmount set to zero.
            var returnSales = salesreturnInfo.GroupBy(g => new { g.ReturnInvoiceDate, g.OriginalInvoiceDate, g.ReturnInvoiceNumber, g.DocumentType, g.InvoiceValue, g.IsInterstate, g.StateName, g.TaxPercentage, g.IsPreGST, g.ReasonOfReturn, g.OriginalInvoiceNumber, g.URType }).Select(s => new GSTR1_CDNUR_Entity
            {
                ReturnInvoiceDate = s.Key.ReturnInvoiceDate,
                ReturnInvoiceNumber = s.Key.ReturnInvoiceNumber,
                DocumentType = s.Key.DocumentType,
                IsInterstate = s.Key.IsInterstate,
                StateName = s.Key.IsInterstate == false ? businessStateName : s.Key.StateName,
                TaxPercentage = s.Key.TaxPercentage,
                CessAmount = decimal.Zero,
                InvoiceValue = s.Key.InvoiceValue,
                TaxableValue = s.Sum(m => m.TaxableValue),
                IsPreGST = s.Key.IsPreGST,
                ReasonOfReturn = s.Key.ReasonOfReturn,
                OriginalInvoiceDate = s.Key.OriginalInvoiceDate,
                OriginalInvoiceNumber = s.Key.OriginalInvoiceNumber,
                URType = s.Key.URType
            });

            return returnSales.ToList();
        }

        #endregion

    }
}
