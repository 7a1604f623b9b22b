namespace RenneLia.Reports.Entities.TaxEntity
{
    /// <summary>
    /// Column headings shared by the tax columner report rows; the report screen renames the
    /// per-rate columns to the rates it finds.
    /// </summary>
    public static class EntityFieldTitle
    {
        public const string Assess1 = "Assess 1";
        public const string Assess2 = "Assess 2";
        public const string Assess3 = "Assess 3";
        public const string Assess4 = "Assess 4";
        public const string Assess5 = "Assess 5";
        public const string Assess6 = "Assess 6";
        public const string Assess7 = "Assess 7";
        public const string Assess8 = "Assess 8";
        public const string Tax1Amount = "Tax 1";
        public const string Tax2Amount = "Tax 2";
        public const string Tax3Amount = "Tax 3";
        public const string Tax4Amount = "Tax 4";
        public const string Tax5Amount = "Tax 5";
        public const string Tax6Amount = "Tax 6";
        public const string Tax7Amount = "Tax 7";
        public const string Tax8Amount = "Tax 8";
    }
}
