using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IdentityModel.Claims;
using System.Linq;
using System.Security;
using System.Security.Principal;
using System.ServiceModel;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common.Extensions;
using Cyretix.As.Oib.UserManagement.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Plugins;
using Cyretix.As.Oib.UserManagement.Proxy.Properties;
using Cyretix.As.Oib.UserManagement.Proxy.Tokens;
using Cyretix.As.Oib.UserManagement.Proxy.UI;
using Log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    /// <summary>
    /// Credential Manager class.
    /// </summary>
    public static class CredentialManager
    {
        /// <summary>
        /// The lock object (used to ensure cached credentials remains synchronized).
        /// </summary>
        private const string LockObj = "CachedCredentialsLockObject";

        /// <summary>
        /// The cached credentials.
        /// </summary>
        private static readonly Dictionary<KeyValuePair<string, string>, KeyValuePair<OIBClientCredentials, DateTime>>
            CachedCredentials =
                new Dictionary<KeyValuePair<string, string>, KeyValuePair<OIBClientCredentials, DateTime>>();

        /// <summary>
        /// The ClearCredentialsTimer ticks every five minutes.
        /// </summary>
        private static readonly System.Threading.Timer ClearCredentialsTimer = new System.Threading.Timer(ClearCredentialsCallback, null, 0, 300000);

        /// <summary>
        /// The age after which a cached credential is cleared.
        /// </summary>
        private static readonly TimeSpan ClearCredInterval = new TimeSpan(1, 0, 0);

        /// <summary>
        /// The current user's credentials.
        /// </summary>
        private static OIBClientCredentials s_currentCredential;

        /// <summary>
        /// The log in form.
        /// </summary>
        private static LoginForm s_loginForm;

        /// <summary>
        /// The Current Credential Changed Event
        /// This event is triggered when current credential has changed
        /// </summary>
        public static Action CurrentCredentialChanged;

        /// <summary>
        /// The delegate used to display plugin status messages.
        /// </summary>
        public static DisplayPluginStatusMessageDelegate DisplayPluginStatusMessage;

        /// <summary>
        /// Property to set the name of the UM Service.  
        /// </summary>
        public static string ServiceComputerName
        {
            get { return ProxyEndpointHelper.ServiceComputerName; }

            set { ProxyEndpointHelper.ServiceComputerName = value; }
        }

        /// <summary>
        /// Property that determines if a secure connection should be used.  The default value is false.
        /// </summary>
        public static bool UseSecureEndpoints
        {
            get { return ProxyEndpointHelper.UseSecureEndpoints; }
            set { ProxyEndpointHelper.UseSecureEndpoints = value; }
        }

        /// <summary>
        /// Property setting if service should connect with bridge
        /// Setting this to true will set a secure connection
        /// </summary>
        public static bool ConnectToBridge
        {
            get { return ProxyEndpointHelper.ConnectToBridge; }
            set
            {
                ProxyEndpointHelper.ConnectToBridge = value;
                // Turning on the bridge also turns on secure endpoints. Turning it off leaves
                // UseSecureEndpoints unchanged.
                if (value)
                {
                    ProxyEndpointHelper.UseSecureEndpoints = true;
                }
            }
        }

        /// <summary>
        /// Property that contains the protocol being used by the UM Service.
        /// </summary>
        public static string ServiceProtocol
        {
            get { return ProxyEndpointHelper.ServiceProtocol; }
            set
            {
                ProxyEndpointHelper.ServiceProtocol = value;
            }
        }

        /// <summary>
        /// Property used to change the TCP port number.
        /// </summary>
        public static int TcpPortNumber
        {
            get { return ProxyEndpointHelper.TcpPortNumber; }
            set { ProxyEndpointHelper.TcpPortNumber = value; }
        }

        /// <summary>
        /// Property used to change the HTTP port number.
        /// </summary>
        public static int HttpPortNumber
        {
            get { return ProxyEndpointHelper.HttpPortNumber; }
            set { ProxyEndpointHelper.HttpPortNumber = value; }
        }

        /// <summary>
        /// The current user's credentials.
        /// </summary>
        public static OIBClientCredentials CurrentCredential
        {
            get { return s_currentCredential; }

            private set
            {
                // The field is assigned before subscribers run, so a handler that reads
                // CurrentCredential sees the new value. An exception from a handler is logged and
                // does not undo the assignment.
                s_currentCredential = value;
                try
                {
                    CurrentCredentialChanged?.Invoke();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "CurrentCredentialChanged got exception:" + ex);
                }
            }
        }

        /// <summary>
        /// The _current culture.
        /// </summary>
        private static System.Globalization.CultureInfo s_currentCulture;
        /// <summary>
        /// Gets or sets the culture to use when displaying the dialog.  The default is the current system culture.
        /// </summary>
        public static System.Globalization.CultureInfo CurrentCulture
        {
            get { return s_currentCulture; }
            set
            {
                s_currentCulture = value;
                // The resource culture is set too, so dialogs and messages built later use this
                // culture.
                Cyretix.As.Oib.UserManagement.Proxy.Properties.Resources.Culture = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the application.
        /// </summary>
        public static string ApplicationName { get; set; }

        /// <summary>
        /// Gets the current account name, if logged in. Otherwise an empty string.
        /// </summary>
        public static string CurrentAccountName
        {
            get
            {
                return GetAccountName();
            }
        }

        /// <summary>
        /// Gets the current account Id, if logged in. Otherwise -1.
        /// </summary>
        public static int CurrentAccountId
        {
            get
            {
                return GetAccountId();
            }
        }

        /// <summary>
        /// The dictionary of plugin description / init success values
        /// </summary>
        public static Dictionary<IAuthenticationPluginDescription, bool> InitializedPlugins
        {
            get
            {
                try
                {
                    // Any exception gives an empty dictionary, so callers never see a null here.
                    return PluginManager.GetInstance().InitializedPlugins;
                }
                catch (Exception e)
                {
                    Log.DoLog("InitializedPlugins getter got exception, returning empty list: {0}", e);
                }

                return new Dictionary<IAuthenticationPluginDescription, bool>();
            }
        }

        /// <summary>
        /// Initialize all available Authentication Plugins.
        /// </summary>
        /// <returns>True if operation was successful, otherwise false.</returns>
        public static bool InitializePlugins()
        {
            try
            {
                Settings oibSettings = Settings.GetSettings();
                // If custom logon credentials are not allowed in the settings, the PluginManager
                // is never contacted and false is returned.
                if (!oibSettings.AllowCustomLogonCredentials)
                {
                    Log.DoLog(Logger.LogLevel.Info,
                        "InitializePlugins() retuning false since AllowCustomLogonCredentials is false.");
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.DoLog(Logger.LogLevel.Error,
                    "LoginForm() constructor got exception when trying to initialize Settings: {0}", e);
                return false;
            }

            try
            {
                return PluginManager.GetInstance().InitializePlugins();
            }
            catch (Exception e)
            {
                Log.DoLog(Logger.LogLevel.Error, "CredentialManager.InitializePlugins() got exception: {0}", e);
                return false;
            }
        }

        /// <summary>
        /// Activates all initialized Authentication Plugins.
        /// The plugins must be initialized before you call this method.
        /// If you wish to both initialize and activate plugins you must call the InitializePlugins() method first.
        /// </summary>
        /// <returns>True if operation was successful, otherwise false.</returns>
        public static bool ActivatePlugins()
        {
            try
            {
                return PluginManager.GetInstance().ActivatePlugins();
            }
            catch (Exception e)
            {
                Log.DoLog(Logger.LogLevel.Error, "CredentialManager().ActivatePlugins got exception: {0}", e);
                return false;
            }
        }

        /// <summary>
        /// Deactivates all initialized Authentication Plugins.
        /// The plugins must be initialized before you call this method.
        /// If you wish to both initialize and activate plugins you must call the InitializePlugins() method first.
        /// </summary>
        /// <returns>True if operation was successful, otherwise false.</returns>
        public static bool DeactivatePlugins()
        {
            try
            {
                return PluginManager.GetInstance().DeactivatePlugins();
            }
            catch (Exception e)
            {
                Log.DoLog(Logger.LogLevel.Error, "CredentialManager().DeactivatePlugins got exception: {0}", e);
                return false;
            }
        }

        /// <summary>
        /// Activate one plugin
        /// </summary>
        /// <param name="plugin">the plugin to activate</param>
        /// <returns>true if successful, false otherwise</returns>
        public static bool ActivatePlugin(IAuthenticationPluginDescription plugin)
        {
            try
            {
                return PluginManager.GetInstance().ActivatePlugin(plugin);
            }
            catch (Exception e)
            {
                Log.DoLog(Logger.LogLevel.Error, "CredentialManager().ActivatePlugin got exception: {0}", e);
                return false;
            }
        }

        /// <summary>
        /// Deactivate one Plugin
        /// </summary>
        /// <param name="plugin">the plugin to deactivate</param>
        /// <returns>true if successful, false otherwise</returns>
        public static bool DeactivatePlugin(IAuthenticationPluginDescription plugin)
        {
            try
            {
                return PluginManager.GetInstance().DeactivatePlugin(plugin);
            }
            catch (Exception e)
            {
                Log.DoLog(Logger.LogLevel.Error, "CredentialManager().DeactivatePlugin got exception: {0}",
                    e);
                return false;
            }
        }

        /// <summary>
        /// If this method is called manually, when UMService is off event logs may indicate configuration error
        /// The Channel factory that will be used to call one of the services
        /// </summary>
        /// <param name="channelFactory">The channel factory.</param>
        public static void AddUMEndpointBehaviorToFactory(ChannelFactory channelFactory)
        {
            if (channelFactory == null)
            {
                throw new ArgumentNullException("channelFactory");
            }

            // Create a new endpoint behavior
            OIBClientCredentials endpointBehavior = CurrentCredential ?? new OIBClientCredentials();

            // Any settings already on the factory's ClientCredentials are carried into the new
            // behavior before it is replaced. If there is a current user, that user's type and
            // token are kept.
            if (channelFactory.Endpoint.Behaviors.Contains(typeof(System.ServiceModel.Description.ClientCredentials)))
            {
                System.ServiceModel.Description.ClientCredentials clientCredentials =
                    channelFactory.Endpoint.Behaviors.Find<System.ServiceModel.Description.ClientCredentials>();
                if (clientCredentials != null)
                {
                    endpointBehavior = CurrentCredential == null
                        ? new OIBClientCredentials(clientCredentials)
                        : new OIBClientCredentials(CurrentCredential.ClientCredentialType,
                            CurrentCredential.Token, clientCredentials);
                }
            }

            // Remove the existing Client Credentials endpoint behavior
            channelFactory.Endpoint.Behaviors.Remove(typeof(System.ServiceModel.Description.ClientCredentials));

            // Remove the existing OIBClientCredentials endpoint behavior
            channelFactory.Endpoint.Behaviors.Remove(typeof(OIBClientCredentials));

            // Add the new endpoint behavior
            channelFactory.Endpoint.Behaviors.Add(endpointBehavior);
        }

        /// <summary>
        /// Authenticates the interactively with user input via a dialog.
        /// </summary>
        /// <param name="credentialType">Type of the credential.</param>
        /// <param name="parentWindow">The parent window.</param>
        /// <returns>The authentication result.</returns>
        public static AuthenticationResult AuthenticateInteractive(OIBClientCredentialType credentialType,
            object parentWindow)
        {
            Log.DoLog("CredentialManager.AuthenticateInteractive({0}, {1}) called", credentialType, parentWindow);
            var res = AuthenticateInteractiveNew(credentialType, parentWindow);
            return res.AuthenticationResult;
        }

        /// <summary>
        /// Authenticates the interactively with user input via a dialog.
        /// </summary>
        /// <param name="credentialType">Type of the credential.</param>
        /// <param name="channelFactory">The channel factory.</param>
        /// <param name="parentWindow">The parent window.</param>
        /// <returns>
        /// The Authentication result.
        /// </returns>
        public static AuthenticationResult AuthenticateInteractive(OIBClientCredentialType credentialType,
            ChannelFactory channelFactory,
            object parentWindow)
        {
            var channelFactories = channelFactory != null ? new List<ChannelFactory> {channelFactory} : new List<ChannelFactory>();
            var res = AuthenticateInteractiveNew(credentialType, parentWindow, channelFactories);
            return res.AuthenticationResult;
        }

        /// <summary>
        /// Authenticates the interactively with user input via a dialog.
        /// </summary>
        /// <param name="credentialType">Type of the credential.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <param name="parentWindow">The parent window.</param>
        /// <returns>
        /// The AuthenticationResult.
        /// </returns>
        public static AuthenticationResult AuthenticateInteractive(OIBClientCredentialType credentialType,
            List<ChannelFactory> channelFactories,
            object parentWindow)
        {
            var res = AuthenticateInteractiveNew(credentialType, parentWindow, channelFactories);
            return res.AuthenticationResult;
        }

        /// <summary>
        /// Authenticates the interactively with user input via a dialog.
        /// </summary>
        /// <param name="credentialType">Type of the credential.</param>
        /// <param name="parentWindow">The parent window.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>Service call result.</returns>
        public static ServiceCallResult AuthenticateInteractive2(OIBClientCredentialType credentialType,
            object parentWindow,
            List<ChannelFactory> channelFactories = null)
        {
            return AuthenticateInteractiveNew(credentialType, parentWindow, channelFactories);
        }

        /// <summary>
        /// Authenticates the interactively with user input via a dialog.
        /// </summary>
        /// <param name="credentialType">Type of the credential.</param>
        /// <param name="parentWindow">The parent window.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The authentication result.</returns>
        private static ServiceCallResult AuthenticateInteractiveNew(OIBClientCredentialType credentialType,
            object parentWindow,
            List<ChannelFactory> channelFactories = null)
        {
            channelFactories = channelFactories ?? new List<ChannelFactory>();
            Log.DoLog("CredentialManager.AuthenticateInteractiveNew({0}, {1}) called",
                credentialType,
                channelFactories.Count);
            var bIsFirstTimePassword = false;
            var bIsFirstTimeSimplePassword = false;

            // Create the form and display it.
            s_loginForm = new LoginForm(credentialType, parentWindow);
            // s_loginForm is kept in a static field while the dialog is open, so that a plugin
            // login event (PluginCallbackOnLoginEvent) can close it or show errors over it. The
            // finally block sets it back to null.
            var dr = s_loginForm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The cursor is saved so that the finally block can restore it after any return or
                // exception.
                var cursor = Cursor.Current;

                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    ServiceCallResult result;
                    string errorMessage;
                    if (s_loginForm.CredentialType == OIBClientCredentialType.UserNamePassword)
                    {
                        // The credential type passed to the constructor is the one the caller
                        // asked for. ClientCredentialType is then forced to what the user actually
                        // chose in the form.
                        var credentials = new OIBClientCredentials(credentialType, false, parentWindow, false)
                        {
                            ClientCredentialType = OIBClientCredentialType.UserNamePassword
                        };
                        s_loginForm.SetCredentials(credentials);
                        credentials.NewPasswordRequested = s_loginForm.NewPasswordRequested;
                        credentials.IsSimplePassword = s_loginForm.NewPasswordIsSimple;
                        result = credentials.Authenticate2();
                        errorMessage = LogResult("CredentialManager.AuthenticateInteractiveNew()",
                            result.AuthenticationResult);
                        switch (result.AuthenticationResult)
                        {
                            case AuthenticationResult.Success:
                                SetCurrentCredentials(credentials);
                                // A successful login can still start a password change, when the
                                // user agrees to change a password that is about to expire.
                                bIsFirstTimePassword = AskIfSetNewPassword(result);
                                break;
                            case AuthenticationResult.FirstTimePassword:
                                bIsFirstTimePassword = true;
                                break;
                            case AuthenticationResult.FirstTimeSimplePassword:
                                bIsFirstTimePassword = true;
                                bIsFirstTimeSimplePassword = true;
                                break;
                            case AuthenticationResult.PasswordExpired:
                                MessageBox.Show(errorMessage,
                                    Resources.MessageBoxTitle,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                // An expired password shows its warning and then goes on to the
                                // new-password dialog.
                                bIsFirstTimePassword = true;
                                break;
                            case AuthenticationResult.STSConfigurationException:
                            case AuthenticationResult.STSNotAvailable:
                            case AuthenticationResult.UnknownError:
                            case AuthenticationResult.AccountLocked:
                            case AuthenticationResult.AccountOnHold:
                                MessageBox.Show(errorMessage,
                                    Resources.MessageBoxTitle,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                break;
                            case AuthenticationResult.InvalidPassword:
                            case AuthenticationResult.InvalidWindowsPassword:
                            case AuthenticationResult.InvalidWindowsUserName:
                            case AuthenticationResult.LoginFailure:
                            case AuthenticationResult.UnknownUser:
                                // The message mentions the maximum number of attempts only when
                                // the server reports a lockout threshold greater than zero.
                                if (result.LockoutThreshold > 0)
                                {
                                    errorMessage = errorMessage + " " +
                                                   string.Format(Resources.LoginAttemptsMaximumMessage,
                                                       result.LockoutThreshold);
                                }

                                MessageBox.Show(errorMessage,
                                    Resources.MessageBoxTitle,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                break;
                        }

                        // Every first-time, expired or user-chosen password change path ends in
                        // one of the two returns below. Only a non-change result reaches the final
                        // LogResult and return.
                        if (bIsFirstTimePassword)
                        {
                            var newPasswordForm =
                                new NewPasswordForm(credentials.UserName.UserName, bIsFirstTimeSimplePassword);
                            if (newPasswordForm.ShowDialog() == DialogResult.OK)
                            {
                                // The new password is encrypted and then wrapped again in a
                                // SecureString, matching the form used for NewPassword in
                                // AuthenticateSilentWithPasswordChangeInternal.
                                credentials.NewPassword =
                                    SecureStringHelper.ConvertToSecureString(
                                        PWEncryptor.EncryptString(
                                            newPasswordForm.SecureNewPassword != null
                                                ? SecureStringHelper.ConvertToUnsecureString(
                                                    newPasswordForm.SecureNewPassword)
                                                : null));
                                // The call passes true to Authenticate2 and submits the new
                                // password.
                                result = credentials.Authenticate2(true);
                                var boolSuccess = result.AuthenticationResult == AuthenticationResult.Success;
                                MessageBox.Show(
                                    boolSuccess
                                        ? Resources.PasswordChangedSuccessfullyMessage
                                        : Resources.PasswordChangeErrorMessage,
                                    Resources.MessageBoxTitle,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                // If the password change fails, the user is logged out.
                                if (!boolSuccess)
                                {
                                    ClearCurrentCredentials();
                                }
                                else
                                {
                                    SetCurrentCredentials(credentials);
                                }

                                return result;
                            }
                            // Closing the new-password dialog is reported as UserCanceled. Success
                            // is not set on this path.
                            return new ServiceCallResult {AuthenticationResult = AuthenticationResult.UserCanceled};
                        }
                        // On the user name path a successful login is cached and the channel
                        // factories passed in are updated. Only the Success case sets the current user.
                        LogResult("CredentialManager.AuthenticateInteractiveNew()", result.AuthenticationResult);
                        SetCredentialsAndAddToCache(result.AuthenticationResult,
                            result.AuthenticationResult == AuthenticationResult.Success, credentials, channelFactories);
                    }
                    else
                    {
                        // get current windows credentials
                        bool bUseDefaultCreds;
                        var wi = s_loginForm.GetWindowsIdentity(out bUseDefaultCreds);
                        // When the form cannot provide a Windows identity, the result is
                        // LoginFailure, and the current user and cache are left as they are.
                        if (wi == null)
                        {
                            result = new ServiceCallResult {AuthenticationResult = AuthenticationResult.LoginFailure};
                            MessageBox.Show(LogResult("CredentialManager.AuthenticateInteractiveNew()", result.AuthenticationResult),
                                Resources.MessageBoxTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return result;
                        }

                        var credentials = new OIBClientCredentials(credentialType, false, parentWindow, true)
                        {
                            ClientCredentialType = OIBClientCredentialType.Windows
                        };
                        result = credentials.Authenticate2(wi);
                        // For Windows logins the current user is always set, and the factories are
                        // updated.
                        SetCredentialsAndAddToCache(result.AuthenticationResult, true, credentials, channelFactories);
                    }

                    return result;
                }
                finally
                {
                    Cursor.Current = cursor;
                    s_loginForm = null;
                }
            }

            // A dialog result of Ignore is reported as Success without authenticating, and the
            // current user is not changed.
            if (dr == DialogResult.Ignore)
            {
                return new ServiceCallResult {AuthenticationResult = AuthenticationResult.Success};
            }
            return new ServiceCallResult {AuthenticationResult = AuthenticationResult.UserCanceled};
        }

        /// <summary>
        /// Authenticates the silent.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="bSetCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The authentication result.</returns>
        public static ServiceCallResult AuthenticateSilent(string userName,
            SecureString password,
            bool bSetCurrentUser = true,
            List<ChannelFactory> channelFactories = null)
        {
            OIBClientCredentials credentials;
            // A null factories argument becomes an empty list. The out credentials are discarded.
            return AuthenticateSilentInternal(userName, password,
                bSetCurrentUser, channelFactories ?? new List<ChannelFactory>(), false, out credentials);
        }

        /// <summary>
        /// Authenticates the silent.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>ServiceCallResult.</returns>
        public static ServiceCallResult AuthenticateSilent(string userName,
            SecureString password,
            ChannelFactory channelFactories)
        {
            OIBClientCredentials credentials;
            // A null factory is put into the list as it is. AddUMEndpointBehaviorToFactory would
            // then throw ArgumentNullException.
            return AuthenticateSilentInternal(userName, password,
                true, new List<ChannelFactory> { channelFactories }, false, out credentials);
        }

        /// <summary>
        /// @deprecated Please use AuthenticateSilent() method with SecureString parameter instead. Here for comparability only.
        /// Authenticates the silent.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The authentication result.</returns>
        [Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead.")]
        public static AuthenticationResult AuthenticateSilent(string userName, string password,
            List<ChannelFactory> channelFactories)
        {
            // channelFactories.Count is read before any null check, so a null list throws here.
            Log.DoLog("CredentialManager.AuthenticateSilent({0}, {1}, {2}) called", userName, "***",
                channelFactories.Count);
            OIBClientCredentials credentials;
            return AuthenticateSilentInternal(userName, SecureStringHelper.ConvertToSecureString(password),
                true, channelFactories, false, out credentials).AuthenticationResult;
        }

        /// <summary>
        /// @deprecated Please use AuthenticateSilent() method with SecureString parameter instead.
        /// Authenticates the silent.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="channelFactory">The channel factory.</param>
        /// <returns>The authentication result.</returns>
        [Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead.")]
        public static AuthenticationResult AuthenticateSilent(string userName,
            string password,
            ChannelFactory channelFactory)
        {
            List<ChannelFactory> channelFactories;
            if (channelFactory == null)
            {
                Log.DoLog("CredentialManager.AuthenticateSilent({0}, {1}, null channelFactory) called", userName,
                    "***");
                channelFactories = new List<ChannelFactory>();
            }
            else
            {
                Log.DoLog("CredentialManager.AuthenticateSilent({0}, {1}, {2}) called", userName, "***",
                    channelFactory.Endpoint.Address);
                channelFactories = new List<ChannelFactory> {channelFactory};
            }

            OIBClientCredentials credentials;
            return
                AuthenticateSilentInternal(userName, SecureStringHelper.ConvertToSecureString(password),
                    true, channelFactories, false, out credentials).AuthenticationResult;
        }

        /// <summary>
        /// @deprecated Please use AuthenticateSilent() method with SecureString parameter instead.
        /// Authenticates the silent.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <returns>The authentication result.</returns>
        [Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead.")]
        public static AuthenticationResult AuthenticateSilent(string userName, string password)
        {
            Log.DoLog("CredentialManager.AuthenticateSilent({0}, {1}) called", userName, "***");
            OIBClientCredentials credentials;
            return AuthenticateSilentInternal(userName, SecureStringHelper.ConvertToSecureString(password),
                true, new List<ChannelFactory>(), false, out credentials).AuthenticationResult;
        }

        /// <summary>
        /// @deprecated Please use AuthenticateSilent() method with SecureString parameter instead.
        /// Authenticates the silent.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="bSetCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <returns>The authentication result.</returns>
        [Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead.")]
        public static AuthenticationResult AuthenticateSilent(string userName, string password, bool bSetCurrentUser)
        {
            Log.DoLog("CredentialManager.AuthenticateSilent({0}, {1}, {2}) called", userName, "***", bSetCurrentUser);
            OIBClientCredentials credentials;
            return AuthenticateSilentInternal(
                userName, SecureStringHelper.ConvertToSecureString(password),
                bSetCurrentUser, new List<ChannelFactory>(), false, out credentials).AuthenticationResult;
        }

        /// <summary>
        /// Authenticates silent with password change.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <param name="bSetCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The service result.</returns>
        public static ServiceCallResult AuthenticateSilentWithPasswordChange(string userName, SecureString oldPassword,
            SecureString newPassword, bool bSetCurrentUser = true, IEnumerable<ChannelFactory> channelFactories = null)
        {
            return AuthenticateSilentWithPasswordChangeInternal(userName, oldPassword, newPassword, bSetCurrentUser,
                channelFactories ?? new List<ChannelFactory>());
        }

        /// <summary>
        /// Authenticates the windows silent.
        /// </summary>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The authentication result.</returns>
        public static AuthenticationResult AuthenticateWindowsSilent(List<ChannelFactory> channelFactories)
        {
            // A null list throws here, when Count is read.
            Log.DoLog("CredentialManager.AuthenticateWindowsSilent({0}) called", channelFactories.Count);
            return AuthenticateWindowsSilent2(true, channelFactories).AuthenticationResult;
        }

        /// <summary>
        /// Authenticates the windows silent.
        /// </summary>
        /// <param name="channelFactory">The channel factory.</param>
        /// <returns>AuthenticationResult</returns>
        public static AuthenticationResult AuthenticateWindowsSilent(ChannelFactory channelFactory)
        {
            List<ChannelFactory> channelFactories;
            if (channelFactory == null)
            {
                Log.DoLog("CredentialManager.AuthenticateWindowsSilent(null channelFactory) called");
                channelFactories = new List<ChannelFactory>();
            }
            else
            {
                Log.DoLog("CredentialManager.AuthenticateWindowsSilent({0}) called", channelFactory.Endpoint.Address);
                channelFactories = new List<ChannelFactory> {channelFactory};
            }

            return AuthenticateWindowsSilent2(true, channelFactories).AuthenticationResult;
        }

        /// <summary>
        /// Authenticates the windows silent.
        /// </summary>
        public static AuthenticationResult AuthenticateWindowsSilent()
        {
            Log.DoLog("CredentialManager.AuthenticateWindowsSilent() called");
            return AuthenticateWindowsSilent2(true, new List<ChannelFactory>()).AuthenticationResult;
        }

        /// <summary>
        /// Authenticate windows as a dedicated user.
        /// </summary>
        /// <param name="windowsIdentity">Windows username.</param>
        public static AuthenticationResult AuthenticateWindowsSilent(WindowsIdentity windowsIdentity)
        {
            if (windowsIdentity == null)
            {
                throw new ArgumentNullException(@"windowsIdentity");
            }
            Log.DoLog("CredentialManager.AuthenticateWindowsSilent({0}) called", windowsIdentity.Name);
            return AuthenticateWindowsSilent2(windowsIdentity, true, new List<ChannelFactory>()).AuthenticationResult;
        }

        /// <summary>
        /// Authenticate windows as a dedicated user.
        /// </summary>
        /// <param name="windowsIdentity">The windows identity.</param>
        /// <param name="channelFactory">The channel factory.</param>
        /// <returns>AuthenticationResult.</returns>
        public static AuthenticationResult AuthenticateWindowsSilent(WindowsIdentity windowsIdentity, ChannelFactory channelFactory)
        {
            if (windowsIdentity == null)
            {
                throw new ArgumentNullException(@"windowsIdentity");
            }
            List<ChannelFactory> channelFactories;
            if (channelFactory == null)
            {
                Log.DoLog("CredentialManager.AuthenticateWindowsSilent({0}, null channelFactory) called", windowsIdentity.Name);
                channelFactories = new List<ChannelFactory>();
            }
            else
            {
                Log.DoLog("CredentialManager.AuthenticateWindowsSilent({0}, {1}) called", windowsIdentity.Name,
                    channelFactory.Endpoint.Address);
                channelFactories = new List<ChannelFactory> { channelFactory };
            }

            return AuthenticateWindowsSilent2(windowsIdentity, true, channelFactories).AuthenticationResult;
        }

        /// <summary>
        /// Authenticates the windows silent.
        /// </summary>
        /// <param name="windowsIdentity">The windows identity.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>AuthenticationResult</returns>
        public static AuthenticationResult AuthenticateWindowsSilent(WindowsIdentity windowsIdentity, List<ChannelFactory> channelFactories)
        {
            if (windowsIdentity == null)
            {
                throw new ArgumentNullException(@"windowsIdentity");
            }
            // A null list throws here, when Count is read.
            Log.DoLog("CredentialManager.AuthenticateWindowsSilent({0}, {1}) called", windowsIdentity.Name, channelFactories.Count);
            return AuthenticateWindowsSilent2(windowsIdentity, true, channelFactories).AuthenticationResult;
        }

        /// <summary>
        /// Authenticates the windows silent.
        /// </summary>
        /// <param name="bSetCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The service result.</returns>
        public static ServiceCallResult AuthenticateWindowsSilent2(bool bSetCurrentUser = true,
            IEnumerable<ChannelFactory> channelFactories = null)
        {
            return AuthenticateWindowsSilent2(null, bSetCurrentUser, channelFactories);
        }

        /// <summary>
        /// Authenticates the windows silent.
        /// </summary>
        /// <param name="windowsIdentity">The windows identity.</param>
        /// <param name="bSetCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <param name="channelFactory">The channel factory.</param>
        /// <returns>The service result.</returns>
        public static ServiceCallResult AuthenticateWindowsSilent2(WindowsIdentity windowsIdentity = null, bool bSetCurrentUser = true,
            ChannelFactory channelFactory = null)
        {
            // null is passed on when there is no factory, and the next overload turns it into an
            // empty list.
            return AuthenticateWindowsSilent2(windowsIdentity, bSetCurrentUser,
                channelFactory != null ? new List<ChannelFactory> {channelFactory} : null);
        }

        /// <summary>
        /// Authenticates the windows silent.
        /// </summary>
        /// <param name="windowsIdentity">The windows identity.</param>
        /// <param name="bSetCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The service result.</returns>
        public static ServiceCallResult AuthenticateWindowsSilent2(WindowsIdentity windowsIdentity = null, bool bSetCurrentUser = true,
            IEnumerable<ChannelFactory> channelFactories = null)
        {
            var factoryList = new List<ChannelFactory>();
            if (channelFactories != null)
            {
                factoryList = new List<ChannelFactory>(channelFactories);
            }

            // The last argument says whether an explicit identity is used. Without one,
            // Authenticate2 is called with no identity.
            var credentials = new OIBClientCredentials(OIBClientCredentialType.Windows, false, null, windowsIdentity != null);
            var result = windowsIdentity != null
                        ? credentials.Authenticate2(windowsIdentity)
                        : credentials.Authenticate2();
            LogResult("CredentialManager.AuthenticateWindowsSilent(WindowsIdentity)", result.AuthenticationResult);
            SetCredentialsAndAddToCache(result.AuthenticationResult, bSetCurrentUser,
                    credentials, factoryList);
            return result;
        }

        /// <summary>
        /// Clears the current credentials.
        /// </summary>
        public static void ClearCurrentCredentials()
        {
            Log.DoLog("CredentialManager.ClearCurrentCredentials() called");
            CurrentCredential = null;
            // Logging out empties the whole credential cache, not just the entry for the current
            // user. Any bool value passed here means "clear everything".
            ClearCredentialsCallback(false);
        }

        /// <summary>
        /// Delegates the current token.
        /// </summary>
        /// <returns>bool</returns>
        public static bool DelegateCurrentToken()
        {
            Log.DoLog("CredentialManager.DelegateCurrentToken() called");
            return DelegateCurrentToken(new List<ChannelFactory>());
        }

        /// <summary>
        /// Delegates the current token.
        /// </summary>
        /// <param name="channelFactory">The channel factory.</param>
        /// <returns>bool</returns>
        public static bool DelegateCurrentToken(ChannelFactory channelFactory)
        {
            List<ChannelFactory> channelFactories;
            if (channelFactory == null)
            {
                Log.DoLog("CredentialManager.DelegateCurrentToken(null channelFactory) called");
                channelFactories = new List<ChannelFactory>();
            }
            else
            {
                Log.DoLog("CredentialManager.DelegateCurrentToken({0}) called", channelFactory.Endpoint.Address);
                channelFactories = new List<ChannelFactory> {channelFactory};
            }

            return DelegateCurrentToken(channelFactories);
        }

        /// <summary>
        /// Delegates the current token.
        /// </summary>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>bool</returns>
        public static bool DelegateCurrentToken(List<ChannelFactory> channelFactories)
        {
            // A null list throws here, when Count is read.
            Log.DoLog("CredentialManager.DelegateCurrentToken({0}) called", channelFactories.Count);
            // Check if we are already in a session and verify that there are actually credentials.
            // This is basically the code in the reauthenticate method.  If there are already credentials
            // we can skip this code. However, if there are no credentials there is most likely
            // a cached token that we can use in the OperationContext. We need to retrieve that token
            //  because the credentials weren't set.
            if (CurrentCredential != null && OperationContext.Current == null)
            {
                foreach (var channelFactory in channelFactories)
                {
                    AddUMEndpointBehaviorToFactory(channelFactory);
                }
                return true;
            }

            // The token and account are taken from an OIBServiceCredentials4 instance. A null
            // Account means no such token is available, and the method returns false without
            // changing the current user.
            var credentials = new OIBServiceCredentials4();

            if (credentials.Account == null)
            {
                return false;
            }

            SetCurrentCredentials(new OIBClientCredentials(credentials.HasUserNamePasswordCredential
                ? OIBClientCredentialType.UserNamePassword
                : OIBClientCredentialType.Windows, credentials.Token));
            foreach (var channelFactory in channelFactories)
            {
                AddUMEndpointBehaviorToFactory(channelFactory);
            }
            return true;
        }

        /// <summary>
        /// Gets the account claim value.
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns>The claim value.</returns>
        public static ClaimValue GetAccountClaimValue(string claimType)
        {
            Log.DoLog("CredentialManager.GetAccountClaimValue({0}) called", claimType);
            if (string.IsNullOrEmpty(claimType))
            {
                return null;
            }

            if (CurrentCredential?.Account != null)
            {
                return new List<System.IdentityModel.Claims.Claim>(CurrentCredential.Account.Claims.FindClaims(claimType, Rights.PossessProperty))
                    .Select(c => new ClaimValue
                    {
                        Claim = claimType,
                        Value = c.Resource.ToString()
                    }).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Gets the account claim value for custom account.
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>The claim value.</returns>
        public static ClaimValue GetAccountClaimValueForAccount(string claimType, string customUserName,
            string password)
        {
            Log.DoLog("CredentialManager.GetAccountClaimValueForAccount({0}, {1}) called", claimType,
                customUserName);

            // The cache key uses the encrypted password, because that is how AddCredentialToCache
            // stores it. Comparing against the plain text would never match.
            KeyValuePair<string, string> newKey = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
            OIBClientCredentials credentials = GetCredentialFromCache(newKey.Key, newKey.Value);

            if (credentials == null)
            {
                // setCurrentUser is false here, so looking up another account never replaces the
                // logged-in user. A Success result still adds that account to the cache.
                var res = AuthenticateSilentInternal(customUserName, SecureStringHelper.ConvertToSecureString(password), false, new List<ChannelFactory>(), false, out credentials);
                // A first-time, first-time-simple or expired password still counts as a usable
                // login for reading claims. Every other result returns null.
                if (res.AuthenticationResult != AuthenticationResult.Success
                    && res.AuthenticationResult != AuthenticationResult.FirstTimePassword
                    && res.AuthenticationResult != AuthenticationResult.FirstTimeSimplePassword
                    && res.AuthenticationResult != AuthenticationResult.PasswordExpired)
                {
                    Log.DoLog(
                        "CredentialManager.GetAccountClaimValueForAccount({0}, {1}) returning false since we got {2}",
                        claimType, customUserName, res);
                    return null;
                }
            }

            // After a first-time or expired password result, credentials is set but was not
            // cached. Its Account is read without a null check.
            if (credentials != null)
            {
                return new List<System.IdentityModel.Claims.Claim>(credentials.Account.Claims.FindClaims(claimType, Rights.PossessProperty)).Select(
                    c => new ClaimValue { Claim = claimType, Value = c.Resource.ToString() }).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Gets the account identifier for custom account.
        /// </summary>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>The account id.</returns>
        public static int GetAccountIdForAccount(string customUserName, string password)
        {
            Log.DoLog("CredentialManager.GetAccountIdForAccount({0}) called", customUserName);

            KeyValuePair<string, string> newKey = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
            var credentials = GetCredentialFromCache(newKey.Key, newKey.Value);

            if (credentials == null)
            {
                var res = AuthenticateSilentInternal(customUserName,
                    SecureStringHelper.ConvertToSecureString(password), false,
                    new List<ChannelFactory>(), false,out credentials);
                if (res.AuthenticationResult != AuthenticationResult.Success
                    && res.AuthenticationResult != AuthenticationResult.FirstTimePassword
                    && res.AuthenticationResult != AuthenticationResult.FirstTimeSimplePassword
                    && res.AuthenticationResult != AuthenticationResult.PasswordExpired)
                {
                    Log.DoLog(
                        "CredentialManager.GetAccountIdForAccount({0}) returning -1 since we got {1}", customUserName,
                        res);

                    return -1;
                }
            }

            // When authentication returns FirstTimePassword, FirstTimeSimplePassword or
            // PasswordExpired, execution continues to this line. Account is read without a null
            // check.
            Log.DoLog("CredentialManager.GetAccountIdForAccount() returning {0}", credentials.Account.Id);
            return credentials.Account.Id;
        }

        /// <summary>
        /// Gets the account name.
        /// </summary>
        /// <returns>The account name.</returns>
        public static string GetAccountName()
        {
            if (CurrentCredential?.Account == null)
            {
                Trace.WriteLine("CredentialManager.GetAccountName() returning empty string since CurrentCredential is null");
                return string.Empty;
            }

            Trace.WriteLine("CredentialManager.GetAccountName() returning {0}",
                CurrentCredential.Account.Name);
            return CurrentCredential.Account.Name;
        }

        /// <summary>
        /// Gets the account name for custom account.
        /// </summary>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>The account name.</returns>
        public static string GetAccountNameForAccount(string customUserName, string password)
        {
            Log.DoLog("CredentialManager.GetAccountNameForAccount({0}) called", customUserName);

            KeyValuePair<string, string> newKey = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
            var credentials = GetCredentialFromCache(newKey.Key, newKey.Value);

            if (credentials == null)
            {
                var res = AuthenticateSilentInternal(customUserName,
                    SecureStringHelper.ConvertToSecureString(password), false,
                    new List<ChannelFactory>(), false, out credentials);
                if (res.AuthenticationResult != AuthenticationResult.Success
                    && res.AuthenticationResult != AuthenticationResult.FirstTimePassword
                    && res.AuthenticationResult != AuthenticationResult.FirstTimeSimplePassword
                    && res.AuthenticationResult != AuthenticationResult.PasswordExpired)
                {
                    Log.DoLog(
                        "CredentialManager.GetAccountNameForAccount({0}) returning false since we got {1}",
                        customUserName,
                        res);

                    return string.Empty;
                }
            }

            // The same accepted results as in GetAccountIdForAccount reach this read of Account.
            Log.DoLog("CredentialManager.GetAccountNameForAccount() returning {0}", credentials.Account.Name);
            return credentials.Account.Name;
        }

        /// <summary>
        /// Gets the credential claim value.
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns>The credential claim value's list.</returns>
        public static List<ClaimValue> GetCredentialClaimValue(string claimType)
        {
            Log.DoLog("CredentialManager.GetCredentialClaimValue({0}) called", claimType);
            var returnList = OIBClientCredentials.GetCredentialClaimValue(claimType, CurrentCredential);
            Log.DoLog("CredentialManager.GetCredentialClaimValue() returning {0} values in collection",
                returnList.Count);
            return returnList;
        }

        /// <summary>
        /// Gets the credential claim value for custom account.
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>The credential claim value's list.</returns>
        public static List<ClaimValue> GetCredentialClaimValueForAccount(string claimType, string customUserName,
            string password)

        {
            Log.DoLog("CredentialManager.GetCredentialClaimValueForAccount({0}, {1}) called", claimType, customUserName);

            KeyValuePair<string, string> newKey = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
            var returnList = new List<ClaimValue>();
            OIBClientCredentials credentials = GetCredentialFromCache(newKey.Key, newKey.Value);

            if (credentials == null)
            {
                var res = AuthenticateSilentInternal(customUserName, SecureStringHelper.ConvertToSecureString(password), false, new List<ChannelFactory>(), false, out credentials);
                if (res.AuthenticationResult != AuthenticationResult.Success
                    && res.AuthenticationResult != AuthenticationResult.FirstTimePassword
                    && res.AuthenticationResult != AuthenticationResult.FirstTimeSimplePassword
                    && res.AuthenticationResult != AuthenticationResult.PasswordExpired)
                {
                    Log.DoLog(
                        "CredentialManager.GetCredentialClaimValueForAccount({0}, {1}) returning false since we got {2}",
                        claimType, customUserName, res);
                    return returnList;
                }
            }

            // This reached for cache hits and for the accepted non-Success results listed above.
            returnList = OIBClientCredentials.GetCredentialClaimValue(claimType, credentials);
            Log.DoLog("CredentialManager.GetCredentialClaimValueForAccount() returning {0} values in collection",
                returnList.Count);
            return returnList;
        }

        /// <summary>
        /// Gets the time the password was last changed.
        /// </summary>
        public static DateTime? GetLastPasswordChangeTime()
        {
            // This method should not require a connection to the database in order to work
            // The password expiry information is available in the authentication token.
            if (CurrentCredential == null)
            {
                Log.DoLog("CredentialManager.GetLastPasswordChangeTime() returning null due to CurrentCredential is null.");
                return null;
            }

            // Read from the token's account data, so no service call is needed.
            DateTime? result = OIBClientCredentials.GetLastPasswordChangeTime(CurrentCredential.Account);
            Log.DoLog($"CredentialManager.GetLastPasswordChangeTime() returning {result}.");
            return result;
        }

        /// <summary>
        /// Gets the password expiry.
        /// </summary>
        /// <returns>The password expiry date in days.</returns>
        public static uint? GetPasswordExpiry()
        {
            // This method should not require a connection to the database in order to work
            // The password expiry information is available in the authentication token.
            if (CurrentCredential?.Account == null)
            {
                Log.DoLog("CredentialManager.GetPasswordExpiry() returning null due to CurrentCredential is null.");
                return null;
            }

            // Read from the token's account data, so no service call is needed.
            uint? result = OIBClientCredentials.GetPasswordExpiry(CurrentCredential.Account);
            Log.DoLog($"CredentialManager.GetPasswordExpiry() returning {result}.");
            return result;
        }

        /// <summary>
        /// Gets the role claim values.
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns>The RoleClaimValue's list.</returns>
        public static List<RoleClaimValue> GetRoleClaimValues(string claimType)
        {
            Log.DoLog("CredentialManager.GetRoleClaimValues({0}) called", claimType);
            var returnList = OIBClientCredentials.GetRoleClaimValues(claimType, CurrentCredential);
            Log.DoLog("CredentialManager.GetRoleClaimValues() returning {0} values in collection", returnList.Count);
            return returnList;
        }

        /// <summary>
        /// Gets the role claim values for custom account.
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>The RoleClaimValue's list.</returns>
        public static List<RoleClaimValue> GetRoleClaimValuesForAccount(string claimType, string customUserName,
            string password)
        {
            Log.DoLog("CredentialManager.GetRoleClaimValuesForAccount({0}, {1}) called", claimType, customUserName);

            KeyValuePair<string, string> newKey = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
            var returnList = new List<RoleClaimValue>();
            OIBClientCredentials credentials = GetCredentialFromCache(newKey.Key, newKey.Value);

            if (credentials == null)
            {
                var res = AuthenticateSilentInternal(customUserName, SecureStringHelper.ConvertToSecureString(password), false, new List<ChannelFactory>(), false, out credentials);
                if (res.AuthenticationResult != AuthenticationResult.Success
                    && res.AuthenticationResult != AuthenticationResult.FirstTimePassword
                    && res.AuthenticationResult != AuthenticationResult.FirstTimeSimplePassword
                    && res.AuthenticationResult != AuthenticationResult.PasswordExpired)
                {
                    Log.DoLog(
                        "CredentialManager.GetRoleClaimValuesForAccount({0}, {1}) returning false since we got {2}",
                        claimType, customUserName, res);
                    return returnList;
                }
            }

            // Like GetCredentialClaimValueForAccount, the result passes through
            // OIBClientCredentials.GetRoleClaimValues.
            returnList = OIBClientCredentials.GetRoleClaimValues(claimType, credentials);
            Log.DoLog("CredentialManager.GetRoleClaimValuesForAccount() returning {0} values in collection",
                returnList.Count);
            return returnList;
        }

        /// <summary>
        /// Determines whether the specified claim type is allowed.
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns>
        ///   <c>true</c> if the specified claim type is allowed; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClaimAllowed(ClaimType claimType)
        {
            Log.DoLog("CredentialManager.IsClaimAllowed({0}) called", claimType.Name);
            // "Allow" and "Deny" are the literal claim values compared against the role claims of
            // the given type.
            return IsClaimValuePrivate(CurrentCredential, claimType.ClaimTypeString, "Allow", "Deny",
                ClaimTypeEnum.Role);
        }

        /// <summary>
        /// Determines whether the specified claim type is allowed.
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns>
        ///   <c>true</c> if the specified claim type is allowed; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClaimAllowed(string claimType)
        {
            Log.DoLog("CredentialManager.IsClaimAllowed({0}) called", claimType);
            return IsClaimValuePrivate(CurrentCredential, claimType, "Allow", "Deny", ClaimTypeEnum.Role);
        }

        /// <summary>
        /// Determines whether [is claim allowed for account] [the specified claim type].
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>
        ///   <c>true</c> if [is claim allowed for account] [the specified claim type]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClaimAllowedForAccount(ClaimType claimType, string customUserName, string password)
        {
            Log.DoLog("CredentialManager.IsClaimAllowedForAccount({0}, {1}) called", claimType.Name, customUserName);
            return IsClaimValueForAccountPrivate(claimType.ClaimTypeString, "Allow", "Deny", ClaimTypeEnum.Role,
                customUserName, password);
        }

        /// <summary>
        /// Determines whether [is claim allowed for account] [the specified claim type].
        /// </summary>
        /// <param name="claimType">Type of the claim.</param>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>
        ///   <c>true</c> if [is claim allowed for account] [the specified claim type]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClaimAllowedForAccount(string claimType, string customUserName, string password)
        {
            Log.DoLog("CredentialManager.IsClaimAllowedForAccount({0}, {1}) called", claimType, customUserName);
            return IsClaimValueForAccountPrivate(claimType, "Allow", "Deny", ClaimTypeEnum.Role, customUserName,
                password);
        }

        /// <summary>
        /// Determines whether this instance is claim value.
        /// </summary>
        /// <param name="strClaim">The claim.</param>
        /// <param name="strValue">The value.</param>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns>
        ///   <c>true</c> if this instance is claim value; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClaimValue(string strClaim, string strValue, ClaimTypeEnum claimType)
        {
            Log.DoLog("CredentialManager.IsClaimValue({0}, {1}, {2}) called", strClaim, strValue,
                claimType);
            return IsClaimValuePrivate(CurrentCredential, strClaim, strValue, string.Empty, claimType);
        }

        /// <summary>
        /// Determines whether [is claim value] [the specified claim].
        /// </summary>
        /// <param name="strClaim">The claim.</param>
        /// <param name="strValue">The value.</param>
        /// <param name="denyValue">The deny value.</param>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns>
        ///   <c>true</c> if [is claim value] [the specified claim]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClaimValue(string strClaim, string strValue, string denyValue, ClaimTypeEnum claimType)
        {
            return IsClaimValuePrivate(CurrentCredential, strClaim, strValue, denyValue, claimType);
        }

        /// <summary>
        /// Determines whether [is claim value for account] [the specified role name].
        /// </summary>
        /// <param name="strClaim">The claim.</param>
        /// <param name="strValue">The value.</param>
        /// <param name="claimType">Type of the claim.</param>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>
        ///   <c>true</c> if [is claim value for account] [the specified role name]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClaimValueForAccount(string strClaim, string strValue, ClaimTypeEnum claimType,
            string customUserName, string password)
        {
            Log.DoLog("CredentialManager.IsClaimValueForAccount({0}, {1}, {2}, {3}, {4}) called", strClaim,
                strValue, claimType, customUserName, "***");
            return IsClaimValueForAccountPrivate(strClaim, strValue, string.Empty, claimType, customUserName, password);
        }

        /// <summary>
        /// Determines whether the user is in a specific role.
        /// The role name claim type: Claim/Name
        /// </summary>
        /// <param name="strRoleName">Name of the role.</param>
        /// <returns>
        ///   <c>true</c> if the user is in the specified role; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsInRole(string strRoleName)
        {
            Log.DoLog("CredentialManager.IsInRole({0}) called", strRoleName);
            // A role is matched by the value of its "Claim/Name" claim across the role claim sets.
            return IsClaimValue("Claim/Name", strRoleName, ClaimTypeEnum.Role);
        }

        /// <summary>
        /// Determines whether the user is in a specific role.
        /// The role name claim type: Claim/Name
        /// </summary>
        /// <param name="strRoleName">Name of the role.</param>
        /// <param name="customUserName">Name of the custom user.</param>
        /// <param name="password">The password.</param>
        /// <returns>
        ///   <c>true</c> if the user is in the specified role; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsInRoleForAccount(string strRoleName, string customUserName, string password)
        {
            Log.DoLog("CredentialManager.IsInRoleForAccount({0}, {1}) called", strRoleName, customUserName);
            return IsClaimValueForAccountPrivate("Claim/Name", strRoleName, string.Empty, ClaimTypeEnum.Role,
                customUserName, password);
        }

        /// <summary>
        /// Determines whether the current user is a service account.
        /// Service Account is defined as a Role that contains a claim called Service whose value is true
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is service account]; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public static bool IsServiceAccount()
        {
            // No more service account in OIB 6.0, return always false for API compatibility
            return false;
        }

        /// <summary>
        /// Re-authenticates the current user with the User Management Service. This call is
        /// required whenever the current client Principal is updated.
        /// </summary>
        /// <returns>The authentication result.</returns>
        public static AuthenticationResult Reauthenticate()
        {
            return Reauthenticate2().AuthenticationResult;
        }

        /// <summary>
        /// Re-authenticates the specified channel factory.
        /// </summary>
        /// <param name="channelFactory">The channel factory.</param>
        /// <returns>The authentication result.</returns>
        public static AuthenticationResult Reauthenticate(ChannelFactory channelFactory)
        {
            List<ChannelFactory> channelFactories;
            if (channelFactory == null)
            {
                Log.DoLog("CredentialManager.Reauthenticate(null channelFactory) called");
                channelFactories = new List<ChannelFactory>();
            }
            else
            {
                Log.DoLog("CredentialManager.Reauthenticate({0}) called", channelFactory.Endpoint.Address);
                channelFactories = new List<ChannelFactory> {channelFactory};
            }

            return Reauthenticate2(channelFactories).AuthenticationResult;
        }

        /// <summary>
        /// Re-authenticates the specified channel factories.
        /// </summary>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The authentication result.</returns>
        public static AuthenticationResult Reauthenticate(List<ChannelFactory> channelFactories)
        {
            return Reauthenticate2(channelFactories).AuthenticationResult;
        }

        /// <summary>
        /// Re-authenticates the current user with the User Management Service. This call is
        /// required whenever the current client Principal is updated.
        /// </summary>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>Service call result.</returns>
        public static ServiceCallResult Reauthenticate2(List<ChannelFactory> channelFactories = null)
        {
            if (channelFactories == null)
            {
                channelFactories = new List<ChannelFactory>();
            }

            Log.DoLog("CredentialManager.Reauthenticate({0}) called", channelFactories.Count);
            // The ClaimsPrincipal should already exist.
            if (CurrentCredential == null)
            {
                // Without a current user there is nothing to re-authenticate, and the factories
                // passed in are left as they are.
                return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.NoCurrentAccount);
            }
            // Clear the cached credentials since they have been updated.
            ClearCredentialsCallback(false);
            var result = CurrentCredential.Reauthenticate2();
            foreach (var channelFactory in channelFactories)
            {
                AddUMEndpointBehaviorToFactory(channelFactory);
            }
            return result;
        }

        /// <summary>
        /// Sets the current credentials if they differ from the present ones.
        /// </summary>
        /// <param name="credentials">The credentials.</param>
        internal static void SetCurrentCredentials(OIBClientCredentials credentials)
        {
            // credentials must not be null, because Equals is called on it.
            Log.DoLog("CredentialManager.SetCurrentCredentials({0}) called", credentials);

            // The change event fires only when the new credentials are not equal to the current
            // ones. Re-setting equal credentials does not notify subscribers.
            if (!credentials.Equals(CurrentCredential))
            {
                CurrentCredential = credentials;
                Log.DoLog("SetCurrentCredentials(), setting m_currentCredential to {0}",
                    CurrentCredential);
            }
            else
            {
                Log.DoLog("SetCurrentCredentials(), leaving current credentials.");
            }

        }

        /// <summary>
        /// Adds the credentials to the cache.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="pw">The pw.</param>
        /// <param name="credentials">The credentials.</param>
        private static void AddCredentialToCache(string username, string pw, OIBClientCredentials credentials)
        {
            lock (LockObj)
            {
                CachedCredentials[new KeyValuePair<string, string>(username, pw)] =
                    new KeyValuePair<OIBClientCredentials, DateTime>(credentials, DateTime.Now);
            }
        }

        /// <summary>
        /// Authenticates the silent (internal implementation).
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="setCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <param name="isCustomLogon">if set to <c>true</c> the login is marked as a custom logon.</param>
        /// <param name="credentials">The credentials.</param>
        /// <returns>The service result.</returns>
        private static ServiceCallResult AuthenticateSilentInternal(string userName, SecureString password,
            bool setCurrentUser, IEnumerable<ChannelFactory> channelFactories, bool isCustomLogon, out OIBClientCredentials credentials)
        {
            // The password is encrypted before it is stored in the credentials. This encrypted
            // form becomes the cache key when authentication succeeds.
            credentials = new OIBClientCredentials(OIBClientCredentialType.UserNamePassword, false, null, false)
            {
                UserName =
                    {
                        UserName = userName,
                        Password = PWEncryptor.EncryptString(password!=null?SecureStringHelper.ConvertToUnsecureString(password):null)
                    },
                IsCustomLogin = isCustomLogon
            };

            var result = credentials.Authenticate2();
            LogResult("CredentialManager.AuthenticateSilent()", result.AuthenticationResult);
            SetCredentialsAndAddToCache(result.AuthenticationResult, setCurrentUser, credentials, channelFactories);
            return result;
        }

        /// <summary>
        /// @deprecated Please use AuthenticateSilent() method with SecureString parameter instead. Here for comparability only.
        /// Authenticates the silent (internal implementation).
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="setCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <param name="credentials">The credentials.</param>
        /// <returns>The authentication result.</returns>
        [Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead. Here for comparability only.")]
        private static AuthenticationResult AuthenticateSilent(string userName, string password,
            bool setCurrentUser, IEnumerable<ChannelFactory> channelFactories,
            out OIBClientCredentials credentials)
        {
            return
                AuthenticateSilentInternal(userName, SecureStringHelper.ConvertToSecureString(password), setCurrentUser,
                    channelFactories, false, out credentials).AuthenticationResult;
        }

        /// <summary>
        /// Authenticates the silent with password change.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <param name="setCurrentUser">if set to <c>true</c> sets the current user.</param>
        /// <param name="channelFactories">The channel factories.</param>
        /// <returns>The service result.</returns>
        private static ServiceCallResult AuthenticateSilentWithPasswordChangeInternal(string userName,
            SecureString oldPassword,
            SecureString newPassword, bool setCurrentUser, IEnumerable<ChannelFactory> channelFactories)
        {
            var credentials = new OIBClientCredentials(OIBClientCredentialType.UserNamePassword, false, null, false)
            {
                UserName =
                {
                    UserName = userName,
                    Password = PWEncryptor.EncryptString(oldPassword!=null?SecureStringHelper.ConvertToUnsecureString(oldPassword):null)
                },
                NewPassword =
                    SecureStringHelper.ConvertToSecureString(
                        PWEncryptor.EncryptString(newPassword!=null?SecureStringHelper.ConvertToUnsecureString(newPassword):null))
            };
            var result = credentials.Authenticate2();
            LogResult("CredentialManager.AuthenticateSilentWithPasswordChange()", result.AuthenticationResult);
            // A first-time password result is taken to mean a service that does not support
            // changing the password during authentication, so the separate ChangePassword call is
            // used instead. If that call fails, the first-time result is returned as it is.
            if (result.AuthenticationResult == AuthenticationResult.FirstTimePassword ||
                result.AuthenticationResult == AuthenticationResult.FirstTimeSimplePassword)
            {
                // This call probably came in from a 6.2 UM Service as authentication with password change is only supported in 6.3 and onwards
                Log.DoLog("AuthenticateSilentWithPasswordChange() using old method ChangePassword since UM Service is most likely 6.2 or lower");
                
                // The old and new SecureStrings are passed to ChangePassword as they are, not
                // encrypted.
                if (credentials.ChangePassword(userName, oldPassword, newPassword))
                {
                    result.AuthenticationResult = AuthenticationResult.Success;
                }
            }
            else if (result.AuthenticationResult == AuthenticationResult.Success)
            {
                // From OIB 6.2.2 and onwards we need to set the new password to all credentials
                // due to new token cache lookup best practice.
                credentials.UserName.Password = PWEncryptor.EncryptString(SecureStringHelper.ConvertToUnsecureString(newPassword));
            }
            SetCredentialsAndAddToCache(result.AuthenticationResult, setCurrentUser, credentials, channelFactories);
            return result;
        }

        /// <summary>
        /// Handles the login event fired by a plugin.
        /// </summary>
        /// <param name="userid">Login name of the user</param>
        /// <param name="sender">The sender.</param>
        internal static void PluginCallbackOnLoginEvent(string userid, IAuthenticationPluginExt sender)
        {
            Log.DoLog("Login event for user id '{1}' received from plugin {0}", sender, userid);
            try
            {
                // The plugin has already verified the user, and this login is marked as custom
                // (isCustomLogon is true). The password sent is just a freshly generated random
                // salt string.
                string password = BCrypt.Net.BCrypt.GenerateSalt();
                SecureString securePassword = new SecureString();
                if (password.Length > 0)
                {
                    foreach (char c in password)
                        securePassword.AppendChar(c);
                }
                // The SecureString is made read-only once it has been filled, before it is handed
                // on.
                securePassword.MakeReadOnly();
                OIBClientCredentials outCredentials;
                var loginResult = AuthenticateSilentInternal(
                    userid, securePassword, true, new List<ChannelFactory>(), true, out outCredentials);
                if (loginResult.AuthenticationResult == AuthenticationResult.Success)
                {
                    if (s_loginForm != null)
                    {
                        // Setting CloseDialog lets the open LoginForm close itself, because this
                        // callback may run on a plugin's thread.
                        s_loginForm.CloseDialog = true;
                    }
                }
                else if (loginResult.AuthenticationResult == AuthenticationResult.LoginFailure)
                {
                    // The message box is marshalled onto the form's UI thread through Invoke,
                    // because this event can come in on another thread.
                    if (s_loginForm != null)
                        s_loginForm.Invoke((MethodInvoker)delegate
                        {
                            MessageBox.Show(s_loginForm, Resources.LoginFailedTryAgainMessage, Resources.MessageBoxTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        });
                }
            }
            catch (Exception e)
            {
                Log.DoLog(Logger.LogLevel.Warn, "PluginCallbackOnLoginEvent got exception: {0}", e);
            }
        }

        /// <summary>
        /// Clears the expired credentials from cache.
        /// </summary>
        /// <param name="state">The state.</param>
        private static void ClearCredentialsCallback(object state)
        {
            // Clear the cache.
            try
            {
                // All cache reads and writes lock on a string constant. Interned literals are
                // shared process-wide, so any other code that locks the same literal contends for
                // this lock too. Every path that touches CachedCredentials has to take this same
                // lock, because the timer thread runs this callback at the same time as callers on
                // the UI thread.
                lock (LockObj)
                {
                    // The state argument chooses the mode. A null state comes from the timer and
                    // removes only entries older than ClearCredInterval. A bool state, of either
                    // value, clears the whole cache. An OIBClientCredentials state removes the
                    // first entry whose credentials are equal to it.
                    if (state == null)
                    {
                        // The loop walks a copy of the dictionary, because removing from a
                        // Dictionary while enumerating it throws InvalidOperationException.
                        foreach (var kvp in new Dictionary<KeyValuePair<string, string>
                            , KeyValuePair<OIBClientCredentials, DateTime>>(CachedCredentials))
                        {
                            DateTime loadTime = kvp.Value.Value;
                            // For example, an entry cached at 10:00 survives the ticks up to 11:00
                            // and is removed at the first tick after that. Since the timer fires
                            // every five minutes, an entry can live up to about 1h05m.
                            if (DateTime.Now - loadTime > ClearCredInterval)
                            {
                                Log.DoLog("ClearCredentialsCallback(null): 1h timer. Clear cached credential of '" +
                                          kvp.Key.Key + "'");
                                CachedCredentials.Remove(kvp.Key);
                            }
                        }
                    }
                    else if (state is bool)
                    {
                        Log.DoLog(
                            $"ClearCredentialsCallback({state}): Clearing all ({CachedCredentials.Count}) cached Credentials.");
                        CachedCredentials.Clear();
                    }
                    else
                    {
                        var stateCredentials = state as OIBClientCredentials;
                        if (stateCredentials != null)
                        {
                            // Remove the specific credentials from the cache.
                            foreach (
                                var kvp in
                                    new Dictionary<KeyValuePair<string, string>,
                                        KeyValuePair<OIBClientCredentials, DateTime>>(CachedCredentials))
                            {
                                if (stateCredentials.Equals(kvp.Value.Key))
                                {
                                    Log.DoLog($"ClearCredentialsCallback({state}): Clear cached credential of '{kvp.Key.Key}'");
                                    CachedCredentials.Remove(kvp.Key);
                                    // Only the first matching entry is removed. Further entries
                                    // for the same credentials, for example under other passwords,
                                    // stay in the cache until they expire by age.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught and logged here, because this method runs as the timer
                // callback. An unhandled exception on a timer thread would end the process.
                Log.DoLog("CredentialManager.ClearCredentialsCallback() got exception", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Gets the account identifier.
        /// </summary>
        /// <returns>The account id.</returns>
        private static int GetAccountId()
        {
            if (CurrentCredential?.Account == null)
            {
                Log.DoLog("CredentialManager.GetAccountId() returning -1 since CurrentCredential is null");
                return -1;
            }

            Log.DoLog("CredentialManager.GetAccountId() returning {0}", CurrentCredential.Account.Id);
            return CurrentCredential.Account.Id;
        }

        /// <summary>
        /// Gets the credentials from cache.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="pw">The password as encrypted string.</param>
        /// <returns>The cached credentials.</returns>
        private static OIBClientCredentials GetCredentialFromCache(string username, string pw)
        {
            lock (LockObj)
            {
                KeyValuePair<string, string> newKey = new KeyValuePair<string, string>(username, pw);
                if (CachedCredentials.ContainsKey(newKey))
                {
                    // The entry's timestamp is not refreshed on a hit. An entry still expires one
                    // hour after it was added, however often it is used.
                    var tuple = CachedCredentials[newKey];

                    return tuple.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks that credentials have specific claims for STS account
        /// </summary>
        /// <param name="strClaim">claim (i.e. "Claim/Group")</param>
        /// <param name="strValue">expected value</param>
        /// <param name="denyValue">value that if found means that claim was rejected</param>
        /// <param name="claimType">Role, Account or Credential</param>
        /// <param name="customUserName">username for which to check</param>
        /// <param name="password">password for which to check</param>
        /// <returns>true if claim value exists for the credentials</returns>
        private static bool IsClaimValueForAccountPrivate(string strClaim, string strValue, string denyValue,
            ClaimTypeEnum claimType, string customUserName, string password)
        {
            // Shared by all *ForAccount claim checks: try the cache first, and authenticate
            // silently without touching the current user only on a cache miss.
            KeyValuePair<string, string> newKey = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
            OIBClientCredentials credentials = GetCredentialFromCache(newKey.Key, newKey.Value);

            if (credentials == null)
            {
                var res = AuthenticateSilentInternal(customUserName, SecureStringHelper.ConvertToSecureString(password), false, new List<ChannelFactory>(), false, out credentials);
                if (res.AuthenticationResult != AuthenticationResult.Success
                    && res.AuthenticationResult != AuthenticationResult.FirstTimePassword
                    && res.AuthenticationResult != AuthenticationResult.FirstTimeSimplePassword
                    && res.AuthenticationResult != AuthenticationResult.PasswordExpired)
                {
                    Log.DoLog(
                        "CredentialManager.IsClaimValueForAccount({0}, {1}, {2}, {3}, {4}) " +
                        "returning false since we got {5}",
                        strClaim, strValue, claimType, customUserName, "***", res);
                    return false;
                }
            }

            // Returns false on a null Account, as described in IsClaimValuePrivate.
            return IsClaimValuePrivate(credentials, strClaim, strValue, denyValue, claimType);
        }

        /// <summary>
        /// Checks whether credentials have specific claim value
        /// </summary>
        /// <param name="credentials">Credentials to check</param>
        /// <param name="strClaim">claim (i.e. "Claim/Group")</param>
        /// <param name="strValue">expected value</param>
        /// <param name="denyValue">deny value (return false if found)</param>
        /// <param name="claimType">Role, Account or Credential</param>
        /// <returns>true if claim value exists for the credentials</returns>
        private static bool IsClaimValuePrivate(OIBClientCredentials credentials, string strClaim, string strValue,
            string denyValue,
            ClaimTypeEnum claimType)
        {
            // Both a missing credential and a credential without an Account give false. This means
            // "not allowed" when nobody is logged in.
            if (credentials?.Account == null)
            {
                Log.DoLog("CredentialManager.IsClaimValuePrivate(strClaim='{0}', strValue='{1}', denyValue='{2}', claimType='{3}') " +
                          "returning false since the credentials instance is null",
                          strClaim, strValue, denyValue, claimType);
                return false;
            }

            List<DefaultClaimSet> items;
            // The claim type chooses which claim sets are searched: all role sets, the single
            // account claim set, or all credential sets. Any other enum value throws
            // ArgumentException.
            switch (claimType)
            {
                case ClaimTypeEnum.Role:
                    items = credentials.Account.Roles;
                    break;
                case ClaimTypeEnum.Account:
                    items = new List<DefaultClaimSet> {credentials.Account.Claims};
                    break;
                case ClaimTypeEnum.Credential:
                    items = credentials.Account.Credentials;
                    break;
                default:
                    throw new ArgumentException("unexpected value", "claimType");
            }

            var bReturnValue = false;
            foreach (var item in items)
            {
                foreach (var claim in new List<System.IdentityModel.Claims.Claim>(item.FindClaims(
                    strClaim, Rights.PossessProperty)))
                {
                    // A deny value found in any set overrides a match found in any other set, so
                    // denial wins. For example, the role sets {Allow} and {Deny} give false for
                    // IsClaimAllowed. An empty denyValue turns this check off, so IsClaimValue and
                    // IsInRole only look for a match.
                    if (!string.IsNullOrEmpty(denyValue) && claim.Resource.ToString() == denyValue)
                    {
                        Log.DoLog("CredentialManager.IsClaimValuePrivate(strClaim='{0}', strValue='{1}', denyValue='{2}', claimType='{3}') " +
                                  "returning false since denyValue was found",
                                  strClaim, strValue, denyValue, claimType);
                        return false; // has deny value, return false
                    }
                    if (claim.Resource.ToString() == strValue)
                    {
                        // The loop keeps scanning after a match so that a later deny value can
                        // still turn the result into false.
                        bReturnValue = true; // don't return right away, keep checking the deny value
                    }
                }
            }
            if (bReturnValue)
            {
                Log.DoLog("CredentialManager.IsClaimValuePrivate(strClaim='{0}', strValue='{1}', denyValue='{2}', claimType='{3}') " +
                          "returning true since claim was found",
                          strClaim, strValue, denyValue, claimType);
                return true;
            }
            Log.DoLog("CredentialManager.IsClaimValuePrivate(strClaim='{0}', strValue='{1}', denyValue='{2}', claimType='{3}') " +
                      "returning false since claim was NOT found",
                      strClaim, strValue, denyValue, claimType);
            return false;
        }

        /// <summary>
        /// Logs the result.
        /// </summary>
        /// <param name="strMethod">The method.</param>
        /// <param name="result">The authentication result.</param>
        /// <returns>
        /// The result message.
        /// </returns>
        private static string LogResult(string strMethod, AuthenticationResult result)
        {
            string strMessage;
            string strReturn;

            switch (result)
            {
                case AuthenticationResult.Success:
                case AuthenticationResult.FirstTimePassword:
                case AuthenticationResult.FirstTimeSimplePassword:
                    strMessage = "Login attempt succeeded.";
                    strReturn = Resources.LoginAttemptSucceededMessage;
                    break;
                case AuthenticationResult.STSNotAvailable:
                    strMessage = "The User Management service could not be contacted. Please make sure that the service is running.";
                    strReturn = Resources.STSNotAvailableMessage;
                    break;
                case AuthenticationResult.UserCanceled:
                    strMessage = "The user canceled the login dialog.";
                    strReturn = Resources.UserCanceledMessage;
                    break;
                case AuthenticationResult.UnknownError:
                    strMessage = "An unknown error occurred while attempting the login. Either, an configuration error "
                                 +
                                 "occurred or STS is available but communication could not be established due to a security exception. " +
                                 "Check if the same set of security protocols (SSL/TLS) are activated on both computers. " +
                                 "Please check the event logs for further information.";
                    strReturn = Resources.UnknownErrorMessage;
                    break;
                case AuthenticationResult.STSConfigurationException:
                    strMessage =
                        "The User Management service encountered an internal error when issuing the token. Please check the event log.";
                    strReturn = Resources.STSConfigurationExceptionMessage; ;
                    break;
                case AuthenticationResult.LoginFailure:
                    strMessage = "Login attempt failed. Unknown user name or bad password.";
                    strReturn = Resources.LoginFailureMessage;
                    break;
                case AuthenticationResult.UnknownUser:
                    strMessage = "Login attempt failed. No account exists for the credentials passed in. " +
                                 "There must be an Account created in the User Manager that is linked to the credentials.";
                    // UnknownUser has no resource string, so the English message is also shown to
                    // the user.
                    strReturn = strMessage;
                    break;
                case AuthenticationResult.InvalidWindowsUserName:
                    strMessage = "Login attempt failed. Unknown user name.";
                    strReturn = Resources.InvalidWindowsUserNameMessage;
                    break;
                case AuthenticationResult.InvalidWindowsPassword:
                case AuthenticationResult.InvalidPassword:
                    strMessage = "Login attempt failed. Bad password.";
                    strReturn = Resources.InvalidPasswordMessage;
                    break;
                case AuthenticationResult.AccountLocked:
                    strMessage = "Login attempt failed. Account locked.";
                    strReturn = Resources.AccountLockedMessage;
                    break;
                case AuthenticationResult.AccountOnHold:
                    strMessage = "Login attempt failed. Wait for delay.";
                    strReturn = Resources.AccountOnHoldMessage;
                    break;
                case AuthenticationResult.PasswordExpired:
                    strMessage = "The password is expired. Please set first a new password up.";
                    strReturn = Resources.PasswordExpiredMessage;
                    break;
                // An unexpected result is logged at error level, and its English text is returned
                // for display.
                default:
                    strMessage = $"Got unexpected AuthenticationResult {result}";
                    strReturn = strMessage;
                    Log.DoLog(strMethod + ": " + strMessage, Logger.LogLevel.Error);
                    break;
            }

            Log.DoLog($"{strMethod}: {strMessage}. AuthenticationResult {result}.");
            return strReturn;
        }

        /// <summary>
        /// Sets the credentials and add to cache.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="setCurrentUser">if set to <c>true</c> setCurrentUser.</param>
        /// <param name="credentials">The credentials.</param>
        /// <param name="channelFactories">The channel factories.</param>
        private static void SetCredentialsAndAddToCache(AuthenticationResult result,
            bool setCurrentUser,
            OIBClientCredentials credentials,
            IEnumerable<ChannelFactory> channelFactories)
        {
            // The current user is cleared only when the server gives a definite rejection, such as
            // a bad password, a locked account, or a first-time or expired password. A cancel, an
            // unreachable STS, a configuration error or an unknown error leaves the existing login
            // in place.
            bool bClearCredentials = result != AuthenticationResult.Success &&
                                     result != AuthenticationResult.UserCanceled &&
                                     result != AuthenticationResult.STSNotAvailable &&
                                     result != AuthenticationResult.STSConfigurationException &&
                                     result != AuthenticationResult.UnknownError
                                     ;

            // Only user name and password logins that return Success are cached. The key is the
            // already-encrypted password stored on the credentials, which is the same form the
            // *ForAccount lookups build with PWEncryptor.EncryptString.
            if (credentials.ClientCredentialType == OIBClientCredentialType.UserNamePassword
                && result == AuthenticationResult.Success)
            {
                AddCredentialToCache(credentials.UserName.UserName,
                    credentials.UserName.Password, credentials);
            }

            // The clear runs before the set. In practice at most one of these two branches runs,
            // because bClearCredentials is false whenever the result is Success.
            if (bClearCredentials && setCurrentUser)
            {
                ClearCurrentCredentials();
            }

            if (result == AuthenticationResult.Success && setCurrentUser)
            {
                SetCurrentCredentials(credentials);
            }

            // The factories are updated in every case, including failure. After a cleared login,
            // AddUMEndpointBehaviorToFactory therefore attaches an empty OIBClientCredentials.
            if (channelFactories != null)
            {
                // Update any installed channel factories.
                foreach (var channelFactory in channelFactories)
                {
                    // This attaches the behavior built from CurrentCredential at the moment of the
                    // call. When setCurrentUser is false, the factories get the previous user's
                    // credentials, not the ones just authenticated.
                    AddUMEndpointBehaviorToFactory(channelFactory);
                }
            }
        }

        /// <summary>
        /// Asks if set new password.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns>
        ///   <c>true</c> if answer is yes; otherwise, <c>false</c>.
        /// </returns>
        private static bool AskIfSetNewPassword(ServiceCallResult result)
        {
            // Short-circuit evaluation means the question is only asked when an expiry value is
            // present and the password has not already expired.
            return result.PasswordExpiry != null && !result.PasswordExpired &&
                     MessageBox.Show(string.Format(Resources.PasswordWillExpireMessage, result.PasswordExpiry),
                         Resources.MessageBoxTitle,
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }
    }
}
