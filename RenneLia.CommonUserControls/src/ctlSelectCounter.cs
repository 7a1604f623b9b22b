// The pop-up list of the active sales counters (CounterOperationsBAL), opened from the counter
// name on the sales and POS screens. Enter or double-click raises SelectCounterEvent with the
// counter's id in Id and its name in Text; Escape raises it with DialogAnswer Cancel.
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.CommonUserControls
{
    public class ctlSelectCounter : UserControl
    {
        #region Private Variable
        private IContainer components;
        #endregion

        public ctlSelectCounter()
        {
            InitializeComponent();
        }

        #region Event based Method

        /// <summary>
        /// Reloads the counters and selects counterId; with raiseSelectEvent the selection is
        /// reported at once, as if the user had picked it.
        /// </summary>
        public void SetSelected(Guid counterId, bool raiseSelectEvent)
        {
            // The list is rebuilt from the active counters on every call, so a counter made
            // inactive since the last call is not offered.
            BindCounters();
            foreach (ListViewItem item in this.customListView1.Items)
            {
                // Tag holds the CounterId stored by BindCounters; when counterId is not among
                // them, the first counter stays selected from BindCounters.
                if ((Guid)item.Tag == counterId)
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    break;
                }
            }
            this.customListView1.Focus();

            if (raiseSelectEvent)
            {
                // Goes through the Done button's path, so with an empty list nothing is raised and
                // the list only takes the focus.
                this.btnDone_Click(this, EventArgs.Empty);
            }
        }

        private void BindCounters()
        {
            CounterOperationsBAL counterOperationsBAL = new CounterOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Cleared before filling, so repeated binds do not duplicate rows.
            this.customListView1.Items.Clear();
            foreach (var counter in counterOperationsBAL.GetActiveCounters())
            {
                ListViewItem item = new ListViewItem(counter.CounterName) { Tag = counter.CounterId };
                item.SubItems.Add(counter.MachineName);
                this.customListView1.Items.Add(item);
            }
            if (this.customListView1.Items.Count > 0)
            {
                // The first counter is preselected so Enter picks it without moving through the
                // list.
                this.customListView1.Items[0].Selected = true;
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            if (this.customListView1.SelectedItems.Count > 0)
            {
                ListViewItem item = this.customListView1.SelectedItems[0];
                if (SelectCounterEvent != null)
                {
                    // Id is the Tag object, the CounterId; Form is the hosting form so the handler
                    // can close it, and DialogAnswer OK marks a real pick.
                    SelectCounterEvent(this, new SaveEventArgs { Id = item.Tag, Text = item.Text, Form = FindForm(), DialogAnswer = DialogResult.OK });
                }
            }
            else
            {
                // With nothing selected the focus goes back to the list so the user can choose.
                this.customListView1.Focus();
            }
        }

        private void customListView1_DoubleClick(object sender, EventArgs e)
        {
            this.btnDone_Click(sender, e);
        }

        private void customListView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnDone_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape && SelectCounterEvent != null)
            {
                // A cancel carries no Id or Text, so handlers check DialogAnswer before reading
                // them; Escape does nothing when no handler is attached.
                SelectCounterEvent(this, new SaveEventArgs { Form = FindForm(), DialogAnswer = DialogResult.Cancel });
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Raised when a counter is picked (DialogAnswer OK, Id the CounterId, Text its name).
        /// </summary>
        public event EventHandler<SaveEventArgs> SelectCounterEvent;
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
        /// Builds the list filling the control above a bottom panel holding the hint and the Done
        /// button, and wires the list's DoubleClick and KeyDown and the button's Click to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.customListView1 = new RenneLia.CustomControls.GistListView();
            this.columnCounter = new System.Windows.Forms.ColumnHeader();
            this.columnMachine = new System.Windows.Forms.ColumnHeader();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // customListView1
            // 
            this.customListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCounter,
            this.columnMachine});
            this.customListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customListView1.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customListView1.Location = new System.Drawing.Point(0, 0);
            this.customListView1.Name = "customListView1";
            this.customListView1.Size = new System.Drawing.Size(320, 219);
            this.customListView1.TabIndex = 1;
            this.customListView1.UseCompatibleStateImageBehavior = false;
            this.customListView1.View = System.Windows.Forms.View.Details;
            this.customListView1.DoubleClick += new System.EventHandler(this.customListView1_DoubleClick);
            this.customListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.customListView1_KeyDown);
            // 
            // columnCounter
            // 
            this.columnCounter.Text = "Counter";
            this.columnCounter.Width = 170;
            // 
            // columnMachine
            // 
            this.columnMachine.Text = "Machine";
            this.columnMachine.Width = 130;
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.hintLabel1);
            this.normalPanel2.Controls.Add(this.btnDone);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel2.Location = new System.Drawing.Point(0, 219);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(320, 41);
            this.normalPanel2.TabIndex = 2;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Location = new System.Drawing.Point(3, 13);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "press:: enter to select";
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Location = new System.Drawing.Point(220, 3);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(97, 35);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // ctlSelectCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.customListView1);
            this.Controls.Add(this.normalPanel2);
            this.Name = "ctlSelectCounter";
            this.Size = new System.Drawing.Size(320, 260);
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private GistListView customListView1;
        private ColumnHeader columnCounter;
        private ColumnHeader columnMachine;
        private NormalPanel normalPanel2;
        private HintLabel hintLabel1;
        private SaveButton btnDone;
        #endregion
    }
}
