/*
 * Lets the user edit this machine's screen settings (width, height, back colour, font name and
 * size) and stores them both in a file and in GlobalVariables.ScreenResolutionConfig. The
 * constructor fills the colour and font lists, then shows the current global config, or a new
 * default one. Save checks the colour name and builds a fresh ScreenResolutionConfig from the
 * controls. It then creates the hardware settings folder if needed, serializes the config to the
 * screen file and replaces the global config. Defaults reloads the controls from a new config
 * without saving, and Close closes the hosting form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// The screen settings of this machine (size the screens are laid out for, back colour and
    /// font), kept in HardwareSettings\Screen.obj under the local settings folder, where the home
    /// screen reads them at start.
    /// </summary>
    public partial class ctlHardwareCompatibilityConfig : UserControlBase
    {
        public ctlHardwareCompatibilityConfig()
        {
            InitializeComponent();
            // These colours are only suggestions: the combo keeps the default editable style, so
            // any name can be typed, and Save checks it.
            cmbBackColor.Items.AddRange(new object[] { "FloralWhite", "White", "WhiteSmoke", "Ivory", "Honeydew", "AliceBlue", "Lavender", "LightYellow" });
            // The font list holds the families installed on this machine.
            foreach (FontFamily family in FontFamily.Families)
            {
                cmbFontName.Items.Add(family.Name);
            }
            // When no settings are loaded yet, a new config supplies the starting values.
            BindDetails(GlobalVariables.ScreenResolutionConfig ?? new ScreenResolutionConfig());
        }

        private void BindDetails(ScreenResolutionConfig config)
        {
            // NumericUpDown.Value throws outside Minimum–Maximum, so stored values are clamped
            // first. For example, a saved width of 640 shows as 800, and 9000 shows as 7680.
            nudScreenWidth.Value = Math.Max(nudScreenWidth.Minimum, Math.Min(nudScreenWidth.Maximum, (decimal)config.ScreenWidth));
            nudScreenHeight.Value = Math.Max(nudScreenHeight.Minimum, Math.Min(nudScreenHeight.Maximum, (decimal)config.ScreenHeight));
            nudFontSize.Value = Math.Max(nudFontSize.Minimum, Math.Min(nudFontSize.Maximum, config.FontSize));
            // Setting Text rather than SelectedItem lets a stored name that is not in the list
            // still appear.
            cmbBackColor.Text = config.BackColor;
            cmbFontName.Text = config.FontName;
        }

        public new void Focus()
        {
            nudScreenWidth.Focus();
        }

        public override void Save()
        {
            // Color.FromName gives a colour that is not known for an unrecognised name, such as
            // "Blu", so nothing is written and the global config stays as it was.
            if (!Color.FromName(cmbBackColor.Text.Trim()).IsKnownColor)
            {
                ShowMessage(cmbBackColor, GistResource.ErrorTitle, "Choose a known colour name.", MessageBoxIcon.Warning);
                return;
            }
            var config = new ScreenResolutionConfig
            {
                ScreenWidth = (float)nudScreenWidth.Value,
                ScreenHeight = (float)nudScreenHeight.Value,
                BackColor = cmbBackColor.Text.Trim(),
                FontName = string.IsNullOrWhiteSpace(cmbFontName.Text) ? "Calibri" : cmbFontName.Text.Trim(),
                FontSize = nudFontSize.Value
            };
            var settings = new SystemSettings();
            if (!Directory.Exists(settings.HardwareSettingsPath))
            {
                // The folder must exist before Serialize writes the file into it.
                Directory.CreateDirectory(settings.HardwareSettingsPath);
            }
            new SerializeObject().Serialize(config, Path.Combine(settings.HardwareSettingsPath, settings.ScreenFileName));
            // The running app's config is replaced only after the file write returns.
            GlobalVariables.ScreenResolutionConfig = config;
            ShowMessage(btnSave, GistResource.SuccessTitle, string.Format(GistResource.SuccessMsg, "Save"), MessageBoxIcon.Information);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            BindDetails(new ScreenResolutionConfig());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }
    }
}
