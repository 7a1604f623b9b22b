/*
 * Names an alert type by TypeId and links it to at most one AlertConfig and to a set of Message
 * records, which starts empty.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class AlertConfigType
    {
        public AlertConfigType()
        {
            this.Messages = new HashSet<Message>();
        }
    
        public string TypeName { get; set; }
        public short TypeId { get; set; }
    
        public virtual AlertConfig AlertConfig { get; set; }
        public virtual ICollection<Message> Messages { get; set; }
    }
}
