/*
 * Holds one month with its name and an OrderSequence value.
 */
namespace RenneLia.CommonEntities
{
    public class SystemMonthEntity
    {
        public short MonthId { get; set; }

        public string MonthName { get; set; }

        public short OrderSequence { get; set; }
    }
}
