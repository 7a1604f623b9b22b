/*
 * Account group in the shape sent to the web service: SyncAccountGroup converts each changed
 * AccountGroupEntity into one with Adapt and posts the whole list as a single JSON array.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountGroupWebEntity
    {
        public Guid GroupId { get; set; }
        public Guid BusinessId { get; set; }
        public string GroupName { get; set; }
        public Guid? ParentGroupid { get; set; }
        public Guid? ParentBusinessId { get; set; }
        public bool IsMainHead { get; set; }
        public short? SystemDefinedId { get; set; }
        public bool? AllowSubGroup { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
