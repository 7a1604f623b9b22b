/*
 * Links a scheme to a product with an active flag; ProductId is nullable, so a row may name no
 * product.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class SchemeLineItem
    {
        public System.Guid Id { get; set; }
        public System.Guid SchemeId { get; set; }
        public Nullable<System.Guid> ProductId { get; set; }
        public bool IsActive { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual SchemeMaster SchemeMaster { get; set; }
    }
}
