/*
 * Entity for a named country, linked to one Currency and to many States.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class Country
	{
		public Country()
		{
		    // Starting with an empty set lets callers add states without a null check.
		    this.States = new HashSet<State>();
		}
	
		public short CountryId { get; set; }
		
		public string CountryName { get; set; }

        public short DefaultCurrencyId { get; set; }

        public virtual Currency Currency { get; set; }
		
        public virtual ICollection<State> States { get; set; }
	}
}
