/*
 * Bundles columnar tax rows with a separate list of decimal tax percentages.
 */
using System.Collections.Generic;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class TaxColumnerTopEntity
    {
        public List<TaxColumnerEntity> TaxColumnerEntities { get; set; }
        public List<decimal> TaxPercentage { get; set; }
        
    }
}
