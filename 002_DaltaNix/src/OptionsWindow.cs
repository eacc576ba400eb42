using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Security;

namespace DaltaNix
{
    /// <summary>
    /// Edits the program settings (the configuration file) and, for users allowed to, which role each
    /// function needs. OK saves both; Cancel reloads the settings from the file.
    /// </summary>
    public class OptionsWindow : Form
    {
        private readonly MainForm mainForm;
        private readonly Dictionary<Function, UserRole> securityConfiguration;

        public OptionsWindow(MainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = Properties.Resources.Settings;
            Size = new Size(640, 720);
            StartPosition = FormStartPosition.CenterParent;

            PropertyGrid propertyGridSettings = new PropertyGrid
            {
                Dock = DockStyle.Fill,
                SelectedObject = mainForm.DaltaNixConfig,
                Enabled = DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Settings)
            };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            TabPage pageSettings = new TabPage(Properties.Resources.Settings);
            pageSettings.Controls.Add(propertyGridSettings);
            tabs.TabPages.Add(pageSettings);

            if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Security_Settings))
            {
                securityConfiguration = new Dictionary<Function, UserRole>(DaltaNixSecurity.Configuration);
                TabPage pageSecurity = new TabPage("Security");
                pageSecurity.Controls.Add(new AuthorizationEditorControl(securityConfiguration, SecuritySettings.FunctionCategoryMap) { Dock = DockStyle.Fill });
                tabs.TabPages.Add(pageSecurity);
            }

            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOk });
            Controls.Add(tabs);
            Controls.Add(buttons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (DialogResult == DialogResult.OK)
            {
                mainForm.SaveConfiguration();
                mainForm.InitializePLC();
                if (securityConfiguration != null)
                {
                    DaltaNixSecurity.Configuration = securityConfiguration;
                    mainForm.SaveSecurityConfiguration();
                }
            }
            else
            {
                // The grid edited the live settings, so they are read back from the file.
                mainForm.LoadConfiguration(false);
            }
        }
    }
}
