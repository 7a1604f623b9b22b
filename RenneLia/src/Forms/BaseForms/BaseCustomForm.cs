/*
 * Entry form that opens maximized with printing and searching turned off; its load handler does
 * nothing.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BaseDialogs;

namespace RenneLia.Forms.BaseForms
{
    public partial class BaseCustomForm : BaseEntryForm
    {
        public BaseCustomForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it wins over the designer's fixed client size.
            this.WindowState = FormWindowState.Maximized;
            this.CanPrint = false;
            this.CanSearch = false;
        }
        private void BaseCustomForm_Load(object sender, EventArgs e)
        {
        }
    }
}
