/*
 * Shows a small settings window that loads the saved username, password and agreement flag into
 * its controls when built, and writes them back only when Save is clicked. The Save handler copies
 * the controls into the shared Settings.Default instance, saves it and closes the form, so closing
 * the window any other way discards the edits.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuickLaunch_FenleTor
{
    public class Configuration : Form
    {
        /// <summary>
        /// The Name values are the keys the tests use to look these controls up in the form's
        /// Controls collection, so renaming them breaks those lookups.
        /// </summary>
        readonly TextBox username = new TextBox { Name = "Username", Location = new Point(90, 12), Width = 180 };
        readonly TextBox password = new TextBox { Name = "Password", Location = new Point(90, 40), Width = 180, UseSystemPasswordChar = true };
        readonly CheckBox userAgreement = new CheckBox { Name = "UserAgreement", Text = "I accept the user agreement", Location = new Point(12, 68), AutoSize = true };

        public Configuration()
        {
            var settings = Properties.Settings.Default;
            Text = "Configuration";
            ClientSize = new Size(284, 130);
            username.Text = settings.Username;
            password.Text = settings.Password;
            userAgreement.Checked = settings.UserAgreement;
            var save = new Button { Name = "Save", Text = "Save", Location = new Point(195, 96) };
            save.Click += delegate
            {
                settings.Username = username.Text;
                settings.Password = password.Text;
                settings.UserAgreement = userAgreement.Checked;
                settings.Save();
                Close();
            };
            Controls.AddRange(new Control[] {
                new Label { Text = "Username", Location = new Point(12, 15) }, username,
                new Label { Text = "Password", Location = new Point(12, 43) }, password,
                userAgreement, save });
        }
    }
}
