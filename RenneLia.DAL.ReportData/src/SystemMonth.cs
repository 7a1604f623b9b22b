/*
 * Lists a month by short id and name, with OrderSequence giving a sort position that is separate
 * from MonthId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    public partial class SystemMonth
    {
        public short MonthId { get; set; }
        public string MonthName { get; set; }
        public short OrderSequence { get; set; }
    }
}
