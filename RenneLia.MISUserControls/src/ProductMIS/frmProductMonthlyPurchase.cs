/*
 * Shows each product's purchase quantity for every month from April to March. A worker step
 * fetches the product rows and adds up each month across all products into monthlySummary. The
 * completion step then fills the main object list and the side summary list, and adds a
 * grand-total row at the end. Selecting a row in the main list draws a column chart of that
 * product's twelve months. lstPurchase and monthlySummary are written in DoLoadReportAsyncRecords
 * and read in LoadReportAsyncRecords_Completed, so the worker step must finish first.
 */
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.CoreControls.ChartControls;
using BrightIdeasSoftware;
using System.ComponentModel;

namespace RenneLia.MISUserControls.ProductMIS
{
	public partial class frmProductMonthlyPurchase : MISBaseForm
	{
		#region Private Members
		private ProductMISReportBAL productMISReportBAL;
		private List<ProductAgingMISEntity> lstPurchase;
		/// <summary>
		/// Holds one entry per month name with that month's quantity summed over all products. It
		/// is created once in the constructor and filled by Add during loading.
		/// </summary>
		private Dictionary<string, decimal> monthlySummary;
		#endregion

		#region Constructor
		public frmProductMonthlyPurchase()
		{
			InitializeComponent();
			// This dictionary must exist before LoadReportAsync runs, because the worker step adds
			// into it.
			monthlySummary = new Dictionary<string, decimal>();

			// The report object is built from the global user, business and year ids. It is
			// created before the load starts because DoLoadReportAsyncRecords calls it.
			productMISReportBAL = new ProductMISReportBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
			// The handlers are attached before LoadReportAsync so that they are in place when the
			// list is first bound.
			this.CustomObjectListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
			this.CustomObjectListViewControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
			this.CustomObjectListViewControl.OLVListControl.SelectedIndexChanged += new EventHandler(OLVListControl_SelectedIndexChanged);

			// Loading starts last in the constructor because it depends on the dictionary, the
			// report object and the handlers set up above.
			LoadReportAsync();
		}
		#endregion

		#region Event Handler
		void OLVListControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem is null when nothing is selected. In that case the chart is left as it
			// was.
			if (null != this.CustomObjectListViewControl.OLVListControl.SelectedItem)
			{
				// The cast holds because the list is bound with SetObjects(lstPurchase), so each
				// row object is a ProductAgingMISEntity.
				ProductAgingMISEntity productAgingMISEntity = (ProductAgingMISEntity)this.CustomObjectListViewControl.OLVListControl.SelectedItem.RowObject;
				LoadChart(productAgingMISEntity);
			}
		}

		protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
		{
			// If the fetch returns null, the summary stays empty and completion shows only a
			// "Total" row of 0.00.
			lstPurchase = productMISReportBAL.GetProductMonthlyPurchaseStock();
			if (null != lstPurchase)
			{
				// Each Sum adds one month over all rows. For example, two products with April
				// values 5 and 3 give April = 8.
				monthlySummary.Add("April", lstPurchase.Sum(m => m.April));
				monthlySummary.Add("May", lstPurchase.Sum(m => m.May));
				monthlySummary.Add("June", lstPurchase.Sum(m => m.June));
				monthlySummary.Add("July", lstPurchase.Sum(m => m.July));
				monthlySummary.Add("August", lstPurchase.Sum(m => m.August));
				monthlySummary.Add("September", lstPurchase.Sum(m => m.September));
				monthlySummary.Add("October", lstPurchase.Sum(m => m.October));
				monthlySummary.Add("November", lstPurchase.Sum(m => m.November));
				monthlySummary.Add("December", lstPurchase.Sum(m => m.December));
				monthlySummary.Add("January", lstPurchase.Sum(m => m.January));
				monthlySummary.Add("February", lstPurchase.Sum(m => m.February));
				monthlySummary.Add("March", lstPurchase.Sum(m => m.March));
			}
			// The base step is called after both shared fields are filled, so completion sees the
			// finished data.
			base.DoLoadReportAsyncRecords(sender, e);
		}

		protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
		{
			// The lists are filled only when the worker neither failed nor was cancelled. The base
			// completion runs in every case.
			if (e.Error == null && !e.Cancelled)
			{
				// Columns are generated from the entity type and then rebuilt before the rows are
				// set, so the new columns are in place when lstPurchase is bound.
				Generator.GenerateColumns(this.CustomObjectListViewControl.OLVListControl, typeof(ProductAgingMISEntity));
				this.CustomObjectListViewControl.OLVListControl.ShowGroups = false;
				this.CustomObjectListViewControl.OLVListControl.RebuildColumns();
				this.CustomObjectListViewControl.OLVListControl.SetObjects(lstPurchase);
				this.CustomObjectListViewControl.Focus();

				// The summary list is cleared first so that its rows are not added on top of
				// earlier rows.
				gistListViewSummary.Items.Clear();
				ListViewItem item;
				decimal total = 0;
				// Month rows are added in the order the dictionary enumerates them, and the total
				// builds up as they go. For example, 8, 0 and 12 give a Total of 20.00. These
				// amounts always use "0.00", not the product's QuantityFormat.
				foreach (KeyValuePair<string, decimal> amount in monthlySummary)
				{
					total += amount.Value;
					item = new ListViewItem { Text = amount.Key };
					item.SubItems.Add(amount.Value.ToString("0.00"));
					gistListViewSummary.Items.Add(item);
				}
				item = new ListViewItem { Text = "Total" };
				item.SubItems.Add(total.ToString("0.00"));
				gistListViewSummary.Items.Add(item);
			}
			base.LoadReportAsyncRecords_Completed(sender, e);
		}
		#endregion

