// The pop-up list behind ctlItemRecommendationsLabel: the recommended products of the selected
// account (name, kind of recommendation, score). Enter or double-click picks a row (SaveEvent),
// Escape closes it (CloseEvent).
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.CommonUserControls.AIControls
{
    public class ctlRecommendedProductList : UserControl
    {
        #region Private Variable
        private IContainer components;
        /// <summary>
        /// Created on the first BindRecommendedProducts call from the GlobalVariables ids and
        /// reused for every later bind, so constructing the control builds no BAL object.
        /// </summary>
        private ProductOperationsBAL productOperationsBAL;
        #endregion

        public ctlRecommendedProductList()
        {
            InitializeComponent();
        }

        #region Event based Method

        /// <summary>
        /// Fills the list with the recommendations; a product name not yet known is read from the
        /// product master, and a product that no longer exists is left out.
        /// </summary>
        public void BindRecommendedProducts(List<ItemRecommendationsEntity> recommendations)
        {
            if (productOperationsBAL == null)
            {
                productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            }

            // Rows are cleared before the null check, so binding null leaves an empty list.
            this.customListView1.Items.Clear();
            if (recommendations == null)
                return;

            foreach (ItemRecommendationsEntity recommendation in recommendations)
            {
                // The name read from the product master is written back into the entity, so
                // binding the same list again makes no lookup for that product.
                if (string.IsNullOrEmpty(recommendation.ProductName))
                {
                    ProductEntity product = productOperationsBAL.GetProduct(recommendation.ProductId);
                    if (product == null)
                        continue;
                    recommendation.ProductName = product.ProductName;
                }

                // Tag keeps the whole entity, which btnDone_Click reads back to build SaveEvent.
                ListViewItem item = new ListViewItem(recommendation.ProductName) { Tag = recommendation };
                item.SubItems.Add(recommendation.Type);
                // "0.####" keeps up to four decimals and drops trailing zeros, so 0.87654 shows as
                // 0.8765 and 2 as 2, with the current culture's decimal sign.
                item.SubItems.Add(recommendation.Score.ToString("0.####"));
                this.customListView1.Items.Add(item);
            }

            // Selecting the first row and focusing the list lets Enter pick it at once.
            if (this.customListView1.Items.Count > 0)
            {
                this.customListView1.Items[0].Selected = true;
            }
            this.customListView1.Focus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // With no row selected, focus goes back to the list and no event is raised.
            if (this.customListView1.SelectedItems.Count > 0)
            {
                ItemRecommendationsEntity recommendation = (ItemRecommendationsEntity)this.customListView1.SelectedItems[0].Tag;
                if (SaveEvent != null)
                {
                    // Nothing happens without a subscriber; Form is the form hosting the control
                    // and DialogAnswer is OK.
                    SaveEvent(this, new SaveEventArgs { Id = recommendation.ProductId, Text = recommendation.ProductName, AdditionalInfo = recommendation, Form = FindForm(), DialogAnswer = DialogResult.OK });
                }
            }
            else
            {
                this.customListView1.Focus();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseEvent != null)
            {
                // Cancel tells the host that nothing was picked.
                CloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }

        private void customListView1_DoubleClick(object sender, EventArgs e)
        {
            this.btnDone_Click(sender, e);
        }

        private void customListView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape act as the Done and Close buttons; any other key is left to the
            // list.
            if (e.KeyCode == Keys.Return)
            {
                this.btnDone_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnClose_Click(sender, e);
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Raised when a product is picked: Id is its ProductId, AdditionalInfo the recommendation.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        public event EventHandler<WindowCloseEventArgs> CloseEvent;
        #endregion

        #region Component_Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list fills the area above a 41-pixel bottom panel, and the Done and Close buttons
        /// are anchored to its bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.customListView1 = new RenneLia.CustomControls.GistListView();
            this.columnProduct = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnScore = new System.Windows.Forms.ColumnHeader();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // customListView1
            // 
            this.customListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnProduct,
            this.columnType,
            this.columnScore});
            this.customListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customListView1.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customListView1.FullRowSelect = true;
            this.customListView1.HideSelection = false;
            this.customListView1.Location = new System.Drawing.Point(0, 0);
            this.customListView1.MultiSelect = false;
            this.customListView1.Name = "customListView1";
            this.customListView1.Size = new System.Drawing.Size(450, 259);
            this.customListView1.TabIndex = 1;
            this.customListView1.UseCompatibleStateImageBehavior = false;
            this.customListView1.View = System.Windows.Forms.View.Details;
            this.customListView1.DoubleClick += new System.EventHandler(this.customListView1_DoubleClick);
            this.customListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.customListView1_KeyDown);
            // 
            // columnProduct
            // 
            this.columnProduct.Text = "Product";
            this.columnProduct.Width = 250;
            // 
            // columnType
            // 
            this.columnType.Text = "Type";
            this.columnType.Width = 100;
            // 
            // columnScore
            // 
            this.columnScore.Text = "Score";
            this.columnScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnScore.Width = 80;
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.hintLabel1);
            this.normalPanel2.Controls.Add(this.btnClose);
            this.normalPanel2.Controls.Add(this.btnDone);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel2.Location = new System.Drawing.Point(0, 259);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(450, 41);
            this.normalPanel2.TabIndex = 2;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Location = new System.Drawing.Point(3, 13);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(196, 13);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "press:: enter to select, escape to cancel";
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Location = new System.Drawing.Point(262, 3);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 35);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(356, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 35);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlRecommendedProductList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.customListView1);
            this.Controls.Add(this.normalPanel2);
            this.Name = "ctlRecommendedProductList";
            this.Size = new System.Drawing.Size(450, 300);
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private GistListView customListView1;
        private ColumnHeader columnProduct;
        private ColumnHeader columnType;
        private ColumnHeader columnScore;
        private NormalPanel normalPanel2;
        private HintLabel hintLabel1;
        private SaveButton btnDone;
        private CloseButton btnClose;
        #endregion
    }
}
