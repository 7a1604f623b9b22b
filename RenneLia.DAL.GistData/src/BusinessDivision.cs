/*
 * Links one business to one division by their keys, with an IsActive flag and references to both
 * sides of the link.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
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
