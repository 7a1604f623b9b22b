/*
 * Hosts a sales-entry user control inside the wrapper form and routes this form's toolbar, search,
 * print, delete and messaging actions either to that control or to other windows opened through
 * WindowManager. The constructor creates the control, docks it into pnlBody and subscribes to its
 * events and to the base form's events; when barcode or serial-number settings are on, it also
 * docks a barcode search bar whose results are passed into the sales control. Searching goes
 * through BindSearch, which attaches handlers and defines the fields, then
 * searchSingleEntry1_SearchingEvent, which queries SalesOperationsBAL, and then
 * searchSingleEntry1_FormClosedCompleted, which detaches the handlers and loads the picked sale.
 * The email, SMS and WhatsApp handlers all read the current voucher id from this.Id.Id, build a
 * text with MessageOperations.GetSalesMessage and pass it to SendAlertOperations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Linq;
using IO = System.IO;
using System.Configuration;

using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.CommonUserControls;

using RenneLia.Common.Settings;
using RenneLia.Common;
using RenneLia.BAL.GSTAPI.Integration;
using RenneLia.EventArguments;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.QuickPaySyncBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Reports.Core;
using Settings = RenneLia.Common.Settings;
using CustomControls = RenneLia.CustomControls;
using WindowManager = RenneLia.WindowManager;

namespace RenneLia.InventoryForms.SalesForm
{
    public partial class frmSales : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        /// <summary>
        /// Raised after the inner sales control reports a save. The same sender and arguments are
        /// passed on, so a window that opened this form sees the control's save result unchanged.
        /// </summary>
        public event EventHandler<RenneLia.EventArguments.SaveEventArgs> SaveSalesEvent;
        
        /// <summary>
        /// Created only in the constructor, and only when barcode or serial-number settings are
        /// enabled; otherwise it stays null and its handlers never run.
        /// </summary>
        RenneLia.SalesUserControls.ctlBarCodeSearch barCodeSearchControl;
        /// <summary>
        /// Keeps the debtor account window opened from the toolbar, so that
        /// accountForm_SaveAccountEvent can unsubscribe from that same instance.
        /// </summary>
        RenneLia.AccountForms.frmAccount accountForm;
        /// <summary>
        /// Keeps the product window opened from the toolbar, so that both of its handlers can
        /// detach from the same instance whichever event fires first.
        /// </summary>
        frmProduct productForm;
        /// <summary>
        /// Created on the first attachment click and then reused, so its SaveEvent and CloseEvent
        /// handlers are attached only once.
        /// </summary>
        ctlAttachment attachmentControl;
        public frmSales()
        {
            // Must run first because pnlBody is created here and the sales control is added into
            // it on the next lines.
            InitializeComponent();            
            ctlSales1 = new RenneLia.SalesUserControls.ctlSales();            
            pnlBody.Controls.Add(ctlSales1);
            ctlSales1.Dock = DockStyle.Fill;
            CanClear = true;
            CanDelete = true;
            CanList = true;
            CanSearch = true;
            CanPrint = false;
            ctlSales1.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlSales1_ControlCloseEvent);
            ctlSales1.SaveSalesEvent += new EventHandler<SaveEventArgs>(ctlSales1_SaveAccountEvent);
            ctlSales1.NewTransporterEvent += new EventHandler<WindowCloseEventArgs>(CtlSales1_NewTransporterEvent);
            ctlSales1.OpenShipAddressForm += new EventHandler<SaveEventArgs>(CtlSales1_OpenShipAddressForm);            
            this.OnCloning += new EventHandler<EventArgs>(FrmSales_OnCloning);
            this.AfterF2Selected += new EventHandler<F2KeyDownEventArgs>(FrmSales_AfterF2Selected);
            this.WhatsAppClickEvent += new EventHandler<PrintEventArgs>(FrmSales_WhatsAppClickEvent);
            this.SMSClickEvent += new EventHandler<PrintEventArgs>(FrmSales_SMSClickEvent);
            this.EmailClickEvent += new EventHandler<PrintEventArgs>(FrmSales_EmailClickEvent);
            this.EmailSMSWhatsAppOptionSelectedEvent += new EventHandler<PrintEventArgs>(FrmSales_EmailSMSWhatsAppOptionSelectedEvent);      
            // The value is read once, at construction, so only a user whose role is Administrator
            // when the window is built sees the bill-number reset button.
            this.btnResetBillNumber.Visible = RenneLia.Common.GlobalVariables.UserRole == Enums.Role.Administrator;
            
            // Either setting needs the lookup bar: barcodes resolve to batches and serial numbers
            // resolve through the bulk-serial path in BarCodeSearchControl_AfterSearch.
            if (RenneLia.Common.Settings.SettingVariables.Business.BarcodeAllowed || RenneLia.Common.Settings.SettingVariables.Product.EnableSerialNumber)
            {
                this.barCodeSearchControl = new RenneLia.SalesUserControls.ctlBarCodeSearch { Visible = true };
                this.barCodeSearchControl.AfterSearch += new EventHandler<SearchEventArgs>(this.BarCodeSearchControl_AfterSearch);
                this.barCodeSearchControl.SearchEnd += new EventHandler<SaveEventArgs>(this.BarCodeSearchControl_SearchEnd);
                // Added to the form's own Controls rather than pnlBody and docked to the top, so
                // it sits above the sales entry area.
                this.Controls.Add(barCodeSearchControl);
                this.barCodeSearchControl.Dock = DockStyle.Top;                
            }                        
        }             

        /// <summary>
        /// The account id arrives in e.Id and is converted to a string and parsed, so a value that
        /// is not a Guid throws FormatException before the ship-address window loads anything.
        /// </summary>
        private void CtlSales1_OpenShipAddressForm(object sender, SaveEventArgs e)
        {
            RenneLia.Forms.AccountForms.frmAccountShipAddress frmAccountShipAddress = ((RenneLia.Forms.AccountForms.frmAccountShipAddress)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.AccountShipAddress, true, false, null, false));            
            frmAccountShipAddress.LoadShipAddress(Guid.Parse(e.Id.ToString()));
        }

        private void FrmSales_EmailSMSWhatsAppOptionSelectedEvent(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// Sends the current invoice by email with a dot-matrix text rendering as the attachment.
        /// The preview form is created only as a helper to build the invoice entity and text, and
        /// it is closed and disposed at the end whether or not a mail went out.
        /// </summary>
        private void FrmSales_EmailClickEvent(object sender, PrintEventArgs e)
        {
            MessageOperations messageSender = new MessageOperations();
            // e.Id carries any address typed by the user; an empty string means none was given, so
            // the invoice's own email is used.
            string emailAddress = ((object)e.Id).ToString();
            
            RenneLia.ReportForms.Invoices.frmSalesInvoicePreview printer = new RenneLia.ReportForms.Invoices.frmSalesInvoicePreview();
            // this.Id.Id is the id of the sale currently loaded in the form; it is parsed to a
            // Guid to fetch the invoice data.
            InvoiceEntity invoiceEntity = printer.PrepareInvoiceEntity(Guid.Parse(this.Id.Id.ToString())); 
            if (invoiceEntity != null)
            {
                if (string.IsNullOrEmpty(emailAddress) && !string.IsNullOrEmpty(invoiceEntity.Email))
                {
                    emailAddress = invoiceEntity.Email;
                }
                // When neither the typed value nor the invoice supplies an address, nothing is
                // written or sent and no message is shown.
                if (!string.IsNullOrEmpty(emailAddress))
                {
                    // The folder is created on demand so that WriteAllText below does not fail on
                    // a first run.
                    string attachmentPath = System.IO.Path.Combine(RenneLia.Common.Settings.SettingVariables.SystemSettings.ReportSettingPath, "EmailInvoice");
                    if (!IO.Directory.Exists(attachmentPath))
                    {
                        IO.Directory.CreateDirectory(attachmentPath);
                    }
                    string dotMxContent = printer.GetDotMetrixInvoice(invoiceEntity);
                    // The file is named after the sale id, for example a sale with id X is written
                    // to EmailInvoice\X.txt, so sending the same invoice again overwrites the
                    // earlier file.
                    attachmentPath = System.IO.Path.Combine(attachmentPath, string.Format("{0}.txt", this.Id.Id.ToString()));
                    System.IO.File.WriteAllText(attachmentPath, dotMxContent);
                    string message = messageSender.GetSalesMessage(RenneLia.Common.GlobalVariables.BusinessName, invoiceEntity.CustomerName, invoiceEntity.InvoiceNumber, invoiceEntity.InvoiceDate, invoiceEntity.BillTotal);
                    bool success;
                    SendAlertOperations sendAlert = new SendAlertOperations(emailAddress, message, invoiceEntity.InvoiceType, attachmentPath);
                    // The outcome comes back through the out flag and decides which of the two
                    // messages is shown over the sales control.
                    sendAlert.SendEmail(out success);
                    if (success)
                    {
                        this.ShowMessage(ctlSales1, "Email", "Email initiated.", MessageBoxIcon.Information);
                    }
                    else
                    {
                        this.ShowMessage(ctlSales1, "Email", "Sending email failed.", MessageBoxIcon.Error);
                    }
                }
            }

            printer.Close();
            printer.Dispose();
        }

        /// <summary>
        /// Sends an SMS for the current sale. Unlike email and WhatsApp, it reads the sale through
        /// SalesOperationsSqlHelperBAL.GetSale rather than the invoice preview, and it sends no
        /// attachment.
        /// </summary>
        private void FrmSales_SMSClickEvent(object sender, PrintEventArgs e)
        {                   
            string phoneNumber = ((object)e.Id).ToString();

            MessageOperations messageSender = new MessageOperations();
            SaleEntity sale = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(Guid.Parse(this.Id.Id.ToString()));             
            if (sale != null)
            {                
                // The fallback number is Phone1 of the sale's account address, used only when no
                // number was typed and an address exists.
                if (string.IsNullOrEmpty(phoneNumber) && sale.SalesAccountAddress != null)
                {
                    phoneNumber = sale.SalesAccountAddress.Phone1;
                }
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    // The text uses the account name and the grand total from the sale entity,
                    // whereas the email and WhatsApp paths take the customer name and bill total
                    // from the invoice entity.
                    string message = messageSender.GetSalesMessage(RenneLia.Common.GlobalVariables.BusinessName, sale.Account.AccountName, sale.InvoiceNumber, sale.InvoiceDate, sale.GrandTotal);                    
                    bool success;
                    SendAlertOperations sendAlert = new SendAlertOperations(phoneNumber, message);
                    sendAlert.SendSMS(out success);

                    if (success)
                    {
                        this.ShowMessage(ctlSales1, "SMS", "SMS message initiated.", MessageBoxIcon.Information);
                    }
                    else
                    {
                        this.ShowMessage(ctlSales1, "SMS", "Fail to send SMS.", MessageBoxIcon.Error);
                    }
                }
            }             
        }

        /// <summary>
        /// Sends the current invoice as a PDF over WhatsApp. The PDF is exported before the phone
        /// number is checked, so the file is written even when no number is found and nothing is
        /// sent.
        /// </summary>
        private void FrmSales_WhatsAppClickEvent(object sender, PrintEventArgs e)
        {
            string attachmentPath = System.IO.Path.Combine(RenneLia.Common.Settings.SettingVariables.SystemSettings.ReportSettingPath, "WhatsAppInvoice");
            if(!IO.Directory.Exists(attachmentPath))
            {
                IO.Directory.CreateDirectory(attachmentPath);
            }

            // The file name is the sale id, for example WhatsAppInvoice\X.pdf, so each new send
            // overwrites the previous export for that sale.
            attachmentPath = System.IO.Path.Combine(attachmentPath, string.Format("{0}.pdf", this.Id.Id.ToString()));

            string phoneNumber = ((object)e.Id).ToString();
            MessageOperations messageSender = new MessageOperations();
            RenneLia.ReportForms.Invoices.frmSalesInvoicePreview printer = new RenneLia.ReportForms.Invoices.frmSalesInvoicePreview();
            // ExportPDF both writes the file and returns the invoice data; a null result skips
            // sending and shows no message.
            InvoiceEntity invoiceEntity = printer.ExportPDF(attachmentPath, Guid.Parse(this.Id.Id.ToString())); 
            if (invoiceEntity != null)
            {
                // An empty Phone passes this null test, but the IsNullOrEmpty check below then
                // stops the send.
                if (string.IsNullOrEmpty(phoneNumber) && invoiceEntity.Phone != null)
                {
                    phoneNumber = invoiceEntity.Phone;
                }

                if (!string.IsNullOrEmpty(phoneNumber))
                {                    
                    string message = messageSender.GetSalesMessage(RenneLia.Common.GlobalVariables.BusinessName, invoiceEntity.CustomerName, invoiceEntity.InvoiceNumber, invoiceEntity.InvoiceDate, invoiceEntity.BillTotal);                    
                    SendAlertOperations sendAlert = new SendAlertOperations(phoneNumber, message, invoiceEntity.InvoiceType, attachmentPath);
                    // The call passes a fixed version label, the business phone, the business id
                    // and the MessageAPIURL app setting; ConfigurationManager returns null for a
                    // missing key.
                    sendAlert.SendWhatsApp("BetaV1.0", invoiceEntity.BusinessPhone, RenneLia.Common.GlobalVariables.BusinessId, ConfigurationManager.AppSettings["MessageAPIURL"]);
                    // This call reports no success flag, so the information message is shown every
                    // time the send is attempted.
                    this.ShowMessage(ctlSales1, "Whatsapp", "Whatsapp message initiated.", MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Sets CloseAfterSave, the same flag this form's ClearInput checks in order to close
        /// rather than clear.
        /// </summary>
        void CtlSales1_NewTransporterEvent(object sender, WindowCloseEventArgs e)
        {            
            RenneLia.AccountForms.frmAccount accountForm_ = ((RenneLia.AccountForms.frmAccount)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.TransporterMaster, true, false, null, false));
            accountForm_.CloseAfterSave = true;
        }
        void BarCodeSearchControl_SearchEnd(object sender, SaveEventArgs e)
        {
            this.ctlSales1.BarcodeSeachEnd();
        }
        /// <summary>
        /// Handles three cases. A non-null value from any field other than "Bulk Serial" selects
        /// one item; "Bulk Serial" expands a range; and a null value from another field does
        /// nothing.
        /// </summary>
        void BarCodeSearchControl_AfterSearch(object sender, RenneLia.EventArguments.SearchEventArgs e)
        {
            if (e.SearchValue != null && e.FieldName != "Bulk Serial")
            {
                // The search may return either a ready serial entity or a plain batch id, which is
                // wrapped into a new entity.
                SerialNumberSearchEntity serial = e.SearchValue as SerialNumberSearchEntity;
                if (serial == null)
                {
                    // The value's string form must be a Guid, otherwise Guid.Parse throws
                    // FormatException.
                    serial = new SerialNumberSearchEntity { BatchId = Guid.Parse(Convert.ToString( e.SearchValue))};
                }
                this.ctlSales1.SelectBarCode(serial);
            }
            else if(e.FieldName == "Bulk Serial")
            {                
                // Bulk input has the form start-count and is split on every '-'. For "AB100-3",
                // nums is ["AB100","3"]; text with no dash leaves one part and nothing is searched
                // after the message is hidden.
                string[] nums = e.SearchValue.ToString().Split(new char[] { '-' });                
                string bnum = string.Empty;
                int count = 0;
                Decimal value = 0;
                this.HideMessage();
                if(nums.Length > 1)
                {
                    List<SerialNumberSearchEntity> serialNumberSearchEntityList = new List<SerialNumberSearchEntity>();
                    ProductOperationsBAL productBAL = new RenneLia.BAL.Master.ProductBAL.ProductOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
                    bnum = nums[0];
                    string partString = string.Empty;
                    // The first part is split into a text prefix and a starting number using the
                    // two ValidateInput helpers. If they return index 2 and value 100 for "AB100",
                    // the loop below searches AB100, AB101 and AB102.
                    int partIndex = RenneLia.Common.ValidateInput.GetNumberStartFromIndex(bnum);
                    // When the index is -1, the prefix stays empty and value stays 0, so the
                    // searched texts are "0", "1", "2" and so on.
                    if(partIndex != -1)
                    {
                        partString = bnum.Substring(0, partIndex);
                        value = RenneLia.Common.ValidateInput.GetNumberStartFromValue(bnum);
                    }

                    // A count that does not parse, such as "x" or a middle part of "A-B-3", leaves
                    // count at 0, so the loop does nothing and "Not found" is shown.
                    int.TryParse(nums[1].Trim(), out count);
                    string searchText = string.Empty;
                    bool found = false;
                    for(int i = 0;i < count;i++)
                    {
                        searchText = string.Format("{0}{1}", partString, value);
                        value++;
                        // Each candidate is looked up on its own; serials that are not available
                        // are skipped, so the list can be shorter than count.
                        SerialNumberSearchEntity availableSerial = productBAL.GetAvailableSerialNumber(searchText);
                        if(availableSerial != null)
                        {
                            serialNumberSearchEntityList.Add(availableSerial);
                            found = true;
                        }
                        
                    }

                    if(found)
                    {
                        // Both the found list and the requested count are passed on, so the
                        // control receives the gap between what was asked for and what was found.
                        this.ctlSales1.SetSerialNumbers(serialNumberSearchEntityList, count);
                    }
                    else
                    {
                        this.ShowMessage(string.Format("Not found {0}", e.SearchValue));
                    }
                }                
            }
        }

        /// <summary>
        /// Only an Account-type F2 selection triggers a reload of the debtor list in the sales
        /// control; other F2 types are ignored here.
        /// </summary>
        void FrmSales_AfterF2Selected(object sender, F2KeyDownEventArgs e)
        {
            if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.Account)
            {
                this.ctlSales1.LoadDebtors();
            }
        }

        void FrmSales_OnCloning(object sender, EventArgs e)
        {
            this.ctlSales1.Cloning();
        }

        /// <summary>
        /// When the form was opened with CloseAfterSave set, clearing closes the window instead;
        /// otherwise the sales control is cleared before the base form's own clearing runs.
        /// </summary>
        protected override void ClearInput()
        {
            if (this.CloseAfterSave)
            {
                this.Close();
            }
            else
            {
                this.ctlSales1.ClearInput();
                base.ClearInput();
            }
        }
                
        /// <summary>
        /// The sales control decides the dialog result; the form copies it before closing so the
        /// caller of the window can read it.
        /// </summary>
        void ctlSales1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.DialogResult = e.Result;
            this.Close();
        }        

        /// <summary>
        /// The order is fixed: set DialogResult, notify outside subscribers, then run AfterSave, so
        /// subscribers see the result before any printing starts.
        /// </summary>
        void ctlSales1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            this.DialogResult = e.DialogAnswer;
            if (SaveSalesEvent != null)
            {
                SaveSalesEvent(sender, e);
            }
            this.AfterSave();            
        }
        protected override void AfterSave()
        {
            // Printing uses the parent voucher type and the selected voucher type cast to short,
            // the same pair that tsbConfigurePrint_Click passes to the print configuration window.
            this.PrintAfterSave(ctlSales1.ParentVoucherTypeEnum, (short)ctlSales1.SelectedVoucherTypeEnum, ctlSales1, true);
            base.AfterSave();
        }
        RenneLia.SalesUserControls.ctlSales ctlSales1;
        
        /// <summary>
        /// Does nothing until a sale is loaded. When the configured invoice report name matches the
        /// custom invoice file name, the custom report viewer is used and titled with the file name
        /// minus its extension, for example "Inv.rdlc" gives "Inv"; otherwise the standard invoice
        /// preview prints or previews according to the flag.
        /// </summary>
        void LoadPrintPreviewInvoice(bool preview)
        {            
            if (this.Id != null)
            {
                if (string.Equals(Settings.SettingVariables.Sales.InvoiceRdlcName, SettingVariables.SystemSettings.CustomSalesInvoiceFileName))
                {
                    RenneLia.ReportForms.frmCustomReportPreview frmPreview = (RenneLia.ReportForms.frmCustomReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.CustomReportViewer, true, false, null, false);
                    frmPreview.ReportTitle = IO.Path.GetFileNameWithoutExtension(Settings.SettingVariables.SystemSettings.CustomSalesInvoiceFileName);
                    frmPreview.ShowSalesInvoice(Guid.Parse(this.Id.Id.ToString()));
                }
                else
                {
                    RenneLia.ReportForms.Invoices.frmSalesInvoicePreview printer = (RenneLia.ReportForms.Invoices.frmSalesInvoicePreview)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesInvoicePreview, true, false, null, false);
                    printer.PrintInvoice(Guid.Parse(this.Id.Id.ToString()), preview);
                }
            }
        }

        /// <summary>
        /// The invoice is shown first and the base form's preview handling runs afterwards.
        /// </summary>
        protected override void PrintPreview()
        {
            this.LoadPrintPreviewInvoice(true);
            base.PrintPreview();
        }

        protected override void Print()
        {
            this.LoadPrintPreviewInvoice(false);            
            base.Print();
        }

        /// <summary>
        /// The sales control performs its own delete before the base form's delete runs.
        /// </summary>
        protected override void Delete()
        {
            this.ctlSales1.Delete();
            base.Delete();
        }

        /// <summary>
        /// Reports the Sales window instance as closed to WindowManager.
        /// </summary>
        private void frmSales_FormClosed(object sender, FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Sales);
        }
                
        /// <summary>
        /// The optional entity is passed through unchanged, so a caller that already holds the sale
        /// can supply it along with the id.
        /// </summary>
        public void LoadSales(Guid salesId, RenneLia.Vouchers.InventoryEntities.SaleEntity paramSalesentity = null)
        {
            this.ctlSales1.LoadSales(salesId, paramSalesentity);
        }

        protected override void List()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Inventory_List, true, false, null, false);
            base.List();
        }

        /// <summary>
        /// Handlers are attached by BindSearch every time search opens and removed in
        /// searchSingleEntry1_FormClosedCompleted, so each open and close pair keeps one
        /// subscription. The popup is placed 5 px from the form's right edge and 77 px (32 + 45)
        /// from the top.
        /// </summary>
        protected override void Search()
        {
            this.BindSearch();
            this.searchSingleEntry1.BringToFront();
            this.searchSingleEntry1.Visible = true;
            this.searchSingleEntry1.Left = this.Width - searchSingleEntry1.Width - 5;
            this.searchSingleEntry1.Top = 32 + 45;
            this.searchSingleEntry1.SetFocus();
            base.Search();
        }
        
        /// <summary>
        /// Defines nine searchable fields. The last caption comes from RefNumberCaption in the
        /// settings, and the searching handler compares against that same setting, so renaming it
        /// in settings keeps both in step.
        /// </summary>
        void BindSearch()
        {
            this.searchSingleEntry1.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            this.searchSingleEntry1.SearchingEvent += new EventHandler<SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            List<CustomControls.SearchField> searchFields = new List<CustomControls.SearchField>();
            CustomControls.SearchField searchField = new CustomControls.SearchField();
            searchField.FieldName = "Invoice Number";
            searchFields.Add(searchField);
            searchField = new CustomControls.SearchField();
            searchField.FieldName = "Invoice Date";
            // IsDate and IsNumeric mark the fields whose text is parsed as a date or an amount;
            // the handler accepts those fields only with the Equal operator.
            searchField.IsDate = true;
            searchFields.Add(searchField);
            searchField = new CustomControls.SearchField();
            searchField.FieldName = "Party Name";
            searchFields.Add(searchField);
            searchField = new CustomControls.SearchField();
            searchField.FieldName = "Mobile Number";
            searchFields.Add(searchField);
            searchField = new CustomControls.SearchField();
            searchField.FieldName = "Order Number";
            searchFields.Add(searchField);

            searchField = new CustomControls.SearchField();
            searchField.FieldName = "Order Date";
            searchField.IsDate = true;
            searchFields.Add(searchField);

            searchField = new CustomControls.SearchField();
            searchField.FieldName = "Amount";
            searchField.IsNumeric = true;
            searchFields.Add(searchField);


            searchField = new CustomControls.SearchField();
            searchField.FieldName = "Narration";
            searchFields.Add(searchField);

            searchField = new CustomControls.SearchField();
            searchField.FieldName = RenneLia.Common.Settings.SettingVariables.Sales.RefNumberCaption;
            searchFields.Add(searchField);
            
            this.searchSingleEntry1.SearchFields = searchFields;
        }

        /// <summary>
        /// Chooses a query by operator and then by field name. The reference-number field always
        /// uses an exact match whatever the operator, and date and amount fields are handled only
        /// under Equal. Any other pairing leaves salesCollection null, so the list is rebuilt with
        /// headers and no rows.
        /// </summary>
        void searchSingleEntry1_SearchingEvent(object sender, SearchEventArgs e)
        {
            // e.SearchValue must be non-null here, because ToString is called on it directly.
            string txtValue = e.SearchValue.ToString();
            SalesOperationsBAL sales = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<SaleEntity> salesCollection = null;
            if (e.SearchOperator == SearchOperators.Start)
            {
                if (e.FieldName == "Invoice Number")
                {
                    salesCollection = sales.GetVoucherStartWithInvoiceNo(txtValue);
                }
                else if (e.FieldName == "Party Name")
                {
                    salesCollection = sales.GetVoucherStartPartyName(txtValue);
                }
                else if (e.FieldName == "Order Number")
                {
                    salesCollection = sales.GetVoucherStartWithOrderNo(txtValue);
                }
                else if (e.FieldName == RenneLia.Common.Settings.SettingVariables.Sales.RefNumberCaption)
                {
                    salesCollection = sales.GetVoucherEqualRefNumber(txtValue);
                }
                else if (e.FieldName == "Narration")
                {
                    salesCollection = sales.GetVoucherStartWithNarration(txtValue);
                }
                else if (e.FieldName == "Mobile Number")
                {
                    salesCollection = sales.GetVoucherStartWithMobileNumber(txtValue);
                }
            }
            else if (e.SearchOperator == SearchOperators.End)
            {
                if (e.FieldName == "Invoice Number")
                {
                    salesCollection = sales.GetVoucherEndWithInvoiceNo(txtValue);
                }
                else if (e.FieldName == "Party Name")
                {
                    salesCollection = sales.GetVoucherEndsPartyName(txtValue);
                }
                else if (e.FieldName == "Order Number")
                {
                    salesCollection = sales.GetVoucherEndWithOrderNo(txtValue);
                }
                else if (e.FieldName == RenneLia.Common.Settings.SettingVariables.Sales.RefNumberCaption)
                {
                    salesCollection = sales.GetVoucherEqualRefNumber(txtValue);
                }
                else if (e.FieldName == "Narration")
                {
                    salesCollection = sales.GetVoucherEndWithNarration(txtValue);
                }
                else if (e.FieldName == "Mobile Number")
                {
                    salesCollection = sales.GetVoucherEndsWithMobileNumber(txtValue);
                }
            }
            else if (e.SearchOperator == SearchOperators.Contain)
            {
                if (e.FieldName == "Invoice Number")
                {
                    salesCollection = sales.GetVoucherContainInvoiceNo(txtValue);
                }
                else if (e.FieldName == "Party Name")
                {
                    salesCollection = sales.GetVoucherContainsPartyName(txtValue);
                }
                else if (e.FieldName == "Order Number")
                {
                    salesCollection = sales.GetVoucherContainOrderNo(txtValue);
                }
                else if (e.FieldName == RenneLia.Common.Settings.SettingVariables.Sales.RefNumberCaption)
                {
                    salesCollection = sales.GetVoucherEqualRefNumber(txtValue);
                }
                else if (e.FieldName == "Narration")
                {
                    salesCollection = sales.GetVoucherContainNarration(txtValue);
                }
                else if (e.FieldName == "Mobile Number")
                {
                    salesCollection = sales.GetVoucherContainMobileNumber(txtValue);
                }
            }
            else if (e.SearchOperator == SearchOperators.Equal)
            {
                if (e.FieldName == "Invoice Number")
                {
                    salesCollection = sales.GetVoucherEqualInvoiceNo(txtValue);
                }
                else if (e.FieldName == "Mobile Number")
                {
                    salesCollection = sales.GetVoucherEqualMobileNumber(txtValue);
                }
                else if (e.FieldName == "Party Name")
                {
                    salesCollection = sales.GetVoucherEqualPartyName(txtValue);
                }
                else if (e.FieldName == "Order Number")
                {
                    salesCollection = sales.GetVoucherEqualOrderNo(txtValue);
                }
                else if (e.FieldName == "Narration")
                {
                    salesCollection = sales.GetVoucherEqualNarration(txtValue);
                }
                else if (e.FieldName == RenneLia.Common.Settings.SettingVariables.Sales.RefNumberCaption)
                {
                    salesCollection = sales.GetVoucherEqualRefNumber(txtValue);
                }
                else if (e.FieldName == "Invoice Date")
                {
                    DateTime fromDate = GlobalVariables.CurrentDate.Date;
                    DateTime.TryParse(txtValue, out fromDate);
                    salesCollection = sales.GetVoucherEqualInvoiceDate(fromDate);
                }
                else if (e.FieldName == "Order Date")
                {
                    DateTime fromDate = GlobalVariables.CurrentDate.Date;
                    DateTime.TryParse(txtValue, out fromDate);
                    salesCollection = sales.GetVoucherEqualOrderDate(fromDate);
                }
                else if (e.FieldName == "Amount")
                {
                    // Text that cannot be parsed as a decimal leaves amount at 0, so the search
                    // looks for sales with a net amount of zero.
                    decimal amount = 0;
                    decimal.TryParse(txtValue, out amount);
                    salesCollection = sales.GetVoucherEqualNetAmount(amount);
                }
            }

            // Rows and columns are cleared and rebuilt on every search; the six headers are added
            // in the same order as the text and sub-items added to each row below.
            this.searchSingleEntry1.SearchListView.Items.Clear();
            this.searchSingleEntry1.SearchListView.Columns.Clear();
            ColumnHeader columnHeader = new ColumnHeader();
            columnHeader.Width = 100;
            columnHeader.Text = "Invoice Date";
            this.searchSingleEntry1.SearchListView.Columns.Add(columnHeader);

            columnHeader = new ColumnHeader();
            columnHeader.Width = 100;
            columnHeader.Text = "Invoice Number";
            this.searchSingleEntry1.SearchListView.Columns.Add(columnHeader);

            columnHeader = new ColumnHeader();
            columnHeader.Width = 200;
            columnHeader.Text = "Name";
            this.searchSingleEntry1.SearchListView.Columns.Add(columnHeader);

            columnHeader = new ColumnHeader();
            columnHeader.Width = 100;
            columnHeader.Text = "Order No";
            this.searchSingleEntry1.SearchListView.Columns.Add(columnHeader);

            columnHeader = new ColumnHeader();
            columnHeader.Width = 100;
            columnHeader.Text = "Order Date";
            this.searchSingleEntry1.SearchListView.Columns.Add(columnHeader);

            columnHeader = new ColumnHeader();
            columnHeader.Width = 100;
            columnHeader.Text = "Amount";
            columnHeader.TextAlign = HorizontalAlignment.Right;
            this.searchSingleEntry1.SearchListView.Columns.Add(columnHeader);

            if (salesCollection != null)
            {
                foreach (SaleEntity sale in salesCollection)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = sale.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
                    // Each row keeps the sale id in Tag, while the visible cells show date,
                    // number, party, order number, order date and total.
                    item.Tag = sale.SalesId;
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = sale.InvoiceNumber });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = sale.Account.AccountName });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = sale.OrderNumber });
                    // OrderDate is nullable; a sale without an order date shows an empty cell
                    // instead of throwing.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = sale.OrderDate == null ? string.Empty : sale.OrderDate.Value.ToString(SettingVariables.Business.DateFormat) });
                    // Amount and dates are formatted with the business settings, so the list
                    // follows the configured date and amount formats.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = sale.GrandTotal.ToString(SettingVariables.Business.AmountFormat) });
                    this.searchSingleEntry1.SearchListView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Detaches both handlers attached in BindSearch before anything else. A sale is loaded
        /// only when the popup closed with OK and carries an id; in every case focus returns to the
        /// sales control and the popup is hidden.
        /// </summary>
        void searchSingleEntry1_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            this.searchSingleEntry1.FormClosedCompleted -= new EventHandler<WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            this.searchSingleEntry1.SearchingEvent -= new EventHandler<SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            if (e.Id != null && e.Result == DialogResult.OK)
            {
                // The id's string form is parsed, so a non-Guid id throws before LoadSales is
                // called.
                Guid salesId = Guid.Parse(e.Id.Id.ToString());
                this.LoadSales(salesId);
            }
            this.ctlSales1.Focus();
            this.searchSingleEntry1.Visible = false;
        }
        
        /// <summary>
        /// Runs each time focus enters the form, so changes to settings show up the next time the
        /// user comes back. The challan button, the sales order button and its separator follow
        /// ShowOrder, and the e-way bill button follows EnableEWayBill.
        /// </summary>
        private void frmSales_Enter(object sender, EventArgs e)
        {
            this.tsbDeliveryChallan.Visible = Settings.SettingVariables.Business.ShowOrder;
            this.tsbUpdateEwayBill.Visible = Settings.SettingVariables.Business.BusinessTax.EnableEWayBill;
            this.tsbSalesOrderSeperator.Visible = Settings.SettingVariables.Business.ShowOrder;
            this.tsbSalesOrder.Visible = Settings.SettingVariables.Business.ShowOrder;
        }
        
        /// <summary>
        /// Clears only the sales control; unlike ClearInput, it neither calls the base clear nor
        /// checks CloseAfterSave.
        /// </summary>
        private void btnNewSale_Click(object sender, EventArgs e)
        {            
            this.ctlSales1.ClearInput();
        }

        /// <summary>
        /// This form is closed before the sales configuration window is opened.
        /// </summary>
        private void tsbSalesConfiguration_Click(object sender, EventArgs e)
        {
            this.Close();
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesConfiguration, true, false, null, false);
        }

        /// <summary>
        /// The debtor window closes itself after a save, and its save event lets this form refresh
        /// the debtor list in the sales control.
        /// </summary>
        private void tsbSundryDebtors_Click(object sender, EventArgs e)
        {
            accountForm = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowManager.WindowInstances.Sundry_Debtors, true, false, null, false);
            accountForm.CloseAfterSave = true;
            accountForm.SaveAccountEvent += new EventHandler<SaveEventArgs>(accountForm_SaveAccountEvent);
        }
        void accountForm_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // Unsubscribes on the first save it receives, so a later save in a reused window does
            // not call back here.
            this.accountForm.SaveAccountEvent -= new EventHandler<SaveEventArgs>(accountForm_SaveAccountEvent);
            // The list is reloaded only for a save with no error and a returned id.
            if (e.Error == null && e.Id != null)
            {
                this.ctlSales1.LoadDebtors();
            }
        }

        /// <summary>
        /// Subscribes to both save and close; whichever arrives first removes both handlers, so the
        /// product window never calls back twice. Neither handler refreshes the sales control.
        /// </summary>
        private void tsbProduct_Click(object sender, EventArgs e)
        {           
            this.productForm = (frmProduct)WindowManager.OpenWindow(WindowManager.WindowInstances.Product, true, false, null, false);
            this.productForm.CloseAfterSave = true;
            this.productForm.SaveProductEvent += new EventHandler<SaveEventArgs>(productForm_SaveAccountEvent);
            this.productForm.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(productForm_ControlCloseEvent);
        }

        void productForm_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.productForm.SaveProductEvent -= new EventHandler<SaveEventArgs>(productForm_SaveAccountEvent);
            this.productForm.ControlCloseEvent -= new EventHandler<WindowCloseEventArgs>(productForm_ControlCloseEvent);
        }

        void productForm_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            this.productForm.ControlCloseEvent -= new EventHandler<WindowCloseEventArgs>(productForm_ControlCloseEvent);
            this.productForm.SaveProductEvent -= new EventHandler<SaveEventArgs>(productForm_SaveAccountEvent);
        }

        /// <summary>
        /// This menu handler and the ledger, book and voucher handlers below each open one
        /// WindowManager window with the same flags; none of them passes data from the current
        /// sale.
        /// </summary>
        private void cashBankBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Cash_Book, true, false, null, false);
        }

        private void salesRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Book, true, false, null, false);
        }

        private void dayBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Day_Book, true, false, null, false);
        }

        private void debtorsLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sundry_Debtors_Ledger, true, false, null, false);
        }

        private void creditorsLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sundry_Creditors_Ledger, true, false, null, false);
        }

        private void otherLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Other_Ledger, true, false, null, false);
        }

        private void paymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Payment, true, false, null, false);
        }

        private void receiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Receipt, true, false, null, false);
        }

        private void pnlBody_Paint(object sender, PaintEventArgs e)
        {

        }

        private void salesReturntoolStripMenuItem10_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Return, true, false, null, false);
        }

        private void frmSales_KeyDown(object sender, KeyEventArgs e)
        {           
        }

        /// <summary>
        /// Reachable only by administrators, because the constructor hides the button for every
        /// other role.
        /// </summary>
        private void btnResetBillNumber_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.RegenrateSalesBillNumber, true, false, null, false);
        }

        private void cbtnConfigPrint_Click(object sender, EventArgs e)
        {
            
        }

        private void tsbDeliveryChallan_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Delivery_Challan, true, false, null, false);
        }

        private void tsbUpdateEwayBill_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.EWayBillListUpdate, true, false, null, false);
        }        

        private void tsbProductLedger_Click(object sender, EventArgs e)
        {           
        }

        private void pOSSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.POSSales, true, false, null, false);
        }

        private void TsbDuplicateSales_Click(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// The designer wires the challan button's Click to this handler, which opens the
        /// Delivery_Challan window.
        /// </summary>
        private void tsbDeliveryChallan_Click_1(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Delivery_Challan, true, false, null, false);
        }

        /// <summary>
        /// Uses the overload of OpenWindow with only the instance argument, then binds the window
        /// to the voucher types of the sale being edited.
        /// </summary>
        private void tsbConfigurePrint_Click(object sender, EventArgs e)
        {
            RenneLia.ConfigurationForms.frmInvVoucherPrintConfig frmConfigPrint = (RenneLia.ConfigurationForms.frmInvVoucherPrintConfig)WindowManager.OpenWindow(WindowManager.WindowInstances.InvVoucherPrintConfig);
            frmConfigPrint.BindDetails(this.ctlSales1.ParentVoucherTypeEnum, (short)this.ctlSales1.SelectedVoucherTypeEnum);
        }

        /// <summary>
        /// Opens another Sales window; this is the only call in the form that passes true as the
        /// last OpenWindow argument.
        /// </summary>
        private void tsbDuplicate_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true, false, null, true);
        }

        private void tsbSalesOrder_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesOrder, true, false, null, false);
        }

        /// <summary>
        /// The attachment panel is created once and added to the form's controls; BindAttachments
        /// then reloads its contents on every click before it is shown as a popup.
        /// </summary>
        private void tsbAttachment_Click(object sender, EventArgs e)
        {
            if(this.attachmentControl == null)
            {
                this.attachmentControl = new ctlAttachment();
                this.attachmentControl.SaveEvent += new EventHandler<SaveEventArgs>(this.AttachmentControl_SaveEvent);
                this.attachmentControl.CloseEvent += new EventHandler<WindowCloseEventArgs>(this.AttachmentControl_CloseEvent);
                this.Controls.Add(this.attachmentControl);
            }

            this.attachmentControl.BindAttachments();
            this.ShowPopup(this.attachmentControl);
            this.attachmentControl.Focus();
        }

        /// <summary>
        /// Closing and saving both hide the popup and give focus back to the form.
        /// </summary>
        private void AttachmentControl_CloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.HidePopup();
            this.Focus();
        }

        private void AttachmentControl_SaveEvent(object sender, SaveEventArgs e)
        {
            this.HidePopup();
            this.Focus();
        }

        /// <summary>
        /// Builds a tax summary from the sales grid. The summary window is opened before the data
        /// is built, and a null result from GetGridLineItems leaves the list null when it is passed
        /// on.
        /// </summary>
        private void tsbTaxSummary_Click(object sender, EventArgs e)
        {
            List<VoucherTaxSummaryEntity> taxSummaryList = null;
            RenneLia.Forms.InventoryForms.SalesForm.frmVoucherTaxSummary frm = (RenneLia.Forms.InventoryForms.SalesForm.frmVoucherTaxSummary)WindowManager.OpenWindow(WindowManager.WindowInstances.VoucherTaxSummary, true, false, null, false);
            var lineItems = this.ctlSales1.GetGridLineItems();
            if(lineItems != null)
            {
                // Each grid line becomes one summary row. The nullable discount, tax amount and
                // tax percentage fall back to zero, so a line with no tax set shows 0 rather than
                // null.
                taxSummaryList = lineItems.Select(s => new VoucherTaxSummaryEntity
                {
                    BatchId = s.BatchId,
                    Amount = s.LineItemAmount,
                    Discount = s.Discount1 ?? Decimal.Zero,
                    Price = s.SalesRate,
                    ProductId = s.ProductId,
                    ProductName = s.ProductBatch.ProductName,
                    Quantity = s.Quantity,
                    TaxAmount = s.TaxAmount ?? Decimal.Zero,
                    TaxAssessValue = s.TaxableValue,
                    TaxPercentage = s.Tax ?? Decimal.Zero
                }).ToList();
            }

            // The interstate flag goes with the list to LoadTaxSummary.
            frm.LoadTaxSummary(taxSummaryList, this.ctlSales1.IsInterstateSales);
        }
    }
}
