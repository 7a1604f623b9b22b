namespace RenneLia.RestaurantControls
{
    partial class ctlRestaurantTables
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlRight = new RenneLia.CustomControls.NormalPanel();
            this.tabProductGroups = new RenneLia.CoreControls.ContainerControls.ctlBaseTabControl();
            this.tabMainGroup = new System.Windows.Forms.TabPage();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.tabTables = new RenneLia.CoreControls.ContainerControls.ctlBaseTabControl();
            this.HomeDelivery = new System.Windows.Forms.TabPage();
            this.ctlRestaurantTableOrder1 = new RenneLia.RestaurantControls.ctlRestaurantOrders();
            this.timerCheckTime = new System.Windows.Forms.Timer(this.components);
            this.pnlRight.SuspendLayout();
            this.tabProductGroups.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.tabTables.SuspendLayout();
            this.HomeDelivery.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(61, 447);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.tabProductGroups);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(857, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(424, 520);
            this.pnlRight.TabIndex = 0;
            // 
            // tabProductGroups
            // 
            this.tabProductGroups.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabProductGroups.Controls.Add(this.tabMainGroup);
            this.tabProductGroups.Controls.Add(this.tabPage16);
            this.tabProductGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProductGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabProductGroups.ItemSize = new System.Drawing.Size(40, 40);
            this.tabProductGroups.Location = new System.Drawing.Point(0, 0);
            this.tabProductGroups.Multiline = true;
            this.tabProductGroups.Name = "tabProductGroups";
            this.tabProductGroups.Padding = new System.Drawing.Point(8, 12);
            this.tabProductGroups.SelectedIndex = 0;
            this.tabProductGroups.ShowToolTips = true;
            this.tabProductGroups.Size = new System.Drawing.Size(424, 520);
            this.tabProductGroups.TabIndex = 0;
            // 
            // tabMainGroup
            // 
            this.tabMainGroup.Location = new System.Drawing.Point(44, 4);
            this.tabMainGroup.Name = "tabMainGroup";
            this.tabMainGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tabMainGroup.Size = new System.Drawing.Size(376, 512);
            this.tabMainGroup.TabIndex = 0;
            this.tabMainGroup.Text = "Main Group";
            this.tabMainGroup.UseVisualStyleBackColor = true;
            // 
            // tabPage16
            // 
            this.tabPage16.Location = new System.Drawing.Point(44, 4);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(376, 512);
            this.tabPage16.TabIndex = 1;
            this.tabPage16.Text = "tabPage16";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tabTables);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(857, 520);
            this.pnlBody.TabIndex = 1;
            // 
            // tabTables
            // 
            this.tabTables.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabTables.Controls.Add(this.HomeDelivery);
            this.tabTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabTables.ItemSize = new System.Drawing.Size(102, 40);
            this.tabTables.Location = new System.Drawing.Point(0, 0);
            this.tabTables.Name = "tabTables";
            this.tabTables.SelectedIndex = 0;
            this.tabTables.Size = new System.Drawing.Size(857, 520);
            this.tabTables.TabIndex = 1;
            this.tabTables.SelectedIndexChanged += new System.EventHandler(this.tabTables_SelectedIndexChanged);
            // 
            // HomeDelivery
            // 
            this.HomeDelivery.Controls.Add(this.ctlRestaurantTableOrder1);
            this.HomeDelivery.Location = new System.Drawing.Point(4, 4);
            this.HomeDelivery.Name = "HomeDelivery";
            this.HomeDelivery.Size = new System.Drawing.Size(849, 472);
            this.HomeDelivery.TabIndex = 15;
            this.HomeDelivery.Text = "Home Delivery";
            this.HomeDelivery.UseVisualStyleBackColor = true;
            // 
            // ctlRestaurantTableOrder1
            // 
            this.ctlRestaurantTableOrder1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlRestaurantTableOrder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlRestaurantTableOrder1.Id = null;
            this.ctlRestaurantTableOrder1.Location = new System.Drawing.Point(0, 0);
            this.ctlRestaurantTableOrder1.Margin = new System.Windows.Forms.Padding(4);
            this.ctlRestaurantTableOrder1.MessageBox = null;
            this.ctlRestaurantTableOrder1.Name = "ctlRestaurantTableOrder1";
            this.ctlRestaurantTableOrder1.Size = new System.Drawing.Size(849, 472);
            this.ctlRestaurantTableOrder1.TabIndex = 0;
            this.ctlRestaurantTableOrder1.Load += new System.EventHandler(this.ctlRestaurantTableOrder1_Load);
            // 
            // timerCheckTime
            // 
            this.timerCheckTime.Enabled = true;
            this.timerCheckTime.Interval = 50000;
            this.timerCheckTime.Tick += new System.EventHandler(this.timerCheckTime_Tick);
            // 
            // ctlRestaurantTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlRight);
            this.Name = "ctlRestaurantTables";
            this.Size = new System.Drawing.Size(1281, 520);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlRight, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.pnlRight.ResumeLayout(false);
            this.tabProductGroups.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.tabTables.ResumeLayout(false);
            this.HomeDelivery.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private RenneLia.CustomControls.NormalPanel pnlRight;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CoreControls.ContainerControls.ctlBaseTabControl tabProductGroups;
        private System.Windows.Forms.TabPage tabMainGroup;
        private RenneLia.CoreControls.ContainerControls.ctlBaseTabControl tabTables;
        private System.Windows.Forms.TabPage HomeDelivery;
        private ctlRestaurantOrders ctlRestaurantTableOrder1;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.Timer timerCheckTime;
    }
}
