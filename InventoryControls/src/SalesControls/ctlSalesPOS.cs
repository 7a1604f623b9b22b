using System;
using System.Windows.Forms;

namespace InventoryControls.SalesControls
{
    /// <summary>
    /// The point-of-sale billing screen hosted by the POS sales form. The POS entry itself is
    /// RenneLia.SalesUserControls.ctlPOSSales (058), which builds on this part and so cannot be
    /// referenced from here: this control creates it by name from the running application and
    /// fills itself with it.
    /// </summary>
    public class ctlSalesPOS : InventoryControlBase
    {
        private const string POSControlTypeName = "RenneLia.SalesUserControls.ctlPOSSales, RenneLia.SalesUserControls";

        public ctlSalesPOS()
        {
            Control posControl = CreatePOSControl();
            posControl.Dock = DockStyle.Fill;
            Controls.Add(posControl);
        }

        /// <summary>
        /// The POS entry, or a note saying it is missing when its assembly is not deployed (as in
        /// the designer).
        /// </summary>
        private static Control CreatePOSControl()
        {
            Type posType = Type.GetType(POSControlTypeName, false);
            if (posType != null && typeof(Control).IsAssignableFrom(posType))
            {
                return (Control)Activator.CreateInstance(posType);
            }
            return new Label
            {
                Text = "The POS billing screen (RenneLia.SalesUserControls) is not installed.",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
        }
    }
}
