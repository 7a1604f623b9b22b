namespace InventoryControls.BatchInfo
{
    /// <summary>
    /// The new-batch popup of the batch picker: the batch master entry.
    /// </summary>
    public class ctlBatch : ctlBatchMaster
    {
    }
}
