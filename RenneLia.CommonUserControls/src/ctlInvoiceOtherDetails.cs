/*
 * Shows invoice detail fields from an InvoiceOtherDetailEntity in text boxes and copies the edited
 * values back when Done is clicked. BindDetails keeps the entity it is given and fills each box
 * from it. btnDone_Click then writes every box into that stored entity and passes it to SaveEvent
 * subscribers. Entering the control moves focus to the first field.
 */
using System;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.CommonUserControls
{
    public partial class ctlInvoiceOtherDetails : UserControlBase
    {
        /// <summary>
        /// Holds the entity last passed to BindDetails. It is null until then, or when null was
        /// passed. btnDone_Click fills it and sends it out through SaveEvent.
        /// </summary>
        private InvoiceOtherDetailEntity invoiceOtherDetailEntity;

        public ctlInvoiceOtherDetails()
        {
            // Creates and lays out the text boxes, so it must run before BindDetails touches them.
            this.InitializeComponent();
        }

        /// <summary>
        /// Method to Bind the entity to UserControl
        /// </summary>
        /// <param name="invoiceOtherDetailEntity">Entity to bind</param>
        public void BindDetails(InvoiceOtherDetailEntity invoiceOtherDetailEntity)
        {
            // The argument is stored before the null check. The check below only replaces the
            // local parameter, so a null argument leaves the field null while the boxes show a
            // blank entity. btnDone_Click creates the entity later in that case.
            this.invoiceOtherDetailEntity = invoiceOtherDetailEntity;

            if(invoiceOtherDetailEntity == null)
                invoiceOtherDetailEntity = new InvoiceOtherDetailEntity();

            this.txtAgainstForm.Text = invoiceOtherDetailEntity.AgainstForm;
            // Amount is nullable. With a value it is formatted with the business AmountFormat
            // setting; without one the box is emptied.
            this.txtAmount.Text = invoiceOtherDetailEntity.Amount.HasValue ? invoiceOtherDetailEntity.Amount.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat) : string.Empty;
            this.txtCertificate.Text = invoiceOtherDetailEntity.Certificate;
            this.txtForm38.Text = invoiceOtherDetailEntity.FormNumber;
            this.txtIssueTime.Text = invoiceOtherDetailEntity.IssueTime;
            // Date fields are bound through TextBoxDate rather than Text, and btnDone_Click reads
            // them back the same way.
            this.txtLRDate.TextBoxDate = invoiceOtherDetailEntity.LRDate;
            this.txtLRNumber.Text = invoiceOtherDetailEntity.LRNumber;
            this.txtOrderDate.TextBoxDate = invoiceOtherDetailEntity.OrderDate;
            this.txtOrderNo.Text = invoiceOtherDetailEntity.OrderNumber;
            this.txtChallanDate.TextBoxDate = invoiceOtherDetailEntity.ChallanDate;
            this.txtChallanNumber.Text = invoiceOtherDetailEntity.ChallanNumber;
            this.txtRemark.Text = invoiceOtherDetailEntity.Remark;
            this.txtRGNo.Text = invoiceOtherDetailEntity.RGNumber;
            this.txtStation.Text = invoiceOtherDetailEntity.Station;
            this.txtTimeRemoval.Text = invoiceOtherDetailEntity.TimeRemoval;
            this.txtTransport.Text = invoiceOtherDetailEntity.Transport;
            this.txtVehicleNumber.Text = invoiceOtherDetailEntity.VehicleNumber;
            this.txtDeliveryNote.Text = invoiceOtherDetailEntity.DeliveryNote;
            this.txtModeOfPayment.Text = invoiceOtherDetailEntity.ModePayment;
            this.txtSupplierRefNumber.Text = invoiceOtherDetailEntity.SupplierRefNumber;
            this.txtOtherReferences.Text = invoiceOtherDetailEntity.OtherReferences;
            this.txtDispatchDocumentNumber.Text = invoiceOtherDetailEntity.DispatchDocument;
            this.txtDispatchDate.TextBoxDate = invoiceOtherDetailEntity.DispatchDate;
            this.txtDestination.Text = invoiceOtherDetailEntity.Destination;
        }

        private void ctlSalesOtherDetails_Enter(object sender, EventArgs e)
        {
            // Sends focus to txtAgainstForm, which the designer marks as first object with tab
            // index 0.
            this.txtAgainstForm.SetFocus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Covers the case where BindDetails was never called or got null. The new entity is
            // kept in the field, so later clicks update this same instance.
            if(invoiceOtherDetailEntity == null)
                invoiceOtherDetailEntity = new InvoiceOtherDetailEntity();

            this.invoiceOtherDetailEntity.AgainstForm = this.txtAgainstForm.Text;
            // Amount comes from the box's TextBoxDecimal value, not from its Text.
            this.invoiceOtherDetailEntity.Amount = this.txtAmount.TextBoxDecimal;
            this.invoiceOtherDetailEntity.Certificate = this.txtCertificate.Text;
            this.invoiceOtherDetailEntity.FormNumber = this.txtForm38.Text;
            this.invoiceOtherDetailEntity.IssueTime = this.txtIssueTime.Text;
            this.invoiceOtherDetailEntity.LRDate = this.txtLRDate.TextBoxDate;
            this.invoiceOtherDetailEntity.LRNumber = this.txtLRNumber.Text;
            this.invoiceOtherDetailEntity.OrderDate = this.txtOrderDate.TextBoxDate;
            this.invoiceOtherDetailEntity.OrderNumber = this.txtOrderNo.Text;
            this.invoiceOtherDetailEntity.ChallanDate = this.txtChallanDate.TextBoxDate;
            this.invoiceOtherDetailEntity.ChallanNumber = this.txtChallanNumber.Text;
            this.invoiceOtherDetailEntity.Remark = this.txtRemark.Text;
            this.invoiceOtherDetailEntity.RGNumber = this.txtRGNo.Text;
            this.invoiceOtherDetailEntity.Station = this.txtStation.Text;
            this.invoiceOtherDetailEntity.TimeRemoval = this.txtTimeRemoval.Text;
            this.invoiceOtherDetailEntity.Transport = this.txtTransport.Text;
            this.invoiceOtherDetailEntity.VehicleNumber = this.txtVehicleNumber.Text;
            this.invoiceOtherDetailEntity.DeliveryNote = this.txtDeliveryNote.Text;
            this.invoiceOtherDetailEntity.ModePayment = this.txtModeOfPayment.Text;
            this.invoiceOtherDetailEntity.SupplierRefNumber = this.txtSupplierRefNumber.Text;
            this.invoiceOtherDetailEntity.OtherReferences = this.txtOtherReferences.Text;
            this.invoiceOtherDetailEntity.DispatchDocument = this.txtDispatchDocumentNumber.Text;
            this.invoiceOtherDetailEntity.DispatchDate = this.txtDispatchDate.TextBoxDate;
            this.invoiceOtherDetailEntity.Destination = this.txtDestination.Text;

            // Subscribers receive the filled entity in AdditionalInfo, with DialogAnswer set to
            // Yes. With no subscriber, the values stay only in the field.
            if(this.SaveEvent != null)
                this.SaveEvent(this, new SaveEventArgs
                {
                    AdditionalInfo = this.invoiceOtherDetailEntity,
                    DialogAnswer = DialogResult.Yes
                });
        }

        /// <summary>
        /// Raised only from btnDone_Click, after every field has been copied into the entity.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;
    }
}
