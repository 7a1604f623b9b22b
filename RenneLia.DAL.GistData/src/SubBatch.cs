/*
 * Groups sub-batch entries under one sub-batch id and number, linked to a product batch. The
 * entries set starts empty and holds entries by reference, since SubBatchEntry defines no equality
 * of its own.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class SubBatch
    {
        public SubBatch()
        {
            this.SubBatchEntries = new HashSet<SubBatchEntry>();
        }

        public System.Guid BatchId { get; set; }
        public System.Guid SubBatchId { get; set; }
        public string SubBatchNumber { get; set; }

        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<SubBatchEntry> SubBatchEntries { get; set; }
    }
}
