// The master lists a ctlGistTextBox offers for picking (accounts, products, units ...). The first
// flag of each method adds a "<Not Applicable>" row for optional fields.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.CustomControls
{
    public partial class ctlGistTextBox
    {
        /// <summary>
        /// Accounts; the flags add "&lt;Not Applicable&gt;", "&lt;New&gt;" and "&lt;End of List&gt;" rows.
        /// </summary>
        public void BindAccount(ReadOnlyCollection<AccountEntity> accounts, bool notApplicable, bool newRecord, bool endOfList)
        {
            // Each account row is keyed by AccountId and shown by AccountName. BindItems orders
            // the rows as <Not Applicable>, then <New>, then the accounts. The endOfList flag only
            // raises AddEndOfList, which stays on once true, and FillList then puts <End of List>
            // above every other row.
            BindItems(accounts, a => a.AccountId, a => a.AccountName, notApplicable, newRecord, endOfList);
        }

        public void BindAccountGroup(ReadOnlyCollection<AccountGroupEntity> groups, bool notApplicable)
        {
            // Every call replaces the rows bound before, including rows given through
            // ListDataRows, because BindItems sets those back to null.
            BindItems(groups, g => g.GroupId, g => g.GroupName, notApplicable);
        }

        public void BindCountry(ReadOnlyCollection<CountryEntity> countries, bool notApplicable)
        {
            // A null collection leaves a list holding only the flagged rows, since BindItems skips
            // a null source.
            BindItems(countries, c => c.CountryId, c => c.CountryName, notApplicable);
        }

        public void BindCurrency(ReadOnlyCollection<CurrencyEntity> currencies, bool notApplicable)
        {
            BindItems(currencies, c => c.CurrencyId, c => c.CurrencyName, notApplicable);
        }

        /// <summary>
        /// The days of the week (Sunday first), each keyed by its DayOfWeek number.
        /// </summary>
        public void BindDays(bool notApplicable)
        {
            // Enum.GetValues yields Sunday (0) through Saturday (6). The names come from the
            // invariant culture, so they stay in English whatever the user's culture is. BindItems
            // matches SelectedId by ToString, so an empty box whose SelectedId is 1 or "1" shows
            // Monday.
            BindItems(Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>(), d => (int)d, d => CultureInfo.InvariantCulture.DateTimeFormat.GetDayName(d), notApplicable);
        }

        public void BindDealerType(ReadOnlyCollection<TaxDealerTypeEntity> dealerTypes, bool notApplicable)
        {
            BindItems(dealerTypes, d => d.TypeId, d => d.TypeName, notApplicable);
        }

        public void BindDutyTaxClass(ReadOnlyCollection<DutyTaxClassEntity> taxClasses)
        {
            // With no flag, the list holds only the tax classes and offers no <Not Applicable>
            // row.
            BindItems(taxClasses, c => c.ClassId, c => c.TaxClassName, false);
        }

        public void BindDutyTaxType(ReadOnlyCollection<DutyTaxTypeEntity> taxTypes)
        {
            // The one-argument form leaves out the <Not Applicable> row.
            BindDutyTaxType(taxTypes, false);
        }

        public void BindDutyTaxType(ReadOnlyCollection<DutyTaxTypeEntity> taxTypes, bool notApplicable)
        {
            BindItems(taxTypes, t => t.TaxTypeId, t => t.TaxTypeName, notApplicable);
        }

        public void BindGodown(ReadOnlyCollection<GodownEntity> godowns, bool notApplicable)
        {
            BindItems(godowns, g => g.GodownId, g => g.GodownName, notApplicable);
        }

        public void BindMFD(ReadOnlyCollection<ManufacturerEntity> manufacturers, bool notApplicable)
        {
            BindItems(manufacturers, m => m.MFDId, m => m.MFDName, notApplicable);
        }

        public void BindProduct(ReadOnlyCollection<ProductEntity> products, bool notApplicable, bool newRecord)
        {
            // newRecord adds a <New> row after <Not Applicable>. FillList keeps both rows whatever
            // the user types, so they stay on offer while the list is filtered.
            BindItems(products, p => p.ProductId, p => p.ProductName, notApplicable, newRecord);
        }

        public void BindProductCategory(ReadOnlyCollection<ProductCategoryEntity> categories, bool notApplicable)
        {
            BindItems(categories, c => c.CategoryId, c => c.CategoryName, notApplicable);
        }

        public void BindProductGroup(ReadOnlyCollection<ProductGroupEntity> groups, bool notApplicable)
        {
            BindItems(groups, g => g.GroupId, g => g.GroupName, notApplicable);
        }

        public void BindProductTaxType(ReadOnlyCollection<ProductTaxTypeEntity> taxTypes)
        {
            // Rows are keyed by TypeId and shown by the TaxType text, and no <Not Applicable> row
            // is ever added.
            BindItems(taxTypes, t => t.TypeId, t => t.TaxType, false);
        }

        public void BindSalesMan(ReadOnlyCollection<SalesManEntity> salesMen, bool notApplicable)
        {
            BindItems(salesMen, s => s.SalesManId, s => s.PersonName, notApplicable);
        }

        public void BindState(ReadOnlyCollection<StateEntity> states, bool notApplicable)
        {
            BindItems(states, s => s.StateId, s => s.StateName, notApplicable);
        }

        public void BindUnit(ReadOnlyCollection<UnitEntity> units, bool notApplicable)
        {
            BindItems(units, u => u.UnitId, u => u.UnitName, notApplicable);
        }

        public void BindVoucherType(ReadOnlyCollection<VoucherTypeEntity> voucherTypes)
        {
            // Voucher types take no flag, so the list is exactly the given types.
            BindItems(voucherTypes, v => v.VoucherTypeId, v => v.VoucherTypeName, false);
        }

        public void BindWarrantyType(ReadOnlyCollection<WarrantyTypeEntity> warrantyTypes, bool notApplicable)
        {
            BindItems(warrantyTypes, w => w.WarrantyId, w => w.WarrantyName, notApplicable);
        }
    }
}
