/*
 * Dialog that takes a new password twice through two SecureTextBox fields and enables OK only when
 * the password passes scoring and both entries match. Each change to the first box rescores it
 * with PasswordStrength.GetPasswordScore, passing the configured minimum length and the user name;
 * the pair's Key is the pass flag and its Value fills the strength bar and picks the bar's colour.
 * Changes to the confirm box only recheck the match and reuse the last score. After the dialog
 * closes, the caller reads the password through SecureNewPassword.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;

namespace Cyretix.As.Oib.UserManagement.Proxy.UI
{
    internal partial class NewPasswordForm : Form
    {
        private readonly string _userName;
        /// <summary>
        /// Updated only by the first box's handler; its default Key of false keeps OK disabled
        /// until the password has been scored.
        /// </summary>
        private KeyValuePair<bool, int> _currentScore;
        private readonly Settings _settings;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr w, IntPtr l);
        /// <summary>
        /// Sends a state message to the bar's native handle to change its colour; the state values
        /// are listed in the comment inside textBoxPassword_TextChanged.
        /// </summary>
        private void SetState(ProgressBar pBar, int state)
        {
            SendMessage(pBar.Handle, 1040, (IntPtr)state, IntPtr.Zero);
        }

        public NewPasswordForm()
        {
            InitializeComponent();
            // Settings may come back null; the TextChanged handler then falls back to a minimum
            // length of 8.
            _settings = Settings.GetSettings();
        }

        public NewPasswordForm(string userName)
        {
            _userName = userName;
            InitializeComponent();
            _settings = Settings.GetSettings();
        }

        /// <summary>
        /// For a first-time simple password as well: the new password is entered and scored in the
        /// same way.
        /// </summary>
        public NewPasswordForm(string userName, bool isSimplePassword)
            : this(userName)
        {
        }

        /// <summary>
        /// Returns the new secure string  value entered.
        /// </summary>
        internal System.Security.SecureString SecureNewPassword
        {
            // Returns the box's own SecureString instance, not a copy, so later edits to the box
            // show through it.
            get { return textBoxPassword.SecureText; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK is normally enabled only when the entries match, so this rechecks at click time
            // and returns focus to the first box on a mismatch.
            if (textBoxPassword.SecureText.IsEqualTo(txtBoxPasswordConfirm.SecureText) == false)
            {
                MessageBox.Show(
                    @"The password and confirmed password do not match. You must enter the new password and " +
                           @"then confirm it for the new password to be saved.", @"Password Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxPassword.Focus();
            }
        }

        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            ushort minPasswordLen = _settings?.MinimumPasswordLength ?? 8;
            // Reset password strength
            _currentScore = PasswordStrength.GetPasswordScore(textBoxPassword.SecureText, minPasswordLen, _userName);
            // The bar keeps its default 0 to 100 range, so the score must fall inside it or this
            // assignment throws.
            pbStrength.Value = _currentScore.Value;

            var progressMode = 2;

            // Example: a score of 72 gives state 1 (green), 45 gives 3 (yellow), and 30 or lower
            // stays at 2 (red).
            if (_currentScore.Value > 50)
                progressMode = 1;
            else if (_currentScore.Value > 30)
                progressMode = 3;

            // you can check the available PBST_ flags in the commctrl.h
            // normal = 1, green; error = 2, red; paused = 3, yellow
            SetState(pbStrength, progressMode);



            // Both conditions are needed: a strong password whose confirmation differs still
            // leaves OK disabled.
            btnOK.Enabled =
                _currentScore.Key && textBoxPassword.SecureText.IsEqualTo(txtBoxPasswordConfirm.SecureText);
        }

        private void txtBoxPasswordConfirm_TextChanged(object sender, EventArgs e)
        {
            // The password is not rescored here; the Key cached by the other handler is reused.
            btnOK.Enabled =
                _currentScore.Key && textBoxPassword.SecureText.IsEqualTo(txtBoxPasswordConfirm.SecureText);
        }
    }
}
