namespace RenneLia.BAL.Master.InventoryMasters
{
    /// <summary>
    /// Marks a master BAL as handling one master entity type.
    /// </summary>
    public interface ICRUDMasters<TMaster>
    {
    }
}
