/*
 * Entity for a currency with full, short and loose names, linked to many Countries.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class Currency
	{
		public Currency()
		{
		    // Starting with an empty set means Countries is not null on a freshly built instance.
		    this.Countries = new HashSet<Country>();
		}
	
		public short CurrencyId { get; set; }
		
		public string CurrencyName { get; set; }

        public string ShortName { get; set; }
		
		public string LooseCurrencyName { get; set; }
		
        public virtual ICollection<Country> Countries { get; set; }
	}
}
