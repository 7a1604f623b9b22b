/*
 * A state with its code; CountryId is nullable, so a state may have no country.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class State
    {
        public int StateId { get; set; }
        public Nullable<short> CountryId { get; set; }
        public string StateName { get; set; }
        public string Code { get; set; }
    }
}
