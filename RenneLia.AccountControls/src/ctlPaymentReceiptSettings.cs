/*
 * A Windows Forms control derived from AccountControlsBase. Its constructor calls
 * InitializeComponent, which only creates the components container that Dispose later releases.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace RenneLia.AccountControls
{
    public class ctlPaymentReceiptSettings : AccountControlsBase
    {
        private System.ComponentModel.IContainer components;

        public ctlPaymentReceiptSettings()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        
    }
}
