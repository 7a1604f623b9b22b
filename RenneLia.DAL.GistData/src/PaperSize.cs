/*
 * Describes a paper size by id and name, its decimal height and width, and a DOSLines count.
 */
namespace RenneLia.DAL.GistData
{
    public partial class PaperSize
    {
        public short PaperId { get; set; }
        public string PaperName { get; set; }
        public decimal WinHeight { get; set; }
        public decimal WinWidth { get; set; }
        public short DOSLines { get; set; }
    }
}
