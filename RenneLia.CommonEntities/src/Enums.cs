namespace RenneLia.CommonEntities
{
    /// <summary>
    /// Enums of the common entities; list screens put a DataType in each column header's Tag.
    /// </summary>
    public class Enums
    {
        public enum DataType
        {
            InputString = 1,
            String = 2,
            Date = 3
        }
    }
}
