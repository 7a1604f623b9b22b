/*
 * A lookup row naming a month, with its id and ordering sequence.
 */
namespace RenneLia.DAL.GistData
{
    public class SystemMonth
    {
        public short MonthId { get; set; }
        public string MonthName { get; set; }
        public short OrderSequence { get; set; }
    }
}
