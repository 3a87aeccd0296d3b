/*
 * Keeps one process-wide signed-in credential for the user management client proxy and applies it
 * to WCF channel factories. Sign-in happens in three ways: interactively with dialogs, silently
 * with a user name and password, or with a Windows identity. Each sign-in path sends its result to
 * shared helpers that may make the new credential current, clear it, or cache it. Every path then
 * calls AddUMEndpointBehaviorToFactory, so each factory gets whatever credential is current at
 * that moment. User name and password credentials that succeed are cached under the user name and
 * the encrypted password, which lets the ForAccount queries check another account without a new
 * sign-in; a five-minute timer drops entries older than an hour. Claim checks search the account's
 * role, account or credential claim sets for an allow value and an optional deny value.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IdentityModel.Claims;
	using System.Linq;
	using System.Security;
	using System.Security.Principal;
	using System.ServiceModel;
	using System.ServiceModel.Description;
	using System.Threading;
	using System.Windows.Forms;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.UserManagement.Common.Utilities;
	using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
	using Cyretix.As.Oib.UserManagement.Proxy.Properties;
	using Cyretix.As.Oib.UserManagement.Proxy.Tokens;
	using Cyretix.As.Oib.UserManagement.Proxy.UI;

	/// <summary>
	/// All state is static, so every caller in the process shares one current credential and one
	/// cache. Cache reads and writes take LockObj, but CurrentCredential is assigned without that
	/// lock.
	/// </summary>
	public static class CredentialManager
	{
		#region Fields

		/// <summary>
		/// The cache lock is a string literal. Literals are interned, so any other code that locks
		/// on the same literal shares this lock.
		/// </summary>
		private const string LockObj = "CachedCredentialsLockObject";

		// Holds a mapping between the username/password to the OIBClientCredentials that has been built:
		private static readonly Dictionary<KeyValuePair<string, string>, KeyValuePair<OIBClientCredentials, DateTime>> CachedCredentials
			= new Dictionary<KeyValuePair<string, string>, KeyValuePair<OIBClientCredentials, DateTime>>();

		/// <summary>
		/// Fires immediately, then every 300000 ms (five minutes), with a null state, so
		/// ClearCredentialsCallback takes its expiry branch. A bool state clears the whole cache
		/// and an OIBClientCredentials state removes one entry.
		/// </summary>
		private static readonly System.Threading.Timer ClearCredentialsTimer = new System.Threading.Timer(ClearCredentialsCallback, null, 0, 300000);
		/// <summary>
		/// TimeSpan(1, 0, 0) is hours, minutes and seconds, so this is one hour. The timer branch
		/// of ClearCredentialsCallback compares each entry's age with it.
		/// </summary>
		private static readonly TimeSpan ClearCredInterval = new TimeSpan(1, 0, 0);

		#endregion

		#region Public Properties

		/// <summary>
		/// This and the other endpoint properties only pass values to and from ProxyEndpointHelper
		/// and hold no state of their own. A value set here is seen by any other code that reads
		/// that helper.
		/// </summary>
		public static string ServiceComputerName
		{
			get { return ProxyEndpointHelper.ServiceComputerName; }
			set { ProxyEndpointHelper.ServiceComputerName = value; }
		}

		public static bool UseSecureEndpoints
		{
			get { return ProxyEndpointHelper.UseSecureEndpoints; }
			set { ProxyEndpointHelper.UseSecureEndpoints = value; }
		}

		public static bool ConnectToBridge
		{
			get { return ProxyEndpointHelper.ConnectToBridge; }
			set
			{
				ProxyEndpointHelper.ConnectToBridge = value;
				// Using the bridge forces secure endpoints on. Turning the bridge off leaves
				// UseSecureEndpoints unchanged.
				if (value == true)
				{
					ProxyEndpointHelper.UseSecureEndpoints = true;
				}
			}
		}

		public static string ServiceProtocol
		{
			get { return ProxyEndpointHelper.ServiceProtocol; }
			set { ProxyEndpointHelper.ServiceProtocol = value; }
		}

		/// <summary>
		/// No range check happens here; the port number goes to ProxyEndpointHelper as given.
		/// </summary>
		public static int TcpPortNumber
		{
			get { return ProxyEndpointHelper.TcpPortNumber; }
			set { ProxyEndpointHelper.TcpPortNumber = value; }
		}

		public static int HttpPortNumber
		{
			get { return ProxyEndpointHelper.HttpPortNumber; }
			set { ProxyEndpointHelper.HttpPortNumber = value; }
		}

		/// <summary>
		/// Gets the current credentials.
		/// </summary>
		/// <returns>The current credentials.</returns>
		public static OIBClientCredentials CurrentCredential { get; private set; }

		/// <summary>
		/// Read through GetAccountName, so when there is no current credential or account this
		/// gives an empty string, not null.
		/// </summary>
		public static string CurrentAccountName
		{
			get { return GetAccountName(); }
		}

		/// <summary>
		/// Read through GetAccountId, so it gives -1 when there is no current credential or
		/// account.
		/// </summary>
		public static int CurrentAccountId
		{
			get { return GetAccountId(); }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Reauthenticates the current user and updates no factory. With an empty list,
		/// Reauthenticate2 only clears the cache and calls the credential's own Reauthenticate2.
		/// </summary>
		public static AuthenticationResult Reauthenticate()
		{
			return Reauthenticate2(new List<ChannelFactory>()).AuthenticationResult;
		}

		/// <summary>
		/// A null factory is allowed and becomes an empty list. A non-null factory is logged by its
		/// endpoint address before it is wrapped in a one-item list.
		/// </summary>
		public static AuthenticationResult Reauthenticate(ChannelFactory channelFactory)
		{
			List<ChannelFactory> channelFactories;
			if (channelFactory == null)
			{
				Logger.DoLog("CredentialManager.Reauthenticate(null channelFactory) called");
				channelFactories = new List<ChannelFactory>();
			}
			else
			{
				Logger.DoLog("CredentialManager.Reauthenticate({0}) called", channelFactory.Endpoint.Address);
				channelFactories = new List<ChannelFactory>()
				{
					channelFactory
				};
			}
			return Reauthenticate2(channelFactories).AuthenticationResult;
		}

		/// <summary>
		/// Returns NoCurrentAccount when nobody is signed in, and in that case the cache is not
		/// touched. Otherwise the factories are updated after reauthentication whatever its result,
		/// and each gets a behavior built from the credential that is current at that point.
		/// </summary>
		public static ServiceCallResult Reauthenticate2(List<ChannelFactory> channelFactories = null)
		{
			if (channelFactories == null)
			{
				channelFactories = new List<ChannelFactory>();
			}
			Logger.DoLog("CredentialManager.Reauthenticate({0}) called", channelFactories.Count);
			if (CurrentCredential == null)
			{
				return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.NoCurrentAccount);
			}
			// The cache is emptied before reauthenticating, so account queries after this call
			// authenticate again instead of using cached results.
			ClearCredentialsCallback(false);
			// This method does not replace or clear CurrentCredential based on the result. The
			// ServiceCallResult from the credential is passed back unchanged.
			var result = CurrentCredential.Reauthenticate2();

			foreach (var factory in channelFactories)
			{
				AddUMEndpointBehaviorToFactory(factory);
			}
			return result;
		}

		/// <summary>
		/// A null list is accepted, because Reauthenticate2 replaces it with an empty list.
		/// </summary>
		public static AuthenticationResult Reauthenticate(List<ChannelFactory> channelFactories)
		{
			return Reauthenticate2(channelFactories).AuthenticationResult;
		}

		/// <summary>
		/// Passes no factories and returns only the AuthenticationResult, so details such as
		/// LockoutThreshold or PasswordExpiry in the full ServiceCallResult are dropped.
		/// </summary>
		public static AuthenticationResult AuthenticateInteractive(OIBClientCredentialType credentialType, object parentWindow)
		{
			Logger.DoLog("CredentialManager.AuthenticateInteractive({0}, {1}) called", credentialType, parentWindow);
			return AuthenticateInteractive2(credentialType, parentWindow).AuthenticationResult;
		}

		/// <summary>
		/// A null factory gives an empty list. Copying the arguments into locals does not change
		/// the behavior.
		/// </summary>
		public static AuthenticationResult AuthenticateInteractive(OIBClientCredentialType credentialType, ChannelFactory channelFactory, object parentWindow)
		{
			var ccType = credentialType;
			var parent = parentWindow;
			var channelFactories = (channelFactory != null)
									   ? new List<ChannelFactory> { channelFactory }
									   : new List<ChannelFactory>();

			var result = AuthenticateInteractive2(ccType, parent, channelFactories);

			return result.AuthenticationResult;
		}

		/// <summary>
		/// A null list is accepted here, because AuthenticateInteractive2 replaces it with an empty
		/// one.
		/// </summary>
		public static AuthenticationResult AuthenticateInteractive(
			OIBClientCredentialType credentialType,
			List<ChannelFactory> channelFactories,
			object parentWindow)
		{
			var result = AuthenticateInteractive2(credentialType, parentWindow, channelFactories);

			return result.AuthenticationResult;
		}

		/// <summary>
		/// Builds a new credential of the given type with the interactive flag and parent window,
		/// then authenticates it. The result decides whether the current user is dropped, which
		/// dialog appears and whether a password change round follows. Only Success, or a
		/// successful password change round, makes the new credential current. After
		/// FirstTimePassword or PasswordExpired the previous user stays current unless the second
		/// round succeeds.
		/// </summary>
		public static ServiceCallResult AuthenticateInteractive2(OIBClientCredentialType credentialType, object parentWindow, List<ChannelFactory> channelFactories = null)
		{
			if (channelFactories == null)
			{
				channelFactories = new List<ChannelFactory>();
			}

			Logger.DoLog("CredentialManager.AuthenticateInteractive({0}, {1}) called", credentialType, channelFactories.Count);
			// Three branches set this: Success when the user answers Yes to the expiry prompt,
			// FirstTimePassword, and PasswordExpired.
			bool showPasswordChange = false;
			var credentials = new OIBClientCredentials(credentialType, true, parentWindow);
			// The password change round may replace this result later, so the message built next
			// describes only this first result.
			var result = credentials.Authenticate2();

			// LogResult writes the log line and also returns the text for the user, and the
			// dialogs below show that text.
			var message = LogResult("CredentialManager.AuthenticateInteractive2()", result.AuthenticationResult);

			// Only outcomes not in this list empty the cache and the current user: login failure,
			// unknown user and invalid user name or password. Lockout, expiry, service errors and
			// cancel keep the previously signed-in user.
			var clearCachedCredentials = result.AuthenticationResult != AuthenticationResult.Success
										 && result.AuthenticationResult != AuthenticationResult.FirstTimePassword
										 && result.AuthenticationResult != AuthenticationResult.UserCanceled
										 && result.AuthenticationResult != AuthenticationResult.STSNotAvailable
										 && result.AuthenticationResult != AuthenticationResult.STSConfigurationException
										 && result.AuthenticationResult != AuthenticationResult.UnknownError
										 && result.AuthenticationResult != AuthenticationResult.AccountLocked
										 && result.AuthenticationResult != AuthenticationResult.AccountOnHold
										 && result.AuthenticationResult != AuthenticationResult.PasswordExpired;
			if (clearCachedCredentials)
			{
				// ClearCurrentCredentials also empties the whole cache, so cached credentials of
				// other accounts are dropped as well.
				ClearCurrentCredentials();
			}
			// UserCanceled has no case here, so a cancel shows no dialog and starts no password
			// change. Any result value not listed behaves the same way.
			switch (result.AuthenticationResult)
			{
				case AuthenticationResult.Success:
					// The credential becomes current before the expiry prompt, so a No answer
					// still leaves the user signed in with the old password.
					SetCurrentCredentials(credentials);
					// On success the user is asked whether to change a soon-to-expire password. A
					// Yes answer leads to a second authentication with a new-password request.
					showPasswordChange = SetNewPassword(result);
					break;

				case AuthenticationResult.FirstTimePassword:
					// No dialog is shown for a first-time password; the new password is asked for
					// in the second authentication below.
					showPasswordChange = true;
					break;

				case AuthenticationResult.PasswordExpired:
					// The warning uses the PasswordExpired text from LogResult and appears before
					// the change round begins.
					MessageBox.Show(message, Resources.ResourceManagerProvider_UserManager, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					showPasswordChange = true;
					break;

				case AuthenticationResult.STSNotAvailable:
				case AuthenticationResult.UnknownError:
				case AuthenticationResult.STSConfigurationException:
				case AuthenticationResult.AccountLocked:
				case AuthenticationResult.AccountOnHold:
					// These results only show an error box. The earlier flag left the current user
					// and the cache in place for them.
					MessageBox.Show(message, Resources.ResourceManagerProvider_UserManager, MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;

				case AuthenticationResult.LoginFailure:
				case AuthenticationResult.UnknownUser:
				case AuthenticationResult.InvalidWindowsUserName:
				case AuthenticationResult.InvalidWindowsPassword:
				case AuthenticationResult.InvalidPassword:
					// A positive LockoutThreshold is added to the failure message. Zero or less
					// means there is no threshold to report.
					if (result.LockoutThreshold > 0)
					{
						// For example, with LockoutThreshold 5 and InvalidPassword the text
						// becomes "Login attempt failed.  Bad password. You have exceeded the
						// maximum number=5 of login attempts."
						message = string.Format(
							"{0} You have exceeded the maximum number={1} of login attempts.",
							message,
							result.LockoutThreshold);
					}
					MessageBox.Show(message, Resources.ResourceManagerProvider_UserManager, MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}

			// This runs a second authentication with NewPasswordRequested set. The returned result
			// is from this second call, not the first one.
			if (showPasswordChange)
			{
				// The same credential object is reused, now with NewPasswordRequested set, for the
				// second authentication.
				credentials.NewPasswordRequested = true;
				result = credentials.Authenticate2();
				// If this second round fails, nothing is cleared. The current user stays as the
				// first round left it, which is the previous user after FirstTimePassword or
				// PasswordExpired.
				if (result.AuthenticationResult == AuthenticationResult.Success)
				{
					SetCurrentCredentials(credentials);
				}
			}

			// The factories are updated after every result, including cancel and failure, so each
			// gets the current credential or an anonymous one.
			foreach (var factory in channelFactories)
			{
				AddUMEndpointBehaviorToFactory(factory);
			}

			if (clearCachedCredentials)
			{
				// When the flag is true, none of the failure branches set showPasswordChange, so
				// the result logged here is still the first one.
				Logger.DoLog(string.Format("AuthenticateInteractive2(): Authentication unsuccessful: {0}", result));
			}

			return result;
		}

		/// <summary>
		/// Asks the user whether to change the password now when it is about to expire.
		/// </summary>
		/// <param name="result">The result of the authentication.</param>
		/// <returns>True if the user wants to change the password now.</returns>
		private static bool SetNewPassword(ServiceCallResult result)
		{
			// PasswordExpiry is nullable. When it has a value, the prompt below shows it as a
			// number of days.
			var expiry = result.PasswordExpiry;
			// There is no prompt when no expiry is known or the password has already expired. The
			// expired case is handled by the PasswordExpired branch.
			if (!expiry.HasValue || result.PasswordExpired)
			{
				return false;
			}
			// For example, an expiry of 3 gives "The password will expire in 3 day(s)." followed
			// by the question on a new line.
			var resp = MessageBox.Show(
				string.Format(
					"The password will expire in {0} day(s).\n Do you want to change the password now?",
					expiry),
					Resources.ResourceManagerProvider_UserManager,
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

			// Only Yes returns true and starts the change round; No keeps the current password.
			return resp == DialogResult.Yes;
		}

		/// <summary>
		/// Clears the current credentials.
		/// </summary>
		public static void ClearCurrentCredentials()
		{
			Logger.DoLog("CredentialManager.ClearCurrentCredentials() called");
			// Once this is null, later factory updates install an anonymous credential until
			// someone signs in again.
			CurrentCredential = null;
			// The value false plays no part here: any bool state makes the callback empty the
			// entire cache.
			ClearCredentialsCallback(false);
		}

		public static bool DelegateCurrentToken()
		{
			Logger.DoLog("CredentialManager.DelegateCurrentToken() called");
			// Delegates the token without updating any factory.
			return DelegateCurrentToken(new List<ChannelFactory>());
		}

		public static bool DelegateCurrentToken(ChannelFactory channelFactory)
		{
			List<ChannelFactory> channelFactories;
			// A null factory is allowed and becomes an empty list; a non-null one is logged by its
			// endpoint address.
			if (channelFactory == null)
			{
				Logger.DoLog("CredentialManager.DelegateCurrentToken(null channelFactory) called");
				channelFactories = new List<ChannelFactory>();
			}
			else
			{
				Logger.DoLog("CredentialManager.DelegateCurrentToken({0}) called", channelFactory.Endpoint.Address);
				channelFactories = new List<ChannelFactory>()
				{
					channelFactory
				};
			}
			return DelegateCurrentToken(channelFactories);
		}

		public static bool DelegateCurrentToken(List<ChannelFactory> channelFactories)
		{
			// The list must not be null, because its Count is read for logging before anything
			// else.
			Logger.DoLog("CredentialManager.DelegateCurrentToken({0}) called", channelFactories.Count);
			// Delegation is only needed inside a service call. A client process that already has a
			// current credential keeps it, and the given factories get its behavior.
			if (CurrentCredential != null &&
				OperationContext.Current == null)
			{
				// No need to delegate the token if we're not inside an operation context (inside a service process)
				foreach (var factory in channelFactories)
				{
					AddUMEndpointBehaviorToFactory(factory);
				}
				return true;
			}

			// The credentials are built inside the operation context, and their token becomes the
			// current username/password credential.
			var credentials = new OIBServiceCredentials4();
			// Execution reaches this point inside a service call, and also outside one when no
			// credential is current yet. A null Account returns false and leaves CurrentCredential
			// and the factories unchanged.
			if (credentials.Account == null)
			{
				// Can't delegate from invalid credentials
				return false;
			}

			// The delegated token becomes a UserNamePassword client credential. It is set through
			// SetCurrentCredentials, so a credential equal to the current one leaves the current
			// object in place.
			SetCurrentCredentials(new OIBClientCredentials(OIBClientCredentialType.UserNamePassword, credentials.Token));

			foreach (var factory in channelFactories)
			{
				AddUMEndpointBehaviorToFactory(factory);
			}

			return true;
		}

		/// <summary>
		/// Public entry that hides the out credential; a null factory sequence becomes an empty
		/// list. With bSetCurrentUser false the current user stays, and only the cache may change
		/// on Success.
		/// </summary>
		public static ServiceCallResult AuthenticateSilentWithPasswordChange(string userName, SecureString oldPassword, SecureString newPassword, bool bSetCurrentUser = true, IEnumerable<ChannelFactory> channelFactories = null)
		{ OIBClientCredentials credentials;
			return AuthenticateSilentWithPasswordChange(userName, oldPassword, newPassword, bSetCurrentUser, channelFactories ?? new List<ChannelFactory>(), out credentials); }
		
		/// <summary>
		/// By default the current user is set. Passing false only authenticates, and on Success
		/// caches the credential for later ForAccount queries.
		/// </summary>
		public static ServiceCallResult AuthenticateSilent(string userName, SecureString password, bool bSetCurrentUser = true, List<ChannelFactory> channelFactories = null)
		{
			OIBClientCredentials credentials;
			return AuthenticateSilent(userName, password, bSetCurrentUser, channelFactories ?? new List<ChannelFactory>(), out credentials);
		}

		public static ServiceCallResult AuthenticateSilent(string userName, SecureString password, ChannelFactory channelFactories)
		{
			OIBClientCredentials credentials;
			// The single factory is wrapped without a null check. Callers must pass a real
			// factory, because AddUMEndpointBehaviorToFactory throws ArgumentNullException for
			// null.
			return AuthenticateSilent(userName, password, true, new List<ChannelFactory>() { channelFactories }, out credentials);
		}

		#region Obsolete

		[Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead.")]
		public static AuthenticationResult AuthenticateSilent(string userName, string password,
			List<ChannelFactory> channelFactories)
		{
			// The list must not be null here, because its Count is read for logging.
			Logger.DoLog("CredentialManager.AuthenticateSilent({0}, {1}) called", userName, channelFactories.Count);
			OIBClientCredentials credentials;
			// The plain password is turned into a SecureString here, and the private
			// AuthenticateSilent turns it back into a string before encrypting it.
			return AuthenticateSilent(userName, password.ConvertToSecureString(), true, channelFactories, out credentials).AuthenticationResult;
		}

		[Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead.")]
		public static AuthenticationResult AuthenticateSilent(string userName, string password,
			ChannelFactory channelFactory)
		{
			List<ChannelFactory> channelFactories;
			if (channelFactory == null)
			{
				// Matches the other single-factory overloads: a null factory becomes an empty
				// list, and a non-null one is logged by its endpoint address.
				Logger.DoLog("CredentialManager.AuthenticateSilent({0}, null channelFactory) called", userName);
				channelFactories = new List<ChannelFactory>();
			}
			else
			{
				Logger.DoLog("CredentialManager.AuthenticateSilent({0}, {1}) called", userName, channelFactory.Endpoint.Address);
				channelFactories = new List<ChannelFactory>()
				{
					channelFactory
				};
			}
			OIBClientCredentials credentials;
			return AuthenticateSilent(userName, password.ConvertToSecureString(), true, channelFactories, out credentials).AuthenticationResult;
		}

		[Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead.")]
		public static AuthenticationResult AuthenticateSilent(string userName, string password)
		{
			Logger.DoLog("CredentialManager.AuthenticateSilent({0}) called", userName);
			OIBClientCredentials credentials;
			// Always sets the current user and updates no factory.
			return AuthenticateSilent(userName, password.ConvertToSecureString(), true, new List<ChannelFactory>(), out credentials).AuthenticationResult;
		}

		[Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead.")]
		public static AuthenticationResult AuthenticateSilent(string userName, string password,
			bool bSetCurrentUser)
		{
			Logger.DoLog("CredentialManager.AuthenticateSilent({0}, {1}) called", userName, bSetCurrentUser);
			OIBClientCredentials credentials;
			// With bSetCurrentUser false, this only authenticates and, on Success, caches the
			// credential.
			var result = AuthenticateSilent(userName, password.ConvertToSecureString(), bSetCurrentUser, new List<ChannelFactory>(), out credentials);
			return result.AuthenticationResult;
		}

		#endregion

		public static ServiceCallResult AuthenticateWindowsSilent2(bool bSetCurrentUser = true, IEnumerable<ChannelFactory> channelFactories = null)
		{
			// Passes a null identity, so the main overload takes the parameterless Authenticate2
			// path.
			return AuthenticateWindowsSilent2(null, bSetCurrentUser, channelFactories);
		}

		public static ServiceCallResult AuthenticateWindowsSilent2(WindowsIdentity windowsIdentity = null, bool bSetCurrentUser = true, ChannelFactory channelFactory = null)
		{
			// A null factory becomes a null sequence, and the main overload turns that into an
			// empty list.
			return AuthenticateWindowsSilent2(windowsIdentity, bSetCurrentUser, channelFactory != null ? new List<ChannelFactory> { channelFactory } : null);
		}

		/// <summary>
		/// Windows credentials are never cached, because SetCredentialsAndAddToCache caches only
		/// UserNamePassword credentials, so each call authenticates again. The result is applied
		/// through the same helper as silent user name and password sign-ins.
		/// </summary>
		public static ServiceCallResult AuthenticateWindowsSilent2(WindowsIdentity windowsIdentity = null, bool bSetCurrentUser = true, IEnumerable<ChannelFactory> channelFactories = null)
		{
			List<ChannelFactory> channelFactoriesList = new List<ChannelFactory>();
			if (channelFactories != null)
			{
				// The sequence is copied into a list once, so the caller's enumerable is read only
				// here.
				channelFactoriesList = new List<ChannelFactory>(channelFactories);
			}
			// The last argument is true only when an explicit identity is passed in.
			var credentials = new OIBClientCredentials(OIBClientCredentialType.Windows, false, null, windowsIdentity != null);
			ServiceCallResult serviceCallResult = (windowsIdentity == null) ? credentials.Authenticate2() : credentials.Authenticate2(windowsIdentity);
			LogResult("CredentialManager.AuthenticateWindowsSilent(WindowsIdentity)", serviceCallResult.AuthenticationResult);

			// With bSetCurrentUser true, a failure tied to the account, such as UnknownUser or
			// AccountLocked, clears the current user and the cache.
			SetCredentialsAndAddToCache(serviceCallResult.AuthenticationResult, bSetCurrentUser, credentials, channelFactoriesList);

			return serviceCallResult;
		}

		public static AuthenticationResult AuthenticateWindowsSilent(List<ChannelFactory> channelFactories)
		{
			// The list must not be null here, because its Count is read for logging.
			Logger.DoLog("CredentialManager.AuthenticateWindowsSilent({0}) called", channelFactories.Count);
			return AuthenticateWindowsSilent2(true, channelFactories).AuthenticationResult;
		}

		public static AuthenticationResult AuthenticateWindowsSilent(ChannelFactory channelFactory)
		{
			List<ChannelFactory> channelFactories;
			if (channelFactory == null)
			{
				Logger.DoLog("CredentialManager.AuthenticateWindowsSilent(null channelFactory) called");
				channelFactories = new List<ChannelFactory>();
			}
			else
			{
				Logger.DoLog("CredentialManager.AuthenticateWindowsSilent({0}) called", channelFactory.Endpoint.Address);
				channelFactories = new List<ChannelFactory>()
				{
					channelFactory
				};
			}
			return AuthenticateWindowsSilent2(true, channelFactories).AuthenticationResult;
		}

		public static AuthenticationResult AuthenticateWindowsSilent()
		{
			Logger.DoLog("CredentialManager.AuthenticateWindowsSilent() called");
			// Authenticates with no explicit identity, sets the current user and updates no
			// factory.
			return AuthenticateWindowsSilent2(true, new List<ChannelFactory>()).AuthenticationResult;
		}

		public static AuthenticationResult AuthenticateWindowsSilent(WindowsIdentity windowsIdentity)
		{
			if (windowsIdentity == null)
			{
				// A null identity is rejected here, even though AuthenticateWindowsSilent2 would
				// accept null and use the process's Windows identity.
				throw new ArgumentNullException("windowsIdentity");
			}
			Logger.DoLog("CredentialManager.AuthenticateWindowsSilent({0}) called", windowsIdentity.Name);
			// The named argument leaves bSetCurrentUser at its default of true, so the given
			// identity becomes the current user on Success.
			return AuthenticateWindowsSilent2(windowsIdentity, channelFactories: new List<ChannelFactory>()).AuthenticationResult;
		}

		public static AuthenticationResult AuthenticateWindowsSilent(WindowsIdentity windowsIdentity, ChannelFactory channelFactory)
		{
			if (windowsIdentity == null)
			{
				// As in the one-argument overload, a null identity is rejected before any logging
				// or authentication.
				throw new ArgumentNullException("windowsIdentity");
			}
			List<ChannelFactory> channelFactories;
			if (channelFactory == null)
			{
				Logger.DoLog("CredentialManager.AuthenticateWindowsSilent({0}, null channelFactory) called", windowsIdentity.Name);
				channelFactories = new List<ChannelFactory>();
			}
			else
			{
				Logger.DoLog("CredentialManager.AuthenticateWindowsSilent({0}, {1}) called", windowsIdentity.Name, channelFactory.Endpoint.Address);
				channelFactories = new List<ChannelFactory>()
				{
					channelFactory
				};
			}
			return AuthenticateWindowsSilent2(windowsIdentity, channelFactories: channelFactories).AuthenticationResult;
		}

		public static AuthenticationResult AuthenticateWindowsSilent(WindowsIdentity windowsIdentity, List<ChannelFactory> channelFactories)
		{
			if (windowsIdentity == null)
			{
				throw new ArgumentNullException("windowsIdentity");
			}
			// The list must not be null here, because its Count is read for logging.
			Logger.DoLog("CredentialManager.AuthenticateWindowsSilent({0}, {1}) called", windowsIdentity.Name, channelFactories.Count);
			return AuthenticateWindowsSilent2(windowsIdentity, channelFactories: channelFactories).AuthenticationResult;
		}

		public static bool IsClaimAllowed(ClaimType claimType)
		{
			// Checks the current user's role claim sets: the result is true only if some role
			// claim of this type has the value Allow and no role claim of it has the value Deny.
			// claimType must not be null, because its Name is logged.
			Logger.DoLog("CredentialManager.IsClaimAllowed({0}) called", claimType.Name);
			return IsClaimValuePrivate(CurrentCredential, claimType.ClaimTypeString, "Allow", "Deny",
				ClaimTypeEnum.Role);
		}

		public static bool IsClaimAllowed(string claimType)
		{
			Logger.DoLog("CredentialManager.IsClaimAllowed({0}) called", claimType);
			// Same check as the ClaimType overload, with the claim type given as a string.
			return IsClaimValuePrivate(CurrentCredential, claimType, "Allow", "Deny", ClaimTypeEnum.Role);
		}

		public static bool IsClaimValue(string strClaim, string strValue, ClaimTypeEnum claimType)
		{
			Logger.DoLog("CredentialManager.IsClaimValue({0}, {1}, {2}) called", strClaim, strValue, claimType);
			// The empty deny value turns the deny check off, so a single matching value is enough
			// for true.
			return IsClaimValuePrivate(CurrentCredential, strClaim, strValue, string.Empty, claimType);
		}

		public static bool IsClaimValue(string strClaim, string strValue, string denyValue, ClaimTypeEnum claimType)
		{
			// The caller chooses the deny value; an empty or null one turns the deny check off.
			return IsClaimValuePrivate(CurrentCredential, strClaim, strValue, denyValue, claimType);
		}

		public static bool IsClaimAllowedForAccount(ClaimType claimType, string customUserName, string password)
		{
			// Checks another account without changing the current user. claimType must not be
			// null, because its Name is logged.
			Logger.DoLog("CredentialManager.IsClaimAllowedForAccount({0}, {1}) called", claimType.Name, customUserName);
			return IsClaimValueForAccountPrivate(claimType.ClaimTypeString, "Allow", "Deny", ClaimTypeEnum.Role, customUserName, password);
		}

		public static bool IsClaimAllowedForAccount(string claimType, string customUserName, string password)
		{
			Logger.DoLog("CredentialManager.IsClaimAllowedForAccount({0}, {1}) called", claimType, customUserName);
			return IsClaimValueForAccountPrivate(claimType, "Allow", "Deny", ClaimTypeEnum.Role, customUserName, password);
		}

		public static bool IsClaimValueForAccount(string strClaim, string strValue, ClaimTypeEnum claimType, string customUserName, string password)
		{
			Logger.DoLog("CredentialManager.IsClaimValueForAccount({0}, {1}, {2}, {3}) called", strClaim, strValue, claimType, customUserName);
			// An empty deny value is passed, so any matching claim value is enough for true.
			return IsClaimValueForAccountPrivate(strClaim, strValue, string.Empty, claimType, customUserName, password);
		}

		public static bool IsInRoleForAccount(string strRoleName, string customUserName, string password)
		{
			Logger.DoLog("CredentialManager.IsInRoleForAccount({0}, {1}) called", strRoleName, customUserName);
			// Role membership means a role claim of type Claim/Name whose value equals the role
			// name.
			return IsClaimValueForAccountPrivate("Claim/Name", strRoleName, string.Empty, ClaimTypeEnum.Role, customUserName, password);
		}

		public static string GetAccountNameForAccount(string customUserName, string password)
		{
			Logger.DoLog("CredentialManager.GetAccountNameForAccount({0}) called", customUserName);
			// The key uses the encrypted password, so a cache hit requires the same encryption
			// output as when the entry was stored. A miss falls back to a silent sign-in that does
			// not change the current user.
			var key = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
			var credentials = GetCredentialFromCache(key.Key, key.Value);
			if (credentials == null)
			{
				// With setCurrentUser false, this sign-in leaves CurrentCredential alone. Only
				// Success is cached, so an account whose result is FirstTimePassword or
				// PasswordExpired signs in again on every call.
				ServiceCallResult result = AuthenticateSilent(customUserName, password.ConvertToSecureString(), false, new List<ChannelFactory>(), out credentials);
				// FirstTimePassword and PasswordExpired are accepted here, so account data is
				// returned even though the password still has to be changed.
				if (result.AuthenticationResult != AuthenticationResult.Success &&
					result.AuthenticationResult != AuthenticationResult.FirstTimePassword &&
					result.AuthenticationResult != AuthenticationResult.PasswordExpired)
				{
					Logger.DoLog("CredentialManager.GetAccountNameForAccount({0}) returning false since we got {1}", customUserName, result);
					return string.Empty;
				}
			}

			// Both paths leave credentials set: either the cached object or the out value that the
			// silent sign-in always assigns.
			Logger.DoLog("CredentialManager.GetAccountNameForAccount() returning {0}", credentials.Account.Name);
			return credentials.Account.Name;
		}

		public static int GetAccountIdForAccount(string customUserName, string password)
		{
			Logger.DoLog("CredentialManager.GetAccountIdForAccount({0}) called", customUserName);
			// Follows the same cache-then-sign-in steps as GetAccountNameForAccount, and uses -1
			// as the failure value, the same one GetAccountId uses.
			var key = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
			var credentials = GetCredentialFromCache(key.Key, key.Value);
			if (credentials == null)
			{
				ServiceCallResult result = AuthenticateSilent(customUserName, password.ConvertToSecureString(), false, new List<ChannelFactory>(), out credentials);
				if (result.AuthenticationResult != AuthenticationResult.Success &&
					result.AuthenticationResult != AuthenticationResult.FirstTimePassword &&
					result.AuthenticationResult != AuthenticationResult.PasswordExpired)
				{
					Logger.DoLog("CredentialManager.GetAccountIdForAccount({0}) returning -1 since we got {1}", customUserName, result);
					return -1;
				}
			}

			Logger.DoLog("CredentialManager.GetAccountIdForAccount() returning {0}", credentials.Account.Id);
			return credentials.Account.Id;
		}

		/// <summary>
		/// Returns the first account-level claim of the given type as a ClaimValue. The result is
		/// null when sign-in fails or no claim matches.
		/// </summary>
		public static ClaimValue GetAccountClaimValueForAccount(string claimType, string customUserName, string password)
		{
			Logger.DoLog("CredentialManager.GetAccountClaimValueForAccount({0}, {1}) called", claimType, customUserName);
			var key = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
			var credentials = GetCredentialFromCache(key.Key, key.Value);
			if (credentials == null)
			{
				ServiceCallResult result = AuthenticateSilent(customUserName, password.ConvertToSecureString(), false, new List<ChannelFactory>(), out credentials);
				if (result.AuthenticationResult != AuthenticationResult.Success &&
					result.AuthenticationResult != AuthenticationResult.FirstTimePassword &&
					result.AuthenticationResult != AuthenticationResult.PasswordExpired)
				{
					Logger.DoLog("CredentialManager.GetAccountClaimValueForAccount({0}, {1}) returning false since we got {2}", claimType, customUserName, result);
					return null;
				}
			}

			if (credentials != null)
			{
				// Only the first matching claim's value is returned. If none matches, the result
				// is null.
				ClaimValue claimValue = new List<Claim>(credentials.Account.Claims.FindClaims(claimType, Rights.PossessProperty)).Select(
								c => new ClaimValue { Claim = claimType, Value = c.Resource.ToString() }).FirstOrDefault();

				return claimValue;
			}

			return null;
		}

		/// <summary>
		/// Failure returns an empty list rather than null, so callers can read Count without a null
		/// check.
		/// </summary>
		public static List<ClaimValue> GetCredentialClaimValueForAccount(string claimType, string customUserName, string password)
		{
			Logger.DoLog("CredentialManager.GetCredentialClaimValueForAccount({0}, {1}) called", claimType, customUserName);
			var key = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
			var claimValues = new List<ClaimValue>();
			var credentials = GetCredentialFromCache(key.Key, key.Value);
			if (credentials == null)
			{
				ServiceCallResult result = AuthenticateSilent(customUserName, password.ConvertToSecureString(), false, new List<ChannelFactory>(), out credentials);
				if (result.AuthenticationResult != AuthenticationResult.Success &&
					result.AuthenticationResult != AuthenticationResult.FirstTimePassword &&
					result.AuthenticationResult != AuthenticationResult.PasswordExpired)
				{
					Logger.DoLog("CredentialManager.GetCredentialClaimValueForAccount({0}, {1}) returning false since we got {2}", claimType, customUserName, result);
					return claimValues;
				}
			}

			// The list comes from the static helper on OIBClientCredentials, called with the
			// credential resolved above.
			claimValues = OIBClientCredentials.GetCredentialClaimValue(claimType, credentials);
			Logger.DoLog("CredentialManager.GetCredentialClaimValueForAccount() returning {0} values in collection", claimValues.Count);
			return claimValues;
		}

		/// <summary>
		/// Follows the same cache-then-sign-in steps, and returns an empty list on failure.
		/// </summary>
		public static List<RoleClaimValue> GetRoleClaimValuesForAccount(string claimType, string customUserName, string password)
		{
			Logger.DoLog("CredentialManager.GetRoleClaimValuesForAccount({0}, {1}) called", claimType, customUserName);
			var key = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
			var roleClaimValues = new List<RoleClaimValue>();
			var credentials = GetCredentialFromCache(key.Key, key.Value);
			if (credentials == null)
			{
				ServiceCallResult result = AuthenticateSilent(customUserName, password.ConvertToSecureString(), false, new List<ChannelFactory>(), out credentials);
				if (result.AuthenticationResult != AuthenticationResult.Success &&
					result.AuthenticationResult != AuthenticationResult.FirstTimePassword &&
					result.AuthenticationResult != AuthenticationResult.PasswordExpired)
				{
					Logger.DoLog("CredentialManager.GetRoleClaimValuesForAccount({0}, {1}) returning false since we got {2}", claimType, customUserName, result);
					return roleClaimValues;
				}
			}

			// The role claim values come from the static helper, using the credential resolved
			// from the cache or the sign-in.
			roleClaimValues = OIBClientCredentials.GetRoleClaimValues(claimType, credentials);
			Logger.DoLog("CredentialManager.GetRoleClaimValuesForAccount() returning {0} values in collection", roleClaimValues.Count);
			return roleClaimValues;
		}

		[Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
		public static bool IsServiceAccount()
		{
			// Reads no state and returns false every time.
			return false;
		}

		public static bool IsInRole(string strRoleName)
		{
			Logger.DoLog("CredentialManager.IsInRole({0}) called", strRoleName);
			// The same role membership test as IsInRoleForAccount, but run against the current
			// user with no deny value.
			return IsClaimValue("Claim/Name", strRoleName, ClaimTypeEnum.Role);
		}

		/// <summary>
		/// Logs through Trace, not Logger. Returns an empty string, not null, when nobody is signed
		/// in or the account is missing.
		/// </summary>
		public static string GetAccountName()
		{
			if (CurrentCredential == null
				|| CurrentCredential.Account == null)
			{
				Trace.WriteLine("CredentialManager.GetAccountName() returning empty string since CurrentCredential is null");
				return string.Empty;
			}

			Trace.WriteLine(string.Format("CredentialManager.GetAccountName() returning {0}", CurrentCredential.Account.Name));
			return CurrentCredential.Account.Name;
		}

		public static DateTime? GetLastPasswordChangeTime()
		{
			// Unlike the other getters, only CurrentCredential is checked here, so a null Account
			// is passed on to the helper as it is.
			if (CurrentCredential == null)
			{
				Logger.DoLog("CredentialManager.GetLastPasswordChangeTime() returning null due to CurrentCredential is null.");
				return null;
			}

			DateTime? s = OIBClientCredentials.GetLastPasswordChangeTime(CurrentCredential.Account);
			Logger.DoLog(string.Format("CredentialManager.GetLastPasswordChangeTime() returning {0}.", s));
			return s;
		}

		public static uint? GetPasswordExpiry()
		{
			if (CurrentCredential == null
				|| CurrentCredential.Account == null)
			{
				Logger.DoLog("CredentialManager.GetPasswordExpiry() returning null due to CurrentCredential is null.");
				return null;
			}

			// A null result can come from this helper as well as from the missing-account check
			// above.
			uint? expiry = OIBClientCredentials.GetPasswordExpiry(CurrentCredential.Account);
			Logger.DoLog(string.Format("CredentialManager.GetPasswordExpiry() returning {0}.", expiry));
			return expiry;
		}

		public static ClaimValue GetAccountClaimValue(string claimType)
		{
			Logger.DoLog("CredentialManager.GetAccountClaimValue({0}) called", claimType);
			// A null or empty claim type returns null before the current user is looked at.
			if (string.IsNullOrEmpty(claimType))
			{
				return null;
			}

			if (CurrentCredential != null && CurrentCredential.Account != null)
			{
				// FindClaims with PossessProperty picks the matching claims from the account-level
				// set. Only the first one becomes the result, with its Resource turned into text
				// by ToString.
				ClaimValue claimValue = new List<Claim>(CurrentCredential.Account.Claims.FindClaims(claimType, Rights.PossessProperty)).Select(
					c => new ClaimValue { Claim = claimType, Value = c.Resource.ToString() }).FirstOrDefault();
				return claimValue;
			}

			return null;
		}

		public static List<ClaimValue> GetCredentialClaimValue(string claimType)
		{
			Logger.DoLog("CredentialManager.GetCredentialClaimValue({0}) called", claimType);
			// The current credential is passed even when it is null; that case is left to the
			// helper.
			var claimValues = OIBClientCredentials.GetCredentialClaimValue(claimType, CurrentCredential);
			Logger.DoLog("CredentialManager.GetCredentialClaimValue() returning {0} values in collection", claimValues.Count);
			return claimValues;
		}

		public static List<RoleClaimValue> GetRoleClaimValues(string claimType)
		{
			Logger.DoLog("CredentialManager.GetRoleClaimValues({0}) called", claimType);
			// Like GetCredentialClaimValue, this passes CurrentCredential unchanged and returns
			// the helper's list.
			var roleClaimValues = OIBClientCredentials.GetRoleClaimValues(claimType, CurrentCredential);
			Logger.DoLog("CredentialManager.GetRoleClaimValues() returning {0} values in collection", roleClaimValues.Count);
			return roleClaimValues;
		}

		/// <summary>
		/// Replaces the endpoint's credential behavior with an OIBClientCredentials built from the
		/// current credential, and carries over an existing ClientCredentials behavior when there
		/// is one. The factory keeps the object added here, so a later change of CurrentCredential
		/// reaches it only if this method is called again.
		/// </summary>
		public static void AddUMEndpointBehaviorToFactory(ChannelFactory channelFactory)
		{
			if (channelFactory == null)
			{
				throw new System.ArgumentNullException("channelFactory");
			}

			// Make our proxy endpoint default to anonymous first, unless we have a way to authenticate
			OIBClientCredentials credentials = CurrentCredential ?? new OIBClientCredentials();

			if (channelFactory.Endpoint.Behaviors.Contains(typeof(ClientCredentials)))
			{
				// Find can still return null, so the replacement below is built only when a
				// behavior was actually returned.
				var clientAuthentication = channelFactory.Endpoint.Behaviors.Find<ClientCredentials>();

				if (clientAuthentication != null)
				{
					// Settings from an existing ClientCredentials behavior are carried into the
					// replacement. When a current credential exists, its type and token are used.
					credentials = (CurrentCredential == null)
									  ? new OIBClientCredentials(clientAuthentication)
									  : new OIBClientCredentials(CurrentCredential.ClientCredentialType, CurrentCredential.Token, clientAuthentication);
				}
			}

			// Both behavior types are removed before the new one is added, so the endpoint ends up
			// with exactly one credential behavior.
			channelFactory.Endpoint.Behaviors.Remove(typeof(ClientCredentials));
			channelFactory.Endpoint.Behaviors.Remove(typeof(OIBClientCredentials));

			// When no ClientCredentials behavior existed and a user is current, the
			// CurrentCredential instance itself is added, so the factory and this class share that
			// one object.
			channelFactory.Endpoint.Behaviors.Add(credentials);
		}

		#endregion

		#region Internal Methods

		internal static void SetCurrentCredentials(OIBClientCredentials credentials)
		{
			// credentials must not be null, because Equals is called on it.
			Logger.DoLog("CredentialManager.SetCurrentCredentials({0}) called", credentials);
			// The new credential is assigned only when it does not equal the current one, so an
			// equal instance keeps the current object in place.
			if (!credentials.Equals(CurrentCredential))
			{
				CurrentCredential = credentials;
				Logger.DoLog("SetCurrentCredentials(), setting m_currentCredential to {0}", CurrentCredential);
			}
			else
			{
				Logger.DoLog("SetCurrentCredentials(), leaving current credentials.");
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// -1 marks that there is no account; GetAccountIdForAccount uses the same value.
		/// </summary>
		private static int GetAccountId()
		{
			if (CurrentCredential == null ||
				CurrentCredential.Account == null)
			{
				Logger.DoLog("CredentialManager.GetAccountId() returning -1 since CurrentCredential is null");
				return -1;
			}

			Logger.DoLog("CredentialManager.GetAccountId() returning {0}", CurrentCredential.Account.Id);
			return CurrentCredential.Account.Id;
		}

		private static ServiceCallResult AuthenticateSilentWithPasswordChange(string userName, SecureString oldPassword, SecureString newPassword, bool setCurrentUser, IEnumerable<ChannelFactory> channelFactories, out OIBClientCredentials credentials)
		{
			// Signs in with the old password while a new password is set on the credential, so one
			// Authenticate2 call checks the old password and changes it. The new password is
			// encrypted first and then wrapped in a SecureString.
			credentials = new OIBClientCredentials(OIBClientCredentialType.UserNamePassword, false)
			{
				UserName =
				{
					UserName = userName,
					Password = PWEncryptor.EncryptString(oldPassword != null ? oldPassword.ConvertToUnsecureString() : null)
				},
				NewPassword = SecureStringHelper.ConvertToSecureString(PWEncryptor.EncryptString(newPassword != null ? newPassword.ConvertToUnsecureString() : null))
			};

			ServiceCallResult result = credentials.Authenticate2();
			LogResult("CredentialManager.AuthenticateSilentWithPasswordChange()", result.AuthenticationResult);

			// This check is for older versions of user management which would return FirstTimePassword if NewPassword was not null in ChangePassword call.
			if (result.AuthenticationResult == AuthenticationResult.FirstTimePassword)
			{
				// This is for 6.2 (and older) since they have the old ChangePassword method on the UM Service:
				Logger.DoLog("AuthenticateSilentWithPasswordChange() using old method ChangePassword since UM Service is most likely 6.2 or lower");
				// ChangePassword receives the SecureStrings as given, not the encrypted values. If
				// it returns false, the result stays FirstTimePassword and is handled as a failure
				// below.
				if (credentials.ChangePassword(userName, oldPassword, newPassword))
				{
					// The stored password is not replaced in this branch, so the cache entry
					// created below uses the old encrypted password as its key.
					result.AuthenticationResult = AuthenticationResult.Success;
				}
			}
			else if (result.AuthenticationResult == AuthenticationResult.Success)
			{
				// After a successful change, the stored password becomes the new one, so the cache
				// key below uses the new password.
				credentials.UserName.Password = PWEncryptor.EncryptString(newPassword.ConvertToUnsecureString());
			}

			// With setCurrentUser false the signed-in user stays, but a successful credential is
			// still cached.
			SetCredentialsAndAddToCache(result.AuthenticationResult, setCurrentUser, credentials, channelFactories);

			return result;
		}

		/// <summary>
		/// Shared core of user name and password sign-ins. The encrypted password is stored on a
		/// new credential, which is authenticated once and then passed with its result to
		/// SetCredentialsAndAddToCache. The out credential is set even on failure, and the
		/// ForAccount methods rely on this for the non-success results they accept.
		/// </summary>
		private static ServiceCallResult AuthenticateSilent(string userName, SecureString password, bool setCurrentUser, IEnumerable<ChannelFactory> channelFactories, out OIBClientCredentials credentials)
		{
			credentials = new OIBClientCredentials(OIBClientCredentialType.UserNamePassword, false)
			{
				UserName = { UserName = userName, Password = PWEncryptor.EncryptString(password != null ? password.ConvertToUnsecureString() : null) }
			};

			ServiceCallResult result = credentials.Authenticate2();
			LogResult("CredentialManager.AuthenticateSilent()", result.AuthenticationResult);
			SetCredentialsAndAddToCache(result.AuthenticationResult, setCurrentUser, credentials, channelFactories);

			return result;
		}


		[Obsolete("Please use AuthenticateSilent() method with SecureString parameter instead. Here for comparability only.")]
		private static AuthenticationResult AuthenticateSilent(string userName, string password, bool setCurrentUser, IEnumerable<ChannelFactory> channelFactories, out OIBClientCredentials credentials)
		{
			// Turns the string password into a SecureString and keeps only the
			// AuthenticationResult from the full result.
			return AuthenticateSilent(userName, password.ConvertToSecureString(), setCurrentUser, channelFactories, out credentials).AuthenticationResult;
		}

		/// <summary>
		/// Gets the other account's credential from the cache, or from a silent sign-in that keeps
		/// the current user, and then runs the same claim search used for the current user. A
		/// failed sign-in returns false, the same value as a missing claim.
		/// </summary>
		private static bool IsClaimValueForAccountPrivate(string strClaim, string strValue, string denyValue,
			ClaimTypeEnum claimType, string customUserName, string password)
		{
			var key = new KeyValuePair<string, string>(customUserName, PWEncryptor.EncryptString(password));
			var credentials = GetCredentialFromCache(key.Key, key.Value);
			if (credentials == null)
			{
				ServiceCallResult result = AuthenticateSilent(customUserName, password.ConvertToSecureString(), false, new List<ChannelFactory>(), out credentials);
				if (result.AuthenticationResult != AuthenticationResult.Success &&
					result.AuthenticationResult != AuthenticationResult.FirstTimePassword &&
					result.AuthenticationResult != AuthenticationResult.PasswordExpired)
				{
					Logger.DoLog("CredentialManager.IsClaimValueForAccount({0}, {1}, {2}, {3}) returning false since we got {4}", strClaim, strValue, claimType, customUserName, result);
					return false;
				}
			}

			return IsClaimValuePrivate(credentials, strClaim, strValue, denyValue, claimType);
		}

		/// <summary>
		/// Example: with strValue Allow and denyValue Deny, role sets holding both Allow and Deny
		/// for the claim give false, Allow alone gives true, and neither gives false.
		/// </summary>
		private static bool IsClaimValuePrivate(OIBClientCredentials credentials, string strClaim, string strValue,
			string denyValue, ClaimTypeEnum claimType)
		{
			if (credentials == null ||
				credentials.Account == null)
			{
				Logger.DoLog("CredentialManager.IsClaimValuePrivate(strClaim='{0}', strValue='{1}', denyValue='{2}', claimType='{3}') returning false since the credentials instance is null",
					strClaim, strValue, denyValue, claimType);
				return false;
			}

			// Role and Credential use the account's lists directly. Account wraps the single
			// Claims set in a list so one loop can serve all three cases.
			List<DefaultClaimSet> claimSets;
			switch (claimType)
			{
				case ClaimTypeEnum.Role:
					claimSets = credentials.Account.Roles;
					break;

				case ClaimTypeEnum.Account:
					claimSets = new List<DefaultClaimSet>() { credentials.Account.Claims };
					break;

				case ClaimTypeEnum.Credential:
					claimSets = credentials.Account.Credentials;
					break;

				default:
					// Only the Role, Account and Credential claim types are supported. Any other
					// value throws.
					throw new System.ArgumentException("unexpected value", "claimType");
			}

			bool exists = false;
			// A deny value in any claim set makes the result false, even if a matching allow value
			// was seen earlier. An empty denyValue turns the deny check off.
			foreach (var claimSet in claimSets)
			{
				// Copying the matches into a list fixes the set of claims before the inner loop
				// walks it.
				var claims = new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty));
				foreach (var claim in claims)
				{
					if (!string.IsNullOrEmpty(denyValue)
						&& claim.Resource.ToString() == denyValue)
					{
						Logger.DoLog("CredentialManager.IsClaimValuePrivate(strClaim='{0}', strValue='{1}', denyValue='{2}', claimType='{3}') returning false since denyValue was found",
							strClaim, strValue, denyValue, claimType);
						return false;
					}
					// The == operator on strings compares exactly, so Allow and allow count as
					// different values.
					if (claim.Resource.ToString() == strValue)
					{
						// The loop goes on after a match so that a deny value found later can
						// still make the result false.
						exists = true;
					}
				}
			}

			if (exists)
			{
				Logger.DoLog("CredentialManager.IsClaimValuePrivate(strClaim='{0}', strValue='{1}', denyValue='{2}', claimType='{3}') returning true since claim was found",
					strClaim, strValue, denyValue, claimType);
				return true;
			}

			Logger.DoLog("CredentialManager.IsClaimValuePrivate(strClaim='{0}', strValue='{1}', denyValue='{2}', claimType='{3}') returning false since claim was NOT found",
				strClaim, strValue, denyValue, claimType);

			return false;
		}

		///<summary>
		/// Removes expired cached credentials if state is null, clears all cached credentials if state is a bool,
		/// and removes the cached entry matching the credentials if state is an OIBClientCredentials.
		///</summary>
		///<param name="state">Null, a bool or the credentials to remove.</param>
		private static void ClearCredentialsCallback(Object state)
		{
			try
			{
				// While LockObj is held, removals cannot run at the same time as
				// AddCredentialToCache or GetCredentialFromCache.
				lock (LockObj)
				{
					if (state == null)
					{
						// This is the timer callback, get rid of cached credentials as required
						foreach (var cachedCredential in new Dictionary<KeyValuePair<string, string>, KeyValuePair<OIBClientCredentials, DateTime>>(CachedCredentials))
						{
							// Get rid of cached credentials after one hour
							KeyValuePair<OIBClientCredentials, DateTime> cred = cachedCredential.Value;
							// The timestamp is the DateTime.Now taken in AddCredentialToCache.
							// Adding the same key again resets it.
							DateTime timestamp = cred.Value;
							// Entries are removed once they are older than one hour. The timer
							// fires every five minutes, so an entry can live up to about 65
							// minutes. For example, an entry cached at 10:00 is still present at a
							// 11:00 tick and is removed at the 11:05 tick.
							if ((DateTime.Now - timestamp) > ClearCredInterval)
							{
								Logger.DoLog("ClearCredentialsCallback(null): 1h timer. Clear cached credential of '" + cachedCredential.Key.Key + "'");
								// Removing from the live dictionary is possible here because the
								// loop walks a copy of it.
								CachedCredentials.Remove(cachedCredential.Key);
							}
						}
						return;
					}

					if (state is bool)
					{
						// This is called to clear all cached Credentials
						Logger.DoLog(string.Format("ClearCredentialsCallback({0}): Clearing all ({1}) cached Credentials.", state, CachedCredentials.Count));
						// Every entry goes, whatever its age or account.
						CachedCredentials.Clear();
						return;
					}

					// In this case the parameter is a userCredential
					if (state is OIBClientCredentials)
					{
						// This is called to clear credentials, matched by the userCredential parameter
						foreach (var cachedCredential in new Dictionary<KeyValuePair<string, string>, KeyValuePair<OIBClientCredentials, DateTime>>(CachedCredentials))
						{
							// Only the first matching entry is removed. Any other keys that map to
							// an equal credential stay in the cache.
							if (((OIBClientCredentials)state).Equals(cachedCredential.Value.Key))
							{
								Logger.DoLog(string.Format("ClearCredentialsCallback({0}): Clear cached credential of '{1}'", state, cachedCredential.Key.Key));
								CachedCredentials.Remove(cachedCredential.Key);
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged and then swallowed, so neither the timer thread nor
				// callers that clear the cache ever see it.
				Logger.DoLog("CredentialManager.ClearCredentialsCallback() got exception", Logger.LogLevel.Error, ex);
			}
		}

		/// <summary>
		/// Maps a result to a text that callers also show in dialogs. Each call writes one log line
		/// with the method name, the text and the result; an unexpected value adds an extra
		/// error-level line first.
		/// </summary>
		private static string LogResult(string strMethod, AuthenticationResult result)
		{
			string message;

			// Success and FirstTimePassword share the same success message. Unexpected values are
			// also logged at error level.
			switch (result)
			{
				case AuthenticationResult.Success:
				case AuthenticationResult.FirstTimePassword:
					message = "Login attempt succeeded.";
					break;
				case AuthenticationResult.STSNotAvailable:
					message = "The UserManagement service could not be contacted.  Please check to make sure the service is running.";
					break;
				case AuthenticationResult.UserCanceled:
					message = "The user canceled the login dialog.";
					break;
				case AuthenticationResult.UnknownError:
					message = "An unknown error occurred while attempting the login.  Please check the event logs for information.";
					break;
				case AuthenticationResult.STSConfigurationException:
					message = "The User Management service encountered an internal error when issuing the token. Please check the event log.";
					break;
				case AuthenticationResult.LoginFailure:
					message = "Login attempt failed.  Unknown user name or bad password.";
					break;
				case AuthenticationResult.UnknownUser:
					message = "Login attempt failed.  No account exists for the credentials passed in.  There must be an Account created in the User Manager that is linked to the credentials.";
					break;
				case AuthenticationResult.InvalidWindowsUserName:
					message = "Login attempt failed.  Unknown user name.";
					break;
				case AuthenticationResult.InvalidWindowsPassword:
				case AuthenticationResult.InvalidPassword:
					message = "Login attempt failed.  Bad password.";
					break;
				case AuthenticationResult.AccountLocked:
					message = "Login attempt failed.  Credential locked.";
					break;
				case AuthenticationResult.AccountOnHold:
					message = "Login attempt failed.  Wait for delay.";
					break;
				case AuthenticationResult.PasswordExpired:
					message = "The password is expired. Please set first a new password up.";
					break;
				default:
					// The result's enum text appears in the message, so a value added later still
					// produces a readable entry.
					message = string.Format("Got unexpected AuthenticationResult {0}", result);
					Logger.DoLog(strMethod + ": " + message, Logger.LogLevel.Error);
					break;
			}

			Logger.DoLog(string.Format("{0}: {1}. AuthenticationResult {2}.", strMethod, message, result));
			return message;
		}

		/// <summary>
		/// Applies an authentication result: a successful user name and password credential is
		/// cached, the current user is updated or cleared when asked, and then the factories are
		/// updated. With setCurrentUser false, a failure leaves both the current user and the cache
		/// as they were.
		/// </summary>
		private static void SetCredentialsAndAddToCache(AuthenticationResult result, bool setCurrentUser, OIBClientCredentials credentials,
			IEnumerable<ChannelFactory> channelFactories)
		{
			// Username/password sign-ins that fail for a reason tied to the account or password
			// (bad password, unknown user, locked, on hold, expired, first-time password) drop the
			// current user. Cancel and service-side errors leave the current user as it was.
			var clearCachedCredentialsAndCurrentUser = result != AuthenticationResult.Success &&
				result != AuthenticationResult.UserCanceled &&
					result != AuthenticationResult.STSNotAvailable &&
						result != AuthenticationResult.STSConfigurationException &&
							result != AuthenticationResult.UnknownError;

			// Only cache if we're doing a username/password.  Windows authentication always succeeds.
			if (credentials.ClientCredentialType == OIBClientCredentialType.UserNamePassword &&
				result == AuthenticationResult.Success)
			{
				// Set the password from the credentials, since it may be encrypted:
				AddCredentialToCache(credentials.UserName.UserName, credentials.UserName.Password, credentials);
			}

			// The clear step runs before the set step. On success the clear is skipped, so the
			// order only matters for failures.
			if (clearCachedCredentialsAndCurrentUser
				&& setCurrentUser)
			{
				// This removes every cached entry too, not only the current user's entry.
				ClearCurrentCredentials();
			}

			if (result == AuthenticationResult.Success
				&& setCurrentUser)
			{
				SetCurrentCredentials(credentials);
			}

			// Factories receive whatever credential is current after the steps above. On failure
			// this can be the previous user or anonymous.
			if (channelFactories != null)
			{
				foreach (var factory in channelFactories)
				{
					// A null factory inside the sequence makes AddUMEndpointBehaviorToFactory
					// throw ArgumentNullException, and the factories after it are not updated.
					AddUMEndpointBehaviorToFactory(factory);
				}
			}
		}

		/// <summary>
		/// Assigning through the indexer replaces an entry with the same user name and encrypted
		/// password and restarts its one-hour age.
		/// </summary>
		private static void AddCredentialToCache(string username, string pw, OIBClientCredentials credentials)
		{
			lock (LockObj)
			{
				CachedCredentials[new KeyValuePair<string, string>(username, pw)] = new KeyValuePair<OIBClientCredentials, DateTime>(credentials, DateTime.Now);
			}
		}

		/// <summary>
		/// Returns null on a miss. A hit does not refresh the timestamp, and an entry older than an
		/// hour is still returned until the next timer pass removes it.
		/// </summary>
		private static OIBClientCredentials GetCredentialFromCache(string username, string pw)
		{
			lock (LockObj)
			{
				var key = new KeyValuePair<string, string>(username, pw);
				if (CachedCredentials.ContainsKey(key))
				{
					KeyValuePair<OIBClientCredentials, DateTime> cred = CachedCredentials[key];
					return cred.Key;
				}
				return null;
			}
		}
		#endregion
	}
}
