// Enumerations of the core input controls.
namespace RenneLia.CoreControls.CoreControls.InputControls
{
    public class ctlGistTextBoxEnums
    {
        /// <summary>
        /// What F2 in a text box asks the hosting window to open or reload (a master, a list ...).
        /// </summary>
        public enum F2TypeEnum
        {
            None, NONE, NoF2, Default, f2Default, Normal, General, String, Boolean, BooleanType, Date, DisplayDate,
            Account, Accounts, Buyer, ObjAll, ObjLedger, ObjStockProduct, SUNDRY_CREDITORS, SUPPLIER_MASTER,
            Classification, Controls, CostCenters, Group, Inventory, List, ListView, LIST_SEARCH,
            F2Godown, F2KEY, F2Product, Manufacturer, PRODUCT_GROUP_F2, PRODUCT_LIST, ProductF2Key, ProductGroup,
            ProductManufacturer, ProductProduct, ProductSales, ProductUnit, PurProduct, SalesLineDescription,
            SalesMan, Unit, UserF2Key08, BothStockInAndStockOut, CustomerOnly
        }
    }
}

namespace RenneLia.CoreControls.Enums
{
    public enum DealerTypeEnum
    {
        Registered = 1
    }
}
