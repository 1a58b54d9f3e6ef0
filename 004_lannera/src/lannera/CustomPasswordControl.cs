/*
 * A text box that masks input with '*' and, when focus leaves it, asks the user to retype the
 * password if the text differs from the last confirmed value. OriginalPassword holds that
 * confirmed value. Enter records a starting value if none is set yet, and Leave runs
 * ConfirmPassword.
 */
using System;
using System.Windows.Forms;

namespace lannera
{
    public class CustomPasswordControl : TextBox
    {
        private String _OriginalPassword;

        public String OriginalPassword
        {
            get { return _OriginalPassword; }
            set { _OriginalPassword = value; }
        }

        /// <summary>
        /// Hides TextBox.Text, so assigning through this type also sets the confirmed value and
        /// skips confirmation. Assigning through a TextBox reference reaches the base property and
        /// leaves OriginalPassword unchanged.
        /// </summary>
        public new String Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                OriginalPassword = value; ;
            }
        }

        int DisableEvents;

        public CustomPasswordControl()
        {
            PasswordChar = '*';
            this.Leave += new EventHandler(CustomPasswordControl_Leave);
            this.Enter += new EventHandler(CustomPasswordControl_Enter);
        }

        /// <summary>
        /// Returns true when nothing changed or the retyped password matches, and then stores it.
        /// Cancel restores the confirmed text. A mismatch keeps the typed text and returns focus
        /// here.
        /// </summary>
        public bool ConfirmPassword()
        {
            if (Text != OriginalPassword)
            {
                PasswordConfirmationDialog dialog = new PasswordConfirmationDialog(Text);
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.Cancel)
                {
                    Text = OriginalPassword;
                    return false;
                }

                String pass = dialog.Password;
                if (pass != Text)
                {
                    MessageBox.Show("Passwords do not match", "Cannot change password");
                    Focus();
                    return false;
                }

                OriginalPassword = Text;
            }
            return true;
        }

        private void CustomPasswordControl_Enter(object sender, EventArgs e)
        {
            if (OriginalPassword == null) OriginalPassword = Text;
        }

        private void CustomPasswordControl_Leave(object sender, EventArgs e)
        {
            ConfirmPassword();
        }
    }
}
