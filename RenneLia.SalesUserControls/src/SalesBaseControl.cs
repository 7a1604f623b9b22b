/*
 * Base user control that gates actions on the permission flags in
 * GlobalVariables.UserActionPermissions. Each of the four virtual Before hooks throws
 * UnauthorizedAccessException when its matching flag is false, and derived controls may override
 * them. On Load, it takes its background color by name from the screen resolution settings, if a
 * name is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.Enums;

namespace RenneLia.SalesUserControls
{
    public class SalesBaseControl : UserControlBase
    {
        IContainer components = null;
        public SalesBaseControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns normally only when DeleteMaster is set, so callers learn of a refusal through
        /// the exception rather than a return value.
        /// </summary>
        public virtual void BeforeMasterDelete()
        {
            if (!GlobalVariables.UserActionPermissions.DeleteMaster)
            {
                throw new System.UnauthorizedAccessException("Un-Authorized action");
            }
        }
        public virtual void BeforeMasterSave()
        {
            if (!GlobalVariables.UserActionPermissions.AddUpdateMaster)
            {
                throw new System.UnauthorizedAccessException("Un-Authorized action");
            }
        }
        /// <summary>
        /// The transaction hooks check the inventory permissions rather than the master ones.
        /// </summary>
        public virtual void BeforeTransactionDelete()
        {
            if (!GlobalVariables.UserActionPermissions.DeleteInventory)
            {
                throw new System.UnauthorizedAccessException("Un-Authorized action");
            }
        }
        public virtual void BeforeTransactionSave()
        {
            if (!GlobalVariables.UserActionPermissions.AddUpdateInventory)
            {
                throw new System.UnauthorizedAccessException("Un-Authorized action");
            }
        }
        private void InventoryControlBase_Load(object sender, EventArgs e)
        {
            // Color.FromName does not fail on an unknown name; it yields a fully transparent
            // color, which still replaces the current background.
            BackColor = GlobalVariables.ScreenResolutionConfig != null && !string.IsNullOrEmpty(GlobalVariables.ScreenResolutionConfig.BackColor) ? Color.FromName(GlobalVariables.ScreenResolutionConfig.BackColor) : BackColor;
        }
        /// <summary>
        /// The container is disposed only on explicit disposal, not during finalization, before the
        /// base releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // InventoryControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InventoryControlBase";
            this.Load += new System.EventHandler(this.InventoryControlBase_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
