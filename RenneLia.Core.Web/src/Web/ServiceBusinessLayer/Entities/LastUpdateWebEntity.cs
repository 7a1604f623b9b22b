/*
 * Wraps a single nullable last-updated timestamp for serialization.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
   public class LastUpdateWebEntity
    {
       public DateTime? LastUpdatedDate{get; set;}
    }

   
}
