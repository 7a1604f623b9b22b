/*
 * Holds one paper size: a name, WinHeight and WinWidth as decimals, a DOSLines count, and integer
 * left, top and right margins.
 */
namespace RenneLia.CommonEntities
{
    public class PaperSizeEntity
    {
        public short PaperId { get; set; }

        public string PaperName { get; set; }

        public decimal WinHeight { get; set; }

        public decimal WinWidth { get; set; }

        public short DOSLines { get; set; }

        public int LeftMargin { get; set; }

        public int TopMargin { get; set; }

        public int RightMargin { get; set; }
    }
}
