namespace RenneLia.Reports.OnScreen.BAL
{
    /// <summary>
    /// The GST columns of a register row whose bill or line was saved with only its tax amount:
    /// inter-state tax is IGST, intra-state tax is halved into CGST and SGST. A stored split wins.
    /// </summary>
    internal static class GstSplit
    {
        public static decimal IGST(decimal? storedIGST, decimal? taxAmount, bool isInterstate)
        {
            return storedIGST ?? (isInterstate ? taxAmount ?? 0 : 0);
        }

        public static decimal Half(decimal? storedHalf, decimal? taxAmount, bool isInterstate)
        {
            return storedHalf ?? (isInterstate ? 0 : (taxAmount ?? 0) / 2);
        }
    }
}
