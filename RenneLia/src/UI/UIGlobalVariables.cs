using RenneLia;

namespace RenneLia.UI
{
    /// <summary>
    /// Static holder of the main tabbed window that WindowManager opens every screen in.
    /// </summary>
    public class UIGlobalVariables
    {
        public static TabWindow Window { get; set; }
    }
}
