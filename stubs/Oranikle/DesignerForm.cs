// Stands in for Oranikle.ReportDesigner.DesignerForm, the RDL report designer. There is no visual
// designer here: the form says so and lets the given layout files' XML, or one opened or newly
// created (with the default parameters), be edited and saved. New and opened layouts start in the
// company's report-settings folder, where the program keeps its custom layouts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using RenneLia.Common;
using RenneLia.Common.Settings;

namespace Oranikle.ReportDesigner
{
    public class DesignerForm : Form
    {
        readonly TabControl files;
        readonly Label status;

        public DesignerForm()
            : this(new List<string>())
        {
        }

        /// <summary>
        /// Opens each layout file in its own tab.
        /// </summary>
        public DesignerForm(List<string> fileNames)
        {
            Text = "Report Designer";
            Size = new Size(900, 650);
            StartPosition = FormStartPosition.CenterParent;

            Label notice = new Label();
            notice.Dock = DockStyle.Top;
            notice.AutoSize = false;
            notice.Height = 48;
            notice.Padding = new Padding(6);
            notice.Text = "No visual RDL designer is available in this build. A layout's XML can be edited and saved here."
                + (DefaultParameters != null && DefaultParameters.Count > 0
                    ? Environment.NewLine + "Default parameters: " + string.Join(", ", DefaultParameters.Select(p => p.Name + " (" + p.DataType + ")"))
                    : string.Empty);

            files = new TabControl();
            files.Dock = DockStyle.Fill;

            status = new Label();
            status.Dock = DockStyle.Fill;
            status.TextAlign = ContentAlignment.MiddleLeft;

            Button save = new Button();
            save.Text = "&Save";
            save.Dock = DockStyle.Right;
            save.Click += Save_Click;

            Button close = new Button();
            close.Text = "&Close";
            close.Dock = DockStyle.Right;
            close.Click += delegate { Close(); };

            // As the designer's File menu: a new layout (with the default parameters) or an
            // existing one, each in a tab of its own.
            Button newLayout = new Button();
            newLayout.Text = "&New...";
            newLayout.Dock = DockStyle.Right;
            newLayout.Click += delegate { NewLayout(); save.Enabled = files.TabPages.Count > 0; };

            Button open = new Button();
            open.Text = "&Open...";
            open.Dock = DockStyle.Right;
            open.Click += delegate { OpenLayout(); save.Enabled = files.TabPages.Count > 0; };

            Panel footer = new Panel();
            footer.Dock = DockStyle.Bottom;
            footer.Height = 32;
            footer.Controls.Add(status);
            footer.Controls.Add(newLayout);
            footer.Controls.Add(open);
            footer.Controls.Add(save);
            footer.Controls.Add(close);

            Controls.Add(files);
            Controls.Add(notice);
            Controls.Add(footer);

            foreach (string fileName in fileNames ?? new List<string>())
            {
                AddFile(fileName);
            }
            save.Enabled = files.TabPages.Count > 0;
        }

        /// <summary>
        /// Layouts here never hold a connection to show, so this only records the setting.
        /// </summary>
        public static bool HideSQLConnection { get; set; }

        public static List<ReportParm> DefaultParameters { get; set; }

        /// <summary>
        /// The folder of the layout shown, else the company's folder under the report settings
        /// (as frmCustomReportPreview keeps the custom invoice), made when missing.
        /// </summary>
        string LayoutFolder()
        {
            if (files.SelectedTab != null)
            {
                return Path.GetDirectoryName((string)files.SelectedTab.Tag);
            }
            string folder = Path.Combine(SettingVariables.SystemSettings.ReportSettingPath, GlobalVariables.BusinessId.ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        void OpenLayout()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { InitialDirectory = LayoutFolder(), Filter = "Report layouts (*.rdl;*.rdlc)|*.rdl;*.rdlc|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddFile(dialog.FileName);
                    files.SelectedIndex = files.TabPages.Count - 1;
                }
            }
        }

        void NewLayout()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { InitialDirectory = LayoutFolder(), Filter = "Report layouts (*.rdl)|*.rdl", DefaultExt = "rdl", FileName = "Report1.rdl" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    File.WriteAllText(dialog.FileName, NewLayoutXml());
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    status.Text = "Not created: " + ex.Message;
                    return;
                }
                AddFile(dialog.FileName);
                files.SelectedIndex = files.TabPages.Count - 1;
            }
        }

        /// <summary>
        /// An empty RDL report carrying the default parameters.
        /// </summary>
        internal static string NewLayoutXml()
        {
            XNamespace rdl = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";
            XElement report = new XElement(rdl + "Report",
                new XElement(rdl + "Width", "7.5in"),
                new XElement(rdl + "Body", new XElement(rdl + "Height", "2in"), new XElement(rdl + "ReportItems")));
            if (DefaultParameters != null && DefaultParameters.Count > 0)
            {
                report.AddFirst(new XElement(rdl + "ReportParameters", DefaultParameters.Select(p => new XElement(rdl + "ReportParameter",
                    new XAttribute("Name", p.Name),
                    new XElement(rdl + "DataType", p.DataType),
                    new XElement(rdl + "Nullable", p.AllowNull.ToString().ToLowerInvariant()),
                    new XElement(rdl + "AllowBlank", p.AllowBlank.ToString().ToLowerInvariant()),
                    new XElement(rdl + "Prompt", p.Name)))));
            }
            return new XDocument(new XDeclaration("1.0", "utf-8", null), report).ToString();
        }

        void AddFile(string fileName)
        {
            TextBox editor = new TextBox();
            editor.Multiline = true;
            editor.ScrollBars = ScrollBars.Both;
            editor.WordWrap = false;
            editor.Dock = DockStyle.Fill;
            editor.Font = new Font(FontFamily.GenericMonospace, 9f);
            try
            {
                editor.Text = File.ReadAllText(fileName);
                // An empty layout (a custom invoice with no stored template) opens as a new one.
                if (editor.Text.Trim().Length == 0)
                {
                    editor.Text = NewLayoutXml();
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                editor.Text = string.Empty;
                status.Text = "Could not read " + fileName + ": " + ex.Message;
            }

            TabPage page = new TabPage(Path.GetFileName(fileName));
            page.Tag = fileName;
            page.Controls.Add(editor);
            files.TabPages.Add(page);
        }

        /// <summary>
        /// Writes the shown layout back to its file, if its XML is well formed.
        /// </summary>
        void Save_Click(object sender, EventArgs e)
        {
            TabPage page = files.SelectedTab;
            if (page == null)
            {
                return;
            }
            string fileName = (string)page.Tag;
            string text = page.Controls[0].Text;
            try
            {
                XDocument.Parse(text);
                File.WriteAllText(fileName, text);
                status.Text = "Saved " + fileName;
            }
            catch (XmlException ex)
            {
                status.Text = "Not saved, the XML is not well formed: " + ex.Message;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                status.Text = "Not saved: " + ex.Message;
            }
        }
    }
}
