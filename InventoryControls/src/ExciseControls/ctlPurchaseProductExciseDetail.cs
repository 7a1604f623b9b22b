/*
 * Shows one purchase line's excise detail in text boxes and writes the user's edits back to the
 * same entity. BindData keeps the entity it receives, or a new empty one when given null, in the
 * purchaseItemExciseEntity field, and fills every box. Clicking Done copies every box back onto
 * that field's object and then raises SaveEvent with it. Calling BindData first is the expected
 * order. Without it, Done builds a fresh entity from whatever the boxes hold.
 */
using System;
using System.Windows.Forms;

using RenneLia.Vouchers.InventoryEntities;
using RenneLia.EventArguments;
using RenneLia.Common.Settings;

namespace InventoryControls.ExciseControls
{
    public partial class ctlPurchaseProductExciseDetail : InventoryControlBase
    {
        /// <summary>
        /// Holds the entity shared by BindData and btnDone_Click. It is the caller's own object
        /// when a non-null one was bound, so Done's edits change that object in place, whether or
        /// not anyone handles SaveEvent.
        /// </summary>
        PurchaseItemExciseDetailEntity purchaseItemExciseEntity;
        /// <summary>
        /// Raised by the Done button after the entity has been updated. AdditionalInfo carries the
        /// entity and DialogAnswer is DialogResult.Yes.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        public ctlPurchaseProductExciseDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebinds from scratch on every call. It replaces the stored entity and overwrites all
        /// boxes, so a second call discards unsaved edits from the first.
        /// </summary>
        public void BindData(PurchaseItemExciseDetailEntity purchaseLineItemExciseEntity)
        {

            // The null case swaps in a blank entity before it is stored. Its numeric fields then
            // display as zero and its text fields as empty boxes.
            if (purchaseLineItemExciseEntity == null)
            {
                purchaseLineItemExciseEntity = new PurchaseItemExciseDetailEntity();
            }
            this.purchaseItemExciseEntity = purchaseLineItemExciseEntity;

            // Every nullable number is shown with the business amount format, and a missing value
            // is shown as zero. With a format such as "N2", a null ADIPer appears as "0.00".
            // Quantity and the percentage fields go through the same amount format.
            this.txtADIPer.Text = (purchaseLineItemExciseEntity.ADIPer ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtADIValue1.Text = (purchaseLineItemExciseEntity.ADIValue1 ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtADIValue2.Text = (purchaseLineItemExciseEntity.ADIValue2 ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtAssesableValue.Text = (purchaseLineItemExciseEntity.AssesableValue ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtBasicCustomCessPer.Text = (purchaseLineItemExciseEntity.BasicCustomCessPer ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtBasicCustomCessValue.Text = (purchaseLineItemExciseEntity.BasicCustomCessValue ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtBasicDutyPercentage.Text = (purchaseLineItemExciseEntity.BasicCustomDutyPer ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtBasicDutyValue.Text = (purchaseLineItemExciseEntity.BasicCustomDutyValue ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtBasicRate.Text = (purchaseLineItemExciseEntity.BasicRate ?? 0).ToString(SettingVariables.Business.AmountFormat);
            // String fields are assigned directly. A null string leaves a WinForms TextBox empty
            // rather than failing.
            this.txtCertificate.Text = purchaseLineItemExciseEntity.Certificate;
            this.txtCessPer.Text = (purchaseLineItemExciseEntity.CessPer ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtCessValue1.Text = (purchaseLineItemExciseEntity.CessValue1 ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtCessValue2.Text = (purchaseLineItemExciseEntity.CessValue2 ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtCVDPer.Text = (purchaseLineItemExciseEntity.CVDPer ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtCVDValue1.Text = (purchaseLineItemExciseEntity.CVDValue1 ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtCVDValue2.Text = (purchaseLineItemExciseEntity.CVDValue2 ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtHECPer.Text = (purchaseLineItemExciseEntity.HECPer ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtHECValue1.Text = (purchaseLineItemExciseEntity.HECValue1 ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtHECValue2.Text = (purchaseLineItemExciseEntity.HECValue2 ?? 0).ToString(SettingVariables.Business.AmountFormat);
            // The date box is set through its TextBoxDate property rather than Text, so parsing
            // and display of the date are left to that control.
            this.txtInvoiceDate.TextBoxDate = purchaseLineItemExciseEntity.InvoiceDate;
            this.txtInvoiceNumber.Text = purchaseLineItemExciseEntity.InvoiceNumber;
            this.txtInvoiceTime.Text = purchaseLineItemExciseEntity.InvoiceTime;
            this.txtItem.Text = purchaseLineItemExciseEntity.ItemName;
            this.txtLandingChargePercent.Text = (purchaseLineItemExciseEntity.LandingChargePer ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtLandingChargeValue.Text = (purchaseLineItemExciseEntity.LandingChargeValue ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtLOTNo.Text = purchaseLineItemExciseEntity.LotNumber;
            this.txtManufacturer.Text = purchaseLineItemExciseEntity.Manufacturer;
            this.txtNetAmount.Text = (purchaseLineItemExciseEntity.NetAmount ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtOtherValue.Text = (purchaseLineItemExciseEntity.OtherCharges ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtOurRGNo.Text = purchaseLineItemExciseEntity.OurRGNo;
            this.txtQuantity.Text = (purchaseLineItemExciseEntity.Quantity ?? 0).ToString(SettingVariables.Business.AmountFormat);
            this.txtReceiveForm.Text = purchaseLineItemExciseEntity.ReceiveForm;
            this.txtSupplierRGNo.Text = purchaseLineItemExciseEntity.SupplierRGNo;
            this.txtTarrifNo.Text = purchaseLineItemExciseEntity.TarrifNumber;
        }
        
        /// <summary>
        /// Reads every box back in the same field order BindData used, then notifies listeners. The
        /// same entity instance is reused across repeated clicks, so each click overwrites the
        /// previous values.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            // Covers a Done click when BindData was never called. The event then carries a
            // brand-new entity rather than failing on a null field.
            if (purchaseItemExciseEntity == null)
            {
                purchaseItemExciseEntity = new PurchaseItemExciseDetailEntity();
            }
            // Numeric boxes are read through TextBoxDecimal, the counterpart of the formatted text
            // written in BindData. Values displayed as zero for nulls come back as whatever that
            // property reads from the zero text.
            purchaseItemExciseEntity.ADIPer = this.txtADIPer.TextBoxDecimal;
            purchaseItemExciseEntity.ADIValue1 = this.txtADIValue1.TextBoxDecimal;
            purchaseItemExciseEntity.ADIValue2 = this.txtADIValue2.TextBoxDecimal;
            purchaseItemExciseEntity.AssesableValue = this.txtAssesableValue.TextBoxDecimal;
            purchaseItemExciseEntity.BasicCustomCessPer = this.txtBasicCustomCessPer.TextBoxDecimal;
            purchaseItemExciseEntity.BasicCustomCessValue = this.txtBasicCustomCessValue.TextBoxDecimal;
            purchaseItemExciseEntity.BasicCustomDutyPer = this.txtBasicDutyPercentage.TextBoxDecimal;
            purchaseItemExciseEntity.BasicCustomDutyValue = this.txtBasicDutyValue.TextBoxDecimal;
            purchaseItemExciseEntity.BasicRate = this.txtBasicRate.TextBoxDecimal;
            // Text fields are copied as entered, with no trimming or validation.
            purchaseItemExciseEntity.Certificate = this.txtCertificate.Text;
            purchaseItemExciseEntity.CessPer = this.txtCessPer.TextBoxDecimal;
            purchaseItemExciseEntity.CessValue1 = this.txtCessValue1.TextBoxDecimal;
            purchaseItemExciseEntity.CessValue2 = this.txtCessValue2.TextBoxDecimal;
            purchaseItemExciseEntity.CVDPer = this.txtCVDPer.TextBoxDecimal;
            purchaseItemExciseEntity.CVDValue1 = this.txtCVDValue1.TextBoxDecimal;
            purchaseItemExciseEntity.CVDValue2 = this.txtCVDValue2.TextBoxDecimal;
            purchaseItemExciseEntity.HECPer = this.txtHECPer.TextBoxDecimal;
            purchaseItemExciseEntity.HECValue1 = this.txtHECValue1.TextBoxDecimal;
            purchaseItemExciseEntity.HECValue2 = this.txtHECValue2.TextBoxDecimal;
            // The date comes back through TextBoxDate, mirroring how BindData set it.
            purchaseItemExciseEntity.InvoiceDate = this.txtInvoiceDate.TextBoxDate;
            purchaseItemExciseEntity.InvoiceNumber = this.txtInvoiceNumber.Text;
            purchaseItemExciseEntity.InvoiceTime = this.txtInvoiceTime.Text;
            purchaseItemExciseEntity.ItemName = this.txtItem.Text;
            purchaseItemExciseEntity.LandingChargePer = this.txtLandingChargePercent.TextBoxDecimal;
            purchaseItemExciseEntity.LandingChargeValue = this.txtLandingChargeValue.TextBoxDecimal;
            purchaseItemExciseEntity.LotNumber = this.txtLOTNo.Text;
            purchaseItemExciseEntity.Manufacturer = this.txtManufacturer.Text;
            purchaseItemExciseEntity.NetAmount = this.txtNetAmount.TextBoxDecimal;
            purchaseItemExciseEntity.OtherCharges = this.txtOtherValue.TextBoxDecimal;
            purchaseItemExciseEntity.OurRGNo = this.txtOurRGNo.Text;
            purchaseItemExciseEntity.Quantity = this.txtQuantity.TextBoxDecimal;
            purchaseItemExciseEntity.ReceiveForm = this.txtReceiveForm.Text;
            purchaseItemExciseEntity.SupplierRGNo = this.txtSupplierRGNo.Text;
            purchaseItemExciseEntity.TarrifNumber = this.txtTarrifNo.Text;

            // The event is raised only when a handler is attached. With no subscriber the edits
            // still live in the stored entity.
            if (SaveEvent != null)
            {
                // Passes the updated entity as AdditionalInfo, so a handler can read the saved
                // values without holding its own reference. DialogAnswer is always Yes here, since
                // this is the only place the event is raised.
                SaveEvent(this, new SaveEventArgs { AdditionalInfo = purchaseItemExciseEntity, DialogAnswer = DialogResult.Yes });
            }
        }

    }
           
}
