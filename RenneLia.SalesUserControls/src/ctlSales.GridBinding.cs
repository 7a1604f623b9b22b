/*
 * Builds the sales entry grid's columns from settings flags and the current sales formula, then
 * optionally adds one blank row. BindGrid empties the grid, creates columns in display order,
 * sizes most of them as a share of the grid width and gives the product column a share of what is
 * left over. AddGridEmptyRow then builds a row with one empty cell for each column, keyed by the
 * column's header name. So rows must be added after grid.Columns is assigned, and header names
 * must be distinct.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CustomControls;
using RenneLia.Enums;
using Settings = RenneLia.Common.Settings;
#endregion
namespace RenneLia.SalesUserControls
{
	public partial class ctlSales
	{
		/// <summary>
		/// Rows and columns are both cleared first, so a rebind never leaves old rows under a new
		/// column set. When AddEmptyRow is true, one blank row is added after the columns are in
		/// place.
		/// </summary>
		private void BindGrid(bool AddEmptyRow)
		{
			grid.ClearRows();
			grid.ClearColumns();
			// With unit conversion on, two extra 9% columns appear (bulk quantity and bulk rate).
			// Most other widths subtract Unit from their percentage to make room: quantity drops
			// from 9% to 7%, so on a 1000-wide grid it gets 1000*7/100 = 70. Integer division
			// truncates each width.
			int Unit=Settings.SettingVariables.Product.ShowUnitConversation?2:0;
			var Columns=new List<GridColumn>();
			GridColumn ProductColumn=null;
			GridColumn BulkQuantityColumn=null;
			GridColumn QuantityColumn=null;
			GridColumn DealColumn=null;
			GridColumn BulkSalesRateColumn=null;
			GridColumn SalesRateColumn=null;
			GridColumn MRPColumn=null;
			GridColumn DiscountColumn=null;
			GridColumn DiscOnMRPColumn=null;
			GridColumn PTRColumn=null;
			GridColumn ChargePerQtyColumn=null;
			GridColumn FixChargeColumn=null;
			GridColumn TaxColumn=null;
			GridColumn Tax2Column=null;
			GridColumn Tax3Column=null;
			GridColumn AmountColumn=null;
			GridColumn BarcodeColumn=null;
			GridColumn BatchColumn=null;
			// The product column's width is only set near the end, once every other column is
			// sized.
			ProductColumn=new GridColumn{ReplacementValueOfSpaceKey="%%"};
			ProductColumn.HeaderName=ProductNameGridColumn;
			ProductColumn.ValueType=GridColumn.DataType.String;
			ProductColumn.RequiredField=true;
			ProductColumn.DoNotClearListItem=true;
			ProductColumn.IsFirstObject=true;
			ProductColumn.F2TypeEnum=CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ProductSales;
			ProductColumn.ListDataHeaders=new List<ListDataSourceHeader>() {};
			Columns.Add(ProductColumn);
			if(Settings.SettingVariables.Sales.ShowAdditionalProductDescription)
			{
				// This column keeps a fixed 12% and is not reduced by Unit.
				var Description=new GridColumn{RequiredField=false,HeaderName=AdditionalDescGridColumn,ValueType=GridColumn.DataType.String,TextAlignment=GridColumn.TextAlign.Left,ColumnWidth=grid.Width*12/100};
				Columns.Add(Description);
			}
			if(Settings.SettingVariables.Product.ShowUnitConversation)
			{
				BulkQuantityColumn=new GridColumn();
				BulkQuantityColumn.HeaderName=BulkQuantityGridColumn;
				BulkQuantityColumn.ValueType=GridColumn.DataType.Double;
				BulkQuantityColumn.RequiredField=true;
				BulkQuantityColumn.ColumnWidth=grid.Width*9/100;
				Columns.Add(BulkQuantityColumn);
			}
			QuantityColumn=new GridColumn();
			QuantityColumn.HeaderName=QuantityGridColumn;
			QuantityColumn.ValueType=GridColumn.DataType.Double;
			QuantityColumn.RequiredField=true;
			QuantityColumn.ColumnWidth=grid.Width*(9-Unit)/100;
			Columns.Add(QuantityColumn);
			if(Settings.SettingVariables.Product.IsDealAllowed)
			{
				DealColumn=new GridColumn();
				DealColumn.HeaderName=DealGridColumn;
				DealColumn.RequiredField=false;
				DealColumn.ColumnWidth=grid.Width*(8-Unit)/100;
				DealColumn.TextAlignment=GridColumn.TextAlign.Left;
				Columns.Add(DealColumn);
			}
			
			// Column placement depends on the formula. With tax-inclusive sales, Tax and MRP come
			// before the rates. Otherwise Tax comes after the charges and MRP is added last,
			// disabled. The conditions are opposites, so each of these columns is added at most
			// once.
			if(Settings.SettingVariables.Sales.ShowTaxColumn && salesFormulaEnum==SalesFormulaTypeEnum.TaxInclusive)
			{
				TaxColumn=new GridColumn();
				TaxColumn.HeaderName=TaxGridColumn;
				TaxColumn.ValueType=GridColumn.DataType.Double;
				TaxColumn.RequiredField=false;
				TaxColumn.ColumnWidth=grid.Width*(8-Unit)/100;
				TaxColumn.IsLastColumn=true;
				Columns.Add(TaxColumn);
			}
			
			if(Settings.SettingVariables.Business.ShowMRP && salesFormulaEnum==SalesFormulaTypeEnum.TaxInclusive)
			{
				MRPColumn=new GridColumn();
				MRPColumn.HeaderName=MRPGridColumn;
				MRPColumn.ValueType=GridColumn.DataType.Double;
				MRPColumn.RequiredField=false;
				MRPColumn.IsDisabled=false;
				MRPColumn.IsLastColumn=false;
				MRPColumn.ColumnWidth=grid.Width*(6-Unit)/100;
				MRPColumn.TextAlignment=GridColumn.TextAlign.Right;
				Columns.Add(MRPColumn);
				// Discount on MRP only appears together with the editable MRP column of the
				// tax-inclusive layout.
				if(Settings.SettingVariables.Sales.ShowDiscountColumn)
				{
					DiscOnMRPColumn=new GridColumn();
					DiscOnMRPColumn.HeaderName=DiscOnMRPGridColumn;
					DiscOnMRPColumn.ValueType=GridColumn.DataType.Double;
					DiscOnMRPColumn.RequiredField=false;
					DiscOnMRPColumn.ColumnWidth=grid.Width*(6-Unit)/100;
					Columns.Add(DiscOnMRPColumn);
				}
			}
			if(Settings.SettingVariables.Product.ShowUnitConversation)
			{
				BulkSalesRateColumn=new GridColumn();
				BulkSalesRateColumn.HeaderName=BulkSalesRateGridColumn;
				BulkSalesRateColumn.ValueType=GridColumn.DataType.Double;
				BulkSalesRateColumn.RequiredField=true;
				BulkSalesRateColumn.ColumnWidth=grid.Width*9/100;
				// The rate is locked if either the user's permission or the sales setting forbids
				// price changes. The same rule is applied to the single-unit rate below.
				BulkSalesRateColumn.IsReadOnly=GlobalVariables.UserActionPermissions.CantChangeSalesRate || Settings.SettingVariables.Sales.CantChangeSalesPrice;
				Columns.Add(BulkSalesRateColumn);
			}
			SalesRateColumn=new GridColumn();
			SalesRateColumn.HeaderName=SalesRateGridColumn;
			SalesRateColumn.ValueType=GridColumn.DataType.Double;
			SalesRateColumn.RequiredField=true;
			SalesRateColumn.ColumnWidth=grid.Width*(9-Unit)/100;
			SalesRateColumn.IsReadOnly=GlobalVariables.UserActionPermissions.CantChangeSalesRate || Settings.SettingVariables.Sales.CantChangeSalesPrice;
			Columns.Add(SalesRateColumn);
			if(Settings.SettingVariables.Sales.ShowDiscountColumn)
			{
				DiscountColumn=new GridColumn();
				DiscountColumn.HeaderName=DiscountGridColumn;
				DiscountColumn.ValueType=GridColumn.DataType.Double;
				DiscountColumn.RequiredField=false;
				DiscountColumn.ColumnWidth=grid.Width*(8-Unit)/100;
				Columns.Add(DiscountColumn);
			}
			// This reuses the DiscOnMRPColumn variable for a second-discount amount column. It
			// only applies under the non-inclusive formula, so it never coexists with the
			// discount-on-MRP column added above.
			if(Settings.SettingVariables.Sales.EnableDiscount2AsAmount && salesFormulaEnum != SalesFormulaTypeEnum.TaxInclusive)
			{
				DiscOnMRPColumn=new GridColumn();
				DiscOnMRPColumn.HeaderName=Discount2AmountGridColumn;
				DiscOnMRPColumn.ValueType=GridColumn.DataType.Double;
				DiscOnMRPColumn.RequiredField=false;
				DiscOnMRPColumn.ColumnWidth=grid.Width*(6-Unit)/100;
				Columns.Add(DiscOnMRPColumn);
			}
			if(Settings.SettingVariables.Product.EnablePTR)
			{
				PTRColumn=new GridColumn();
				PTRColumn.HeaderName=PTRGridColumn;
				PTRColumn.ValueType=GridColumn.DataType.Double;
				PTRColumn.RequiredField=false;
				PTRColumn.ColumnWidth=grid.Width*(8-Unit)/100;
				Columns.Add(PTRColumn);
			}
			if(Settings.SettingVariables.Sales.EnableItemChargePerQty)
			{
				ChargePerQtyColumn=new GridColumn();
				ChargePerQtyColumn.HeaderName=ChargePerQtyGridColumn;
				ChargePerQtyColumn.ValueType=GridColumn.DataType.Double;
				ChargePerQtyColumn.RequiredField=false;
				// Charges may be negative, so the grid must accept values below zero here.
				ChargePerQtyColumn.IsAllowNegativeValue=true;
				ChargePerQtyColumn.ColumnWidth=grid.Width*(8-Unit)/100;
				Columns.Add(ChargePerQtyColumn);
			}
			if(Settings.SettingVariables.Sales.EnableItemChargeFixAmount)
			{
				FixChargeColumn=new GridColumn();
				FixChargeColumn.HeaderName=FixChargeGridColumn;
				FixChargeColumn.ValueType=GridColumn.DataType.Double;
				FixChargeColumn.RequiredField=false;
				FixChargeColumn.IsAllowNegativeValue=true;
				FixChargeColumn.ColumnWidth=grid.Width*(8-Unit)/100;
				Columns.Add(FixChargeColumn);
			}
			
			if(Settings.SettingVariables.Sales.ShowTaxColumn && salesFormulaEnum != SalesFormulaTypeEnum.TaxInclusive)
			{
				TaxColumn=new GridColumn();
				TaxColumn.HeaderName=TaxGridColumn;
				TaxColumn.ValueType=GridColumn.DataType.Double;
				TaxColumn.RequiredField=false;
				TaxColumn.ColumnWidth=grid.Width*(8-Unit)/100;
				TaxColumn.IsLastColumn=true;
				Columns.Add(TaxColumn);
			}
			// Tax3 is added before Tax2. The grid shows columns in list order, so Tax3 sits left
			// of Tax2.
			if(Settings.SettingVariables.Sales.ShowTax3Column)
			{
				Tax3Column=new GridColumn();
				Tax3Column.HeaderName=Tax3GridColumn;
				Tax3Column.ValueType=GridColumn.DataType.Double;
				Tax3Column.RequiredField=false;
				Tax3Column.ColumnWidth=grid.Width*(8-Unit)/100;
				Tax3Column.IsLastColumn=true;
				Columns.Add(Tax3Column);
			}
			if(Settings.SettingVariables.Sales.ShowTax2Column)
			{
				Tax2Column=new GridColumn();
				Tax2Column.HeaderName=Tax2GridColumn;
				Tax2Column.ValueType=GridColumn.DataType.Double;
				Tax2Column.RequiredField=false;
				Tax2Column.ColumnWidth=grid.Width*(8-Unit)/100;
				Tax2Column.IsLastColumn=true;
				Columns.Add(Tax2Column);
			}
			AmountColumn=new GridColumn();
			AmountColumn.HeaderName=AmountGridColumn;
			AmountColumn.ValueType=GridColumn.DataType.Double;
			AmountColumn.RequiredField=true;
			AmountColumn.ColumnWidth=grid.Width*9/100;
			AmountColumn.IsLastColumn=true;
			// Amount is editable only when back calculation is enabled, i.e. when the line can be
			// recomputed from a typed amount.
			AmountColumn.IsDisabled=!Settings.SettingVariables.Sales.BackCalculation;
			Columns.Add(AmountColumn);
			if(Settings.SettingVariables.Product.IsBatchAllowed)
			{
				BatchColumn=new GridColumn();
				// The header comes from a configurable caption. Because cells are keyed by header
				// name, this caption must not equal any other column's header.
				BatchColumn.HeaderName=Settings.SettingVariables.Product.BatchCaption;
				BatchColumn.ValueType=GridColumn.DataType.String;
				BatchColumn.RequiredField=false;
				BatchColumn.IsDisabled=true;
				BatchColumn.IsLastColumn=true;
				BatchColumn.ColumnWidth=grid.Width*(8-Unit)/100;
				BatchColumn.TextAlignment=GridColumn.TextAlign.Left;
				Columns.Add(BatchColumn);
			}
			if(Settings.SettingVariables.Business.BarcodeAllowed)
			{
				BarcodeColumn=new GridColumn();
				BarcodeColumn.HeaderName=BarCodeColumn;
				BarcodeColumn.ValueType=GridColumn.DataType.String;
				BarcodeColumn.RequiredField=false;
				BarcodeColumn.IsDisabled=true;
				BarcodeColumn.IsLastColumn=true;
				BarcodeColumn.ColumnWidth=grid.Width*(7-Unit)/100;
				BarcodeColumn.TextAlignment=GridColumn.TextAlign.Left;
				Columns.Add(BarcodeColumn);
			}
			if(Settings.SettingVariables.Business.ShowMRP && salesFormulaEnum != SalesFormulaTypeEnum.TaxInclusive)
			{
				MRPColumn=new GridColumn();
				MRPColumn.HeaderName=MRPGridColumn;
				MRPColumn.ValueType=GridColumn.DataType.Double;
				MRPColumn.RequiredField=false;
				MRPColumn.IsDisabled=true;
				MRPColumn.IsLastColumn=true;
				MRPColumn.ColumnWidth=grid.Width*(6-Unit)/100;
				MRPColumn.TextAlignment=GridColumn.TextAlign.Left;
				Columns.Add(MRPColumn);
			}
			// The leftover width is the grid width minus every column's width, including the
			// product column's width as constructed. Example: on a 1000-wide grid with other
			// columns totalling 270 and the product column at 0, AdjustWidth is 730. The product
			// column then gets 730 - 73 = 657, leaving 10% of the leftover unallocated.
			int AdjustWidth=grid.Width-Columns.Sum(s=>s.ColumnWidth);
			ProductColumn.ColumnWidth=AdjustWidth-AdjustWidth*10/100;
			// The list is assigned only after all widths are final, including the product
			// column's.
			grid.Columns=Columns;
			if(AddEmptyRow)
			{
				AddGridEmptyRow(false);
			}
		}
		/// <summary>
		/// Returns the new row so a caller can fill its cells. BindGrid passes false, so rebinding
		/// never triggers an intermediate save.
		/// </summary>
		private GridRow AddGridEmptyRow(bool autoSave=false)
		{
			var EmptyRow=new GridRow();
			EmptyRow.Cells=new Dictionary<string, GridCellValue>();
			foreach(var Column in grid.Columns)
			{
				// Every cell starts with empty Text and Value and no CellObject. Dictionary.Add
				// throws if two columns share a header name.
				EmptyRow.Cells.Add(Column.HeaderName,new GridCellValue{Text=string.Empty,Value=string.Empty,CellObject=null});
			}
			grid.AddRow(EmptyRow);
			// When autoSave is on, the save runs only once there are more than three rows and the
			// count is odd. After the fifth row (5 % 2 = 1) it saves, after the sixth it does not,
			// so the save happens on every other added row from the fifth onward.
			if(autoSave && grid.Rows.Count>3 && grid.Rows.Count % 2>0)
			{
				SaveIntermediateData();
			}
			return EmptyRow;
		}
	}
}
