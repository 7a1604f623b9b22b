/*
 * Lets the user pick an existing order type or start a new one, edit its print settings, and save
 * it through OrderConfigOperationsBAL. On load, BindExistingType fills the shared ListViewCtl with
 * type names, tagging each item with its TypeId, and attaches that list to txtTypeEdit. Show looks
 * up the type by txtTypeEdit.SelectedId and copies its fields into the hidden body panel, while
 * New clears Id and opens the body as it stands. Save builds an entity from the body and stores
 * AddUpdate's result in Id. It then hides the body and raises SaveEvent; Close only raises
 * ControlCloseEvent.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Common;
using RenneLia.Order.OrderEntities;
using RenneLia.EventArguments;
using RenneLia.CustomControls;
using RenneLia;

namespace RenneLia.OrderControls
{
    public partial class ctlOrderConfig : OrderControlBase
    {
        #region Variables

        /// <summary>
        /// Receives GlobalVariables' user, business and year ids as evaluated once, when this
        /// control is constructed.
        /// </summary>
        private OrderConfigOperationsBAL orderConfigOperationsBAL;

        #endregion Variables

        #region Defaults

        public ctlOrderConfig()
        {
            InitializeComponent();

            this.orderConfigOperationsBAL = new OrderConfigOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // The body stays hidden until Show loads a type or New is clicked.
            this.pnlBody.Visible = false;

            this.ListViewCtl.HeaderStyle = ColumnHeaderStyle.None;

            // txtTypeEdit uses the control's own ListViewCtl as its pick list; with
            // DoNotClearListViewItems set, the items added in BindExistingType are meant to stay
            // in it.
            this.txtTypeEdit.ShowListviewActualSize = true;
            this.txtTypeEdit.DoNotClearListViewItems = true;
            this.txtTypeEdit.ListviewOnFocus = true;
            this.txtTypeEdit.ListviewControl = this.ListViewCtl;
        }

        /// <summary>
        /// Populate the list view and combo box
        /// </summary>
        private void BindExistingType()
        {

            /// Add Hardcoded print layouts
            this.txtPrintLayout.ValidValue = new System.Collections.Generic.List<string>();
            // These three values match the hint label's choices of 1, 2 and 3.
            this.txtPrintLayout.ValidValue.Add("1");
            this.txtPrintLayout.ValidValue.Add("2");
            this.txtPrintLayout.ValidValue.Add("3");

            /// Get Types
            System.Collections.Generic.List<OrderTypeEntity> orderTypes = this.orderConfigOperationsBAL.GetOrderTypeList();
            
            // With no types there is nothing to pick, so Show and the type box are disabled and
            // New is the only way into the body.
            if (orderTypes == null || orderTypes.Count == 0)
            {
                this.btnShow.Enabled = false;
                this.txtTypeEdit.Enabled = false;

                this.ListViewCtl.Visible = false;
            }
            else
            {
                this.ListViewCtl.Width = 370;

                this.ListViewCtl.Columns.Clear();
                this.ListViewCtl.Items.Clear();
                // One header-less column, 370 - 20 = 350 pixels wide.
                this.ListViewCtl.Columns.Add("Type", this.ListViewCtl.Width - 20);

                ListViewItem listItem;

                // add found items to listview
                foreach (OrderTypeEntity typeItem in orderTypes)
                {
                    listItem = new ListViewItem();
                    listItem.Text = typeItem.TypeName;
                    // The Tag holds the TypeId for each row.
                    listItem.Tag = typeItem.TypeId;

                    this.ListViewCtl.Items.Add(listItem);
                }

                this.ListViewCtl.Visible = true;
                this.txtTypeEdit.SetFocus();
            }

            this.ListViewCtl.BringToFront();
            // Places the list under txtTypeEdit; with the designer values (header at 0,0, box at
            // 3,20, height 18) this gives Left = 0 + 3 + 155 = 158 and Top = 20 + 0 + 18 + 5 = 43.
            this.ListViewCtl.Left = this.pnlHeader.Left + this.txtTypeEdit.Left + 155;
            this.ListViewCtl.Top = this.txtTypeEdit.Top + this.pnlHeader.Top + this.txtTypeEdit.Height + 5;
        }

        #endregion Defaults

        #region Control Events

        /// <summary>
        /// Returns silently when nothing is picked; short.Parse throws if SelectedId does not read
        /// as a short, and a null lookup leaves the body and Id as they were.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // first check if the type name is empty or not.
            if (string.IsNullOrEmpty(this.txtTypeEdit.Text) || this.txtTypeEdit.SelectedId == null)
            {
                return;
            }

            /// get the order type from the selected id
            OrderTypeEntity orderType = this.orderConfigOperationsBAL.GetOrderType(short.Parse(Convert.ToString(this.txtTypeEdit.SelectedId)));

            // if the entity is not null, bind to controls 
            if (orderType != null)
            {
                this.Id = orderType.TypeId;
                this.txtFooterText.Text = orderType.FooterText;
                this.txtHeaderNote.Text = orderType.HeaderText;
                this.txtTerms.Text = orderType.Terms;
                this.txtTypeName.Text = orderType.TypeName;
                this.txtPrintLayout.Text = Convert.ToString(orderType.PrintLayoutType);

                this.chkPrintTax.Checked = orderType.ShowTax;
                this.chkShowBankDetails.Checked = orderType.PrintBankDetails;
                this.chkShowDueDate.Checked = orderType.ShowDueDate;
                this.chkShowTerms.Checked = orderType.ShowTerms;
                
                this.pnlBody.Visible = true;
                this.txtTypeName.SetFocus();
            }
        }

        /// <summary>
        /// The body fields keep whatever they last held; with Id null, Save sends them as a type
        /// without an id.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.Id = null;
            this.pnlBody.Visible = true;
            this.txtTypeName.SetFocus();

            this.ListViewCtl.Visible = false;
        }

        #endregion Control Events

        #region Form Events

        /// <summary>
        /// Runs the list binding once, on Load; nothing else in this control calls
        /// BindExistingType.
        /// </summary>
        private void ctlOrderConfig_Load(object sender, EventArgs e)
        {
            this.BindExistingType();
        }

        #endregion Form Events

        #region Save

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only controls inside pnlBody are validated; on failure nothing is built or saved.
            if (!((BaseWindow)this.ParentForm).ValidateInput(this.pnlBody, false))
            {
                return;
            }

            OrderTypeEntity orderType = new OrderTypeEntity();

            // An empty Id leaves TypeId at its default, so AddUpdate receives a type with no id,
            // as when btnNew was used; btnNew clears any Id loaded by Show or an earlier save.
            if (this.Id != null && !string.IsNullOrEmpty(Convert.ToString(this.Id)))
            {
                orderType.TypeId = short.Parse(Convert.ToString(this.Id));
            }

            orderType.TypeName = this.txtTypeName.Text;
            orderType.FooterText = this.txtFooterText.Text;
            orderType.HeaderText = this.txtHeaderNote.Text;

            // short.Parse throws on empty or non-numeric text, so this depends on the field being
            // required and numeric-only, as set in the designer.
            orderType.PrintLayoutType = short.Parse(this.txtPrintLayout.Text);

            orderType.Terms = this.txtTerms.Text;

            orderType.PrintBankDetails = this.chkShowBankDetails.Checked;
            orderType.ShowDueDate = this.chkShowDueDate.Checked;
            orderType.ShowTax = this.chkPrintTax.Checked;
            orderType.ShowTerms = this.chkShowTerms.Checked;

            // Id takes AddUpdate's return value, which is also what SaveEvent listeners receive.
            this.Id = this.orderConfigOperationsBAL.AddUpdate(orderType);

            // The list is not rebuilt here, so a newly saved name appears only after
            // BindExistingType runs again on a later Load.
            this.ListViewCtl.Visible = false;
            this.pnlBody.Visible = false;

            // After save, fire the save event
            if (this.SaveEvent != null)
            {
                this.SaveEvent(sender, new SaveEventArgs { DialogAnswer = DialogResult.OK, Id = this.Id });
            }
        }

        #endregion Save

        #region Close

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// Close Button Clicked
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close saves and hides nothing; it only reports Cancel to whoever handles the event.
            if (this.ControlCloseEvent != null)
            {
                this.ControlCloseEvent(sender, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }

        #endregion Close

        #region Save Event

        // Save Event Fired whenever an order type has been saved to the database.
        public event EventHandler<SaveEventArgs> SaveEvent;

        #endregion Save Event
    }
}
