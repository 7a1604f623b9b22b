/*
 * Marks whether a division, identified by its short DivisionId, is active for a business, with
 * references to both.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class BusinessDivision
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public short DivisionId { get; set; }
        public bool IsActive { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Division Division { get; set; }
    }
}
