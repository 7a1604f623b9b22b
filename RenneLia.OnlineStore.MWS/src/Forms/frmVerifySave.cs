/*
 * Shows fetched marketplace orders as a tree so they can be checked before import, and closes with
 * an OK result once the background save completes without error. BindOrder rebuilds the tree from
 * an order list plus a lookup of each order's items keyed by order id, giving one bold parent node
 * per order and one child node per item. The import button starts the background worker, and its
 * completion handler decides whether the form closes or stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.Vouchers.ImportBAL;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;

namespace RenneLia.OnlineStore.MWS.Forms
{
    public partial class frmVerifySave : frmBaseForm
    {
        public frmVerifySave()
        {
            InitializeComponent();
        }


        public void BindOrder(List<MarketplaceWebServiceOrders.Model.Order> lstOrder , Dictionary<string , List<MarketplaceWebServiceOrders.Model.OrderItem>> orderItems)
        {
            // Clearing first makes a repeat call replace the tree rather than append to it.
            treeViewOrders.Nodes.Clear();

            foreach (MarketplaceWebServiceOrders.Model.Order order in lstOrder)
            {
                // Orders with no key in the lookup get no node at all, so an order fetched without
                // its items is left out of the tree.
                if (orderItems.ContainsKey(order.AmazonOrderId))
                {
                    List<MarketplaceWebServiceOrders.Model.OrderItem> lstItems = orderItems[order.AmazonOrderId];
                    TreeNode orderNode = new TreeNode();
                    orderNode.Text = string.Format("{0} | {1} | {2} || {3} : {4} :{5}" , order.PurchaseDate.ToString("dd-MMM-yyyy") , order.AmazonOrderId , order.BuyerName, order.OrderStatus , order.OrderValue , order.ShippingAddressState);
                    // The order node keeps its whole item list in Tag, while each item node keeps
                    // its single item.
                    orderNode.Tag = lstItems;

                    foreach (MarketplaceWebServiceOrders.Model.OrderItem orderItem in lstItems)
                    {
                        TreeNode itemNode = new TreeNode();
                        itemNode.Text = string.Format("{0} | [{1}]  / {2}  : {3} : {4} / {5}" , orderItem.SellerSKU , orderItem.ASIN , orderItem.QuantityShipped , orderItem.ItemPriceValue ,orderItem.ItemTaxValue ,  orderItem.Title);
                        itemNode.Tag = orderItem;

                        orderNode.ExpandAll();
                        orderNode.Nodes.Add(itemNode);
                    }

                    // These colour checks run in sequence and each overwrites the last, so
                    // business green beats replacement gray, which beats canceled red; a canceled
                    // business order shows green.
                    if (order.OrderStatus == "Canceled")
                    {
                        orderNode.ForeColor = System.Drawing.Color.Red;
                    }

                    if (order.IsReplacementOrder)
                    {
                        orderNode.ForeColor = System.Drawing.Color.DarkGray;
                    }

                    if (order.IsBusinessOrder)
                    {
                        orderNode.ForeColor = System.Drawing.Color.Green;
                    }


                    // Bold is built from the form's own font, so order rows stand out from item
                    // rows.
                    orderNode.NodeFont = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);

                    treeViewOrders.Nodes.Add(orderNode);
                }

            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy, so a
            // second click during a save fails.
            backgroundWorkerSaveDetail.RunWorkerAsync();
        }


        private void backgroundWorkerSaveDetail_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void backgroundWorkerSaveDetail_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private void backgroundWorkerSaveDetail_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On success the OK result reaches whoever showed this form as a dialog; on error the
            // form stays open so the user can retry.
            if (e.Error == null)
            {
                DialogResult = DialogResult.OK;
                MessageBox.Show("Import successful.");
                this.Close();
            }
            else
            {
                MessageBox.Show("Error " + e.Error.Message);
            }
        }
    }
}
