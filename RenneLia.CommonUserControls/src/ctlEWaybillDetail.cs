/*
 * Edits a voucher's e-waybill and transport details, loading them from an EWaybillDetailEntity and
 * writing them back when the user confirms. The host calls BindEwaybill first. It shows the start
 * limit against the voucher value, fills the sub type and mode lists from their enums, copies the
 * entity into the boxes and starts the base class's async load. That load fetches transporter
 * accounts into accountListEntity in its work step, and its completion step resolves the bound
 * transporter's name and binds the transporter list. Done validates, writes the boxes back into
 * the same entity and raises SaveEvent with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.EventArguments;
using RenneLia.Common;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Enums;
using System.ComponentModel;
using RenneLia.Common.Settings;

namespace RenneLia.CommonUserControls
{
    public partial class ctlEWaybillDetail : RenneLia.CustomControls.UserControlBase
    {
        
        #region Events

        /// <summary>
        /// Occurs when [save event].
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        /// <summary>
        /// Occurs when [close event].
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> CloseEvent;

        /// <summary>
        /// Occurs when [New Transport Event]
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> NewTransport;

        #endregion  

        #region Variables

        /// <summary>
        /// Holds the entity passed to BindEwaybill. btnDone_Click writes the edited values into
        /// this same instance, so BindEwaybill must run before Done.
        /// </summary>
        private EWaybillDetailEntity ewaybillDetailEntity;
        
        /// <summary>
        /// The transport sub type list view
        /// </summary>
        private GistListViewWithActionBar transportSubTypeListView;

        /// <summary>
        /// The ship mode type list view
        /// </summary>
        private GistListViewWithActionBar shipModeTypeListView;

        /// <summary>
        /// Transporter pick list attached to txtTransporter. Its column is rebuilt each time the
        /// async load completes.
        /// </summary>
        private GistListViewWithActionBar transporterAccountListView;

        /// <summary>
        /// Built once from the global user, business and year ids. Both the background load and the
        /// transporter lookup in AfterSelect use it.
        /// </summary>
        private AccountOperationsSqlHelperBAL accountSqlHelperBAL;

        /// <summary>
        /// Filled in the work step of the async load and read in its completion step. It is null
        /// until the first load finishes.
        /// </summary>
        private List<AccountSqlHelperEntity> accountListEntity;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ctlEWaybillDetail"/> class.
        /// </summary>
        public ctlEWaybillDetail()
        {
            InitializeComponent();
            accountSqlHelperBAL = new AccountOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            //transport sub type
            transportSubTypeListView = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None, Width = 220, Top = 0 };
            transportSubTypeListView.Columns.Add("Sub Type", 200);
            Controls.Add(transportSubTypeListView);

            //shipment mode type
            shipModeTypeListView = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None, Width = 220, Top = 0 };
            shipModeTypeListView.Columns.Add("Mode", 200);
            Controls.Add(shipModeTypeListView);

            //Transporter Name
            transporterAccountListView = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None, Width = 320, Top = 0 };
            Controls.Add(transporterAccountListView);
            // Gives the transporter list an item before the first async load binds the accounts.
            transporterAccountListView.AddLoadingItem();
           
            txtTransporter.ListviewControl = transporterAccountListView;
            txtTransporter.DoNotClearListViewItems = true;
            txtTransporter.ShowListviewActualSize = true;
            txtTransporter.ListviewOnFocus = true;
            txtTransporter.AfterSelect += TxtTransporter_AfterSelect;
        }

        #endregion

        #region Private Events
        private void TxtTransporter_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // SelectedId is an object, and both null and an empty string mean no transporter is
            // picked, so no lookup is made.
            if (txtTransporter.SelectedId != null &&
                !string.IsNullOrEmpty(txtTransporter.SelectedId.ToString()))
            {
                // SelectedId must hold a GUID string here, because Guid.Parse throws
                // FormatException on anything else.
                AccountEntity accountEntity = accountSqlHelperBAL.GetAccount(Guid.Parse(txtTransporter.SelectedId.ToString()), false, true);
                if (accountEntity != null)
                {
                    // The account's LstVATNo replaces whatever was typed in the Transport GSTIN
                    // box. When no account comes back, the box is left as it was.
                    txtTransporterId.Text = accountEntity.AccountOption.LstVATNo;
                }


            }
        }

        #endregion

        #region Overrides / Async Methods
        /// <summary>
        /// Does the load select list async records.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // This step only stores the fetched accounts in the field and touches no controls. The
            // completion step does all the control work.
            accountListEntity = accountSqlHelperBAL.GetAccountListByType((short)AccountGroupCategoryEnum.Transporter,"");
            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the LoadSelectAsync control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {


            // On error or cancellation the list and the name are left as they were, but the base
            // completion below still runs.
            if (e.Error == null && !e.Cancelled)
            {
                // Aligns the list's right edge with the control's. At the designed 657x309 size,
                // the 320-wide list gets Left 337 and Height 259.
                transporterAccountListView.Left = Width - transporterAccountListView.Width;
                transporterAccountListView.Height = Height - 50;
                // BindEwaybill sets only the transporter's SelectedId, so the name shown in the
                // box is resolved here from the fetched accounts.
                if (accountListEntity != null && txtTransporter.SelectedId != null &&
                    !string.IsNullOrEmpty(Convert.ToString(txtTransporter.SelectedId)))
                {
                    Guid accountId = Guid.Parse(Convert.ToString(txtTransporter.SelectedId));
                    var item = accountListEntity.Where(w => w.AccountId == accountId).FirstOrDefault();
                    if (item != null)
                    {
                        txtTransporter.Text = item.AccountName;
                    }
                    else
                    {
                        // An id not found among the fetched accounts clears the text. SelectedId
                        // keeps its value, so Done can still save that id.
                        txtTransporter.Text = string.Empty;
                    }

                }
                BindAccountListviewWithCity(transporterAccountListView, accountListEntity);
                transporterAccountListView.Columns.Clear();
                // The single column is sized from the list width, so 320 - 20 gives a 300-pixel
                // column.
                transporterAccountListView.Columns.Add("Transporter Name", transporterAccountListView.Width - 20);


               
            }
            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Binds the ewaybill.
        /// </summary>
        /// <param name="ewaybillDetailEntity">The ewaybill detail entity.</param>
        /// <param name="voucherValue">The voucher value.</param>
        public void BindEwaybill(EWaybillDetailEntity ewaybillDetailEntity, decimal voucherValue)
        {
            this.ewaybillDetailEntity = ewaybillDetailEntity;
           
            // Both labels use the business amount format. The limit comes from the business tax
            // settings, not from the entity.
            lblDefinedLimit.Text = string.Format("Start Limit : {0}",SettingVariables.Business.BusinessTax.EWayBillLimit.ToString(SettingVariables.Business.AmountFormat));
            lblVoucherValue.Text = string.Format("Voucher Value: {0}", voucherValue.ToString(SettingVariables.Business.AmountFormat));
            // Turns red only when the voucher value is below the start limit, for example a limit
            // of 50000 against a voucher of 40000. Equal values keep the default colour.
            if (SettingVariables.Business.BusinessTax.EWayBillLimit > voucherValue)
                lblVoucherValue.ForeColor = Color.Red;

            //---------------Transport Sub type--------------------------
        transportSubTypeListView.Items.Clear();
            // Each enum member becomes a row with its value as a short in Tag and text made from
            // its name. Clearing first stops repeated binds from duplicating rows.
            foreach (TransportSubTypeEnum item in Enum.GetValues(typeof(TransportSubTypeEnum)).Cast<TransportSubTypeEnum>())
            {
                ListViewItem lvItem = new ListViewItem { Tag = (short)item, Text = DataTypeConversion.ReplaceUnderScoreWithSpace(item.ToString()) };
                transportSubTypeListView.Items.Add(lvItem);
            }
            txtSubType.ListviewControl = transportSubTypeListView;
            txtSubType.ListviewOnFocus = true;
            txtSubType.ShowListviewActualSize = true;
            txtSubType.DoNotClearListViewItems = true;
            // Uses the same right-aligned placement as the transporter list. At the designed size
            // this gives Left 657 - 220 = 437 and Height 259.
            transportSubTypeListView.Left = Width - transportSubTypeListView.Width;
            transportSubTypeListView.Height = Height - 50;
            //---------------Transport Sub type--------------------------
           
            //---------------Ship Mode Type--------------------------
            shipModeTypeListView.Items.Clear();

            foreach (ShipModeTypeEnum item in Enum.GetValues(typeof(ShipModeTypeEnum)).Cast<ShipModeTypeEnum>())
            {
                ListViewItem lvItem = new ListViewItem { Tag = (short)item, Text = DataTypeConversion.ReplaceUnderScoreWithSpace(item.ToString()) };
                shipModeTypeListView.Items.Add(lvItem);
            }

            txtMode.ListviewControl = shipModeTypeListView;
            txtMode.ListviewOnFocus = true;
            txtMode.ShowListviewActualSize = true;
            txtMode.DoNotClearListViewItems = true;

            shipModeTypeListView.Left = Width - shipModeTypeListView.Width;
            shipModeTypeListView.Height = Height - 50;

            //---------------Ship Mode Type--------------------------
            txtDated.TextBoxDate = ewaybillDetailEntity.Dated;
            // A null distance shows as 0. Done writes the box back, so after a save the entity
            // holds 0 rather than null.
            txtDistance.TextBoxDecimal = ewaybillDetailEntity.Distance.HasValue  ?  ewaybillDetailEntity.Distance.Value : 0;
            txtDocumentRRNumber.Text = ewaybillDetailEntity.AirWayBillNumber;
            txtEWaybillDate.TextBoxDate = ewaybillDetailEntity.EWayDates;
            txtEWaybillNumber.Text = ewaybillDetailEntity.EWayBillNumber;

            // A value of 0 means no mode is stored and leaves the box empty. Any other value is
            // cast to the enum, and a value with no matching member shows as its number.
            if (ewaybillDetailEntity.TransportModeTypeId != 0)
            {
                txtMode.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(((ShipModeTypeEnum)ewaybillDetailEntity.TransportModeTypeId).ToString());
                // SelectedId is set alongside Text because Done reads the id, not the text.
                txtMode.SelectedId = ewaybillDetailEntity.TransportModeTypeId;

            }
            if (ewaybillDetailEntity.TransportSubTypeId != 0)
            {
                txtSubType.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(((TransportSubTypeEnum)ewaybillDetailEntity.TransportSubTypeId).ToString());
                txtSubType.SelectedId = ewaybillDetailEntity.TransportSubTypeId;
            }

            // Only the id is set here. The completion step of the load started below fills in the
            // transporter's name.
            txtTransporter.SelectedId = ewaybillDetailEntity.TransportAccountId;
            txtTransporterId.Text = ewaybillDetailEntity.TransportId;
            txtVehicleNumber.Text = ewaybillDetailEntity.VehicleNumber;
            // Reloads the transporter accounts on every bind, then resolves the name for the id
            // set above.
            LoadSelectListAsync(null);
        }

        #endregion

        #region Events

        #region Click Events
        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel tells the host nothing was saved. With no handler attached, the click does
            // nothing.
            if (CloseEvent != null)
                CloseEvent(sender, new WindowCloseEventArgs { Result = DialogResult.Cancel });
        }

        /// <summary>
        /// Handles the Click event of the btnDone control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnDone_Click(object sender, EventArgs e)
        {

            // The host form must be a RenneLia.BaseWindow, since the cast throws
            // InvalidCastException otherwise. The check covers the inputs inside normalPanel1.
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(normalPanel1, false))
                return;


            // Typed text is not enough. A transporter must be picked from the list so that there
            // is an account id to save.
            if (txtTransporter.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(txtTransporter.SelectedId)))
            {
                txtTransporter.SetFocus();
                return;
            }

           
           
            // Writes into the instance given to BindEwaybill, so the caller's object changes even
            // if no SaveEvent handler is attached.
            ewaybillDetailEntity.AirWayBillNumber = txtDocumentRRNumber.Text;
            ewaybillDetailEntity.Dated = txtDated.TextBoxDate;
            ewaybillDetailEntity.Distance = txtDistance.TextBoxDecimal;
            ewaybillDetailEntity.EWayBillNumber = txtEWaybillNumber.Text;
            ewaybillDetailEntity.EWayDates = txtEWaybillDate.TextBoxDate;
            ewaybillDetailEntity.TransportAccountId = Guid.Parse(Convert.ToString(txtTransporter.SelectedId));
            ewaybillDetailEntity.TransportId = txtTransporterId.Text;
            // Mode and sub type ids are parsed from the text of SelectedId, so each must hold a
            // value that short.Parse accepts.
            ewaybillDetailEntity.TransportModeTypeId = short.Parse(Convert.ToString(txtMode.SelectedId));
            ewaybillDetailEntity.TransportSubTypeId = short.Parse(Convert.ToString(txtSubType.SelectedId));
            ewaybillDetailEntity.VehicleNumber = txtVehicleNumber.Text; 
            // The host receives the edited entity as AdditionalInfo, with OK as the answer.
            if (SaveEvent != null)
                SaveEvent(sender, new SaveEventArgs { DialogAnswer = DialogResult.OK, AdditionalInfo = ewaybillDetailEntity });
        }
        #endregion

        #endregion

        /// <summary>
        /// Wired to Load by the designer but empty. All setup happens in the constructor and in
        /// BindEwaybill.
        /// </summary>
        private void ctlEWaybillDetail_Load(object sender, EventArgs e)
        {

        }

        private void lblNewTransport_Click(object sender, EventArgs e)
        {
            // Raised with Retry, which sets it apart from Close's Cancel result. The control
            // itself creates no account.
            if (NewTransport != null)
                NewTransport(sender, new WindowCloseEventArgs { Result = DialogResult.Retry });
        }

        private void lblReloadTransportList_Click(object sender, EventArgs e)
        {
            // Reruns the load that BindEwaybill starts, rebinding the transporter list and
            // resolving the selected name again.
            LoadSelectListAsync(null);
        }

    }
}
