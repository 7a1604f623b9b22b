/*
 * Reply shape for all four last-update queries. Only UpdatedOn is read, and null there means the
 * same as an empty reply.
 */
using System;
using System.Runtime.Serialization;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class BusinessLastDateWebEntity
    {
        [DataMember]
        public Guid BusinessId { get; set; }
        [DataMember]
        public DateTime? UpdatedOn { get; set; }
    }
}
