/*
 * Models a JSON document with Newtonsoft.Json attributes so it can be read by FromJson and written
 * by the ToJson extension, both passing the same Converter.Settings so reading and writing follow
 * identical rules. The root holds four string keys and optional sections; invoice and note types
 * share InvItm and ItmDetElement for their lines, Cdnr nests Cdnur records, and txpd reuses the At
 * shape. Members marked NullValueHandling.Ignore are left out of the output when null, while
 * unmarked members are always written.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace LorraDor.GSTR.Entitties
{
    public class Gstr1JSONEntity
    {

        /// <summary>
        /// These four carry no NullValueHandling and the shared settings set none, so when left
        /// null they are still written as a key with a null value.
        /// </summary>
        [JsonProperty("gstin")]
        public string Gstin { get; set; }

        [JsonProperty("fp")]
        public string Fp { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("hash")]
        public string Hash { get; set; }

        /// <summary>
        /// A null list is omitted on output but an empty list is written as []; when reading, a
        /// missing or null key leaves the property null, so callers must check before iterating.
        /// </summary>
        [JsonProperty("b2b", NullValueHandling = NullValueHandling.Ignore)]
        public List<B2B> B2B { get; set; }

        [JsonProperty("b2cl", NullValueHandling = NullValueHandling.Ignore)]
        public List<B2Cl> B2Cl { get; set; }

        [JsonProperty("b2cs", NullValueHandling = NullValueHandling.Ignore)]
        public List<B2C> B2Cs { get; set; }

        /// <summary>
        /// Nil and Hsn are single objects, not lists; each wraps its own list, under inv and data.
        /// </summary>
        [JsonProperty("nil", NullValueHandling = NullValueHandling.Ignore)]
        public Nil Nil { get; set; }

        [JsonProperty("at", NullValueHandling = NullValueHandling.Ignore)]
        public List<At> At { get; set; }

        [JsonProperty("cdnr", NullValueHandling = NullValueHandling.Ignore)]
        public List<Cdnr> Cdnr { get; set; }

        [JsonProperty("cdnur", NullValueHandling = NullValueHandling.Ignore)]
        public List<Cdnur> Cdnur { get; set; }


        [JsonProperty("hsn", NullValueHandling = NullValueHandling.Ignore)]
        public Hsn Hsn { get; set; }

        [JsonProperty("txpd", NullValueHandling = NullValueHandling.Ignore)]
        public List<At> Txpd { get; set; }

        /// <summary>
        /// Keys absent from the input keep their defaults: null for strings, lists and nullable
        /// amounts, 0 for plain decimals and longs.
        /// </summary>
        public static Gstr1JSONEntity FromJson(string json) => JsonConvert.DeserializeObject<Gstr1JSONEntity>(json, Converter.Settings);

    }

    public class At
    {
        [JsonProperty("pos")]
        public string Pos { get; set; }

        [JsonProperty("itms")]
        public List<ItmDetElement> Itms { get; set; }

        [JsonProperty("sply_ty")]
        public string SplyTy { get; set; }
    }

    public class ItmDetElement
    {
        /// <summary>
        /// rt and csamt are plain decimals and so are always written, as 0 when unset, while the
        /// other amounts are nullable and dropped when null; an item with Iamt 18 and Camt and Samt
        /// null is written with "iamt":18 and "csamt":0 but no camt or samt keys.
        /// </summary>
        [JsonProperty("rt")]
        public decimal Rt { get; set; }

        [JsonProperty("ad_amt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? AdAmt { get; set; }

        [JsonProperty("iamt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Iamt { get; set; }

        [JsonProperty("camt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Camt { get; set; }

        [JsonProperty("samt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Samt { get; set; }

        [JsonProperty("csamt")]
        public decimal Csamt { get; set; }

        [JsonProperty("txval", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Txval { get; set; }
    }

    public class B2B
    {
        [JsonProperty("ctin")]
        public string Ctin { get; set; }

        [JsonProperty("inv")]
        public List<B2BInv> Inv { get; set; }
    }

    public class B2BInv
    {
        [JsonProperty("inum")]
        public string Inum { get; set; }

        [JsonProperty("idt")]
        public string Idt { get; set; }

        [JsonProperty("val")]
        public decimal Val { get; set; }

        [JsonProperty("pos")]
        public string Pos { get; set; }

        [JsonProperty("rchrg")]
        public string Rchrg { get; set; }

        [JsonProperty("inv_typ")]
        public string InvTyp { get; set; }

        [JsonProperty("itms")]
        public List<InvItm> Itms { get; set; }
    }

    /// <summary>
    /// One line of an invoice or note, wrapping a single ItmDetElement; B2BInv, B2ClInv and Cdnur
    /// all use it.
    /// </summary>
    public class InvItm
    {
        [JsonProperty("num")]
        public long Num { get; set; }

        [JsonProperty("itm_det")]
        public ItmDetElement ItmDet { get; set; }
    }

    public class B2Cl
    {
        [JsonProperty("pos")]
        public string Pos { get; set; }

        [JsonProperty("inv")]
        public List<B2ClInv> Inv { get; set; }
    }

    public class B2ClInv
    {
        [JsonProperty("inum")]
        public string Inum { get; set; }

        [JsonProperty("idt")]
        public string Idt { get; set; }

        [JsonProperty("val")]
        public decimal Val { get; set; }

        [JsonProperty("itms")]
        public List<InvItm> Itms { get; set; }
    }

    /// <summary>
    /// Carries rate and amounts directly instead of through InvItm lines; Datum follows the same
    /// rule that only iamt, camt and samt are dropped when null.
    /// </summary>
    public class B2C
    {
        [JsonProperty("sply_ty")]
        public string SplyTy { get; set; }

        [JsonProperty("rt")]
        public decimal Rt { get; set; }

        [JsonProperty("typ")]
        public string Typ { get; set; }

        [JsonProperty("pos")]
        public string Pos { get; set; }

        [JsonProperty("txval")]
        public decimal Txval { get; set; }

        [JsonProperty("iamt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Iamt { get; set; }

        [JsonProperty("camt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Camt { get; set; }

        [JsonProperty("samt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Samt { get; set; }

        [JsonProperty("csamt")]
        public decimal Csamt { get; set; }
    }

    /// <summary>
    /// Groups Cdnur records under nt for one ctin, so the same record type serves both the grouped
    /// cdnr list and the flat cdnur list.
    /// </summary>
    public class Cdnr
    {
        [JsonProperty("ctin")]
        public string Ctin { get; set; }

        [JsonProperty("nt")]
        public List<Cdnur> Nt { get; set; }
    }

    public class Cdnur
    {
        [JsonProperty("nt_num")]
        public string NtNum { get; set; }

        [JsonProperty("nt_dt")]
        public string NtDt { get; set; }

        [JsonProperty("ntty")]
        public string Ntty { get; set; }

        [JsonProperty("val")]
        public decimal Val { get; set; }

        [JsonProperty("inum")]
        public string Inum { get; set; }

        [JsonProperty("idt")]
        public string Idt { get; set; }

        [JsonProperty("p_gst")]
        public string PGst { get; set; }

        [JsonProperty("itms")]
        public List<InvItm> Itms { get; set; }

        /// <summary>
        /// typ is the only Cdnur member dropped when null.
        /// </summary>
        [JsonProperty("typ", NullValueHandling = NullValueHandling.Ignore)]
        public string Typ { get; set; }
    }

    public class Hsn
    {
        [JsonProperty("data")]
        public List<Datum> Data { get; set; }
    }

    public class Datum
    {
        [JsonProperty("num")]
        public long Num { get; set; }

        [JsonProperty("hsn_sc")]
        public string HsnSc { get; set; }

        [JsonProperty("desc")]
        public string Desc { get; set; }

        [JsonProperty("uqc")]
        public string Uqc { get; set; }

        [JsonProperty("qty")]
        public decimal Qty { get; set; }

        [JsonProperty("val")]
        public decimal Val { get; set; }

        [JsonProperty("txval")]
        public decimal Txval { get; set; }

        [JsonProperty("iamt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Iamt { get; set; }

        [JsonProperty("camt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Camt { get; set; }

        [JsonProperty("samt", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Samt { get; set; }

        [JsonProperty("csamt")]
        public decimal Csamt { get; set; }
    }

    public class Nil
    {
        [JsonProperty("inv")]
        public List<NilInv> Inv { get; set; }
    }

    public class NilInv
    {
        [JsonProperty("sply_ty")]
        public string SplyTy { get; set; }

        [JsonProperty("expt_amt")]
        public decimal ExptAmt { get; set; }

        [JsonProperty("nil_amt")]
        public decimal NilAmt { get; set; }

        [JsonProperty("ngsup_amt")]
        public decimal NgsupAmt { get; set; }
    }

    /// <summary>
    /// Being an extension method, ToJson is called as entity.ToJson() and pairs with
    /// Gstr1JSONEntity.FromJson.
    /// </summary>
    public static class Serialize
    {
 
        public static string ToJson(this Gstr1JSONEntity self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }

    /// <summary>
    /// Internal, so only this assembly can reach the settings; FromJson and ToJson share this one
    /// instance, so a change here alters reading and writing together.
    /// </summary>
    internal static class Converter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore stops $id, $ref and $type keys from being treated
        /// specially, DateParseHandling.None lets date-like strings such as idt and nt_dt reach
        /// their string properties exactly as written, and the IsoDateTimeConverter reads DateTime
        /// values without an offset as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }

            }
        };
    }
}
