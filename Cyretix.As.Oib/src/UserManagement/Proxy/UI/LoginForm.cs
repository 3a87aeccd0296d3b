/*
 * A login dialog that collects either Windows credentials (user, password, domain) or a user name
 * and password, and turns them into a WindowsIdentity or a filled credential object. Pressing OK
 * snapshots the typed values into _userId, _password and _domain. Callers then use
 * GetWindowsIdentity for Windows logons or SetCredentials for user-name/password logons. Static
 * fields remember the last user names, the domain index and the login type across form instances,
 * so each new dialog is prefilled. SetControlStates switches which controls are visible or enabled
 * for the current CredentialType, and fills the domain list once per form.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Tokens;
using Application = System.Windows.Forms.Application;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;
using Domain = System.DirectoryServices.ActiveDirectory.Domain;

namespace Cyretix.As.Oib.UserManagement.Proxy.UI
{
    internal class LoginForm : Form
    {
        /// <summary>
        /// Win32 LogonUser values: LOGON32_LOGON_INTERACTIVE, LOGON32_LOGON_NETWORK and
        /// LOGON32_PROVIDER_DEFAULT.
        /// </summary>
        private const int LogonTypeInteractive = 2;
        private const int LogonTypeNetwork = 3;
        private const int LogonTypeProviderDefault = 0;
        
        
        /// <summary>
        /// The password is passed as a pointer to an unmanaged Unicode buffer, so it never becomes
        /// a managed string here. SetLastError lets a following new Win32Exception() report why the
        /// logon failed.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        // ReSharper disable once InconsistentNaming
        private static extern bool LogonUser(String userName, String domain, IntPtr passWord, int logonType, int logonProvider, ref IntPtr accessToken);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        // ReSharper disable once InconsistentNaming
        private static extern bool CloseHandle(IntPtr handle);
        
        /// <summary>
        /// this field needs to be a private static, so that is survives OIB Client session (takes up to 10 seconds) or even CAB restarts (this form lives within the CAB context)
        /// </summary>
        private static int s_lastUsedCredentialTypeIndex;
        /// <summary>
        /// Remembered values are shared by all LoginForm instances. An empty name or a domain index
        /// of -1 means nothing is remembered, and SetControlStates then falls back to defaults.
        /// </summary>
        private static string s_lastUNPWUserName = string.Empty;
        private static string s_lastWindowsUserName = string.Empty;
        private static int s_lastDomainIndex = -1;
        private string _domain = string.Empty;
        private bool _loginTypeSelectable;
        /// <summary>
        /// Holds an empty SecureString until OnButtonOK_Click replaces it with the password box
        /// content.
        /// </summary>
        private SecureString _password = new SecureString();
        private string _userId = string.Empty;
        /// <summary>
        /// Drives SetControlStates, SetCredentials and LoginForm_Load. It is set here and again
        /// whenever the login type combo changes.
        /// </summary>
        internal OIBClientCredentialType CredentialType;

        internal LoginForm(OIBClientCredentialType credentialType, object parentWindow)
        {
            InitializeComponent();

            if (credentialType == OIBClientCredentialType.All)
            {
                _cmbLoginType.Enabled = true;
                _loginTypeSelectable = true;
                // The combo's SelectedIndexChanged handler is attached only at the end of the
                // constructor, so setting the index here does not overwrite the remembered statics
                // or call SetControlStates a second time.
                _cmbLoginType.SelectedIndex = s_lastUsedCredentialTypeIndex;
                CredentialType = (OIBClientCredentialType)(s_lastUsedCredentialTypeIndex == (int)OIBClientCredentialType.Windows ? 0 : 1);
            }
            else if (credentialType == OIBClientCredentialType.UserNamePassword)
            {
                _cmbLoginType.SelectedIndex = 1;
                CredentialType = credentialType;
            }
            else
            {
                _cmbLoginType.SelectedIndex = 0;
                CredentialType = credentialType;
            }

            // Must run after CredentialType is decided, because it reads CredentialType to choose
            // which controls to show and which remembered name to load.
            SetControlStates();
            StartPosition = FormStartPosition.CenterScreen;
            // Any parentWindow that is not a Form leaves the dialog centred on the screen without
            // an owner.
            var owner = parentWindow as Form;
            if (owner != null)
            {
                Owner = owner;
                StartPosition = FormStartPosition.CenterParent;
            }
            _cmbLoginType.SelectedIndexChanged += OnComboBoxLoginType_SelectedIndexChanged;
        }

        internal bool NewPasswordRequested
        {
            get { return _cbChangePassword.Checked; }
        }

        /// <summary>
        /// Returns null with userExists false when OK never stored a user id. With "use current
        /// account" checked, it returns the calling process identity without checking any password.
        /// Otherwise it tries an interactive logon, then a network logon. If both fail, it looks
        /// the account up so the log can tell a missing account from a wrong password.
        /// </summary>
        internal WindowsIdentity GetWindowsIdentity(out bool userExists)
        {
            userExists = false;

            if (_userId != string.Empty)
            {
                #region current windows user

                if (_cbUseCurrentAccount.Checked)
                {
                    userExists = true;
                    return WindowsIdentity.GetCurrent();
                }

                #endregion

                var accessTokenHandle = IntPtr.Zero;
                // This unmanaged copy of the password is zeroed and freed in the finally block on
                // every path, including the returns from inside the try.
                var introPtrPassword = Marshal.SecureStringToGlobalAllocUnicode(_password);

                #region later usage/logging

                // Captured only so that a successful network fallback can log who the caller is.
                var currentIdentity = WindowsIdentity.GetCurrent();
                var impersonationLevel = currentIdentity.ImpersonationLevel;
                var callingUser = currentIdentity.Name;

                #endregion

                string logMessage;
                try
                {
                    if (LogonUser(_userId, _domain, introPtrPassword, LogonTypeInteractive, LogonTypeProviderDefault, ref accessTokenHandle))
                    {
                        var identity = new WindowsIdentity(accessTokenHandle);
                        userExists = true;
                        return identity;
                    }
                    // Built immediately after the failed call, because new Win32Exception() reads
                    // the last Win32 error, which a later call could overwrite.
                    logMessage = "Could not logon this user with name '" + _userId
                                        + "', domain '" + _domain + "' LogonTypeInteractive, LogonTypeProviderDefault. Reason: " +
                                        new Win32Exception().Message;
                    // The fallback reuses the same buffer and handle variable. Its success is
                    // logged at Info, together with the interactive failure reason.
                    if (LogonUser(_userId, _domain, introPtrPassword, LogonTypeNetwork, LogonTypeProviderDefault, ref accessTokenHandle))
                    {
                        var identity = new WindowsIdentity(accessTokenHandle);
                        userExists = true;
                        logMessage += String.Format("\nUsing 'LogonTypeNetwork' instead of 'LogonTypeInteractive' was successful, however. " +
                                                    "Current Windows User is '{0}' with ImpersonationLevel: '{1}'", callingUser, impersonationLevel);

                        Logger.DoLog(Logger.LogLevel.Info, logMessage);
                        return identity;
                    }
                }
                finally
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(introPtrPassword);
                    CloseHandle(accessTokenHandle);
                }

                #region determine whether the Windows account exists at all or possibly just the wrong password has been used

                try
                {
                    // The lookup uses the local machine store only when the domain text exactly
                    // equals EndpointHelper.MachineName; any other text is treated as a domain
                    // name.
                    using (var context = _domain == EndpointHelper.MachineName ? new PrincipalContext(ContextType.Machine) : new PrincipalContext(ContextType.Domain, _domain))
                    {
                        using (var foundUser = UserPrincipal.FindByIdentity(context, IdentityType.SamAccountName, _userId))
                        {
                            userExists = foundUser != null;
                            logMessage += (_domain == EndpointHelper.MachineName ? "Local windows user " : "Domain user ") + (userExists ? "exists, but it could not be logged on. Maybe password was incorrect." : "does NOT exist");
                        }
                    }
                }
                catch (IdentityNotMappedException ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "User '{0}' domain '{1}' does most probably NOT exist. Exception: {2}", _userId, _domain, ex);
                }
                catch (PrincipalException ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "User '{0}' domain '{1}' could not be looked up. Exception: {2}", _userId, _domain, ex);
                }

                if (!string.IsNullOrEmpty(logMessage))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, logMessage);
                }

                // Also reached when the lookup threw, because userExists is still false then.
                // Clearing the statics makes the next dialog prefill Environment.UserName and the
                // first domain entry.
                if (!userExists)
                {
                    s_lastWindowsUserName = string.Empty;
                    s_lastDomainIndex = -1;
                }
                #endregion
            }

            return null;
        }

        /// <summary>
        /// Only user-name/password credentials are filled; other credential types are left
        /// untouched. The password is converted to a plain string and then passed through
        /// PWEncryptor before it is stored.
        /// </summary>
        internal void SetCredentials(OIBClientCredentials credential)
        {
            if (credential.ClientCredentialType == OIBClientCredentialType.UserNamePassword)
            {
                credential.UserName.UserName = _userId;
                credential.UserName.Password = PWEncryptor.EncryptString(SecureStringHelper.ConvertToUnsecureString(_password));
            }
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            if (CredentialType != OIBClientCredentialType.UserNamePassword)
            {
                _tbPassword.Select();
            }
        }

        /// <summary>
        /// Wired to the OK button, whose DialogResult closes the dialog. The user name is
        /// remembered under the static that belongs to the active login type, so the two types keep
        /// separate names.
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            _userId = _tbUserId.Text;

            if (CredentialType == OIBClientCredentialType.Windows)
            {
                s_lastWindowsUserName = _userId;
                s_lastDomainIndex = _cmbDomain.SelectedIndex;
            }
            else
            {
                s_lastUNPWUserName = _userId;
            }

            _password = _tbPassword.SecureText;
            _domain = _cmbDomain.Text;
        }

        /// <summary>
        /// Saves the typed name and domain before SetControlStates overwrites them with the current
        /// account, so unchecking the box restores them.
        /// </summary>
        private void OnCheckBoxCurrentAccount_CheckedChanged(object sender, EventArgs e)
        {
            if (_cbUseCurrentAccount.Checked)
            {
                s_lastWindowsUserName = _tbUserId.Text;
                s_lastDomainIndex = _cmbDomain.SelectedIndex;
            }
            SetControlStates();
        }

        /// <summary>
        /// The text box still holds the name typed for the previous type. Switching to index 0
        /// (Windows) therefore stores it as the user-name/password name, and the reverse applies
        /// too. SetControlStates then loads the name for the new type.
        /// </summary>
        private void OnComboBoxLoginType_SelectedIndexChanged(object sender, EventArgs e)
        {
            s_lastUsedCredentialTypeIndex = _cmbLoginType.SelectedIndex;
            if (_cmbLoginType.SelectedIndex == 0)
            {
                CredentialType = OIBClientCredentialType.Windows;
                s_lastUNPWUserName = _tbUserId.Text;
            }
            else
            {
                CredentialType = OIBClientCredentialType.UserNamePassword;
                s_lastWindowsUserName = _tbUserId.Text;
            }
            SetControlStates();
        }

        private void OnUserOrPasswordKeyUp(object sender, KeyEventArgs e)
        {
            // Re-evaluates the OK button after every key press in either box. The event argument
            // is a throwaway.
            OnUserIdValidated(sender, new CancelEventArgs());
        }

        /// <summary>
        /// OK needs a non-blank user id, plus a non-blank password unless the current Windows
        /// account is used. For example, user "bob" with password "  " leaves OK disabled.
        /// </summary>
        private void OnUserIdValidated(object sender, CancelEventArgs e)
        {
            if (_cbUseCurrentAccount.Checked)
            {
                _btOK.Enabled = !IsNullOrEmptyOrWhiteSpace(_tbUserId.Text);
            }
            else
            {
                _btOK.Enabled = !IsNullOrEmptyOrWhiteSpace(_tbUserId.Text) && !IsNullOrEmptyOrWhiteSpace(SecureStringHelper.ConvertToUnsecureString(_tbPassword.SecureText));
            }
        }

        /// <summary>
        /// Blank means null, empty or whitespace only: "\t " returns true, " a" returns false.
        /// </summary>
        private static bool IsNullOrEmptyOrWhiteSpace(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            foreach (var character in value)
            {
                if (!char.IsWhiteSpace(character))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads CredentialType and the current-account checkbox. It is called from the constructor
        /// and from both change handlers, so it must tolerate repeated calls on the same form.
        /// </summary>
        private void SetControlStates()
        {
            if (CredentialType == OIBClientCredentialType.UserNamePassword)
            {
                _cbUseCurrentAccount.Visible = false;
                _tbUserId.Text = s_lastUNPWUserName;
                _cmbDomain.Enabled = false;
                _cmbDomain.Visible = false;
                _labelDomain.Visible = false; 
                _cbChangePassword.Visible = true;

                if (string.IsNullOrEmpty(_tbUserId.Text))
                {
                    // An empty name puts focus on the user box; a prefilled name moves focus
                    // straight to the password.
                    _tbUserId.Focus();
                }
                else
                {
                    _tbPassword.Focus();
                }
            }
            else if (CredentialType == OIBClientCredentialType.Windows)
            {
                if (_cbUseCurrentAccount.Checked)
                {
                    _tbUserId.Text = Environment.UserName;
                    SetUserDomainIndex();

                    // With the current account, every input including the login type combo is
                    // locked; the checkbox remains the only way out.
                    _cmbLoginType.Enabled = _tbUserId.Enabled = _tbPassword.Enabled = _cmbDomain.Enabled = false;
                }
                else
                {
                    _tbUserId.Text = string.IsNullOrEmpty(s_lastWindowsUserName) ? Environment.UserName : s_lastWindowsUserName;
                    if (_cmbDomain.Items.Count > 0)
                    {
                        // Only a remembered index above 0 that is still inside the list is
                        // restored. For example, 2 with three items gives 2, while -1 or 5 gives
                        // 0. On a form's first call the list is still empty here, so this applies
                        // only on later calls.
                        _cmbDomain.SelectedIndex = s_lastDomainIndex > 0 && s_lastDomainIndex < _cmbDomain.Items.Count ? s_lastDomainIndex : 0;
                    }
                    _tbUserId.Enabled = _tbPassword.Enabled = _cmbDomain.Enabled = true;
                    _cmbLoginType.Enabled = _loginTypeSelectable;
                }

                _cbUseCurrentAccount.Visible = true;
                _cbChangePassword.Visible = false;
                _cmbDomain.Visible = _labelDomain.Visible = true;

                var machineName = EndpointHelper.MachineName.ToLowerInvariant();

                // The list is filled only once per form, in this order: machine name, user domain,
                // current domain, then the other forest domains. Lower-cased Contains checks skip
                // duplicates.
                if (_cmbDomain.Items.Count == 0)
                {
                    _cmbDomain.Items.Add(machineName);

                    try
                    {
                        var connectionExceptionRaised = false;
                        var userDomainName = Environment.UserDomainName.ToLowerInvariant();

                        if (!_cmbDomain.Items.Contains(userDomainName))
                        {
                            _cmbDomain.Items.Add(userDomainName);
                        }

                        try
                        {
                            // On a machine that is not joined to a domain, this call throws. The
                            // catch then selects the machine name, so the first fill selects
                            // either the current domain or the machine name.
                            Domain.GetComputerDomain();
                            var currentDomain = Domain.GetCurrentDomain();
                            var currentDomainName = currentDomain.Name.ToLowerInvariant();
                            if (!_cmbDomain.Items.Contains(currentDomainName))
                            {
                                _cmbDomain.Items.Add(currentDomainName);
                            }
                            foreach (Domain domain in currentDomain.Forest.Domains.Cast<Domain>().Where(domain => !_cmbDomain.Items.Contains(domain.Name.ToLowerInvariant())))
                            {
                                _cmbDomain.Items.Add(domain.Name.ToLowerInvariant());
                            }
                            _cmbDomain.SelectedItem = currentDomainName;
                            _cmbDomain.Text = currentDomainName;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Got exception when connecting to domain: " + ex);
                            connectionExceptionRaised = true;
                        }

                        if (connectionExceptionRaised)
                        {
                            _cmbDomain.SelectedItem = machineName;
                            _cmbDomain.Text = machineName;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LoginForm() construct, caught exception.", Logger.LogLevel.Error, ex);
                    }

                }
                // Arguments are unused by the handler, so null is passed just to refresh the OK
                // state after the name was changed programmatically.
                OnUserIdValidated(null, null);
            }
        }

        /// <summary>
        /// Selects the entry that matches Environment.UserDomainName, ignoring case. An empty list
        /// or no match leaves the selection unchanged.
        /// </summary>
        private void SetUserDomainIndex()
        {
            if (_cmbDomain.Items.Count > 0)
            {
                var userDomainName = Environment.UserDomainName;
                foreach (var item in _cmbDomain.Items)
                {
                    if (userDomainName.Equals(item != null ? item.ToString() : null, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var idx = _cmbDomain.Items.IndexOf(item);
                        if (idx >= 0 && _cmbDomain.Items.Count > idx)
                        {
                            _cmbDomain.SelectedIndex = idx;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases designer components when disposing explicitly, then lets Form release the
        /// controls and the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. OK starts disabled until OnUserIdValidated enables it. OK and Cancel
        /// are the accept and cancel buttons with matching DialogResults, so Enter and Escape close
        /// the dialog. The eye button is bound to the password box.
        /// </summary>
        private void InitializeComponent()
        {
            System.Security.SecureString secureString = new System.Security.SecureString();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this._btOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._labelPW = new System.Windows.Forms.Label();
            this._tbUserId = new System.Windows.Forms.TextBox();
            this._labelUser = new System.Windows.Forms.Label();
            this._cmbDomain = new System.Windows.Forms.ComboBox();
            this._labelDomain = new System.Windows.Forms.Label();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this._cbChangePassword = new System.Windows.Forms.CheckBox();
            this._cmbLoginType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._cbUseCurrentAccount = new System.Windows.Forms.CheckBox();
            this._tbPassword = new Cyretix.As.Oib.UserManagement.Proxy.UI.SecureTextBox();
            this._tbPasswordEye = new EyeButton();
            this.SuspendLayout();
            // 
            // _btOK
            // 
            this._btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOK.Enabled = false;
            this._btOK.Location = new System.Drawing.Point(237, 163);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(75, 22);
            this._btOK.TabIndex = 3;
            this._btOK.Text = "OK";
            this._btOK.UseVisualStyleBackColor = true;
            this._btOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(332, 163);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 22);
            this._btnCancel.TabIndex = 4;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _labelPW
            // 
            this._labelPW.AutoSize = true;
            this._labelPW.Location = new System.Drawing.Point(13, 96);
            this._labelPW.Name = "_labelPW";
            this._labelPW.Size = new System.Drawing.Size(56, 13);
            this._labelPW.TabIndex = 7;
            this._labelPW.Text = "Password:";
            // 
            // _tbUserId
            // 
            this._tbUserId.Location = new System.Drawing.Point(82, 60);
            this._tbUserId.Name = "_tbUserId";
            this._tbUserId.Size = new System.Drawing.Size(325, 20);
            this._tbUserId.TabIndex = 0;
            this._tbUserId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnUserOrPasswordKeyUp);
            this._tbUserId.Validating += new System.ComponentModel.CancelEventHandler(this.OnUserIdValidated);
            // 
            // _labelUser
            // 
            this._labelUser.AutoSize = true;
            this._labelUser.Location = new System.Drawing.Point(13, 63);
            this._labelUser.Name = "_labelUser";
            this._labelUser.Size = new System.Drawing.Size(44, 13);
            this._labelUser.TabIndex = 6;
            this._labelUser.Text = "User Id:";
            // 
            // _cmbDomain
            // 
            this._cmbDomain.FormattingEnabled = true;
            this._cmbDomain.Location = new System.Drawing.Point(82, 125);
            this._cmbDomain.Name = "_cmbDomain";
            this._cmbDomain.Size = new System.Drawing.Size(325, 21);
            this._cmbDomain.TabIndex = 2;
            // 
            // _labelDomain
            // 
            this._labelDomain.AutoSize = true;
            this._labelDomain.Location = new System.Drawing.Point(13, 128);
            this._labelDomain.Name = "_labelDomain";
            this._labelDomain.Size = new System.Drawing.Size(43, 13);
            this._labelDomain.TabIndex = 8;
            this._labelDomain.Text = "Domain";
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // _cbChangePassword
            // 
            this._cbChangePassword.AutoSize = true;
            this._cbChangePassword.Location = new System.Drawing.Point(16, 127);
            this._cbChangePassword.Name = "_cbChangePassword";
            this._cbChangePassword.Size = new System.Drawing.Size(112, 17);
            this._cbChangePassword.TabIndex = 9;
            this._cbChangePassword.Text = "Change Password";
            this._cbChangePassword.UseVisualStyleBackColor = true;
            // 
            // _cmbLoginType
            // 
            this._cmbLoginType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbLoginType.Enabled = false;
            this._cmbLoginType.FormattingEnabled = true;
            this._cmbLoginType.Items.AddRange(new object[] {
            "Windows Account",
            "User Name / Password"});
            this._cmbLoginType.Location = new System.Drawing.Point(82, 21);
            this._cmbLoginType.Name = "_cmbLoginType";
            this._cmbLoginType.Size = new System.Drawing.Size(158, 21);
            this._cmbLoginType.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Login type:";
            // 
            // _cbUseCurrentAccount
            // 
            this._cbUseCurrentAccount.AutoSize = true;
            this._cbUseCurrentAccount.Location = new System.Drawing.Point(247, 24);
            this._cbUseCurrentAccount.Name = "_cbUseCurrentAccount";
            this._cbUseCurrentAccount.Size = new System.Drawing.Size(171, 17);
            this._cbUseCurrentAccount.TabIndex = 12;
            this._cbUseCurrentAccount.Text = "Use current Windows Account";
            this._cbUseCurrentAccount.UseVisualStyleBackColor = true;
            this._cbUseCurrentAccount.CheckedChanged += new System.EventHandler(this.OnCheckBoxCurrentAccount_CheckedChanged);
            // 
            // _tbPassword
            // 
            this._tbPassword.Location = new System.Drawing.Point(82, 93);
            this._tbPassword.Name = "_tbPassword";
            this._tbPassword.PasswordChar = '*';
            this._tbPassword.SecureText = secureString;
            this._tbPassword.Size = new System.Drawing.Size(301, 20);
            this._tbPassword.TabIndex = 1;
            this._tbPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnUserOrPasswordKeyUp);
            this._tbPassword.Validating += new System.ComponentModel.CancelEventHandler(this.OnUserIdValidated);
            // 
            // _tbPasswordEye
            // 
            this._tbPasswordEye.BackColor = System.Drawing.Color.Transparent;
            this._tbPasswordEye.ForeColor = System.Drawing.Color.Transparent;
            this._tbPasswordEye.Image = ((System.Drawing.Image)(resources.GetObject("_tbPasswordEye.Image")));
            this._tbPasswordEye.Location = new System.Drawing.Point(383, 92);
            this._tbPasswordEye.Name = "_tbPasswordEye";
            this._tbPasswordEye.SecureTextBox = this._tbPassword;
            this._tbPasswordEye.Size = new System.Drawing.Size(24, 22);
            this._tbPasswordEye.UseVisualStyleBackColor = false;
            this._tbPasswordEye.TabIndex = 14;
            this._tbPasswordEye.TabStop = false;
            // 
            // LoginForm
            // 
            this.AcceptButton = this._btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(419, 197);
            this.Controls.Add(this._tbPasswordEye);
            this.Controls.Add(this._cbUseCurrentAccount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._cmbLoginType);
            this.Controls.Add(this._labelDomain);
            this.Controls.Add(this._cmbDomain);
            this.Controls.Add(this._labelUser);
            this.Controls.Add(this._tbPassword);
            this.Controls.Add(this._tbUserId);
            this.Controls.Add(this._labelPW);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btOK);
            this.Controls.Add(this._cbChangePassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Login";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region VS Designer Stuff

        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button _btOK;
        private Button _btnCancel;
        private Label _labelPW;
        private TextBox _tbUserId;
        private Label _labelUser;
        private ComboBox _cmbDomain;
        private Label _labelDomain;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        /// <summary>
        /// A SecureTextBox whose SecureText is read both by the OK click and by the OK enable
        /// check.
        /// </summary>
        private SecureTextBox _tbPassword;
        private CheckBox _cbChangePassword;
        private ComboBox _cmbLoginType;
        private Label label4;
        private CheckBox _cbUseCurrentAccount;
        private EyeButton _tbPasswordEye;
        #endregion
    }
}
