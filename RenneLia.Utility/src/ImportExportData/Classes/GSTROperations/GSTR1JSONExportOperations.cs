/*
 * Turns a prepared GSTR1Entity into the JSON text of a GSTR-1 return. The constructor stores the
 * source, and GenerateJSON builds a Gstr1JSONEntity section by section, then hands it to
 * Serialize.ToJson. The invoice and note sections merge per-line source rows into one entry per
 * distinct header, then split each entry into items by tax rate, computing either integrated tax
 * or equal central and state halves from the taxable value. The small-retail, nil-rated and HSN
 * sections map each source row to one output entry, and advances are grouped by state and
 * interstate flag. GenerateJSON assigns nothing on the source and builds a new result object on
 * every call.
 */
using LorraDor.GSTR.Entitties;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Utility.ImportExportData.Classes.GSTROperations
{
    /// <summary>
    /// Wraps one source return and converts it on demand. Apart from the stored source the instance
    /// keeps no state, so repeated GenerateJSON calls over an unchanged source build equal objects.
    /// </summary>
    public class GSTR1JSONExportOperations
    {
        /// <summary>
        /// Set once through the constructor and read by every section check in GenerateJSON. If it
        /// is null, the first check there throws NullReferenceException.
        /// </summary>
        private GSTR1Entity sourceGSTR1Entity;
        public GSTR1JSONExportOperations(GSTR1Entity sourceGSTR1Entity)
        {
            this.sourceGSTR1Entity = sourceGSTR1Entity;
        }

        /// <summary>
        /// Builds the return for companyGSTIN and the period taken from endDate, then serializes
        /// it. Each section reads only its own source list, so the blocks do not depend on one
        /// another. A null StateName, InvoiceType or Unit on a row that reaches its Length or
        /// Substring call throws NullReferenceException; the row is not skipped.
        /// </summary>
        public string GenerateJSON(string companyGSTIN, DateTime endDate, long previousYearGrossTotal, long currentYearGrossTotal)
        {
            // Fp uses only the month and year of endDate, as a two-digit month followed by a
            // four-digit year. An endDate in the third month gives 03 followed by the year.
            Gstr1JSONEntity mainEntity = new Gstr1JSONEntity
            {
                Gstin = companyGSTIN,
                Fp = endDate.ToString("MMyyyy"),
                Version = "GST2.2.6",
                Hash = "hash",                
            };

            // Each section is filled only when its source list has rows. Otherwise the property
            // stays null rather than becoming an empty list.
            if (sourceGSTR1Entity.B2B_Entity != null && sourceGSTR1Entity.B2B_Entity.Count > 0)
            {
                mainEntity.B2B = new List<B2B>();
                // GroupBy keeps keys in the order each buyer GSTIN first appears, so buyers are
                // written in source order.
                foreach (string cgstin in sourceGSTR1Entity.B2B_Entity.GroupBy(g => g.GSTIN).Select(s => s.Key))
                {
                    // A null GSTIN on some rows forms its own buyer with a null Ctin, because
                    // GroupBy accepts a null key and string == treats two nulls as equal.
                    B2B b2b = new B2B() { Ctin = cgstin };
                    // All rows of this buyer across all of its invoices. ToList fixes them, so the
                    // header grouping below and the per-invoice lookup work from the same set.
                    List<GSTR1_B2B_Entity> invs = sourceGSTR1Entity.B2B_Entity.Where(w => w.GSTIN == cgstin).ToList();
                    if (invs != null)
                    {
                        // The source has one row per invoice line. Grouping on every header field
                        // collapses the lines into one entry per invoice. Rows of the same invoice
                        // that differ in any of these fields, including InvoiceValue or StateName,
                        // become separate invoices.
                        var distInvs = from inv in invs
                                       group inv by new { inv.AccountName, inv.ECommerceGSTIN, inv.GSTIN, inv.InvoiceDate, inv.InvoiceNumber, inv.InvoiceType, inv.InvoiceValue, inv.IsReverseCharge, inv.IsInterstate, inv.StateName } into s
                                       select new GSTR1_B2B_Entity()
                                       {
                                           AccountName = s.Key.AccountName,
                                           ECommerceGSTIN = s.Key.ECommerceGSTIN,
                                           GSTIN = s.Key.GSTIN,
                                           InvoiceDate = s.Key.InvoiceDate,
                                           InvoiceNumber = s.Key.InvoiceNumber,
                                           InvoiceType = s.Key.InvoiceType,
                                           InvoiceValue = s.Key.InvoiceValue,
                                           IsReverseCharge = s.Key.IsReverseCharge,
                                           StateName = s.Key.StateName,
                                           IsInterstate = s.Key.IsInterstate
                                       };

                        b2b.Inv = new List<B2BInv>();
                        // The grouping keeps the order in which each distinct header first
                        // appears, so a buyer's invoices come out in source order.
                        foreach (GSTR1_B2B_Entity inv in distInvs)
                        {
                            // Idt is day-month-year joined by hyphens. InvTyp is only the first
                            // character of InvoiceType, and an empty InvoiceType throws
                            // ArgumentOutOfRangeException. Pos keeps the first two characters of a
                            // StateName longer than two, so a name starting with 27 gives 27. A
                            // name of two characters or fewer gives an empty string.
                            B2BInv b2bInv = new B2BInv
                            {
                                Idt = inv.InvoiceDate.ToString("dd-MM-yyyy"),
                                Inum = inv.InvoiceNumber,
                                InvTyp = inv.InvoiceType.Substring(0, 1),
                                Pos = inv.StateName.Length > 2 ? inv.StateName.Substring(0, 2) : "",
                                Rchrg = inv.IsReverseCharge ? "Y" : "N",
                                Val = Math.Round(inv.InvoiceValue, 2)
                            };
                            // These are the rows of this invoice only, matched by buyer, account,
                            // number and date, so they can be split by tax rate.
                            List<GSTR1_B2B_Entity> itms = sourceGSTR1Entity.B2B_Entity.Where(w => w.GSTIN == cgstin && w.AccountName == inv.AccountName && w.InvoiceNumber == inv.InvoiceNumber && w.InvoiceDate == inv.InvoiceDate).ToList();
                            if (itms != null)
                            {
                                // Items are listed in the order each rate first appears among the
                                // invoice's lines.
                                b2bInv.Itms = new List<InvItm>();
                                // One item is produced per distinct tax rate on the invoice.
                                foreach (var itemTaxPer in from item in itms
                                                           group item by item.TaxPercentage into s
                                                           select s)
                                {
                                    // Num turns the rate into a whole number: the rate times 100,
                                    // plus 1, formatted with no decimals and parsed back. So 18
                                    // gives 1801 and 5 gives 501, and each rate on an invoice gets
                                    // its own number.
                                    InvItm invItm = new InvItm
                                    {
                                        Num = long.Parse((itemTaxPer.Key * 100 + 1).ToString("0"))
                                    };
                                    // Amounts are taken from the first row found with this rate.
                                    // The group guarantees such a row exists, so the null branch
                                    // is never reached with a non-empty group.
                                    GSTR1_B2B_Entity item = itms.Where(w => w.TaxPercentage == itemTaxPer.Key).FirstOrDefault();
                                    if (item != null)
                                    {
                                        // Rt is written as stored. Txval and Csamt are rounded to
                                        // two places with the default midpoint rule, which rounds
                                        // to even, so 0.125 becomes 0.12.
                                        invItm.ItmDet = new ItmDetElement
                                        {
                                            Rt = item.TaxPercentage,
                                            Txval = Math.Round(item.TaxableValue, 2),
                                            Csamt = Math.Round(item.CessAmount, 2)
                                        };
                                        // Interstate supply carries the whole tax as integrated
                                        // tax. Otherwise the tax is split equally between central
                                        // and state tax.
                                        if (item.IsInterstate)
                                        {
                                            // For example, a taxable value of 1000 at 18% gives an
                                            // Iamt of 180.00. Camt and Samt keep their defaults on
                                            // this path.
                                            invItm.ItmDet.Iamt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100, 2));
                                        }
                                        else
                                        {
                                            // Each half is rounded on its own. For example, 1000
                                            // at 18% gives 90.00 and 90.00. A taxable value of
                                            // 333.33 at 5% gives 8.33 for each half, so the pair
                                            // sums to 16.66 while the undivided tax rounds to
                                            // 16.67.
                                            invItm.ItmDet.Camt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100 / 2, 2));
                                            invItm.ItmDet.Samt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100 / 2, 2));
                                        }
                                    }
                                    b2bInv.Itms.Add(invItm);
                                }
                            }
                            b2b.Inv.Add(b2bInv);
                        }
                    }
                    mainEntity.B2B.Add(b2b);
                }
            }

            if (sourceGSTR1Entity.B2CL_Entity != null && sourceGSTR1Entity.B2CL_Entity.Count > 0)
            {
                // One B2Cl entry is built per distinct non-empty state name, in order of first
                // appearance.
                mainEntity.B2Cl = new List<B2Cl>();
                // Rows without a state name are left out of this section entirely.
                foreach (var b2clState in from b2cl in sourceGSTR1Entity.B2CL_Entity
                        where b2cl.StateName != ""
                        group b2cl by b2cl.StateName into s
                        select s)
                {
                    // Pos follows the same two-character rule as B2B. A null state name passes the
                    // != "" filter above, is grouped under a null key and throws here.
                    B2Cl b2cl = new B2Cl
                    {
                        Pos = b2clState.Key.Length > 2 ? b2clState.Key.Substring(0, 2) : ""
                    };

                    // Invoices are identified within a state by date, number, value and the
                    // interstate flag. Lines that disagree on value become separate invoices.
                    var b2clInvs = sourceGSTR1Entity.B2CL_Entity.Where(w => w.StateName == b2clState.Key)
                        .GroupBy(g => new { g.InvoiceDate, g.InvoiceNumber, g.InvoiceValue, g.IsInterstate })
                        .ToList();

                    if (b2clInvs != null)
                    {
                        b2cl.Inv = new List<B2ClInv>();
                        // Each group is one large invoice. Its Val comes from the group key as a
                        // single figure, not from a sum of its lines.
                        foreach (var b2clInvItem in b2clInvs)
                        {
                            // No place of supply or invoice type is set on each invoice here. The
                            // place of supply sits on the enclosing state entry.
                            B2ClInv b2clInv = new B2ClInv
                            {
                                Idt = b2clInvItem.Key.InvoiceDate.ToString("dd-MM-yyyy"),
                                Inum = b2clInvItem.Key.InvoiceNumber,
                                Val = Math.Round(b2clInvItem.Key.InvoiceValue, 2),
                                Itms = new List<InvItm>()
                            };
                            // These lines are matched by state, number and date only, so they
                            // ignore the value and flag used to form the invoice group.
                            var itms = sourceGSTR1Entity.B2CL_Entity.Where(w => w.StateName == b2clState.Key && w.InvoiceNumber == b2clInvItem.Key.InvoiceNumber && w.InvoiceDate == b2clInvItem.Key.InvoiceDate).ToList();
                            if (itms != null)
                            {
                                // Items are split by rate with the same numbering as B2B, so an
                                // 18% line gives Num 1801. Because the line lookup ignores value
                                // and flag, two invoice groups with the same number and date but
                                // different values each receive the lines of both.
                                foreach (var itemTaxPer in itms.GroupBy(g => g.TaxPercentage))
                                {
                                    InvItm invItm = new InvItm
                                    {
                                        Num = long.Parse((itemTaxPer.Key * 100 + 1).ToString("0"))
                                    };
                                    GSTR1_B2CL_Entity item = itms.Where(w => w.TaxPercentage == itemTaxPer.Key).FirstOrDefault();
                                    if (item != null)
                                    {
                                        invItm.ItmDet = new ItmDetElement
                                        {
                                            Rt = item.TaxPercentage,
                                            Txval = Math.Round(item.TaxableValue, 2),
                                            Csamt = Math.Round(item.CessAmount, 2)
                                        };
                                        // The split uses the first matching line's own interstate
                                        // flag. This can differ from the flag in the invoice
                                        // group's key, because lines were matched without it.
                                        if (item.IsInterstate)
                                        {
                                            invItm.ItmDet.Iamt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100, 2));
                                        }
                                        else
                                        {
                                            invItm.ItmDet.Camt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100 / 2, 2));
                                            invItm.ItmDet.Samt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100 / 2, 2));
                                        }
                                    }
                                    b2clInv.Itms.Add(invItm);
                                }
                            }
                            b2cl.Inv.Add(b2clInv);
                        }
                    }
                    mainEntity.B2Cl.Add(b2cl);
                }
            }

            if (sourceGSTR1Entity.B2CS_Entity != null && sourceGSTR1Entity.B2CS_Entity.Count > 0)
            {
                mainEntity.B2Cs = new List<B2C>();
                // Small retail rows are written one to one without grouping, so any consolidation
                // by state and rate must already be present in the source.
                foreach (GSTR1_B2CS_Entity b2cs in sourceGSTR1Entity.B2CS_Entity)
                {
                    // Each source row gets a new entry. On the interstate path Camt and Samt keep
                    // their defaults, and on the other path Iamt does.
                    B2C b2c = new B2C();
                    if (b2cs.IsInterState)
                    {
                        // For example, a taxable value of 500 at 12% gives 60.00 here, or 30.00
                        // each as central and state tax on the other path.
                        b2c.Iamt = (Math.Round(b2cs.TaxableValue * b2cs.TaxPercentage / 100, 2));
                    }
                    else
                    {
                        b2c.Camt = (Math.Round(b2cs.TaxableValue * b2cs.TaxPercentage / 100 / 2, 2));
                        b2c.Samt = (Math.Round(b2cs.TaxableValue * b2cs.TaxPercentage / 100 / 2, 2));
                    }
                    // Cess is copied from the row and rounded. It is not computed from a rate.
                    b2c.Csamt = Math.Round(b2cs.CessAmount, 2);
                    // This uses the same two-character rule as the other sections. A null
                    // StateName throws here.
                    b2c.Pos = b2cs.StateName.Length > 2 ? b2cs.StateName.Substring(0, 2) : "";
                    // The rate is rounded here as well as used unrounded in the tax calculation
                    // above.
                    b2c.Rt = Math.Round(b2cs.TaxPercentage, 2);
                    // The supply type must agree with the tax split chosen above. Both are driven
                    // by IsInterState.
                    b2c.SplyTy = b2cs.IsInterState ? "INTER" : "INTRA";
                    // Txval is rounded separately from the tax figures above, which are computed
                    // from the unrounded taxable value.
                    b2c.Txval = Math.Round(b2cs.TaxableValue, 2);
                    // E marks an e-commerce supply. Every other row is OE.
                    b2c.Typ = b2cs.IsEcommerceType ? "E" : "OE";

                    // Entries keep the order of the source list, one per row.
                    mainEntity.B2Cs.Add(b2c);
                }
            }

            if (sourceGSTR1Entity.Exempted_Entity != null && sourceGSTR1Entity.Exempted_Entity.Count > 0)
            {
                mainEntity.Nil = new Nil();
                // Nil is created only inside this block. It holds a single list of entries, one
                // for each exempted row.
                mainEntity.Nil.Inv = new List<NilInv>();
                foreach (GSTR1_Exempted_Entity exempted in sourceGSTR1Entity.Exempted_Entity)
                {
                    string splyType;
                    // The supply type is chosen by exact, case-sensitive match on the description
                    // text.
                    if (exempted.Description == "Inter-State supplies to registered persons")
                    {
                        splyType = "INTRB2B";
                    }
                    else if (exempted.Description == "Intra-State supplies to registered persons")
                    {
                        splyType = "INTRAB2B";
                    }
                    else if (exempted.Description == "Inter-State supplies to unregistered persons")
                    {
                        splyType = "INTRB2C";
                    }
                    else
                    {
                        // Any description that matches none of the three texts above, including a
                        // null one, falls into this category.
                        splyType = "INTRAB2C";
                    }

                    // Rows are not grouped, so two rows with the same description give two entries
                    // with the same SplyTy. Each amount is rounded on its own to two places.
                    NilInv nilInv = new NilInv
                    {
                        SplyTy = splyType,
                        ExptAmt = Math.Round(exempted.ExmptedValue, 2),
                        NilAmt = Math.Round(exempted.NilRatedValue, 2),
                        NgsupAmt = Math.Round(exempted.NonGSTValue, 2)
                    };

                    mainEntity.Nil.Inv.Add(nilInv);
                }
            }

            if (sourceGSTR1Entity.Advance_Entity != null && sourceGSTR1Entity.Advance_Entity.Count > 0)
            {
                mainEntity.At = new List<At>();

                // Advances are grouped by state and interstate flag, giving one entry per place of
                // supply and supply type.
                foreach (var atState in from at in sourceGSTR1Entity.Advance_Entity
                                        group at by new { at.StateName, at.IsInterstate } into s
                                        select s)
                {
                    // Pos applies the two-character rule to the group key's state name. SplyTy
                    // comes from the same key, so every item in the group shares one supply type.
                    At at = new At
                    {
                        Pos = atState.Key.StateName.Length > 2 ? atState.Key.StateName.Substring(0, 2) : "",
                        SplyTy = atState.Key.IsInterstate ? "INTER" : "INTRA"
                    };

                    // The group's own rows: those of this state and interstate flag.
                    List<GSTR1_Advance_Entity> itms = atState.ToList();
                    if (itms != null)
                    {
                        at.Itms = new List<ItmDetElement>();
                        // Each advance row becomes its own item. Rows of one state and flag that
                        // share a rate are not merged.
                        foreach (GSTR1_Advance_Entity itm in itms)
                        {
                            // Tax on advances is computed on the advance amount itself, with the
                            // same interstate or half-and-half split as invoices.
                            ItmDetElement invItm = new ItmDetElement
                            {
                                Rt = Math.Round(itm.TaxPercentage, 2),
                                AdAmt = Math.Round(itm.AdvanceValue, 2),
                                Csamt = Math.Round(itm.CessAmount, 2)
                            };

                            if (itm.IsInterstate)
                            {
                                // For example, an advance of 10000 at 18% gives 1800.00 here, or
                                // 900.00 each as central and state tax on the other path.
                                invItm.Iamt = Math.Round(itm.AdvanceValue * itm.TaxPercentage / 100, 2);
                            }
                            else
                            {
                                invItm.Camt = Math.Round(itm.AdvanceValue * itm.TaxPercentage / 100 / 2, 2);
                                invItm.Samt = Math.Round(itm.AdvanceValue * itm.TaxPercentage / 100 / 2, 2);
                            }

                            at.Itms.Add(invItm);
                        }
                    }
                    mainEntity.At.Add(at);
                }
            }

            if (sourceGSTR1Entity.Advance_Adjusted_Entity != null && sourceGSTR1Entity.Advance_Adjusted_Entity.Count > 0)
            {
                mainEntity.Txpd = new List<At>();

                // Adjusted advances follow the same shape as received advances and use the same At
                // type, stored under Txpd.
                foreach (var atState in from at in sourceGSTR1Entity.Advance_Adjusted_Entity
                                        group at by new { at.StateName, at.IsInterstate } into s
                                        select s)
                {
                    // Pos and SplyTy follow the same rules as for received advances, both taken
                    // from the group key.
                    At at = new At
                    {
                        Pos = atState.Key.StateName.Length > 2 ? atState.Key.StateName.Substring(0, 2) : "",
                        SplyTy = atState.Key.IsInterstate ? "INTER" : "INTRA"
                    };

                    // The group's rows in source order. Each becomes one item with no merging by
                    // rate.
                    List<GSTR1_Advance_Adjusted_Entity> itms = atState.ToList();
                    if (itms != null)
                    {
                        at.Itms = new List<ItmDetElement>();
                        foreach (GSTR1_Advance_Adjusted_Entity itm in itms)
                        {
                            // AdAmt holds the adjusted value, and the tax below is computed from
                            // that same unrounded value.
                            ItmDetElement invItm = new ItmDetElement
                            {
                                Rt = Math.Round(itm.TaxPercentage, 2),
                                AdAmt = Math.Round(itm.AdvanceAdjustedValue, 2),
                                Csamt = Math.Round(itm.CessAmount, 2)
                            };

                            if (itm.IsInterstate)
                            {
                                // For example, an adjusted value of 5000 at 5% gives 250.00 here,
                                // or 125.00 each as central and state tax otherwise.
                                invItm.Iamt = Math.Round(itm.AdvanceAdjustedValue * itm.TaxPercentage / 100, 2);
                            }
                            else
                            {
                                invItm.Camt = Math.Round(itm.AdvanceAdjustedValue * itm.TaxPercentage / 100 / 2, 2);
                                invItm.Samt = Math.Round(itm.AdvanceAdjustedValue * itm.TaxPercentage / 100 / 2, 2);
                            }

                            at.Itms.Add(invItm);
                        }
                    }
                    mainEntity.Txpd.Add(at);
                }
            }

            if (sourceGSTR1Entity.CDNR_Entity != null && sourceGSTR1Entity.CDNR_Entity.Count > 0)
            {
                mainEntity.Cdnr = new List<Cdnr>();

                // Credit and debit notes to registered buyers are grouped per buyer GSTIN, as
                // invoices are above.
                foreach (string cgstin in sourceGSTR1Entity.CDNR_Entity.GroupBy(g => g.GSTIN).Select(s => s.Key))
                {
                    // Ctin is the buyer GSTIN, and every note for this buyer is gathered in Nt. As
                    // in B2B, a null GSTIN forms its own buyer.
                    Cdnr cdnr = new Cdnr() { Ctin = cgstin };
                    List<GSTR1_CDNR_Entity> invs = sourceGSTR1Entity.CDNR_Entity.Where(w => w.GSTIN == cgstin).ToList();

                    if (invs != null)
                    {
                        // Note rows are collapsed into one note per distinct header. The header
                        // includes both the note's own number and date and the original invoice
                        // reference.
                        var distInvs = from inv in invs
                                       group inv by new
                                       {
                                           inv.AccountName,
                                           inv.GSTIN,
                                           inv.ReturnInvoiceDate,
                                           inv.ReturnInvoiceNumber,
                                           inv.OrigialInvoiceDate,
                                           inv.OriginalInvoiceNo,
                                           inv.DocumentType,
                                           inv.InvoiceValue,
                                           inv.IsInterstate,
                                           inv.IsPreGST,
                                           inv.StateName
                                       } into s
                                       select new GSTR1_CDNR_Entity()
                                       {
                                           AccountName = s.Key.AccountName,
                                           GSTIN = s.Key.GSTIN,
                                           IsInterstate = s.Key.IsInterstate,
                                           ReturnInvoiceDate = s.Key.ReturnInvoiceDate,
                                           ReturnInvoiceNumber = s.Key.ReturnInvoiceNumber,
                                           DocumentType = s.Key.DocumentType,
                                           StateName = s.Key.StateName,
                                           OrigialInvoiceDate = s.Key.OrigialInvoiceDate,
                                           OriginalInvoiceNo = s.Key.OriginalInvoiceNo,
                                           IsPreGST = s.Key.IsPreGST,
                                           InvoiceValue = s.Key.InvoiceValue
                                       };

                        // The notes list uses the Cdnur type, which the unregistered section also
                        // fills. Typ is left unset in this section.
                        cdnr.Nt = new List<Cdnur>();
                        foreach (GSTR1_CDNR_Entity inv in distInvs)
                        {
                            // When OrigialInvoiceDate is null, Idt is null rather than formatted.
                            // Ntty copies DocumentType unchanged, and PGst maps the pre-GST flag
                            // to Y or N.
                            Cdnur cdnur = new Cdnur
                            {
                                Idt = inv.OrigialInvoiceDate?.ToString("dd-MM-yyyy"),
                                Inum = inv.OriginalInvoiceNo,
                                NtDt = inv.ReturnInvoiceDate.ToString("dd-MM-yyyy"),
                                NtNum = inv.ReturnInvoiceNumber,
                                Ntty = inv.DocumentType,                            
                                Val = Math.Round(inv.InvoiceValue, 2),
                                PGst = inv.IsPreGST ? "Y" : "N"
                            };

                            // Lines of the note are matched by buyer, account, note number and
                            // note date.
                            List<GSTR1_CDNR_Entity> itms = sourceGSTR1Entity.CDNR_Entity.Where(w => w.GSTIN == cgstin && w.AccountName == inv.AccountName && w.ReturnInvoiceNumber == inv.ReturnInvoiceNumber && w.ReturnInvoiceDate == inv.ReturnInvoiceDate).ToList();

                            if (itms != null)
                            {
                                cdnur.Itms = new List<InvItm>();
                                // Lines are matched without the original invoice reference or the
                                // value. So two headers that share a note number and date each
                                // receive the lines of both, split by rate and numbered as rate
                                // times 100 plus 1.
                                foreach (var itemTaxPer in from item in itms
                                                           group item by item.TaxPercentage into s
                                                           select s)
                                {
                                    InvItm invItm = new InvItm
                                    {
                                        Num = long.Parse((itemTaxPer.Key * 100 + 1).ToString("0"))
                                    };
                                    GSTR1_CDNR_Entity item = itms.Where(w => w.TaxPercentage == itemTaxPer.Key).FirstOrDefault();
                                    if (item != null)
                                    {
                                        invItm.ItmDet = new ItmDetElement
                                        {
                                            Rt = item.TaxPercentage,
                                            Txval = Math.Round(item.TaxableValue, 2),
                                            Csamt = Math.Round(item.CessAmount, 2)
                                        };
                                        // As in the invoice sections, the flag used is the matched
                                        // line's own. For example, 1000 at 12% on the other path
                                        // gives 60.00 each as central and state tax.
                                        if (item.IsInterstate)
                                        {
                                            invItm.ItmDet.Iamt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100, 2));
                                        }
                                        else
                                        {
                                            invItm.ItmDet.Camt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100 / 2, 2));
                                            invItm.ItmDet.Samt = (Math.Round(item.TaxableValue * item.TaxPercentage / 100 / 2, 2));
                                        }
                                    }
                                    cdnur.Itms.Add(invItm);
                                }
                            }
                            cdnr.Nt.Add(cdnur);
                        }
                    }
                    mainEntity.Cdnr.Add(cdnr);
                }
            }

            if (sourceGSTR1Entity.CDNUR_Entity != null && sourceGSTR1Entity.CDNUR_Entity.Count > 0)
            {
                mainEntity.Cdnur = new List<Cdnur>();
                // Notes to unregistered buyers are grouped on their whole header, including the
                // pre-GST flag and place of supply.
                foreach (var item in (from cdnur in sourceGSTR1Entity.CDNUR_Entity
                                      group cdnur by new
                                      {
                                          cdnur.URType,
                                          cdnur.ReturnInvoiceNumber,
                                          cdnur.ReturnInvoiceDate,
                                          cdnur.OriginalInvoiceNumber,
                                          cdnur.OriginalInvoiceDate,
                                          cdnur.InvoiceValue,
                                          cdnur.DocumentType,
                                          cdnur.IsPreGST,                                     
                                          cdnur.IsInterstate,
                                          cdnur.StateName
                                      }).ToList())
                {
                    // Typ carries URType unchanged. Val is taken as stored, without the two-place
                    // rounding that Val gets in the other sections. Idt is null when the original
                    // invoice date is null.
                    Cdnur cdnrUnregistered = new Cdnur
                    {
                        Idt = item.Key.OriginalInvoiceDate?.ToString("dd-MM-yyyy"),
                        Inum = item.Key.OriginalInvoiceNumber,
                        NtDt = item.Key.ReturnInvoiceDate.ToString("dd-MM-yyyy"),
                        NtNum = item.Key.ReturnInvoiceNumber,                       
                        Ntty = item.Key.DocumentType,                       
                        Typ = item.Key.URType,
                           PGst = item.Key.IsPreGST ? "Y" : "N",                    
                        Val = item.Key.InvoiceValue
                    };

                    // This query is lazy. It is re-run for each tax-rate group and again in the
                    // lookup below.
                    var itms = sourceGSTR1Entity.CDNUR_Entity.Where(w => w.ReturnInvoiceDate == item.Key.ReturnInvoiceDate && w.ReturnInvoiceNumber == item.Key.ReturnInvoiceNumber && w.InvoiceValue == item.Key.InvoiceValue && w.DocumentType == item.Key.DocumentType);
                    // Lines are matched by note date, number, value and document type only. Notes
                    // that share these but differ in state, URType, pre-GST flag or original
                    // invoice therefore get each other's lines as well.
                    cdnrUnregistered.Itms = new List<InvItm>();
                    // Rate items are numbered as in the other sections, so 28% gives 2801. They
                    // are listed in the order each rate first appears among the matched lines.
                    foreach (var itemTaxPer in itms.GroupBy(g => g.TaxPercentage))
                    {
                        InvItm invItm = new InvItm
                        {
                            Num = long.Parse((itemTaxPer.Key * 100 + 1).ToString("0"))
                        };
                        GSTR1_CDNUR_Entity itm = itms.Where(w => w.TaxPercentage == itemTaxPer.Key).FirstOrDefault();
                        if (itm != null)
                        {
                             invItm.ItmDet = new ItmDetElement
                            {
                                Rt = itm.TaxPercentage,
                                Txval = Math.Round(itm.TaxableValue, 2),
                                Csamt = Math.Round(itm.CessAmount, 2)
                            };
                            // The split uses the matched line's own interstate flag, not the
                            // IsInterstate value in the note's group key.
                            if (itm.IsInterstate)
                            {
                                invItm.ItmDet.Iamt = (Math.Round(itm.TaxableValue * itm.TaxPercentage / 100, 2));
                            }
                            else
                            {
                                invItm.ItmDet.Camt = (Math.Round(itm.TaxableValue * itm.TaxPercentage / 100 / 2, 2));
                                invItm.ItmDet.Samt = (Math.Round(itm.TaxableValue * itm.TaxPercentage / 100 / 2, 2));
                            }
                           
                        }
                        cdnrUnregistered.Itms.Add(invItm);
                    }

                    mainEntity.Cdnur.Add(cdnrUnregistered);
                }
            }

            if (sourceGSTR1Entity.HSN_Entity != null && sourceGSTR1Entity.HSN_Entity.Count > 0)
            {
                // Unlike the invoice sections, rows here are not grouped, so two rows with the
                // same HSN code stay two separate lines.
                mainEntity.Hsn = new Hsn();
                mainEntity.Hsn.Data = new List<Datum>();
                // Summary lines are numbered from 1 in source order.
                int iPos = 0;
                foreach (GSTR1_HSN_Entity hsn in sourceGSTR1Entity.HSN_Entity)
                {
                    iPos++;
                    // Uqc keeps at most three characters. A longer unit is cut to its first three,
                    // a unit of three or fewer is copied as it is, and a null Unit throws. Qty,
                    // Txval and Val are each rounded to two places.
                    Datum datum = new Datum
                    {
                        Num = iPos,
                        HsnSc = hsn.HSNCode,
                        Desc = hsn.ProductName,
                        Qty = Math.Round(hsn.TotalQuantity, 2),
                        Txval = Math.Round(hsn.TaxableValue, 2),
                        Uqc = hsn.Unit.Length >= 3 ? hsn.Unit.Substring(0, 3) : hsn.Unit,
                        Val = Math.Round(hsn.TotalValue, 2)
                    };
                    // Cess is set only when non-zero, so a zero cess leaves the field at its
                    // default.
                    if (hsn.CessAmount != 0)
                    {
                        datum.Csamt = Math.Round(hsn.CessAmount, 2);
                    }
                    // A non-zero integrated tax marks the line as interstate. Otherwise central
                    // and state amounts are written, even when both are zero.
                    if (hsn.IGSTValue != 0)
                    {
                        // When IGSTValue is non-zero, only Iamt is written, and any CGST or SGST
                        // amounts on the same row are not written.
                        datum.Iamt = Math.Round(hsn.IGSTValue, 2);
                    }
                    else
                    {
                        datum.Camt = Math.Round(hsn.CGSTValue, 2);
                        datum.Samt = Math.Round(hsn.SGSTValue, 2);
                    }
                    // Lines are appended in source order, so Num matches each line's position in
                    // Data.
                    mainEntity.Hsn.Data.Add(datum);
                }
            }

            // Sections that were never filled remain null in the object passed to the serializer.
            return Serialize.ToJson(mainEntity);
        }
    }
}
