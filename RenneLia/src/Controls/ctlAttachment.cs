/*
 * Manages stored attachments through AttachmentSqlHelperBAL, scoped to the current business and
 * year. A new BAL is created for each action. The list items carry each attachment's Guid in their
 * Tag, and Open, Save As and Delete all work from the single selected item. Errors never leave the
 * control; they are shown in lblStatus. A file that is added is read fully into memory and linked
 * to the Guid of the host window's record, or to Guid.Empty. Open writes a copy to a temp folder
 * and launches it. The host must call BindAttachments to fill the list.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.EventArguments;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// Popup listing the attachments (files kept in the Attachments table) of the current year:
    /// add a file, open or save a copy of one, delete one. A file added from a window that holds a
    /// saved record (the host BaseWindow's Id, e.g. the sales invoice just saved) is attached to
    /// that record. SaveEvent is raised after a file was added, CloseEvent when the popup is closed.
    /// </summary>
    public partial class ctlAttachment : UserControl
    {
        /// <summary>
        /// Raised after a successful add, with the new attachment's id and its file name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;
        /// <summary>
        /// Raised only by the Close button. The control never hides itself, so closing is left to
        /// whoever handles this event.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> CloseEvent;

        public ctlAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the list of the current year's attachments, newest first.
        /// </summary>
        public void BindAttachments()
        {
            // The status and the list are cleared first, so a failed load leaves an empty list
            // with the error message shown.
            lblStatus.Text = string.Empty;
            listViewAttachments.Items.Clear();
            try
            {
                foreach (AttachmentSqlHelperEntity attachment in new AttachmentSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetAttachments())
                {
                    var item = new ListViewItem(attachment.FileName);
                    // The date is formatted as day-month-year with a 24-hour time.
                    item.SubItems.Add(attachment.CreatedOn.ToString("dd-MM-yyyy HH:mm"));
                    // The Guid stored here is what SelectedAttachmentId unboxes, so every action
                    // finds its record by this Tag.
                    item.Tag = attachment.Id;
                    listViewAttachments.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        private Guid? SelectedAttachmentId
        {
            get
            {
                // MultiSelect is off, so at most one item is selected. With none selected the
                // result is null, which callers turn into a "Select an attachment." message.
                return listViewAttachments.SelectedItems.Count > 0 ? (Guid?)listViewAttachments.SelectedItems[0].Tag : null;
            }
        }

        /// <summary>
        /// The record the host window holds, or Guid.Empty when it holds none.
        /// </summary>
        private Guid GetVoucherId()
        {
            // A Guid is returned only when the control sits in a BaseWindow whose Id.Id converts
            // to text that parses as a Guid. An unsaved window or an id that is not a Guid gives
            // Guid.Empty, so the file is not linked to any record.
            var window = ParentForm as BaseWindow;
            Guid voucherId;
            if (window != null && window.Id != null && window.Id.Id != null && Guid.TryParse(Convert.ToString(window.Id.Id), out voucherId))
            {
                return voucherId;
            }
            return Guid.Empty;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The name is cleared so the dialog does not offer the last chosen file again.
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // Only the bare file name is stored, not its folder, and the whole file is loaded
                // into memory before it is saved.
                var attachment = new AttachmentSqlHelperEntity
                {
                    FileName = Path.GetFileName(openFileDialog1.FileName),
                    VoucherId = GetVoucherId(),
                    FileContent = File.ReadAllBytes(openFileDialog1.FileName)
                };
                Guid attachmentId = new AttachmentSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).AddAttachment(attachment);
                // The list is reloaded before SaveEvent is raised, so handlers already see the new
                // file in the list.
                BindAttachments();
                if (SaveEvent != null)
                {
                    SaveEvent(this, new SaveEventArgs { Id = attachmentId, Text = attachment.FileName });
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        private AttachmentSqlHelperEntity GetSelectedAttachment()
        {
            Guid? attachmentId = SelectedAttachmentId;
            if (attachmentId == null)
            {
                lblStatus.Text = "Select an attachment.";
                return null;
            }
            // The whole record, including its content, is fetched from the BAL on each call rather
            // than taken from the list.
            return new AttachmentSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetAttachment(attachmentId.Value);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                AttachmentSqlHelperEntity attachment = GetSelectedAttachment();
                if (attachment == null)
                {
                    return;
                }
                // A subfolder per attachment id keeps two attachments that share a file name from
                // overwriting each other. Opening the same attachment again rewrites its own copy.
                // CreateDirectory does nothing when the folder already exists.
                string folder = Path.Combine(Path.GetTempPath(), "GistAttachments", attachment.Id.ToString());
                Directory.CreateDirectory(folder);
                // GetFileName strips any folder parts from the stored name, so the copy is always
                // written inside that subfolder.
                string fileName = Path.Combine(folder, Path.GetFileName(attachment.FileName));
                // Null content is written as an empty file rather than failing.
                File.WriteAllBytes(fileName, attachment.FileContent ?? new byte[0]);
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                AttachmentSqlHelperEntity attachment = GetSelectedAttachment();
                if (attachment == null)
                {
                    return;
                }
                // The stored file name is suggested as the default name to save under.
                saveFileDialog1.FileName = Path.GetFileName(attachment.FileName);
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllBytes(saveFileDialog1.FileName, attachment.FileContent ?? new byte[0]);
                    lblStatus.Text = "Saved " + saveFileDialog1.FileName;
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Guid? attachmentId = SelectedAttachmentId;
            if (attachmentId == null)
            {
                lblStatus.Text = "Select an attachment.";
                return;
            }
            // The prompt names the selected item. Any answer other than Yes leaves the attachment
            // in place.
            if (System.Windows.Forms.MessageBox.Show(this, string.Format("Delete the attachment '{0}'?", listViewAttachments.SelectedItems[0].Text), "Attachments", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // The list is reloaded after the delete, which also clears the selection.
                new AttachmentSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).DeleteAttachment(attachmentId.Value);
                BindAttachments();
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseEvent != null)
            {
                // Form is null when the control is not hosted in a BaseWindow. The result is
                // always Cancel.
                CloseEvent(this, new WindowCloseEventArgs { Form = ParentForm as BaseWindow, Result = DialogResult.Cancel });
            }
        }

        private void listViewAttachments_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking runs the same path as the Open button, including its selection check
            // and temp copy.
            btnOpen_Click(sender, e);
        }
    }
}
