namespace RenneLia.ReportForms.ProductReports
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using RenneLia.CustomControls;

    /// <summary>
    /// Summarised view of current product stock
    /// </summary>
    public partial class frmProductStockSummary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Methods
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.normalProgressBar1 = new NormalProgressBar();
            this.normalPanel2 = new NormalPanel();
            this.listViewProduct = new GistListView();
            this.listviewDetail = new GistListView();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();

            // normalProgressBar1
            this.normalProgressBar1.Location = new Point(1076, 3);
            this.normalProgressBar1.Name = "normalProgressBar1";
            this.normalProgressBar1.Size = new Size(172, 20);
            this.normalProgressBar1.TabIndex = 37;

            // normalPanel2
            this.normalPanel2.Controls.Add(this.listViewProduct);
            this.normalPanel2.Controls.Add(this.listviewDetail);
            this.normalPanel2.Dock = DockStyle.Fill;
            this.normalPanel2.Location = new Point(0, 42);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new Size(1255, 578);
            this.normalPanel2.TabIndex = 35;
                       

            // listViewProduct
            this.listViewProduct.BackColor = SystemColors.Window;
            this.listViewProduct.BorderStyle = BorderStyle.FixedSingle;
            this.listViewProduct.Dock = DockStyle.Fill;
            this.listViewProduct.DontHighlightList = false;
            this.listViewProduct.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listViewProduct.ForeColor = Color.Black;
            this.listViewProduct.FullRowSelect = true;
            this.listViewProduct.HideSelection = false;
            this.listViewProduct.LabelWrap = false;
            this.listViewProduct.Location = new Point(0, 0);
            this.listViewProduct.MultiSelect = false;
            this.listViewProduct.Name = "listViewProduct";
            this.listViewProduct.Size = new Size(1255, 404);
            this.listViewProduct.TabIndex = 0;
            this.listViewProduct.UseCompatibleStateImageBehavior = false;
            this.listViewProduct.View = View.Details;
            this.listViewProduct.SelectedIndexChanged += new System.EventHandler(this.listViewProduct_SelectedIndexChanged);
            this.listViewProduct.Click += new System.EventHandler(this.listViewProduct_Click);
            this.listViewProduct.DoubleClick += new System.EventHandler(this.listViewProduct_DoubleClick);
            this.listViewProduct.KeyDown += new KeyEventHandler(this.listViewProduct_KeyDown);
            this.listViewProduct.KeyUp += new KeyEventHandler(this.listViewProduct_KeyUp);

            // listviewDetail
            this.listviewDetail.BackColor = Color.White;
            this.listviewDetail.BorderStyle = BorderStyle.FixedSingle;
            this.listviewDetail.Dock = DockStyle.Bottom;
            this.listviewDetail.DontHighlightList = false;
            this.listviewDetail.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listviewDetail.ForeColor = Color.Black;
            this.listviewDetail.FullRowSelect = true;
            this.listviewDetail.HideSelection = false;
            this.listviewDetail.LabelWrap = false;
            this.listviewDetail.Location = new Point(0, 404);
            this.listviewDetail.MultiSelect = false;
            this.listviewDetail.Name = "listviewDetail";
            this.listviewDetail.Size = new Size(1255, 174);
            this.listviewDetail.TabIndex = 1;
            this.listviewDetail.UseCompatibleStateImageBehavior = false;
            this.listviewDetail.View = View.Details;
            this.listviewDetail.DoubleClick += new System.EventHandler(this.listviewDetail_DoubleClick);
            this.listviewDetail.KeyDown += new KeyEventHandler(this.listviewDetail_KeyDown);

            // frmProductStockSummary
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1255, 654);
            this.Controls.Add(this.normalPanel2);
            this.Name = "frmProductStockSummary";
            this.Text = "Product Stock";
            this.Title = "Product Stock Summary";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductStockSummary_FormClosed);
            this.Load += new System.EventHandler(this.frmProductStockSummary_Load);
            this.KeyDown += new KeyEventHandler(this.frmProductStockSummary_KeyDown);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.normalPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Shows the progress of loading the product stock
        /// </summary>
        private NormalProgressBar normalProgressBar1;

        /// <summary>
        /// To hold the product list and the product detail list
        /// </summary>
        private NormalPanel normalPanel2;

        /// <summary>
        /// List view to list the product
        /// </summary>
        private GistListView listViewProduct;

        /// <summary>
        /// List view to list the product detail
        /// </summary>
        private GistListView listviewDetail;

        #endregion
    }
}
