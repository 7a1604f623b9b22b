/*
 * Builds, in code, a popup with five From/Till pairs of NumericUpDown boxes, one pair per
 * criterion: months, invoices, products, amount and quantity. Index 0 to 4 means the same
 * criterion in the captions, in both arrays, in the load on VisibleChanged and in the entity built
 * on Save. Each time the popup becomes visible it reloads the stored setting for its category and
 * copies it into the boxes. Save builds a new setting from the boxes, stores it and raises
 * SaveEvent with it, while Cancel only raises CancelEvent. The host must hide the popup on both
 * events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.MISUserControls.Classes;
using RenneLia.Reports.Entities.MISReportEntity;
using Enums = RenneLia.Enums;

namespace RenneLia.MISUserControls.AccountMIS
{
    /// <summary>
    /// Popup that edits the ranges a buyer must fall in to belong to one buyer category. Save
    /// stores them through BuyerCategorizationOperations and raises SaveEvent; Cancel raises
    /// CancelEvent. An upper bound of 0 means no upper bound.
    /// </summary>
    public class ctlBuyerCategorySettings : UserControl
    {
        /// <summary>
        /// One operations object per control, bound to the category passed to the constructor.
        /// </summary>
        private readonly BuyerCategorizationOperations buyerCategorizationOperations;
        private readonly Enums.BuyerCategoryEnum buyerCategoryEnum;
        /// <summary>
        /// Slot i in each array belongs to caption i, so reordering the captions also means
        /// changing the order in VisibleChanged and BtnSave_Click.
        /// </summary>
        private readonly NumericUpDown[] fromValues = new NumericUpDown[5];
        private readonly NumericUpDown[] tillValues = new NumericUpDown[5];

        public event EventHandler<SaveEventArgs> SaveEvent;
        public event EventHandler<CancelEventArgs> CancelEvent;

        public ctlBuyerCategorySettings(Enums.BuyerCategoryEnum buyerCategoryEnum)
        {
            this.buyerCategoryEnum = buyerCategoryEnum;
            this.buyerCategorizationOperations = new BuyerCategorizationOperations(buyerCategoryEnum);
            this.Size = new Size(420, 250);
            this.BorderStyle = BorderStyle.FixedSingle;

            this.Controls.Add(new BoldLabel { Text = string.Format("{0} - Settings", buyerCategoryEnum), Location = new Point(10, 8), AutoSize = true });
            this.Controls.Add(new NormalLabel { Text = "From", Location = new Point(190, 35), AutoSize = true });
            this.Controls.Add(new NormalLabel { Text = "Till", Location = new Point(300, 35), AutoSize = true });
            string[] captions = { "Months with purchase", "Invoices", "Products bought", "Amount bought", "Quantity bought" };
            for (int index = 0; index < captions.Length; index++)
            {
                // Rows sit 30 px apart starting at 58, so the last row (index 4) is at 58 + 4 * 30
                // = 178, clear of the buttons at 212.
                int top = 58 + index * 30;
                this.Controls.Add(new NormalLabel { Text = captions[index], Location = new Point(10, top + 3), AutoSize = true });
                // Amount and quantity (indexes 3 and 4) show two decimals and the counts show
                // whole numbers; Minimum stays at its default of 0, so negative values cannot be
                // entered.
                fromValues[index] = new NumericUpDown { Location = new Point(190, top), Width = 100, Maximum = 999999999, DecimalPlaces = index >= 3 ? 2 : 0 };
                tillValues[index] = new NumericUpDown { Location = new Point(300, top), Width = 100, Maximum = 999999999, DecimalPlaces = index >= 3 ? 2 : 0 };
                this.Controls.Add(fromValues[index]);
                this.Controls.Add(tillValues[index]);
            }

            var btnSave = new SaveButton { Text = "Save", Location = new Point(230, 212), Width = 80 };
            btnSave.Click += BtnSave_Click;
            var btnCancel = new CloseButton { Text = "Cancel", Location = new Point(320, 212), Width = 80 };
            btnCancel.Click += BtnCancel_Click;
            this.Controls.Add(btnSave);
            this.Controls.Add(btnCancel);
            // Loading on VisibleChanged rather than in the constructor makes the boxes show the
            // stored setting again each time the popup is shown.
            this.VisibleChanged += CtlBuyerCategorySettings_VisibleChanged;
        }

        /// <summary>
        /// The saved setting is read again each time the popup is shown.
        /// </summary>
        private void CtlBuyerCategorySettings_VisibleChanged(object sender, EventArgs e)
        {
            // Only showing triggers a reload, so edits left unsaved when the popup is hidden are
            // replaced by the stored values the next time it is shown.
            if (!this.Visible)
            {
                return;
            }
            // When no setting is stored, the values of a new, empty entity are loaded instead.
            var setting = buyerCategorizationOperations.GetSetting() ?? new BuyerCategorizationSettingEntity();
            decimal[] from = { setting.MonthCountFrom, setting.TransactionCountFrom, setting.SoldProductCountFrom, setting.SoldAmountTotalFrom, setting.SoldQuantityTotalFrom };
            decimal[] till = { setting.MonthCountTill, setting.TransactionCountTill, setting.SoldProductCountTill, setting.SoldAmountTotalTill, setting.SoldQuantityTotalTill };
            for (int index = 0; index < from.Length; index++)
            {
                // Setting Value outside Minimum..Maximum throws ArgumentOutOfRangeException, so
                // each stored value is clamped to 0..999999999 first: -5 becomes 0, and 1500000000
                // becomes 999999999.
                fromValues[index].Value = Math.Min(fromValues[index].Maximum, Math.Max(0, from[index]));
                tillValues[index].Value = Math.Min(tillValues[index].Maximum, Math.Max(0, till[index]));
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The count boxes show no decimals and top out at 999999999, so the (int) casts always
            // fit within int.MaxValue (2147483647).
            var setting = new BuyerCategorizationSettingEntity
            {
                BuyerCategory = (short)buyerCategoryEnum,
                MonthCountFrom = (int)fromValues[0].Value,
                MonthCountTill = (int)tillValues[0].Value,
                TransactionCountFrom = (int)fromValues[1].Value,
                TransactionCountTill = (int)tillValues[1].Value,
                SoldProductCountFrom = (int)fromValues[2].Value,
                SoldProductCountTill = (int)tillValues[2].Value,
                SoldAmountTotalFrom = fromValues[3].Value,
                SoldAmountTotalTill = tillValues[3].Value,
                SoldQuantityTotalFrom = fromValues[4].Value,
                SoldQuantityTotalTill = tillValues[4].Value
            };
            // The setting is stored before SaveEvent is raised, so if SaveSetting throws, no
            // SaveEvent is raised.
            buyerCategorizationOperations.SaveSetting(setting);
            if (SaveEvent != null)
            {
                // Only AdditionalInfo is filled; DialogAnswer stays DialogResult.None, and Id,
                // Form, Text and Error stay null.
                SaveEvent(this, new SaveEventArgs { AdditionalInfo = setting });
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (CancelEvent != null)
            {
                // Like Close on the detail popup, this only notifies; hiding the popup is left to
                // the handler.
                CancelEvent(this, new CancelEventArgs());
            }
        }
    }
}
