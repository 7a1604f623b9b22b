/*
 * Entity describing a named paper with decimal WinHeight and WinWidth, a short DOSLines value and
 * int left, top and right margins.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class PaperSize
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
