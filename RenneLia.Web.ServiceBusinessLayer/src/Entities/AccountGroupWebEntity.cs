/*
 * JSON shape of one account group as posted in a list by SyncAccountGroup, filled from the local
 * AccountGroupEntity through FastMapper's Adapt. The serializer uses the public property names as
 * JSON keys, so renaming one changes what the service receives.
 */
using System;
using System.Runtime.Serialization;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountGroupWebEntity
    {
        [DataMember]
        public Guid GroupId { get; set; }
        [DataMember]
        public Guid BusinessId { get; set; }
        [DataMember]
        public string GroupName { get; set; }
        [DataMember]
        public Guid? ParentGroupid { get; set; }
        [DataMember]
        public Guid? ParentBusinessId { get; set; }
        [DataMember]
        public bool IsMainHead { get; set; }
        [DataMember]
        public short? SystemDefinedId { get; set; }
        [DataMember]
        public bool? AllowSubGroup { get; set; }
        [DataMember]
        public DateTime? CreatedOn { get; set; }
        [DataMember]
        public DateTime? UpdatedOn { get; set; }
        [DataMember]
        public Guid? CreatedBy { get; set; }
        [DataMember]
        public Guid? UpdatedBy { get; set; }
        
        
    }
}
