/*
 * Edits one currency record (its name, short code and sub-currency name) in a user control hosted
 * on a parent form. Save validates the fields, builds a CurrencyEntity and hands it to the
 * currency BAL. It then raises SaveEvent with the id the BAL returns and clears the inputs. The
 * inherited Id is the shared state: LoadCurrency sets it, ClearInput nulls it, and Save and Delete
 * read it. Close only raises ControlCloseEvent with a No result and leaves closing to the
 * subscriber.
 */
using System;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common.Resources;
using RenneLia.Common;
using RenneLia.EventArguments;
using RenneLia.CommonEntities;

namespace RenneLia.CommonUserControls
{
    
    public partial class ctlCurrencyMaster : CommonControlsBase
    {
        private CurrencyMasterBAL currencyMasterBAL;
   
        public ctlCurrencyMaster()
        {
            InitializeComponent();
            currencyMasterBAL = new CurrencyMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                      GlobalVariables.YearId);
            // InitializeComponent has already created and placed ListViewCtl, so it can be hidden
            // here.
            ListViewCtl.Visible = false;
        }

        

        private void ctlCurrencyMaster_Load(object sender, EventArgs e)
        {

        }

        public override void ClearInput()
        {
            // With Id null, the next save sends CurrencyId 0.
            Id = null;
            txtSubCurrencyName.Text = string.Empty;
            txtCurrencyCode.Text = string.Empty;
            txtCurrencyName.Text = string.Empty;
            txtCurrencyName.SetFocus();

            base.ClearInput();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BeforeMasterSave();

            // The parent form must be a RenneLia.BaseWindow, or this cast throws.
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlMain, false))
                return;

            short currencyId = 0;
            if (Id != null)
            {

                // TryParse leaves currencyId at 0 when Id is not a number or falls outside Int16,
                // as with "40000".
                Int16.TryParse(Id.ToString(), out currencyId);
            }
            CurrencyEntity currency = new CurrencyEntity()
            {
                ShortName = txtCurrencyCode.Text,
                CurrencyName = txtCurrencyName.Text,
                CurrencyId = currencyId,
                LooseCurrencyName=txtSubCurrencyName.Text
            };
            
            currencyId = currencyMasterBAL.AddUpdateCurrency(currency);

            if (SaveEvent != null)
            {
                // SaveEvent fires before ClearInput, so handlers can still read the entered
                // values.
                SaveEvent(this,new SaveEventArgs(){Id = currencyId,DialogAnswer=System.Windows.Forms.DialogResult.OK});
            }
            ClearInput();
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
                ControlCloseEvent(this, new WindowCloseEventArgs() { Result = System.Windows.Forms.DialogResult.No });       
        }

        public void LoadCurrency(short currencyId)
        {
            CurrencyEntity currency = currencyMasterBAL.GetCurrenciesByCurrencyId(currencyId);
            if(currency != null)
            {
                // ClearInput nulls Id, so it must run before Id is set, or the loaded id would be
                // lost.
                ClearInput();
                Id = currencyId;
                txtSubCurrencyName.Text=currency.LooseCurrencyName;
                txtCurrencyCode.Text = currency.ShortName;
                txtCurrencyName.Text = currency.CurrencyName;
                txtCurrencyName.SetFocus();
            }
        }

        private void SetDefaultCurrency(short currencyId)
        {
            if (currencyMasterBAL.SetDefaultCurrency(currencyId, (int)GlobalVariables.CountryId))
                ShowMessage("Default currency set successful.");
            else
                ShowMessage("Failed to set default currency.");
        }

        public override void Delete()
        {
            BeforeMasterDelete();
            if (Id != null)
            {
                // Id must hold integer text here, because int.Parse throws on anything else.
                if (currencyMasterBAL.DeleteCurrency(int.Parse(Id.ToString())))
                {
                    ClearInput();
                }
                else
                {
                    ShowMessage(GistResource.DeleteFailure);
                }
            }
            // base.Delete runs whether Id was null or the delete failed.
            base.Delete();
        }

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveEvent;
    }
}