		#region Chart
		/// <summary>
		/// Builds one column series named after the product, with twelve points from April to
		/// March. Each month's value is cast to double. A null entity leaves the chart unchanged.
		/// </summary>
		private void LoadChart(ProductAgingMISEntity productAgingMISEntity)
		{
			if (null != productAgingMISEntity)
			{
				List<ChartSeries> lstChartSeries = new List<ChartSeries>
					{
						new ChartSeries
						{
							SeriesType = ChartSeries.SeriesTypeEnum.Column,
							SeriesName = productAgingMISEntity.ProductName,
							DataPoints = new List<ChartDataPoint>
								{
									
									new ChartDataPoint
									{
										ToolTip = "April",
										DataValue = new[] {(double) productAgingMISEntity.April},
										Label = "April",
									},
									new ChartDataPoint
									{
										ToolTip = "May",
										DataValue = new[] {(double) productAgingMISEntity.May},
										Label = "May",
									},
									new ChartDataPoint
									{
										ToolTip = "June",
										DataValue = new[] {(double) productAgingMISEntity.June},
										Label = "June",
									},
									new ChartDataPoint
									{
										ToolTip = "July",
										DataValue = new[] {(double) productAgingMISEntity.July},
										Label = "July",
									}
									,
									new ChartDataPoint
									{
										ToolTip = "August",
										DataValue = new[] {(double) productAgingMISEntity.August},
										Label = "August",
									}
									,
									new ChartDataPoint
									{
										ToolTip = "September",
										DataValue = new[] {(double) productAgingMISEntity.September},
										Label = "September",
									}
									,
									new ChartDataPoint
									{
										ToolTip = "October",
										DataValue = new[] {(double) productAgingMISEntity.October},
										Label = "October",
									}
									,
									new ChartDataPoint
									{
										ToolTip = "November",
										DataValue = new[] {(double) productAgingMISEntity.November},
										Label = "November",
									}
									,
									new ChartDataPoint
									{
										ToolTip = "December",
										DataValue = new[] {(double) productAgingMISEntity.December},
										Label = "December",
									}
									,
									new ChartDataPoint
									{
										ToolTip = "January",
										DataValue = new[] {(double) productAgingMISEntity.January},
										Label = "January",
									}
									,
									new ChartDataPoint
									{
										ToolTip = "February",
										DataValue = new[] {(double) productAgingMISEntity.February},
										Label = "February",
									}
									,
									new ChartDataPoint
									{
										ToolTip = "March",
										DataValue = new[] {(double) productAgingMISEntity.March},
										Label = "March",
									}
								}
						}
					};

				this.CustomChartControl.BindChart(lstChartSeries);
			}
		}
		#endregion

		/// <summary>
		/// Replaces the text of a cell only when the column's Name is a month name, using the row's
		/// own QuantityFormat. Every other column keeps its default text.
		/// </summary>
		private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
		{
			// The model is cast without a check, so every row must be a ProductAgingMISEntity.
			ProductAgingMISEntity productPurchaseAgingMISEntity = (ProductAgingMISEntity)e.Model;
			if (e.Column.Name == "April")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.April.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "May")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.May.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "June")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.June.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "July")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.July.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "August")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.August.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "September")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.September.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "October")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.October.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "November")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.November.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "December")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.December.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "January")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.January.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "February")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.February.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
			else if (e.Column.Name == "March")
			{
				e.SubItem.Text = productPurchaseAgingMISEntity.March.ToString(productPurchaseAgingMISEntity.QuantityFormat);
			}
		}

		/// <summary>
		/// Adds each group's item count to its header. For example, a group headed "Widgets" with 3
		/// items becomes "Widgets..(count 3)".
		/// </summary>
		private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
		{
			foreach (OLVGroup group in e.Groups)
			{
				int counter = 0;
				foreach (OLVListItem acs in group.Items)
				{
					counter++;
				}
				// The count is found by walking the group's Items.
				group.Header = string.Format("{0}..(count {1})", group.Header, counter);
			}
		}

		/// <summary>
		/// This handler is wired to Load in the designer but does nothing, because loading starts
		/// in the constructor.
		/// </summary>
		private void frmAccountMonthlyPurchase_Load(object sender, EventArgs e)
		{

		}
	}
}
