/*
 * Holds the single Guid that CommonOperations stores in its settings file.
 */
using System;

namespace RenneLia.AI.Entities
{
    [Serializable()]
    public class SettingsEntity
    {
        public Guid UniqueId { get; set; }
    }
}
