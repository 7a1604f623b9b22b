/*
 * Covers three small behaviours through the real forms: deleting financial years from the year
 * list, saving and reloading an order type's terms, and the database configuration form's version
 * check. The year test creates its own business, so deleting years leaves the logged-in company
 * untouched. Each of its steps opens a fresh list form, picks a year, answers the confirmation and
 * records whether the form closed. The version test changes the stored database version and
 * restores it in a finally block, because every class in the collection shares that database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.BAL.BusinessBAL;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.Business;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Configurations;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CustomControls;
using RenneLia.Forms.ConfigurationForms;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Plain slips: the year list deletes a year only on Yes, the order settings keep
    /// their default terms, and the database this program made is taken back as its own version.
    /// </summary>
    [Collection("program database")]
    public class SlipTests
    {
        /// <summary>
        /// The login date for every test in this class.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 10, 6);
        private readonly ProgramDatabase database;

        public SlipTests(ProgramDatabase database)
        {
            this.database = database;
            database.LogIn(Dated);
        }

        [Fact]
        public void DeletingAYearAnsweredNoKeepsItYesDeletesItAndTheLastYearIsRefused()
        {
            // A separate business made with the admin login, so deleting its years leaves the
            // logged-in company's years alone.
            Guid businessId = new BusinessOperationsBAL().AddNewBusinessDetails(new BusinessConfigAddUpdateEntity
            {
                BusinessType = (short)Enums.BusinessTypeEnum.General, BusinessName = "Slip Year Traders " + Guid.NewGuid().ToString("N").Substring(0, 6),
                Address1 = "4 Station Road", City = "Nagpur", CountryId = (short)Enums.CountryIdEnum.India,
                YearStart = new DateTime(2026, 4, 1), YearEnd = new DateTime(2027, 3, 31), BookStart = new DateTime(2026, 4, 1),
                MantainInventory = true, DateFormat = "dd-MM-yyyy", AmountDecimalPlaces = 2, BusinessTaxType = (short)Enums.BusinessTaxTypeEnum.GST,
                LoginId = ProgramDatabase.AdminLogin, Password = ProgramDatabase.AdminPassword
            });
            var years = new FinancialYearOperationsBAL(businessId, GlobalVariables.UserId);
            // Item1 of the new business's selected year is taken as the id of its first year.
            Guid firstYear = new CompanySqlHelperBAL().GetSelectedYear(businessId).Item1;
            // A second year follows the first, so one year can be deleted while another remains.
            Guid nextYear = years.AddFinancialYear(businessId, new DateTime(2027, 4, 1), new DateTime(2028, 3, 31), new DateTime(2027, 4, 1));
            var closed = new List<bool>();
            string refused = null;
            Ui.Run(() =>
            {
                // As the user does: the year picked in the list, Delete, then the answer given.
                foreach (var step in new[] { Tuple.Create(nextYear, "btnNo"), Tuple.Create(nextYear, "btnYes"), Tuple.Create(firstYear, "btnYes") })
                {
                    var list = new frmListFinancialYear();
                    list.Show();
                    list.BindList(businessId, "Slip Year Traders");
                    var box = Ui.Field<ctlGistTextBox>(list, "txtFinancialYear");
                    // Picks the year's text from the box's rows by YearId and sets SelectedId to
                    // match, as a pick from the list would set both.
                    box.Text = box.ListDataRows.Single(r => r.Values["YearId"] == step.Item1.ToString()).Values["Year"];
                    box.SelectedId = step.Item1.ToString();
                    Ui.Field<ToolStripButton>(list, "tsbDeleteYear").PerformClick();
                    // The confirmation is answered by clicking its No or Yes button directly.
                    Ui.Field<Button>(Ui.Field<ctlMessageYesNo>(list, "messageYesNo"), step.Item2).PerformClick();
                    Application.DoEvents();
                    // A deleted year closes the list; a kept or refused year leaves it open.
                    closed.Add(list.IsDisposed);
                    // Overwritten each step, so it ends holding the last step's message, the
                    // refusal to delete the only year.
                    refused = list.IsDisposed ? null : Ui.MessageShown(list);
                    list.Close();
                }
            });
            // No keeps the form open, Yes deletes and closes it, and the last year's deletion is
            // refused with the form still open.
            Assert.Equal(new[] { false, true, false }, closed);
            Assert.Contains("Atleast one financial year needed", refused);
            // Only the first year remains for the business.
            Assert.Equal(firstYear, Assert.Single(years.GetFinancialYears(businessId)).YearId);
        }

        [Fact]
        public void TheTermsSavedForAnOrderTypeAreShownWhenTheTypeIsOpenedAgain()
        {
            // A random suffix keeps the type name unique, because Single below looks the type up
            // by name.
            string name = "Slip Order " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string shown = null;
            Ui.Run(() =>
            {
                var form = new frmOrderConfig();
                form.Show();
                var control = Ui.Field<Control>(form, "orderConfigControl");
                // New, then the name, print layout and terms are filled in before Save.
                Ui.Field<Button>(control, "btnNew").PerformClick();
                Ui.Field<ctlGistTextBox>(control, "txtTypeName").Text = name;
                Ui.Field<ctlGistTextBox>(control, "txtPrintLayout").Text = "1";
                Ui.Field<Control>(control, "txtTerms").Text = "Payment within 15 days";
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // A successful Save closes the form; the test waits until the form is disposed.
                Ui.WaitFor(() => form.IsDisposed);

                // A fresh form, so the terms shown can only come from what was stored.
                form = new frmOrderConfig();
                form.Show();
                control = Ui.Field<Control>(form, "orderConfigControl");
                var type = Ui.Field<ctlGistTextBox>(control, "txtTypeEdit");
                type.Text = name;
                // The type's id is looked up through the business layer, since the box needs both
                // its text and its SelectedId.
                type.SelectedId = new BAL.OrderVouchers.OrderConfigOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                    .GetOrderTypeList().Single(t => t.TypeName == name).TypeId;
                // Show loads the chosen type's settings into the form.
                Ui.Field<Button>(control, "btnShow").PerformClick();
                shown = Ui.Field<Control>(control, "txtTerms").Text;
                form.Close();
            });
            Assert.Equal("Payment within 15 days", shown);
        }

        [Fact]
        public void PointingAgainAtTheProgramsOwnDatabaseConnectsAndAnotherVersionIsRefused()
        {
            // The version this program's database was made with is kept so finally can put it
            // back.
            var company = new CompanySqlHelperBAL();
            string made = company.GetDatabaseVersion();
            string sameVersion = null, otherVersion = null;
            try
            {
                Ui.Run(() =>
                {
                    // The form reads the configured database back; its Save, once confirmed, runs this check.
                    var form = new frmDatabaseConfigurations();
                    form.Show();
                    // The private check is called by reflection with no arguments; the same form
                    // instance is used for both versions.
                    MethodInfo check = form.GetType().GetMethod("CreateSqlCompactDBFromScript", BindingFlags.Instance | BindingFlags.NonPublic);
                    check.Invoke(form, null);
                    // With the stored version unchanged, no message is expected.
                    sameVersion = Ui.MessageShown(form);
                    // A different stored version; the same check must now refuse the database and
                    // show a message.
                    company.UpdateDatabaseVersion("590");
                    check.Invoke(form, null);
                    otherVersion = Ui.MessageShown(form);
                    form.Close();
                });
            }
            finally
            {
                // Restores the version even if the form throws, so later tests on the shared
                // database see the version it was made with.
                company.UpdateDatabaseVersion(made);
            }
            Assert.Null(sameVersion);
            Assert.NotNull(otherVersion);
        }
    }
}
