using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.SchemeControls
{
    /// <summary>
    /// Popup listing the schemes that apply to a sales line; the user picks one (Enter or double
    /// click) or none (Esc).
    /// </summary>
    public partial class ctlSchemeSelection : InventoryControlBase
    {
        /// <summary>
        /// Raised with Id = the chosen SchemeId and DialogAnswer OK, or with no Id and
        /// DialogAnswer Cancel when the user leaves without a choice.
        /// </summary>
        public event EventHandler<SaveEventArgs> SelectSchemeEvent;

        public ctlSchemeSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the schemes and preselects the one already applied to the line (Guid.Empty for
        /// none: then the first is selected).
        /// </summary>
        public void BindSchemes(ReadOnlyCollection<SchemeMasterEntity> lstSchemes, Guid selectedSchemeId)
        {
            lvSchemes.Items.Clear();
            if (lstSchemes == null)
            {
                return;
            }
            foreach (SchemeMasterEntity scheme in lstSchemes)
            {
                ListViewItem item = new ListViewItem(scheme.SchemeName);
                item.SubItems.Add(scheme.SchemeType != null ? scheme.SchemeType.TypeName : ((RenneLia.Enums.SchemeTypeEnum)scheme.SchemeTypeId).ToString());
                item.SubItems.Add(scheme.StartDate.ToString(SettingVariables.Business.DateFormat));
                item.SubItems.Add(scheme.EndDate.ToString(SettingVariables.Business.DateFormat));
                item.Tag = scheme.SchemeId;
                lvSchemes.Items.Add(item);
                if (scheme.SchemeId == selectedSchemeId)
                {
                    item.Selected = true;
                }
            }
            if (lvSchemes.SelectedItems.Count == 0 && lvSchemes.Items.Count > 0)
            {
                lvSchemes.Items[0].Selected = true;
            }
        }

        public new void Focus()
        {
            lvSchemes.Focus();
            if (lvSchemes.SelectedItems.Count > 0)
            {
                lvSchemes.SelectedItems[0].Focused = true;
            }
        }

        private void RaiseSelectScheme(bool selected)
        {
            if (SelectSchemeEvent == null)
            {
                return;
            }
            SaveEventArgs args = new SaveEventArgs { DialogAnswer = DialogResult.Cancel };
            if (selected && lvSchemes.SelectedItems.Count > 0)
            {
                args.Id = lvSchemes.SelectedItems[0].Tag;
                args.Text = lvSchemes.SelectedItems[0].Text;
                args.DialogAnswer = DialogResult.OK;
            }
            SelectSchemeEvent(this, args);
        }

        private void lvSchemes_DoubleClick(object sender, EventArgs e)
        {
            RaiseSelectScheme(true);
        }

        private void lvSchemes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                RaiseSelectScheme(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                RaiseSelectScheme(false);
            }
        }

        private void btnNoScheme_Click(object sender, EventArgs e)
        {
            RaiseSelectScheme(false);
        }
    }
}
