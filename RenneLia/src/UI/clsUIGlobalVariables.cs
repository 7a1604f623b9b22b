/*
 * Holds one static TabWindow reference that any UI code can set and read.
 */
using RenneLia;
namespace RenneLia.UI
{
    public class clsUIGlobalVariables
    {
        /// <summary>
        /// Null until some caller assigns it.
        /// </summary>
        public static TabWindow Window { get; set; }
    }
}
