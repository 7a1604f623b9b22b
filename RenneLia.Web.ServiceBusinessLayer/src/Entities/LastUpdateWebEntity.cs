/*
 * Holds one nullable last-update timestamp as a JSON data shape.
 */
using System;
using System.Runtime.Serialization;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class LastUpdateWebEntity
    {
        [DataMember]        
        public DateTime? LastUpdatedDate { get; set; }
         
        
    }
}
