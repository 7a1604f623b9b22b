namespace RenneLia.RestaurantControls
{
    partial class ctlSearchRestaurantProduct
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gistListView1 = new RenneLia.CustomControls.GistListView();
            this.txtSearch = new RenneLia.CustomControls.ctlGistTextBox();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(254, 46);
            this.ListViewCtl.Size = new System.Drawing.Size(209, 211);
            // 
            // gistListView1
            // 
            this.gistListView1.BackColor = System.Drawing.Color.White;
            this.gistListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gistListView1.DontHighlightList = false;
            this.gistListView1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gistListView1.ForeColor = System.Drawing.Color.Black;
            this.gistListView1.FullRowSelect = true;
            this.gistListView1.HideSelection = false;
            this.gistListView1.LabelWrap = false;
            this.gistListView1.Location = new System.Drawing.Point(0, 18);
            this.gistListView1.MultiSelect = false;
            this.gistListView1.Name = "gistListView1";
            this.gistListView1.Size = new System.Drawing.Size(287, 207);
            this.gistListView1.TabIndex = 1;
            this.gistListView1.UseCompatibleStateImageBehavior = false;
            this.gistListView1.View = System.Windows.Forms.View.Details;
            this.gistListView1.Click += new System.EventHandler(this.gistListView1_Click);
            this.gistListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gistListView1_KeyDown);
            // 
            // txtSearch
            // 
            this.txtSearch.AddEndOfList = false;
            this.txtSearch.ColumnIndex = 0;
            this.txtSearch.ColumnName = null;
            this.txtSearch.ControlInGrid = false;
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSearch.DoNotClearListViewItems = false;
            this.txtSearch.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtSearch.HideSelection = true;
            this.txtSearch.IsAllowNegativeValue = false;
            this.txtSearch.IsBooleanValue = false;
            this.txtSearch.IsDate = false;
            this.txtSearch.IsDeal = false;
            this.txtSearch.IsDrCr = false;
            this.txtSearch.IsEmailField = false;
            this.txtSearch.IsExpDate = false;
            this.txtSearch.IsFirstObject = false;
            this.txtSearch.IsNotValidateFinancialYear = false;
            this.txtSearch.IsNumericOnlyField = false;
            this.txtSearch.IsSpecialCharsNotAllowed = false;
            this.txtSearch.IsURLField = false;
            this.txtSearch.IsValidControl = false;
            this.txtSearch.KeepListVisible = false;
            this.txtSearch.Label = "Search";
            this.txtSearch.ListDataHeaders = null;
            this.txtSearch.ListDataIdField = null;
            this.txtSearch.ListDataRows = null;
            this.txtSearch.ListviewControl = null;
            this.txtSearch.ListviewControlHeight = 0;
            this.txtSearch.ListviewControlWidth = 0;
            this.txtSearch.ListviewOnFocus = false;
            this.txtSearch.Location = new System.Drawing.Point(0, 0);
            this.txtSearch.MaxLength = 32767;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.NextFocusControl = null;
            this.txtSearch.NoProperCasing = false;
            this.txtSearch.ParentGrid = null;
            this.txtSearch.PasswordChar = '\0';
            this.txtSearch.PutCursorToEndOnfocus = false;
            this.txtSearch.ReadOnly = false;
            this.txtSearch.RequiredField = false;
            this.txtSearch.SearchByCode = false;
            this.txtSearch.SearchCode = null;
            this.txtSearch.SelectedId = null;
            this.txtSearch.SelectionLength = 0;
            this.txtSearch.SelectionStart = 0;
            this.txtSearch.ShowLabel = false;
            this.txtSearch.ShowListviewActualSize = false;
            this.txtSearch.Size = new System.Drawing.Size(287, 18);
            this.txtSearch.StopEnterKey = false;
            this.txtSearch.SupressValidation = false;
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSearch.TextBoxBoolean = false;
            this.txtSearch.TextBoxDate = null;
            this.txtSearch.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSearch.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.None;
            this.txtSearch.TextBoxExpDateFormat = null;
            this.txtSearch.ToolTipOnFocus = null;
            this.txtSearch.ValidValue = null;
            this.txtSearch.WordWrap = true;
            this.txtSearch.OnKeyPreview += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.txtSearch_OnKeyPreview);
            // 
            // ctlSearchRestaurantProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gistListView1);
            this.Controls.Add(this.txtSearch);
            this.Name = "ctlSearchRestaurantProduct";
            this.Size = new System.Drawing.Size(287, 225);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.txtSearch, 0);
            this.Controls.SetChildIndex(this.gistListView1, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.ctlGistTextBox txtSearch;
        private CustomControls.GistListView gistListView1;
    }
}
