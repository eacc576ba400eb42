/*
 * Drives a log-in form whose user box is prefilled with the last connected user and autocompletes
 * from a collection the caller owns. The log-in click checks for an empty name and calls
 * AccessControl.LogIn, which signals failure by throwing. It then rejects users outside every role
 * group. Only after all checks pass does it remember the name, set lastUsr, announce the change
 * and close with OK. Log out ends the session and closes through Close, so a modal caller gets
 * Cancel and lastUsr stays as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Security
{
    /// <summary>
    /// Logs a user in with a Windows account of this computer (or the Super account) through AccessControl,
    /// or logs the current user out. Names that logged in successfully are offered again next time.
    /// </summary>
    public class LogInDialog : Form
    {
        /// <summary>
        /// The caller's collection, not a copy, so names added here are offered by later dialogs
        /// built with the same collection.
        /// </summary>
        private readonly AutoCompleteStringCollection previousUsers;
        private readonly TextBox textBoxUser;
        private readonly TextBox textBoxPassword;
        private readonly Label labelError;

        /// <summary>The user name of the last successful log-in made in this dialog, otherwise empty.</summary>
        public string lastUsr = string.Empty;

        public LogInDialog(MainForm mainForm, AutoCompleteStringCollection previousUsers, bool isStartup)
        {
            this.previousUsers = previousUsers;
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = isStartup ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 150);

            textBoxUser = new TextBox
            {
                Width = 200,
                AutoCompleteMode = AutoCompleteMode.SuggestAppend,
                AutoCompleteSource = AutoCompleteSource.CustomSource,
                AutoCompleteCustomSource = previousUsers,
                Text = mainForm.DaltaNixConfig.Settings.LastConnectedUser
            };
            textBoxPassword = new TextBox { Width = 200, UseSystemPasswordChar = true };
            labelError = new Label { AutoSize = true, ForeColor = Color.Red };

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = "User", AutoSize = true }, 0, 0);
            table.Controls.Add(textBoxUser, 1, 0);
            table.Controls.Add(new Label { Text = "Password", AutoSize = true }, 0, 1);
            table.Controls.Add(textBoxPassword, 1, 1);
            table.Controls.Add(labelError, 0, 2);
            table.SetColumnSpan(labelError, 2);

            Button buttonLogIn = new Button { Text = "Log in" };
            buttonLogIn.Click += buttonLogIn_Click;
            Button buttonLogOut = new Button { Text = "Log out" };
            // The change is announced only after AccessControl has logged out.
            buttonLogOut.Click += (s, e) => { AccessControl.LogOut(); DaltaNixSecurity.NotifyUserChanged(); Close(); };
            Button buttonCancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            // Right-to-left flow puts Cancel at the far right and Log in at the left.
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonLogOut, buttonLogIn });

            Controls.Add(table);
            Controls.Add(buttons);
            // Enter triggers log in and Esc cancels.
            AcceptButton = buttonLogIn;
            CancelButton = buttonCancel;
        }

        private void buttonLogIn_Click(object sender, EventArgs e)
        {
            // The trimmed name is used both for the log-in and for the remembered list; the
            // password is passed unchanged.
            string user = textBoxUser.Text.Trim();
            if (string.IsNullOrEmpty(user))
            {
                labelError.Text = Properties.Resources.UserNameEmpty;
                return;
            }

            bool memberOfRoleGroup = false;
            try
            {
                // memberOfRoleGroup is filled in through ref; a thrown exception means the log-in
                // failed, and its message is shown to the user.
                AccessControl.LogIn(Environment.MachineName, user, textBoxPassword.Text, ref memberOfRoleGroup);
            }
            catch (Exception ex)
            {
                labelError.Text = ex.Message;
                // After a failure only the password is cleared, so the user can retry with the
                // same name.
                textBoxPassword.Clear();
                return;
            }

            if (!memberOfRoleGroup)
            {
                // The log-in succeeded but grants no role, so it is undone before the message is
                // shown and nothing else is changed.
                AccessControl.LogOut();
                labelError.Text = "The user belongs to none of the role groups (Operator, Technician, Supervisor, Engineer).";
                return;
            }

            // The check keeps the same spelling from being added twice.
            if (!previousUsers.Contains(user))
                previousUsers.Add(user);
            lastUsr = user;
            DaltaNixSecurity.NotifyUserChanged();
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
