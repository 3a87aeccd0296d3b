/*
 * Shows a modal login dialog that collects either Windows credentials (user, domain, password, or
 * the current account) or a user name and password, and hands them to the caller. The constructor
 * picks the login type, restores saved settings and activates authentication plugins; closing the
 * form deactivates them again. Clicking OK copies the entered values into private fields, and only
 * after that do GetWindowsIdentity and SetCredentials have anything to work with. Static fields
 * keep the last user names and domain index across instances of the dialog in the same process. A
 * timer polls CloseDialog so the dialog can be closed from outside.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Plugins;
using Cyretix.As.Oib.UserManagement.Proxy.Properties;
using Cyretix.As.Oib.UserManagement.Proxy.Tokens;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace Cyretix.As.Oib.UserManagement.Proxy.UI
{
  internal class LoginForm : Form
  {
    #region Constants
    /// <summary>
    /// Logon type values passed to LogonUser: interactive is tried first and network second; the
    /// provider value selects the system default provider.
    /// </summary>
    private const int LogonTypeInteractive = 2; // use with LogonUser
    private const int LogonTypeNetwork = 3; // use with LogonUser
    private const int LogonTypeProviderDefault = 0; // use with LogonUser
    #endregion


    #region Exported Function Imports
    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
    private static extern bool CloseHandle(IntPtr handle);

    [DllImport("gdi32.dll", SetLastError = true)]
    private static extern bool DeleteObject(IntPtr hObject);

    [DllImport("user32.dll")]
    private static extern bool GetIconInfo(IntPtr hIcon, out IconInfo iconInfo);

    [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool LogonUser(string userName, string domain, IntPtr passWord, int logonType, int logonProvider, ref IntPtr accessToken);
    #endregion

    #region Public structs
    /// <summary>
    /// Managed copy of the Win32 ICONINFO layout, filled by GetIconInfo; the field order must match
    /// the native structure.
    /// </summary>
    public struct IconInfo
    {
      public bool fIcon;
      public int xHotspot;
      public int yHotspot;
      /// <summary>
      /// GetIconInfo creates both bitmap handles, and the caller must delete them;
      /// IconToAlphaBitmap does this with DeleteObject.
      /// </summary>
      public IntPtr hbmMask;
      public IntPtr hbmColor;
    }
    #endregion

    #region Private members

    /// <summary>
    /// Shared by every LoginForm instance, so a reopened dialog shows the names last used for each
    /// login type. A domain index of -1 means nothing is remembered.
    /// </summary>
    private static string s_lastUNPWUserName = string.Empty;
    private static string s_lastWindowsUserName = string.Empty;
    private static int s_lastDomainIndex = -1;

    /// <summary>
    /// Filled only by OnButtonOK_Click; until then the empty user id makes GetWindowsIdentity
    /// return null.
    /// </summary>
    private string _domain = string.Empty;
    private SecureString _password = new SecureString();
    private string _userId = string.Empty;
    /// <summary>
    /// Polls CloseDialog every 500 ms on the UI thread.
    /// </summary>
    private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

    private IContainer components;
    private Button _btOK;
    private Button _btnCancel;
    private Label _labelPW;
    private TextBox _tbUserId;
    private Label _labelUser;
    private ComboBox _cmbDomain;
    private Label _labelDomain;
    private DirectorySearcher directorySearcher1;
    private SecureTextBox _tbPassword;
    private CheckBox _cbChangePassword;
    private CheckBox _cbChangeSimplePassword;
    private ComboBox _cmbLoginType;
    private Label _labelType;
    private CheckBox _cbUseCurrentAccount;
    private EyeButton _tbPasswordEye;
    private Label _lbAdditionalLoginOptions;
    private Panel _panelAdditionalLoginOptions;
    private TableLayoutPanel tableLayoutPanel1;
    #endregion

    #region Internal members
    /// <summary>
    /// Windows or UserNamePassword; switching the login type combo changes it while the dialog is
    /// open.
    /// </summary>
    internal OIBClientCredentialType CredentialType;

    /// <summary>
    /// Volatile so that a write from another thread is seen by the UI-thread timer tick, which then
    /// closes the dialog with DialogResult.Ignore.
    /// </summary>
    internal volatile bool CloseDialog;
    #endregion

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="credentialType">
    /// Windows or Username/Password.
    /// </param>
    /// <param name="parentWindow">
    /// Owner of this dialog. Maybe null.
    /// </param>
    internal LoginForm(OIBClientCredentialType credentialType, object parentWindow)
    {
      // When UpdateSettings is set, values from earlier settings are upgraded and saved once, and
      // the flag is cleared so this happens only one time.
      var settings = UserSettings.Default;
      if (settings.UpdateSettings)
      {
        settings.Upgrade();
        settings.UpdateSettings = false;
        settings.Save();
      }
      // Plugins must be active before the Load handler reads InitializedPlugins;
      // LoginForm_FormClosed deactivates them.
      CredentialManager.ActivatePlugins();

      InitializeComponent();
      // Localize replaces the combo items, so index 0 is the Windows account and index 1 is user
      // name/password. The branches below depend on that order.
      Localize();

      if (credentialType == OIBClientCredentialType.All)
      {
        _cmbLoginType.Enabled = true;
        // The stored LoginType must be a valid index (0 or 1); ComboBox rejects any other value
        // except -1 with an exception.
        _cmbLoginType.SelectedIndex = settings.LoginType;
        CredentialType = _cmbLoginType.SelectedIndex == 0 ? OIBClientCredentialType.Windows : OIBClientCredentialType.UserNamePassword;
      }
      else if (credentialType == OIBClientCredentialType.UserNamePassword)
      {
        _cmbLoginType.Enabled = false;
        // Uses the enum's numeric value as the combo index, so the combo shows the fixed type
        // while it stays disabled.
        _cmbLoginType.SelectedIndex = (int)OIBClientCredentialType.UserNamePassword;
        CredentialType = credentialType;
      }
      else
      {
        _cmbLoginType.Enabled = false;
        _cmbLoginType.SelectedIndex = (int)OIBClientCredentialType.Windows;
        CredentialType = credentialType;
      }

      // The CheckedChanged handler is already attached here, so a changed value also saves the
      // setting and runs SetControlStates once before the call below.
      _cbUseCurrentAccount.Checked = settings.UseCurrentAccount;
      SetControlStates();

      StartPosition = FormStartPosition.CenterScreen;
      var parent = parentWindow as Form;
      if (parent != null)
      {
        Owner = parent;
        StartPosition = FormStartPosition.CenterParent;
      }

      // Attached only after the initial selection, so setting SelectedIndex above does not save
      // settings or swap the remembered user names.
      _cmbLoginType.SelectedIndexChanged += OnComboBoxLoginType_SelectedIndexChanged;

      _timer.Tick += TimerOnTick;
      _timer.Interval = 500;
      _timer.Enabled = true;
    }

    /// <summary>
    /// Localize the controls on this screen, dependent on current thread culture info.
    /// </summary>
    private void Localize()
    {
      _labelType.Text = Resources.LoginTypeLabel;
      // With an application name of, say, "App", the title becomes "App - " followed by the
      // localized dialog title; otherwise only the title is used.
      Text = string.IsNullOrEmpty(CredentialManager.ApplicationName) ? Resources.LoginTypeDialogTitle : CredentialManager.ApplicationName + " - " + Resources.LoginTypeDialogTitle;
      _btnCancel.Text = Resources.CancelButton;
      _btOK.Text = Resources.OkButton;
      _cbChangePassword.Text = Resources.ChangePasswordCheckBox;
      _cbChangeSimplePassword.Text = Resources.ChangeSimplePasswordCheckBox;
      _cbUseCurrentAccount.Text = Resources.UseCurrentAccountCheckBox;
      _labelDomain.Text = Resources.DomainLabel;
      _labelPW.Text = Resources.PasswordLabel;
      _labelUser.Text = Resources.UserIdLabel;
      _lbAdditionalLoginOptions.Text = Resources.AdditionalLoginOptionsLabel;

      _cmbLoginType.Items.Clear();
      _cmbLoginType.Items.Add(Resources.LoginTypeWindowsAccount);
      _cmbLoginType.Items.Add(Resources.LoginTypeUserNamePassword);
    }

    private void TimerOnTick(object sender, EventArgs e)
    {
      // The timer is stopped during the tick so ticks cannot overlap. It is re-enabled afterwards
      // unless the dialog is closing.
      _timer.Enabled = false;
      try
      {
        if (CloseDialog)
        {
          DialogResult = DialogResult.Ignore;
          Close();
          return;
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("TimerOnTick: {0}", ex);
      }
      _timer.Enabled = true;
    }

    #endregion

    #region Public properties
    internal bool NewPasswordRequested { get { return _cbChangePassword.Checked; } }

    internal bool NewPasswordIsSimple { get { return _cbChangeSimplePassword.Checked; } }

    #endregion

    #region Internal methods

    /// <summary>
    /// Returns the current identity when "use current account" is checked. Otherwise it returns a
    /// token-based identity from LogonUser, or null when the user id is empty or both logons fail.
    /// userExists is true on success; after a failure it tells whether a directory lookup found the
    /// account.
    /// </summary>
    internal WindowsIdentity GetWindowsIdentity(out bool userExists)
    {
      userExists = false;
      if (_userId != string.Empty)
      {
        if (_cbUseCurrentAccount.Checked)
        {
          userExists = true;
          return WindowsIdentity.GetCurrent(); // Get the windows identity of the currently logged on user.
        }

        // Get the user token for the specified user, domain, and password using the unmanaged LogonUser method.
        // The local machine name can be used for the domain name to impersonate a user on this machine.
        IntPtr userToken = IntPtr.Zero;
        // The password is copied into an unmanaged Unicode buffer for LogonUser; the finally block
        // zeroes and frees it on every exit path, including the early returns.
        var passWordPtr = Marshal.SecureStringToGlobalAllocUnicode(_password);
        var currentUserWindowsIdentity = WindowsIdentity.GetCurrent();
        var currentUserLevel = currentUserWindowsIdentity.ImpersonationLevel;
        var currentUserName = currentUserWindowsIdentity.Name;
        string logonErrorString;
        try
        {
          // First try a 'normal/local' logon
          var returnValue = LogonUser(_userId, _domain, passWordPtr, LogonTypeInteractive, LogonTypeProviderDefault, ref userToken);
          if (returnValue)
          {
            var winIdentity = new WindowsIdentity(userToken);
            userExists = true;
            return winIdentity; // and return this identity
          }
          // Win32Exception with no arguments reads the last Win32 error, so it must be created
          // right after LogonUser and before any other native call.
          logonErrorString = string.Format("Could not logon this user with name '{0}', domain '{1}' LogonTypeInteractive, LogonTypeProviderDefault. Reason: {2}",
                                                 _userId, _domain, new Win32Exception().Message);

          // if that fails, the user might not have the right for a normal/local logon
          returnValue = LogonUser(_userId, _domain, passWordPtr, LogonTypeNetwork, LogonTypeProviderDefault, ref userToken);
          if (returnValue)
          {
            var winIdentity = new WindowsIdentity(userToken);
            userExists = true;
            // expect some network-, rights- or account-related problem when the logon fails although the credentials are correct... 
            logonErrorString += string.Format("\nUsing 'LogonTypeNetwork' instead of 'LogonTypeInteractive' was successful, however. Current Windows User is '{0}' with ImpersonationLevel: '{1}'", currentUserName, currentUserLevel);
            Logger.DoLog(Logger.LogLevel.Info, logonErrorString);
            return winIdentity; // and return this identity
          }
        }
        finally
        {
          Marshal.ZeroFreeGlobalAllocUnicode(passWordPtr);
          CloseHandle(userToken);
        }

        // Both logons have failed at this point. Looking up the account on the local machine (when
        // the domain equals the machine name) or in the domain separates a wrong password from an
        // unknown user for the log.
        try
        {
          if (_domain == EndpointHelper.MachineName)
          {
            using (var pc = new PrincipalContext(ContextType.Machine))
            using (var up = UserPrincipal.FindByIdentity(pc, IdentityType.SamAccountName, _userId))
            {
              userExists = up != null;
              logonErrorString += "Local windows user " + (userExists ? "exists, but it could not be logged on. Maybe password was incorrect." : "does NOT exist");
            }
          }
          else
          {
            using (var pc = new PrincipalContext(ContextType.Domain, _domain))
            using (var up = UserPrincipal.FindByIdentity(pc, IdentityType.SamAccountName, _userId))
            {
              userExists = up != null;
              logonErrorString += "Domain user " + (userExists ? "exists, but it could not be logged on. Maybe password was incorrect." : "does NOT exist");
            }
          }
        }
        catch (IdentityNotMappedException ex)
        {
          // could happen due to wrong domain
          Logger.DoLog(Logger.LogLevel.Warn, "User '{0}' domain '{1}' does most probably NOT exist. Exception: {2}", _userId, _domain, ex);
        }
        catch (PrincipalException ex)
        {
          Logger.DoLog(Logger.LogLevel.Warn, "User '{0}' domain '{1}' could not be looked up. Exception: {2}", _userId, _domain, ex);
        }
        if (!string.IsNullOrEmpty(logonErrorString))
        {
          Logger.DoLog(Logger.LogLevel.Warn, logonErrorString);
        }
        // Forgets the remembered Windows name and domain so the next dialog starts from the
        // defaults instead of an account that does not exist.
        if (!userExists)
        {
          s_lastWindowsUserName = String.Empty;
          s_lastDomainIndex = -1;
        }
      }
      return null;
    }

    /// <summary>
    /// Sets the user id and password in the settings.
    /// </summary>
    internal void SetCredentials(OIBClientCredentials credential)
    {
      // Only user name/password credentials are filled. The password leaves the SecureString as
      // plain text only to be passed to PWEncryptor; Windows credentials are left untouched.
      if (credential.ClientCredentialType == OIBClientCredentialType.UserNamePassword)
      {
        credential.UserName.UserName = _userId;
        credential.UserName.Password = PWEncryptor.EncryptString(SecureStringHelper.ConvertToUnsecureString(_password));
      }
    }
    #endregion

    #region Private methods

    /// <summary>
    /// Builds one icon per plugin in the options panel, or shrinks the form when no plugin has an
    /// icon.
    /// </summary>
    private void LoginForm_Load(object sender, EventArgs e)
    {
      // Set initial focus
      if (CredentialType != OIBClientCredentialType.UserNamePassword)
      {
        _tbPassword.Select();
      }

      //load plugin list after localization
      bool havePluginIcons = false;
      // Icon size scales with form height against the designed height of 323, e.g. Height 323
      // gives 48 pixels and Height 400 gives (int)(48 × 1.238…) = 59.
      double factor = Height / 323d;
      int imagesize = (int)(48 * factor);
      int imagemargin = 10;
      var cultureInfo = CredentialManager.CurrentCulture == null ? Thread.CurrentThread.CurrentUICulture : CredentialManager.CurrentCulture;
      if (CredentialManager.InitializedPlugins.Count > 0)
      {
        foreach (var plugin in CredentialManager.InitializedPlugins)
        {
          if (plugin.Key.PluginIcon != null)
          {
            havePluginIcons = true;
            PictureBox newPictureBox = new PictureBox();
            newPictureBox.BackColor = SystemColors.ControlDark;
            newPictureBox.Size = new Size(imagesize, imagesize);
            newPictureBox.MaximumSize = new Size(imagesize, imagesize);
            newPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            newPictureBox.Margin = new Padding(imagemargin, 0, imagemargin, 0);
            newPictureBox.Image = IconToAlphaBitmap(plugin.Key.PluginIcon);
            // A false value marks a plugin that failed to activate. Its icon gets a background
            // bitmap with a broken overlay drawn at (30, 30), and its tooltip gets a failure note.
            if (plugin.Value == false)
            {
              //that plugin broke on startup
              newPictureBox.BackgroundImage = new Bitmap(imagesize, imagesize);
              Stream image = Assembly.GetExecutingAssembly().GetManifestResourceStream("Cyretix.As.Oib.UserManagement.Proxy.Images.Broken.png");
              if (image != null)
              {
                ImageList imageList = new ImageList();
                imageList.Images.Add(new Bitmap(image));
                using (var g = Graphics.FromImage(newPictureBox.BackgroundImage))
                {
                  g.DrawImage(imageList.Images[0], new Point(30, 30));
                }
              }
            }

            ToolTip TP = new ToolTip();
            var infoString = plugin.Key.GetInfoString(cultureInfo);
            if (plugin.Value == false)
            {
              infoString += Environment.NewLine + Environment.NewLine + "Failed to activate the authentication plugin '" +
                            plugin.Key.Name + "'.";
            }

            TP.SetToolTip(newPictureBox, infoString);
            _panelAdditionalLoginOptions.Controls.Add(newPictureBox);
          }
          // Stops after the panel holds five controls, so at most five plugin icons are shown.
          if (_panelAdditionalLoginOptions.Controls.Count == 5)
          {
            Logger.DoLog(Logger.LogLevel.Warn, "More than 5 user authentication plugins are configured. Only 5 are visualized with their icons.");
            break;
          }
        }
      }

      // Centers the row of icons. With panel width 485, size 48, margin 10 and three icons: (485 −
      // 174) / 2 = 155, then x = 155, 213, 271.
      for (int i = 0; i < _panelAdditionalLoginOptions.Controls.Count; i++)
      {
        var panelSize = _panelAdditionalLoginOptions.Size;
        int xposition = (panelSize.Width - ((imagesize + imagemargin) * _panelAdditionalLoginOptions.Controls.Count)) / 2 +
            i * (imagesize + imagemargin);
        _panelAdditionalLoginOptions.Controls[i].Location = new Point(xposition, 0);
      }

      if (!havePluginIcons)
      {
        // Removes the plugin area's share of the height, e.g. 323 × 236 / 323 = 236, before hiding
        // the label and panel.
        Height = Height*236/323;
        _lbAdditionalLoginOptions.Hide();
        _panelAdditionalLoginOptions.Hide();
      }
      AutoSize = true;
    }

    /// <summary>
    /// Converts a plugin icon to a bitmap that keeps its alpha channel, since Bitmap.FromHbitmap on
    /// the color bitmap drops alpha.
    /// </summary>
    private Bitmap IconToAlphaBitmap(Icon ico)
    {
      IconInfo info;
      GetIconInfo(ico.Handle, out info);
      Bitmap bmp = Bitmap.FromHbitmap(info.hbmColor);
      DeleteObject(info.hbmColor);
      DeleteObject(info.hbmMask);
      // Color bitmaps under 32 bits per pixel carry no alpha, so the plain ToBitmap route is used
      // instead.
      if (Image.GetPixelFormatSize(bmp.PixelFormat) < 32)
      {
        return Bitmap.FromHbitmap(ico.ToBitmap().GetHbitmap());
      }
      var bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
      try
      {
        // Reads the locked pixel memory as Format32bppArgb so the alpha bytes are kept, and
        // returns a new bitmap built from that wrapper.
        var bitmapCpy = new Bitmap(bmpData.Width, bmpData.Height, bmpData.Stride, PixelFormat.Format32bppArgb, bmpData.Scan0);
        bmp.UnlockBits(bmpData);
        return new Bitmap(bitmapCpy);
      }
      catch
      {
        // If the ARGB wrapper fails, it retries with the source pixel format; if that fails too,
        // it uses the ToBitmap route.
        try
        {
          var bitmapCpy = new Bitmap(bmpData.Width, bmpData.Height, bmpData.Stride, bmp.PixelFormat, bmpData.Scan0);
          bmp.UnlockBits(bmpData);
          return new Bitmap(bitmapCpy);
        }
        catch
        {
          return Bitmap.FromHbitmap(ico.ToBitmap().GetHbitmap());
        }
      }
    }


    /// <summary>
    /// The button's DialogResult is OK, so the dialog closes after this handler has stored the
    /// values that GetWindowsIdentity and SetCredentials read. The name is remembered under the
    /// current login type.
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
    /// Saves the choice. When checked, it stores the typed name and domain index first, so
    /// unchecking can restore them through SetControlStates.
    /// </summary>
    private void OnCheckBoxCurrentAccount_CheckedChanged(object sender, EventArgs e)
    {
      var settings = UserSettings.Default;
      settings.UseCurrentAccount = _cbUseCurrentAccount.Checked;
      settings.Save();
      if (_cbUseCurrentAccount.Checked)
      {
        s_lastWindowsUserName = _tbUserId.Text;
        s_lastDomainIndex = _cmbDomain.SelectedIndex;
      }
      SetControlStates();
    }

    /// <summary>
    /// Saves the chosen type and stores the text box value under the type being left before
    /// SetControlStates loads the other type's remembered name; index 0 means Windows.
    /// </summary>
    private void OnComboBoxLoginType_SelectedIndexChanged(object sender, EventArgs e)
    {
      var settings = UserSettings.Default;
      settings.LoginType = _cmbLoginType.SelectedIndex;
      settings.Save();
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
      OnUserIdValidated(sender, new CancelEventArgs());
    }

    /// <summary>
    /// Enables OK when a user id is present and, unless the current account is used, a password
    /// too. SetControlStates passes null arguments, which this method never reads.
    /// </summary>
    private void OnUserIdValidated(object sender, CancelEventArgs e)
    {
      if (_cbUseCurrentAccount.Checked)
      {
        // if selected to use current account, we're good to go with the username given, being windows user or username-password; password isn't needed
        _btOK.Enabled = !IsNullOrEmptyOrWhiteSpace(_tbUserId.Text);
      }
      else
      {
        _btOK.Enabled = !IsNullOrEmptyOrWhiteSpace(_tbUserId.Text) &&
                        !IsNullOrEmptyOrWhiteSpace(SecureStringHelper.ConvertToUnsecureString(_tbPassword.SecureText));
      }
    }

    /// <summary>
    /// Treats null, empty and all-whitespace values alike, e.g. "  " gives true and " a" gives
    /// false.
    /// </summary>
    private static bool IsNullOrEmptyOrWhiteSpace(string value)
    {
      if (string.IsNullOrEmpty(value))
      {
        return true;
      }

      foreach (var c in value)
      {
        if (!char.IsWhiteSpace(c))
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Switches the visible and enabled controls to the current login type and loads the remembered
    /// or default user name for it.
    /// </summary>
    private void SetControlStates()
    {
      if (CredentialType == OIBClientCredentialType.UserNamePassword)
      {
        _cbUseCurrentAccount.Visible = false; // not possible for unp logon

        _tbUserId.Text = s_lastUNPWUserName;
        _cmbDomain.Enabled = false;
        _cmbDomain.Visible = false;
        _tbUserId.Enabled = _tbPassword.Enabled = true;
        _labelDomain.Visible = false;
        _cbChangePassword.Visible = true;
        _cbChangeSimplePassword.Visible = _cbChangePassword.Checked;
        if (string.IsNullOrEmpty(_tbUserId.Text))
        {
          // Focus goes to the first empty field: the user id when no name is remembered, otherwise
          // the password.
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
          // The current account case shows the process user name and locks every input; the
          // password is not needed.
          _tbUserId.Text = Environment.UserName;
          SetUserDomainIndex();
          _tbUserId.Enabled = _tbPassword.Enabled = _cmbDomain.Enabled = false;
        }

        else
        {
          _tbUserId.Text = string.IsNullOrEmpty(s_lastWindowsUserName) ? Environment.UserName : s_lastWindowsUserName;
          if (_cmbDomain.Items.Count > 0)
          {
            // A remembered index is used only when it is above 0 and within the list; -1 or a
            // stale index falls back to item 0.
            _cmbDomain.SelectedIndex = s_lastDomainIndex > 0 && s_lastDomainIndex < _cmbDomain.Items.Count ? s_lastDomainIndex : 0;
          }
          _tbUserId.Enabled = _tbPassword.Enabled = _cmbDomain.Enabled = true;
        }

        _cbUseCurrentAccount.Visible = true;
        _cbChangePassword.Visible = _cbChangeSimplePassword.Visible = false;
        _cmbDomain.Visible = _labelDomain.Visible = true;
        {
          var machineName = EndpointHelper.MachineName.ToLowerInvariant();
          // The domain list is filled only once, while empty: machine name first, then the user's
          // domain, then the joined domain and every domain in its forest. All are lowercased and
          // added without duplicates.
          bool setValues = _cmbDomain.Items.Count == 0;
          if (setValues)
          {
            _cmbDomain.Items.Add(machineName);
            try
            {
              bool setMachineValues = false;
              var machineDomain = Environment.UserDomainName.ToLowerInvariant();
              if (!_cmbDomain.Items.Contains(machineDomain))
                _cmbDomain.Items.Add(machineDomain);
              try
              {
                // GetComputerDomain throws on a machine that is not joined to a domain; the catch
                // then selects the machine name.
                Domain.GetComputerDomain(); // throws exception if not joined to domain
                Domain d = Domain.GetCurrentDomain();

                var machineDomain2 = d.Name.ToLowerInvariant();
                if (!_cmbDomain.Items.Contains(machineDomain2))
                  _cmbDomain.Items.Add(machineDomain2);

                foreach (Domain t in d.Forest.Domains)
                {
                  var find2 = t.Name.ToLowerInvariant();
                  if (!_cmbDomain.Items.Contains(find2))
                    _cmbDomain.Items.Add(find2);
                }
                _cmbDomain.SelectedItem = machineDomain2;
                _cmbDomain.Text = machineDomain2;
              }
              catch (Exception ex)
              {
                Logger.DoLog("Got exception when connecting to domain: " + ex);
                setMachineValues = true;
              }
              if (setMachineValues)
              {
                _cmbDomain.SelectedItem = machineName;
                _cmbDomain.Text = machineName;
              }
            }
            catch (Exception ex)
            {
              Logger.DoLog("LoginForm() construct, caught exception.",
                           Logger.LogLevel.Error, ex);
            }
          }
          OnUserIdValidated(null,null);
        }
      }
    }

    /// <summary>
    /// Selects the combo item that matches the user's domain name, ignoring case. The method does
    /// nothing while the list is still empty.
    /// </summary>
    private void SetUserDomainIndex()
    {
      if (_cmbDomain.Items.Count > 0)
      {
        var domain = Environment.UserDomainName;
        foreach (var item in _cmbDomain.Items)
        {
          if (domain.Equals((item != null ? item.ToString() : null), StringComparison.InvariantCultureIgnoreCase))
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
    /// Make sure that the simple password field is only visible if change password functionality is requested (UI).
    /// </summary>
    /// <param name="sender">The current sender.</param>
    /// <param name="e">The arguments.</param>
    private void _cbChangePassword_CheckedChanged(object sender, EventArgs e)
    {
      // The simple-password option only applies when a password change is requested.
      _cbChangeSimplePassword.Visible = _cbChangePassword.Checked;
    }

    /// <summary>
    /// Called when form is closed, unload all plugins
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LoginForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Pairs with CredentialManager.ActivatePlugins in the constructor.
      CredentialManager.DeactivatePlugins();
    }
    #endregion

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and places the login type, user id, password and domain rows in a
    /// four-row grid. It leaves OK disabled until input validates, links the eye button to the
    /// password box, and wires the key, validation, load and close handlers that the methods above
    /// rely on.
    /// </summary>
    private void InitializeComponent()
    {
      var secureString = new SecureString();
      var resources = new ComponentResourceManager(typeof(LoginForm));
      _btOK = new Button();
      _btnCancel = new Button();
      _labelPW = new Label();
      _tbUserId = new TextBox();
      _labelUser = new Label();
      _cmbDomain = new ComboBox();
      _labelDomain = new Label();
      directorySearcher1 = new DirectorySearcher();
      _cbChangePassword = new CheckBox();
      _cbChangeSimplePassword = new CheckBox();
      _cmbLoginType = new ComboBox();
      _labelType = new Label();
      _cbUseCurrentAccount = new CheckBox();
      _lbAdditionalLoginOptions = new Label();
      _panelAdditionalLoginOptions = new Panel();
      tableLayoutPanel1 = new TableLayoutPanel();
      _tbPassword = new SecureTextBox();
      _tbPasswordEye = new EyeButton();
      tableLayoutPanel1.SuspendLayout();
      SuspendLayout();
      // 
      // _btOK
      // 
      _btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      _btOK.DialogResult = DialogResult.OK;
      _btOK.Enabled = false;
      _btOK.Location = new Point(342, 250);
      _btOK.Name = "_btOK";
      _btOK.Size = new Size(75, 22);
      _btOK.TabIndex = 4;
      _btOK.Text = "OK";
      _btOK.UseVisualStyleBackColor = true;
      _btOK.Click += OnButtonOK_Click;
      // 
      // _btnCancel
      // 
      _btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      _btnCancel.DialogResult = DialogResult.Cancel;
      _btnCancel.Location = new Point(423, 250);
      _btnCancel.Name = "_btnCancel";
      _btnCancel.Size = new Size(75, 22);
      _btnCancel.TabIndex = 5;
      _btnCancel.Text = "Cancel";
      _btnCancel.UseVisualStyleBackColor = true;
      // 
      // _labelPW
      // 
      _labelPW.AutoSize = true;
      _labelPW.Location = new Point(3, 84);
      _labelPW.Margin = new Padding(3, 6, 3, 0);
      _labelPW.Name = "_labelPW";
      _labelPW.Size = new Size(56, 13);
      _labelPW.TabIndex = 5;
      _labelPW.Text = "Password:";
      // 
      // _tbUserId
      // 
      _tbUserId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      tableLayoutPanel1.SetColumnSpan(_tbUserId, 2);
      _tbUserId.Location = new Point(68, 42);
      _tbUserId.Name = "_tbUserId";
      _tbUserId.Size = new Size(388, 20);
      _tbUserId.TabIndex = 4;
      _tbUserId.KeyUp += OnUserOrPasswordKeyUp;
      _tbUserId.Validating += OnUserIdValidated;
      // 
      // _labelUser
      // 
      _labelUser.AutoSize = true;
      _labelUser.Location = new Point(3, 45);
      _labelUser.Margin = new Padding(3, 6, 3, 0);
      _labelUser.Name = "_labelUser";
      _labelUser.Size = new Size(44, 13);
      _labelUser.TabIndex = 3;
      _labelUser.Text = "User Id:";
      // 
      // _cmbDomain
      // 
      _cmbDomain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      tableLayoutPanel1.SetColumnSpan(_cmbDomain, 2);
      _cmbDomain.FormattingEnabled = true;
      _cmbDomain.Location = new Point(68, 120);
      _cmbDomain.Name = "_cmbDomain";
      _cmbDomain.Size = new Size(388, 21);
      _cmbDomain.TabIndex = 9;
      // 
      // _labelDomain
      // 
      _labelDomain.AutoSize = true;
      _labelDomain.Location = new Point(3, 123);
      _labelDomain.Margin = new Padding(3, 6, 3, 0);
      _labelDomain.Name = "_labelDomain";
      _labelDomain.Size = new Size(46, 13);
      _labelDomain.TabIndex = 8;
      _labelDomain.Text = "Domain:";
      // 
      // directorySearcher1
      // 
      directorySearcher1.ClientTimeout = TimeSpan.Parse("-00:00:01");
      directorySearcher1.ServerPageTimeLimit = TimeSpan.Parse("-00:00:01");
      directorySearcher1.ServerTimeLimit = TimeSpan.Parse("-00:00:01");
      // 
      // _cbChangePassword
      // 
      _cbChangePassword.AutoSize = true;
      _cbChangePassword.Location = new Point(16, 127);
      _cbChangePassword.Name = "_cbChangePassword";
      _cbChangePassword.Size = new Size(112, 17);
      _cbChangePassword.TabIndex = 0;
      _cbChangePassword.Text = "Change Password";
      _cbChangePassword.UseVisualStyleBackColor = true;
      _cbChangePassword.CheckedChanged += _cbChangePassword_CheckedChanged;
      // 
      // _cbChangeSimplePassword
      // 
      _cbChangeSimplePassword.AutoSize = true;
      _cbChangeSimplePassword.Location = new Point(160, 127);
      _cbChangeSimplePassword.Name = "_cbChangeSimplePassword";
      _cbChangeSimplePassword.Size = new Size(117, 17);
      _cbChangeSimplePassword.TabIndex = 1;
      _cbChangeSimplePassword.Text = "Is Simple Password";
      _cbChangeSimplePassword.UseVisualStyleBackColor = true;
      // 
      // _cmbLoginType
      // 
      _cmbLoginType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      _cmbLoginType.DropDownStyle = ComboBoxStyle.DropDownList;
      _cmbLoginType.Enabled = false;
      _cmbLoginType.FormattingEnabled = true;
      _cmbLoginType.Items.AddRange(new object[] { "Windows Account", "User Name / Password" });
      _cmbLoginType.Location = new Point(68, 3);
      _cmbLoginType.Name = "_cmbLoginType";
      _cmbLoginType.Size = new Size(156, 21);
      _cmbLoginType.TabIndex = 1;
      // 
      // _labelType
      // 
      _labelType.AutoSize = true;
      _labelType.Location = new Point(3, 6);
      _labelType.Margin = new Padding(3, 6, 3, 0);
      _labelType.Name = "label4";
      _labelType.Size = new Size(59, 13);
      _labelType.TabIndex = 0;
      _labelType.Text = "Login type:";
      // 
      // _cbUseCurrentAccount
      // 
      _cbUseCurrentAccount.AutoSize = true;
      _cbUseCurrentAccount.Location = new Point(230, 5);
      _cbUseCurrentAccount.Margin = new Padding(3, 5, 3, 3);
      _cbUseCurrentAccount.Name = "_cbUseCurrentAccount";
      _cbUseCurrentAccount.Size = new Size(171, 17);
      _cbUseCurrentAccount.TabIndex = 2;
      _cbUseCurrentAccount.Text = "Use current Windows Account";
      _cbUseCurrentAccount.UseVisualStyleBackColor = true;
      _cbUseCurrentAccount.CheckedChanged += OnCheckBoxCurrentAccount_CheckedChanged;
      // 
      // _lbAdditionalLoginOptions
      // 
      _lbAdditionalLoginOptions.Location = new Point(1, 161);
      _lbAdditionalLoginOptions.Name = "_lbAdditionalLoginOptions";
      _lbAdditionalLoginOptions.Size = new Size(508, 23);
      _lbAdditionalLoginOptions.TabIndex = 2;
      _lbAdditionalLoginOptions.Text = "Additional login options:";
      _lbAdditionalLoginOptions.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // _panelAdditionalLoginOptions
      // 
      _panelAdditionalLoginOptions.Location = new Point(13, 188);
      _panelAdditionalLoginOptions.Name = "_panelAdditionalLoginOptions";
      _panelAdditionalLoginOptions.Size = new Size(485, 48);
      _panelAdditionalLoginOptions.TabIndex = 3;
      // 
      // tableLayoutPanel1
      // 
      tableLayoutPanel1.AutoSize = true;
      tableLayoutPanel1.ColumnCount = 4;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 162F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 232F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 41F));
      tableLayoutPanel1.Controls.Add(_tbPassword, 1, 2);
      tableLayoutPanel1.Controls.Add(_labelType, 0, 0);
      tableLayoutPanel1.Controls.Add(_cmbLoginType, 1, 0);
      tableLayoutPanel1.Controls.Add(_cbUseCurrentAccount, 2, 0);
      tableLayoutPanel1.Controls.Add(_cmbDomain, 1, 3);
      tableLayoutPanel1.Controls.Add(_labelDomain, 0, 3);
      tableLayoutPanel1.Controls.Add(_tbPasswordEye, 3, 2);
      tableLayoutPanel1.Controls.Add(_labelUser, 0, 1);
      tableLayoutPanel1.Controls.Add(_labelPW, 0, 2);
      tableLayoutPanel1.Controls.Add(_tbUserId, 1, 1);
      tableLayoutPanel1.Location = new Point(4, 2);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 4;
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
      tableLayoutPanel1.Size = new Size(500, 156);
      tableLayoutPanel1.TabIndex = 18;
      // 
      // _tbPassword
      // 
      _tbPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      tableLayoutPanel1.SetColumnSpan(_tbPassword, 2);
      _tbPassword.Location = new Point(68, 81);
      _tbPassword.MaxLength = 64;
      _tbPassword.Name = "_tbPassword";
      _tbPassword.PasswordChar = '*';
      _tbPassword.SecureText = secureString;
      _tbPassword.Size = new Size(388, 20);
      _tbPassword.TabIndex = 6;
      _tbPassword.KeyUp += OnUserOrPasswordKeyUp;
      _tbPassword.Validating += OnUserIdValidated;
      // 
      // _tbPasswordEye
      // 
      _tbPasswordEye.BackColor = Color.Transparent;
      _tbPasswordEye.ForeColor = Color.Transparent;
      _tbPasswordEye.Image = (Image)resources.GetObject("_tbPasswordEye.Image");
      _tbPasswordEye.Location = new Point(462, 80);
      _tbPasswordEye.Margin = new Padding(3, 2, 3, 3);
      _tbPasswordEye.Name = "_tbPasswordEye";
      _tbPasswordEye.SecureTextBox = _tbPassword;
      _tbPasswordEye.Size = new Size(24, 22);
      _tbPasswordEye.TabIndex = 7;
      _tbPasswordEye.TabStop = false;
      _tbPasswordEye.UseVisualStyleBackColor = false;
      // 
      // LoginForm
      // 
      AcceptButton = _btOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = _btnCancel;
      ClientSize = new Size(510, 284);
      Controls.Add(_panelAdditionalLoginOptions);
      Controls.Add(_lbAdditionalLoginOptions);
      Controls.Add(_btnCancel);
      Controls.Add(_btOK);
      Controls.Add(_cbChangePassword);
      Controls.Add(_cbChangeSimplePassword);
      Controls.Add(tableLayoutPanel1);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Icon = (Icon)resources.GetObject("$this.Icon");
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "LoginForm";
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      Text = "Login";
      TopMost = true;
      FormClosed += LoginForm_FormClosed;
      Load += LoginForm_Load;
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
