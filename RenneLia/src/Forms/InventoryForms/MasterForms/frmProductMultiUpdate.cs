using System;
using System.Windows.Forms;
using InventoryControls.MasterControls;
using RenneLia.BaseForm;
using RenneLia.CustomControls;

namespace RenneLia.Forms.InventoryForms.MasterForms
{
    /// <summary>
    /// Form for product Multi update screen
    /// </summary>
    public partial class frmProductMultiUpdate : BaseEntryFormWrapper
    {
        #region Private Variables
        /// <summary>
        /// Object containing the common code needed for the multi update screen
        /// </summary>
        private ctlProductMultiUpdate productMultiUpdateControl;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public frmProductMultiUpdate()
        {
            // Initializes the components of the form
            InitializeComponent();

            // Set after InitializeComponent so the designer value cannot win. Unlike the other
            // screens, this control goes into normalPanelBody and is brought to front above its
            // other children.
            HideShortKeyActions = true;

            // Create a new instance of the control
            productMultiUpdateControl = new ctlProductMultiUpdate();

            // Add it to the panel
            normalPanelBody.Controls.Add(productMultiUpdateControl);

            // Fill it all over the screen
            productMultiUpdateControl.Dock = DockStyle.Fill;

            // Bring it upfront
            productMultiUpdateControl.BringToFront();

            // Focus
            productMultiUpdateControl.Focus();
        }
        #endregion
    }
}
