using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using Cyretix.As.Oib.UserManagement.Proxy.References;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Account = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Account;
using AccountClaim = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.AccountClaim;
using AllowableValue = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.AllowableValue;
using AllowableValues = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.AllowableValues;
using ClaimType = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.ClaimType;
using Credential = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Credential;
using CredentialClaim = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.CredentialClaim;
using ImportJsonResponse = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.ImportJsonResponse;
using ImportJsonType = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.ImportJsonType;
using OIBCoreAndDbInfo = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.OIBCoreAndDbInfo;
using Product = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Product;
using Role = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Role;
using RoleClaim = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.RoleClaim;
using Settings = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Settings;

namespace Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects 
{
    /// <summary>
    /// Summary description for Session.
    /// </summary>
    public class Session : IDisposable
    {
        #region Private Data Members
        /// <summary>
        /// The singleton slot. GetInstance reads it without a lock on its fast path, and volatile
        /// makes a reference written under LockObject visible to those unlocked reads on other
        /// threads. Dispose(bool) sets it back to null, and that is the only way GetInstance will
        /// construct another instance.
        /// </summary>
        private static volatile Session s_session;
        /// <summary>
        /// Key given to each EndpointCache call in this class (GetChannel, DoReliableCallFactory,
        /// ReleaseAllChannels). Channels opened by this proxy are grouped under this one name, so
        /// they can be released together when the session is disposed.
        /// </summary>
        internal static readonly string UMID = "UserManagerProxy";
        /// <summary>
        /// Guards only the creation of s_session in GetInstance. The channel factory dictionary is
        /// guarded by locking on the dictionary itself.
        /// </summary>
        private static readonly object LockObject = new object();
        /// <summary>
        /// Maps an endpoint name such as "Account" or "Role" to the factory ProxyEndpointHelper
        /// built for it. Entries are stored as IChannelFactory and cast back to
        /// ChannelFactory&lt;T&gt; on lookup, so a name must always be requested with the same
        /// contract type. Asking for "Admin" as UserManagementAdmin and later as another interface
        /// would throw InvalidCastException. The dictionary is static, so all session instances
        /// share it, and Dispose(bool) empties it.
        /// </summary>
        private static readonly Dictionary<string, IChannelFactory> ChannelFactories = new Dictionary<string, IChannelFactory>();
        /// <summary>
        /// Backing field for the lazily loaded OIBCoreAndDbInfo property. Dispose does not reset
        /// it, and GetOIBCoreAndDbInfo returns an empty object on failure. An empty result from a
        /// first call made while the service was down therefore stays stored for the rest of the
        /// process.
        /// </summary>
        private static OIBCoreAndDbInfo s_oibCoreAndDbInfo;

        /// <summary>
        /// Set as the last step of Dispose(bool). timerCheckAlive_OnElapsed returns at once when it
        /// is true, so a timer tick after disposal makes no service call.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Serializes InternalCallCheckAlive. Without it, a timer tick and an explicit CheckAlive
        /// call could interleave their reads and writes of IsServiceAlive and _serviceProcessId and
        /// fire the same transition event twice.
        /// </summary>
        private readonly object _checkAliveLock = new object();
        /// <summary>
        /// Captured from the thread that constructs the session, which is the first GetInstance
        /// caller. It is null when that thread has no context; service events are then invoked
        /// directly on whichever thread runs the check.
        /// </summary>
        private SynchronizationContext _sync = SynchronizationContext.Current;
        /// <summary>
        /// Elapsed is raised on thread-pool threads, so the check-alive handler runs alongside
        /// caller threads. StartCheckAliveTimer sets the interval.
        /// </summary>
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        /// <summary>
        /// Passed by ref to the timer helper in timerCheckAlive_OnElapsed. InternalCallCheckAlive
        /// sets it to false when the service answers CheckAlive with ActionNotSupportedException.
        /// </summary>
        private bool _checkAliveImplemented = true;
        // -1 No Service was found when CheckAlive was called previously
        private int _serviceProcessId = -1;

        #endregion

        #region Public Data Members
        /// <summary>
        /// Fired if the Common core services are not reachable anymore
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;
        /// <summary>
        /// Fired if the Common core services are reachable again
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        /// This function returns true when the CheckAlive shows successful. If the service is not reachable it returns false.
        /// </summary>
        public bool IsServiceAlive { get; private set; }

        /// <summary>
        /// are events to be marshaled to session creator thread?
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Verbatim string, so the separator is a literal backslash: a base endpoint B yields
        /// B\Admin. It is computed on each read from ProxyEndpointHelper.UmBaseEndpoint, so it
        /// follows later changes to the base endpoint.
        /// </summary>
        public static string AdminServiceEndpoint
        {
            get { return ProxyEndpointHelper.UmBaseEndpoint + @"\Admin"; }
        }

        /// <summary>
        /// Computer name or ip address of User Manager service. Defaults to null for localhost.
        /// </summary>
        public static string ServiceComputerName
        {
            // Stored in CredentialManager rather than in the session, so the value is process-wide
            // and Dispose leaves it untouched. UseSecureEndpoints, ConnectToBridge and
            // ServiceProtocol below are stored the same way.
            get { return CredentialManager.ServiceComputerName; }
            set { CredentialManager.ServiceComputerName = value; }
        }

        /// <summary>
        /// Determine whether to use a secure netTCP connection or not.
        /// </summary>
        public static bool UseSecureEndpoints
        {
            // Passes straight through to CredentialManager; the session keeps no copy of its own.
            get { return CredentialManager.UseSecureEndpoints; }
            set { CredentialManager.UseSecureEndpoints = value; }
        }

        /// <summary>
        /// Determine whether to use a secure netTCP connection or a non-secure netTCP connection.
        /// Only used when UseBridge is true.
        /// </summary>
        public static bool ConnectToBridge
        {
            // Also a pass-through to CredentialManager. Its effect on endpoint selection is
            // decided there and in ProxyEndpointHelper, not in this class.
            get { return CredentialManager.ConnectToBridge; }
            set { CredentialManager.ConnectToBridge = value; }
        }

        /// <summary>
        /// Default port 9002 to connect to User Manager service via netTCP.
        /// </summary>
        public static int TcpPortNumber
        {
            // Kept in ProxyEndpointHelper. GetChannel builds a factory only the first time an
            // endpoint name is requested and reuses it afterwards, so whether a port change
            // reaches endpoints already in use depends on ProxyEndpointHelper. After Dispose
            // empties ChannelFactories, the next call builds new factories. The same applies to
            // the timeout properties below.
            get { return ProxyEndpointHelper.TcpPortNumber; }
            set { ProxyEndpointHelper.TcpPortNumber = value; }
        }

        /// <summary>
        /// Default port 9001 to connect to the User Manager service via wcfHttp.
        /// </summary>
        public static int HttpPortNumber
        {
            get { return ProxyEndpointHelper.HttpPortNumber; }
            set { ProxyEndpointHelper.HttpPortNumber = value; }
        }

        /// <summary>
        /// Use either HTTP or TCP
        /// </summary>
        public static string ServiceProtocol
        {
            get { return CredentialManager.ServiceProtocol; }
            set { CredentialManager.ServiceProtocol = value; }
        }

        /// <summary>
        /// Receive timeout property for the http binding
        /// </summary>
        public static TimeSpan ReceiveTimeout
        {
            // Like the other timeouts, only stored in ProxyEndpointHelper; this class reads none
            // of them itself.
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }

        /// <summary>
        /// Open timeout property for the http binding
        /// </summary>
        public static TimeSpan OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }

        /// <summary>
        /// Close timeout for the service bindings, kept in ProxyEndpointHelper like the receive and
        /// open timeouts above.
        /// </summary>
        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }

        /// <summary>
        /// Send timeout for the service bindings, also kept in ProxyEndpointHelper.
        /// </summary>
        public static TimeSpan SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }

        /// <summary>
        /// Returns the OIB Core build number and the version number of the database content that was loaded.
        /// </summary>
        public static OIBCoreAndDbInfo OIBCoreAndDbInfo
        {
            // Loaded on first read with the null-coalescing operator and no lock, so two threads
            // reading it at once may each call the service, and the last assignment wins. Once any
            // value is stored, including an empty one from a failed call, later reads return it
            // without contacting the service.
            get { return s_oibCoreAndDbInfo ?? (s_oibCoreAndDbInfo = GetOIBCoreAndDbInfo()); }
        }

        #endregion

        #region Construction, Destruction, Cleanup

        private Session()
        {
            // Private so that instances come only from GetInstance. Construction has side effects:
            // it hooks the static ObjectCache.CacheUpdated event and starts check-alive polling,
            // and StartCheckAliveTimer triggers the first check immediately.
            using (new Log4NetRuntimeContextScope("Session() constructor"))
            {
                Logger.DoLog("Session Constructor() called");
                // The forwarding handler is static, and Dispose(bool) removes it again. Sessions
                // created one after another therefore do not stack handlers, and CacheUpdated is
                // not raised several times for one cache change.
                ObjectCache.CacheUpdated += ObjectCache_CacheUpdated;
                // Must come after the subscription above. The first check it triggers can already
                // change IsServiceAlive while the constructor is still running.
                StartCheckAliveTimer();
            }
        }

        ~Session()
        {
            // Runs when a session is collected without Dispose having been called; Dispose()
            // suppresses it.
            using (new Log4NetRuntimeContextScope("Session Finalizer"))
            {
                Logger.DoLog("~Session Finalizer called");
                // Dispose(false) does the same static clean-up as Dispose(true): it clears the
                // singleton slot and the factory dictionary and releases the EndpointCache
                // channels. Only the SuppressFinalize call differs.
                Dispose(false);
            }
        }

        /// <summary>
        /// Raised by ObjectCache_CacheUpdated each time ObjectCache reports an update. It runs on
        /// whatever thread ObjectCache raises its own event on and is not marshaled through the
        /// session's SynchronizationContext, unlike ServiceUnreachable and ServiceReconnect.
        /// </summary>
        public static event CacheUpdatedEvent CacheUpdated;

        /// <summary>
        /// This methods lets you specify the certificate (Client side) that will be used for client authentication when 
        /// connecting to a UserManager service over SSL on port 443.
        /// </summary>
        /// <param name="storeLocation">Specifies location of local certificate store (local machine / current user / etc).</param>
        /// <param name="findType">A criteria for matching the desired certificate (Client).</param>
        /// <param name="storeName">Specifies the name of the certificate store (local machine or my, etc).</param>
        /// <param name="findValue">Specifies the field to match in order to identify the client certificate - usually the subject name or serial number.</param>
        public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            // Only stores the four search parameters in ProxyEndpointHelper; no certificate is
            // looked up here. GetChannel reuses a factory once built for an endpoint name, so set
            // these before the first service call, or after Dispose, if new factories are to see
            // them.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
            
            // Logs ProxyEndpointHelper's combined view of the parameters, so the effective
            // combination can be checked in the log.
            Logger.DoLog(Logger.LogLevel.Info, "UMSession.SetCertificateForClientAuthentication() current values set: {0}", ProxyEndpointHelper.ClientSecurityParameters); 
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// ToString override to display current parameters
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Every part is read inside one try block whose catch swallows any exception, so
            // ToString never throws. On a failure it returns whatever was appended before the
            // failing read; for example, if reading ServiceProtocol threw, only the computer-name
            // part is returned.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("UM ComputerName: {0}, ", ServiceComputerName);
                sb.AppendFormatSafe("UM ServiceProtocol: {0}, ", ServiceProtocol);
                sb.AppendFormatSafe("UM PortNumber: {0}, ", ProxyEndpointHelper.PortNumber);
                sb.AppendFormatSafe("IsServiceAlive: {0}, ", IsServiceAlive);
                sb.AppendFormatSafe("UMServiceProcessId: {0}, ", _serviceProcessId);
                // Tests the backing field instead of the property, so printing a session never
                // triggers the lazy GetOIBCoreAndDbInfo service call. The info appears only after
                // something else has loaded it.
                if(s_oibCoreAndDbInfo != null)sb.AppendFormatSafe("OIBCoreAndDbInfo: {0}, ", OIBCoreAndDbInfo);
                sb.AppendFormatSafe("MarshalEventsToSessionCreatorThread: {0}", MarshalEventsToSessionCreatorThread);
            }
            catch { }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces the context captured at construction, for callers whose UI thread is not the
        /// one that first called GetInstance. A null argument is ignored, so this method cannot
        /// switch events to direct invocation; set MarshalEventsToSessionCreatorThread to false for
        /// that.
        /// </summary>
        public void AssignSynchronizationContext(SynchronizationContext context)
        {
            if (context != null)
            {
                _sync = context;
            }
        }

        /// <summary>
        /// Another possibility of how to check if a service is alive. The function returns true, if the service is reachable and normal. 
        /// It returns false if the service is not reachable.
        /// </summary>
        /// <returns>returns true if the Service is alive and false if the service is not found</returns>
        public bool CheckAlive()
        {
            // Runs the same check as the timer, but synchronously on the caller's thread. It waits
            // on _checkAliveLock if a timer check is in progress.
            using (new Log4NetRuntimeContextScope("CheckAlive"))
            {
                InternalCallCheckAlive();
                // If the service rejected CheckAlive with ActionNotSupportedException,
                // IsServiceAlive keeps its previous value. The result then reflects the last check
                // that got a definite answer.
                return IsServiceAlive;
            }
        }

        /// <summary>
        /// This method clears the data object cache.  This has the effect of forcing data updates to occur when
        /// object data is requested again after having made a getAll request.
        /// </summary>
        public void ClearObjectCache()
        {
            Logger.DoLog("Session.ClearObjectCache() called.");
            // ImportData, ImportJson and ImportJsonFromFile call this after a successful import,
            // so objects cached before the import are fetched again on the next lookup.
            ObjectCache.Clear();
        }

        /// <summary>
        /// We have a single account per logical customer.  There may be multiple credentials associated with an
        /// account for each user - one per product - or there may be multiple credentials for a single product.  The
        /// account is created first then one or more credentials are created to enable people to log into the system
        /// using the credentials.
        /// </summary>
        /// <param name="name">The account name must be unique.  An error will be returned if the name already exists or if the name does not match the regular expression pattern defined for account names.</param>
        /// <param name="description">Account description.</param>
        /// <returns>The AccountBE that was created.  If the account was not created (because of a failure or an exception) then null is returned.</returns>
        public Account CreateAccount(string name, string description)
        {
            // Error handling follows the pattern used throughout this class: any exception is
            // logged at Error and rethrown unchanged. The finally block logs the result, which is
            // still null when the call failed or the service returned no account.
            using (new Log4NetRuntimeContextScope("CreateAccount"))
            {
                Account account = null;
                try
                {
                    // The name is trimmed before it is logged and sent, so " Sales " is created as
                    // "Sales". A null name stays null and goes to the service as it is.
                    name = name?.Trim();

                    Logger.DoLog("Session.CreateAccount({0}, {1}) called.", name, description);
                    ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                    // GetChannel returns the channel and, through the out parameter, the factory
                    // it came from. Both go to DoReliableCallFactory together with the channel's
                    // operation as a method group.
                    UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);

                    var request = new CreateAccountRequest { Name = name, Description = description };
                    // CreateAccountRequest1 is the message wrapper that the CreateAccount
                    // operation signature expects around the request body. Some operations here
                    // take such a wrapper, others take the request directly.
                    CreateAccountResponse response = EndpointCache.DoReliableCallFactory<CreateAccountResponse, UserManagementAccount, CreateAccountRequest1>
                        (UMID, channel.CreateAccount, new CreateAccountRequest1(request), userMgmtChannelFactory);

                    // A null Account in the response means "not created": the method returns null
                    // without an exception and without touching the cache.
                    if (response.Account != null)
                    {
                        account = new Account(response.Account);
                        // Caching the new account lets a following GetAccount by id or name be
                        // answered from ObjectCache without another service call.
                        ObjectCache.AddOrUpdate(account);
                        return account;
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateAccount got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateAccount finished, returning {0}.", account);
                }
            }
        }

        /// <summary>
        /// Whenever CreateClaimType with the ClaimValueType = List is called an empty AllowableValue is created.  The only way this AllowableValue can be modified
        /// is through this method.
        /// </summary>
        /// <param name="value">Specify the new allowable value string.</param>
        /// <returns></returns>
        public AllowableValue CreateAllowableValue(string value)
        {
            using (new Log4NetRuntimeContextScope("CreateAllowableValue"))
            {
                // Goes through the "ClaimType" endpoint, while listing and deleting allowable
                // values use the separate "AllowableValue" endpoint.
                Logger.DoLog("Session.CreateAllowableValue({0}) called.", value);
                AllowableValue allowableValue = null;
                try
                {
                    ChannelFactory<UserManagementClaimType> userMgmtChannelFactory;
                    UserManagementClaimType channel = GetChannel<UserManagementClaimType>("ClaimType", out userMgmtChannelFactory);
                    var request = new CreateAllowableValueRequest { AllowableValue = value };
                    CreateAllowableValueResponse response = EndpointCache.DoReliableCallFactory<CreateAllowableValueResponse, UserManagementClaimType, CreateAllowableValueRequest1>
                        (UMID, channel.CreateAllowableValue, new CreateAllowableValueRequest1(request), userMgmtChannelFactory);
                    // The returned value is wrapped and handed back without being added to
                    // ObjectCache.
                    allowableValue = new AllowableValue(response.AllowableValue);
                    return allowableValue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateAllowableValue got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateAllowableValue({0})  finished, returning {1}", value, allowableValue);
                }
            }
        }

        /// <summary>
        /// Creates a new claim type using the specified input parameters.  The claimtype name provided must be unique
        /// across all products.
        /// </summary>
        /// <param name="name">The ClaimType Name.  Required and must be unique for the specified product.</param>
        /// <param name="description">The descriptive text for the ClaimType. </param>
        /// <param name="displayName">The user interface display name for the claim type.</param>
        /// <param name="product">ClaimTypes must be identified by product name to ensure they are uniquely identifiable.</param>
        /// <param name="scope">The categorization for the new claim type.</param>
        /// <param name="valueType">Determines the support required for user interface play and validation of the claim values associated with this ClaimType object.</param>
        /// <returns>NULL if the claim type could not be created - if one exists for the specified name and product then the existing claimtype will be returned.</returns>
        public ClaimType CreateClaimType(string name, string description, string displayName, Product product,
            Cyretix.As.Oib.UserManagement.Proxy.Business.Types.ClaimScopeType scope, Cyretix.As.Oib.UserManagement.Proxy.Business.Types.ClaimValueType valueType)
        {
            using (new Log4NetRuntimeContextScope("CreateClaimType"))
            {
                // Unlike most lookups here, the new claim type is not cached. GetClaimType fetches
                // and caches it on its first lookup.
                ClaimType claimType = null;
                // The name is trimmed before logging, so the log shows the value actually sent.
                name = name?.Trim();
                Logger.DoLog("Session.CreateClaimType({0}, {1}, {2}, {3}, {4}, {5}) called.", name, description, displayName, product, scope, valueType);
                try
                {
                    ChannelFactory<UserManagementClaimType> userMgmtChannelFactory;
                    UserManagementClaimType channel = GetChannel<UserManagementClaimType>("ClaimType", out userMgmtChannelFactory);

                    // product must not be null, because its DataContract is read here; a null
                    // product raises NullReferenceException, which the catch logs and rethrows.
                    // Scope and value type travel as their integer enum values, so the numeric
                    // values of these enums must match what the service expects.
                    var request = new CreateClaimTypeRequest
                    {
                        Name = name,
                        Description = description,
                        DisplayName = displayName,
                        Product = product.DataContract,
                        ScopeInt = (int) scope,
                        ValueTypeInt = (int) valueType
                    };

                    CreateClaimTypeResponse response = EndpointCache.DoReliableCallFactory<CreateClaimTypeResponse, UserManagementClaimType, CreateClaimTypeRequest1>
                        (UMID, channel.CreateClaimType, new CreateClaimTypeRequest1(request), userMgmtChannelFactory);

                    // A null ClaimType in the response gives null without an exception.
                    if (response.ClaimType != null)
                    {
                        claimType = new ClaimType(response.ClaimType);
                        return claimType;
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateClaimType got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateClaimType({0}, {1}, {2}, {3}, {4}, {5}) finished, returning {6}", name, description, displayName, product, scope, valueType, claimType);
                }
            }
        }

        public Product CreateProduct(string name, string version, string description, string company,
            string uniqueId)
        {
            // Creates a product through the "Product" endpoint and returns the wrapped result
            // without caching it. Only the name is trimmed; version, description, company and
            // unique id are sent exactly as given.
            using (new Log4NetRuntimeContextScope("CreateProduct"))
            {
                Product product = null;
                try
                {
                    name = name?.Trim();
                    Logger.DoLog("Session.CreateProduct({0}, {1}, {2}, {3}, {4}) called.", name, version, description,
                        company, uniqueId);
                    ChannelFactory<UserManagementProduct> userMgmtChannelFactory;
                    UserManagementProduct channel = GetChannel<UserManagementProduct>("Product", out userMgmtChannelFactory);

                    var request = new CreateProductRequest
                    {
                        Name = name,
                        Version = version,
                        Description = description,
                        Company = company,
                        UniqueId = uniqueId
                    };

                    CreateProductResponse response = EndpointCache.DoReliableCallFactory<CreateProductResponse, UserManagementProduct, CreateProductRequest1>
                        (UMID, channel.CreateProduct, new CreateProductRequest1(request), userMgmtChannelFactory);

                    // The product in the response is wrapped without a prior check, unlike
                    // CreateAccount and CreateClaimType, which test for null first.
                    product = new Product(response.Product);
                    return product;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateProduct got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateProduct({0}, {1}, {2}, {3}, {4}) finished, returning {5}.", name, version, description, company,
                                 uniqueId, product);
                }
            }
        }

        public Role CreateRole(string name, string description)
        {
            // Shorthand for a role without an Active Directory group: passes null as adGroupName.
            return CreateRole(name, description, null);
        }

        public Role CreateRole(string name, string description, string adGroupName)
        {
            // adGroupName is sent unchanged (not trimmed) and does not appear in the log lines.
            using (new Log4NetRuntimeContextScope("CreateRole"))
            {
                Role role = null;
                name = name?.Trim();
                Logger.DoLog("Session.CreateRole({0}, {1}) called.", name, description);
                try
                {
                    ChannelFactory<UserManagementRole> userMgmtChannelFactory;
                    UserManagementRole channel = GetChannel<UserManagementRole>("Role", out userMgmtChannelFactory);

                    var request = new CreateRoleRequest { Name = name, Description = description, AdGroupName = adGroupName};
                    CreateRoleResponse response = EndpointCache.DoReliableCallFactory<CreateRoleResponse, UserManagementRole, CreateRoleRequest1>
                        (UMID, channel.CreateRole, new CreateRoleRequest1(request), userMgmtChannelFactory);

                    role = new Role(response.Role);
                    // The created role is cached, so a following GetRole(name) is served from
                    // ObjectCache.
                    ObjectCache.AddOrUpdate(role);
                    return role;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateRole got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateRole({0}, {1}) finished, returning {2}.", name, description, role);
                }
            }
        }

        /// <summary>
        /// Credentials represent a way for a customer (person) to login to the system.  It may be username/password,
        /// SmartCard data, windows integrated security, or some other custom value.  This method supports the creation
        /// of one or all of these user credentials.
        /// </summary>
        /// <param name="account">The Account for which to create a credential of this type.</param>
        /// <param name="product">Specify the product for the credentials.</param>
        /// <param name="userName">For UserNamePassword credentials this value is the username.</param>
        /// <param name="password">The password corresponding to the UserName above.</param>
        /// <param name="isLoginCredential">This value is set to true when the credential represents the default credential to use when a username/password login
        /// is attempted.  Currently, only a single credential per product can be set as the default login.</param>
        /// <returns>The credential created.  If no credential is created then a null value is returned.
        /// </returns>
        public Credential CreateUserNamePasswordCredential(Account account, Product product, string userName,
            string password, bool isLoginCredential)
        {
            using (new Log4NetRuntimeContextScope("CreateUserNamePasswordCredential"))
            {
                Credential credential = null;
                try
                {
                    // Only the user name is trimmed; the password is used exactly as given, so
                    // leading or trailing spaces in it are kept.
                    userName = userName?.Trim();

                    Logger.DoLog("Session.CreateUserNamePasswordCredential({0}, {1}, {2}, ***, {3}) called.",
                                 account, product, userName, isLoginCredential);

                    ChannelFactory<UserManagementCredential> userMgmtChannelFactory;
                    UserManagementCredential channel = GetChannel<UserManagementCredential>("Credential", out userMgmtChannelFactory);

                    // The password is encrypted with PWEncryptor before it goes into the request,
                    // and the log lines show *** in its place. This method neither sends nor logs
                    // the plain text.
                    var request = new CreateUserCredentialRequest
                    {
                        Account = account.DataContract,
                        Product = product.DataContract,
                        UserId = userName,
                        Password = PWEncryptor.EncryptString(password),
                        IsLoginOnly = isLoginCredential
                    };

                    // This operation takes the request object directly, without a ...Request1
                    // wrapper.
                    CreateUserCredentialResponse response = EndpointCache.DoReliableCallFactory<CreateUserCredentialResponse, UserManagementCredential, CreateUserCredentialRequest>
                            (UMID, channel.CreateUserCredential, request, userMgmtChannelFactory);

                    
                    // The response carries the whole updated account plus the new credential's id.
                    // The loop finds that id in the server's account, refreshes the cache from it,
                    // and then returns the matching credential object from the caller's own
                    // account instance. The result is non-null only if the caller's Account lists
                    // a credential with the new id after ObjectCache.UpdateAccount has run. If the
                    // id is missing from the server's list, the cache is not updated and null is
                    // returned.
                    foreach (References.Credential beCredential in response.Account.Credentials)
                    {
                        if (beCredential.Id == response.CredentialId)
                        {
                            // The cache is refreshed from the server's data contract, not from the
                            // caller's object, so the server's view of the account replaces the
                            // cached one.
                            ObjectCache.UpdateAccount(response.Account);
                            // The search runs over the account passed in, so the returned
                            // Credential belongs to that object's collection.
                            foreach (Credential credentialInAccount in account.Credentials)
                            {
                                if (credentialInAccount.Id == beCredential.Id)
                                {
                                    credential = credentialInAccount;
                                    return credential;
                                }
                            }
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateUserNamePasswordCredential got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateUserNamePasswordCredential({0}, {1}, {2}, ***, {3}) finished, returning {4}.",
                                 account, product, userName, isLoginCredential, credential);
                }
            }
        }

        /// <summary>
        /// Credentials represent a way for a customer (person) to login to the system.  It may be username/password,
        /// SmartCard data, windows integrated security, or some other custom value.  This method supports the creation
        /// of a simple user credential with an empty password.
        /// </summary>
        /// <param name="account">The Account for which to create a credential of this type.</param>
        /// <param name="product">Specify the product for the credentials.</param>
        /// <param name="userName">For UserNamePassword credentials this value is the username and must be unique. <seealso cref="BussinessExceptionType.UserIdAlreadyExists"/></param>
        /// <param name="password">The password corresponding to the UserName above.</param>
        /// <param name="isLoginCredential">This value is set to true when the credential represents the default credential to use when a username/password login
        /// is attempted.  Currently, only a single credential per product can be set as the default login.</param>
        /// <returns>The credential created.  If no credential is created then a null value is returned.
        /// </returns>
        public Credential CreateSimpleUserNamePasswordCredential(Account account, Product product, string userName, string password, bool isLoginCredential)
        {
            using (new Log4NetRuntimeContextScope("CreateUserNamePasswordCredential"))
            {
                // Same flow as CreateUserNamePasswordCredential, including password encryption and
                // the credential lookup in the caller's account, but it calls the service's
                // CreateSimpleUserCredential operation.
                Credential credential = null;
                try
                {
                    userName = userName?.Trim();

                    Logger.DoLog("Session.CreateSimpleUserNamePasswordCredential({0}, {1}, {2}, ***, {3}) called.", 
                        account, product, userName, isLoginCredential);

                    ChannelFactory<UserManagementCredential> userMgmtChannelFactory;
                    UserManagementCredential channel = GetChannel<UserManagementCredential>("Credential", out userMgmtChannelFactory);

                    var request = new CreateUserCredentialRequest
                    {
                        Account = account.DataContract,
                        Product = product.DataContract,
                        UserId = userName,
                        Password = PWEncryptor.EncryptString(password),
                        IsLoginOnly = isLoginCredential
                    };

                    CreateUserCredentialResponse response = EndpointCache.DoReliableCallFactory<CreateUserCredentialResponse, UserManagementCredential, CreateUserCredentialRequest>
                                                   (UMID, channel.CreateSimpleUserCredential, request, userMgmtChannelFactory);

                    // As in CreateUserNamePasswordCredential, the result is non-null only if the
                    // caller's account lists the new credential id after the cache update. An id
                    // missing from the server's account leaves the cache unchanged and yields
                    // null.
                    foreach (References.Credential beCredential in response.Account.Credentials)
                    {
                        if (beCredential.Id == response.CredentialId)
                        {
                            ObjectCache.UpdateAccount(response.Account);
                            foreach (Credential credentialInAccount in account.Credentials)
                            {
                                if (credentialInAccount.Id == beCredential.Id)
                                {
                                    credential = credentialInAccount;
                                    return credential;
                                }
                            }
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateSimpleUserNamePasswordCredential got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateSimpleUserNamePasswordCredential({0}, {1}, {2}, ***, {3}) finished, returning {4}.",
                        account, product, userName, isLoginCredential, credential);
                }
            }
        }

        /// <summary>
        /// Custom(or external?) login credentials do not have an associated password
        /// they refer to authenticated users that access the application with a custom or external authentication mechanism
        /// and any password is ignored
        /// </summary>
        /// <param name="account">The Account for which to create a credential of this type.</param>
        /// <param name="product">Specify the product for the credentials.</param>
        /// <param name="userId">The user identification string.</param>
        /// <returns>The credential created.  If no credential is created then a null value is returned.</returns>
        public Credential CreateCustomLoginCredential(Account account, Product product, string userId)
        {
            using (new Log4NetRuntimeContextScope("CreateCustomLoginCredential"))
            {
                Credential credential = null;
                try
                {
                    // No password is involved: only the account, product and trimmed user id are
                    // sent. account and product must not be null, since their DataContracts are
                    // read.
                    userId = userId?.Trim();

                    Logger.DoLog("Session.CreateCustomLoginCredential({0}, {1}, {2}) called.", account, product, userId);
                    ChannelFactory<UserManagementCredential> userMgmtChannelFactory;
                    UserManagementCredential channel = GetChannel<UserManagementCredential>("Credential", out userMgmtChannelFactory);

                    var request = new CreateCustomLogonCredentialRequest
                    {
                        Account = account.DataContract,
                        Product = product.DataContract,
                        UserId = userId
                    };

                    CreateCustomLogonCredentialResponse response = EndpointCache.DoReliableCallFactory<CreateCustomLogonCredentialResponse, UserManagementCredential, CreateCustomLogonCredentialRequest>
                                                                                              (UMID, channel.CreateCustomLogonCredential, request, userMgmtChannelFactory);

                    // The result is found the same way as in the username/password methods: by
                    // matching the returned credential id against the caller's account after the
                    // cache update.
                    foreach (References.Credential beCredential in response.Account.Credentials)
                    {
                        if (beCredential.Id == response.CredentialId)
                        {
                            ObjectCache.UpdateAccount(response.Account);
                            foreach (Credential credentialInAccount in account.Credentials)
                            {
                                if (credentialInAccount.Id == beCredential.Id)
                                {
                                    credential = credentialInAccount;
                                    return credential;
                                }
                            }
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateCustomLoginCredential got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateCustomLoginCredential({0}, {1}, {2}) finished.", account, product, userId, credential);
                }
            }
        }

        /// <summary>
        /// there is no additional string required for the login. Windows authentication is supported with the account and the user logged in. 
        /// Therefore this credential only contains an account and no further identifying information. 
        /// </summary>
        /// <param name="account">The container for the credentials.</param>
        /// <param name="product">Specify the product for the credentials.</param>
        /// <param name="userId">The user identification string.</param>
        /// <returns></returns>
        public Credential CreateWindowsCredential(Account account, Product product, string userId)
        {
            using (new Log4NetRuntimeContextScope("CreateWindowsCredential"))
            {
                Credential credential = null;
                try
                {
                    // Same shape as CreateCustomLoginCredential, but it uses the service's
                    // CreateWindowsCredential operation; the user id is trimmed before it is sent.
                    userId = userId?.Trim();

                    Logger.DoLog("Session.CreateWindowsCredential({0}, {1}, {2}) called.", account, product, userId);
                    ChannelFactory<UserManagementCredential> userMgmtChannelFactory;
                    UserManagementCredential channel = GetChannel<UserManagementCredential>("Credential", out userMgmtChannelFactory);

                    var request = new CreateWindowsCredentialRequest
                    {
                        Account = account.DataContract,
                        Product = product.DataContract,
                        UserId = userId
                    };

                    CreateWindowsCredentialResponse response = EndpointCache.DoReliableCallFactory<CreateWindowsCredentialResponse, UserManagementCredential, CreateWindowsCredentialRequest>
                                                                               (UMID, channel.CreateWindowsCredential, request, userMgmtChannelFactory);

                    // As in the other credential factories, a response whose account lacks the
                    // returned credential id leaves the cache unchanged and yields null.
                    foreach (References.Credential beCredential in response.Account.Credentials)
                    {
                        if (beCredential.Id == response.CredentialId)
                        {
                            ObjectCache.UpdateAccount(response.Account);
                            foreach (Credential credentialInAccount in account.Credentials)
                            {
                                if (credentialInAccount.Id == beCredential.Id)
                                {
                                    credential = credentialInAccount;
                                    return credential;
                                }
                            }
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.CreateWindowsCredential got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.CreateWindowsCredential({0}, {1}, {2}) finished.", account, product, userId, credential);
                }
            }
        }

        /// <summary>
        /// Account mappings to roles are done through Active Directory. This method synchronizes the mapping information
        /// between active directory and the user manager. Parameters will be provided to support
        /// scheduling this process.
        /// </summary>
        public void SynchronizeAdGroups()
        {
            using (new Log4NetRuntimeContextScope("SynchronizeAdGroups"))
            {
                try
                {
                    // Goes through the "Admin" endpoint.
                    ChannelFactory<UserManagementAdmin> userMgmtChannelFactory;
                    UserManagementAdmin channel = GetChannel<UserManagementAdmin>("Admin", out userMgmtChannelFactory);

                    var request = new SynchronizeAdGroupsRequest();
                    // The response is discarded, so success is signalled only by the absence of an
                    // exception. ObjectCache is not cleared afterwards; cached roles or accounts
                    // keep their old contents until they are reloaded or the cache is cleared.
                    EndpointCache.DoReliableCallFactory<SynchronizeAdGroupsResponse, UserManagementAdmin, SynchronizeAdGroupsRequest>
                                        (UMID, channel.SynchronizeAdGroups, request, userMgmtChannelFactory);

                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Session.SynchronizeAdGroups got exception: {0}", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Please use DeleteCredential(Credential credential) instead.
        /// Deleting a credential accomplishes nothing immediately since there is no association on the client between the credential object and the account.  
        /// The account is the single reference point to all account information including credentials and roles.  However, deleting and account causes all 
        /// credentials and claims to also be deleted.
        /// </summary>
        /// <param name="objectToDelete"></param>
        public void DeleteObject(object objectToDelete)
        {
            using (new Log4NetRuntimeContextScope("DeleteObject"))
            {
                Logger.DoLog("Session.DeleteObject({0}) called.", objectToDelete);
                try
                {
                    // Dispatches on the runtime type with as-casts in a fixed order: Account,
                    // ClaimType, Product, AllowableValue, Role, Credential. The first match
                    // handles the call and returns. Anything else, including null (every cast
                    // yields null), reaches the ArgumentException at the bottom, which the catch
                    // logs and rethrows.
                    var account = objectToDelete as Account;
                    if (account != null)
                    {
                        Logger.DoLog("DeleteAccount({0})  called.", objectToDelete);

                        ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                        UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);

                        var request = new DeleteAccountRequest { Account = account.DataContract};
                        DeleteAccountResponse response = EndpointCache.DoReliableCallFactory<DeleteAccountResponse, UserManagementAccount, DeleteAccountRequest>
                                                                       (UMID, channel.DeleteAccount, request, userMgmtChannelFactory);
                        
                        // The account leaves the cache whatever response.Deleted says.
                        ObjectCache.RemoveAccount(account);
                        // Cached tokens are dropped for each credential of the caller's Account
                        // object, so credentials missing from that local object keep their tokens.
                        foreach (Credential accountCredential in account.Credentials)
                        {
                            Tokens.OIBTokenProvider.RemoveTokenFromCache(accountCredential);
                        }

                        Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteAccount({0}) finished, service returned {1}.", objectToDelete, response.Deleted);
                        return;
                    }

                    var claimType = objectToDelete as ClaimType;
                    if (claimType != null)
                    {
                        Logger.DoLog("DeleteClaimType({0})  called.");
                        ChannelFactory<UserManagementClaimType> userMgmtChannelFactory;
                        UserManagementClaimType channel = GetChannel<UserManagementClaimType>("ClaimType", out userMgmtChannelFactory);

                        var request = new DeleteClaimTypeRequest { ClaimType = claimType.DataContract };
                        DeleteClaimTypeResponse response = EndpointCache.DoReliableCallFactory<DeleteClaimTypeResponse, UserManagementClaimType, DeleteClaimTypeRequest>
                                                                       (UMID, channel.DeleteClaimType, request, userMgmtChannelFactory);
                       
                        // As for accounts, the claim type is removed from the cache regardless of
                        // response.Deleted.
                        ObjectCache.RemoveClaimType(claimType);
                        Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteClaimType({0}) finished, service returned {1}.", claimType, response.Deleted);
                        return;
                    }

                    var product = objectToDelete as Product;
                    if (product != null)
                    {
                        Logger.DoLog("DeleteProduct({0})  called.");
                        ChannelFactory<UserManagementProduct> userMgmtChannelFactory;
                        UserManagementProduct channel = GetChannel<UserManagementProduct>("Product", out userMgmtChannelFactory);

                        var request = new DeleteProductRequest { Product = product.DataContract };
                        DeleteProductResponse response = EndpointCache.DoReliableCallFactory<DeleteProductResponse, UserManagementProduct, DeleteProductRequest>
                                                                       (UMID, channel.DeleteProduct, request, userMgmtChannelFactory);
                        
                        // Products are the one type here that leaves the cache only when the
                        // service reports Deleted as true. A refused delete leaves the cached
                        // product in place.
                        if (response.Deleted)
                        {
                            ObjectCache.RemoveProduct(product);
                        }
                        Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteProduct({0}) finished, service returned {1}.", product, response.Deleted);
                        return;
                    }

                    var allowableValue = objectToDelete as AllowableValue;
                    if (allowableValue != null)
                    {
                        Logger.DoLog("DeleteProduct({0})  called.");
                        ChannelFactory<UserManagementAllowableValue> userMgmtChannelFactory;
                        // Allowable values are deleted through the "AllowableValue" endpoint, and
                        // nothing is removed from ObjectCache afterwards.
                        UserManagementAllowableValue channel = GetChannel<UserManagementAllowableValue>("AllowableValue", out userMgmtChannelFactory);

                        var request = new DeleteAllowableValueRequest() { AllowableValue = allowableValue.DataContract };
                        DeleteAllowableValueResponse response = EndpointCache.DoReliableCallFactory<DeleteAllowableValueResponse, UserManagementAllowableValue, DeleteAllowableValueRequest>
                                                                (UMID, channel.DeleteAllowableValue, request, userMgmtChannelFactory);
                        Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteAllowableValue({0}) finished, service returned {1}.", allowableValue, response.Deleted);
                        return;
                    }

                    var role = objectToDelete as Role;
                    if (role != null)
                    {
                        Logger.DoLog("DeleteRole({0})  called.");
                        ChannelFactory<UserManagementRole> userMgmtChannelFactory;
                        UserManagementRole channel = GetChannel<UserManagementRole>("Role", out userMgmtChannelFactory);

                        var request = new DeleteRoleRequest { Role = role.DataContract };
                        DeleteRoleResponse response = EndpointCache.DoReliableCallFactory<DeleteRoleResponse, UserManagementRole, DeleteRoleRequest>
                                                        (UMID, channel.DeleteRole, request, userMgmtChannelFactory);
                        // Removed from the cache regardless of response.Deleted, like accounts and
                        // claim types.
                        ObjectCache.RemoveRole(role);
                        Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteRole({0}) finished, service returned {1}.", role, response.Deleted);
                        return;
                    }

                    
                    var credential = objectToDelete as Credential;
                    if (credential != null)
                    {
                        Logger.DoLog("DeleteCredential({0})  called.");
                        ChannelFactory<UserManagementCredential> userMgmtChannelFactory;
                        UserManagementCredential channel = GetChannel<UserManagementCredential>("Credential", out userMgmtChannelFactory);

                        var request = new DeleteCredentialRequest { Credential = credential.DataContract };
                        DeleteCredentialResponse response = EndpointCache.DoReliableCallFactory<DeleteCredentialResponse, UserManagementCredential, DeleteCredentialRequest>
                                                        (UMID, channel.DeleteCredential, request, userMgmtChannelFactory);

                        // A deleted credential is not removed from the cache directly. The owning
                        // account is fetched again by name instead, so the cached account's
                        // credential list matches the server. credential.Account must be set for
                        // this, and the token is dropped only after the reload succeeds.
                        ReloadAccount(credential.Account.Name);
                        Tokens.OIBTokenProvider.RemoveTokenFromCache(credential);
                        Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteCredential({0}) finished, service returned {1}.", objectToDelete, response.Deleted);
                        return;
                    }

                    throw new ArgumentException("The object passed in is not of a type that is supported by this method.");
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Session.DeleteObject got exception: {0}", ex);
                    throw;
                }
            }
        }

        internal void DeleteAllowableValues(AllowableValues allowableValues)
        {
            // Deletes the values one at a time through DeleteObject, so each one is a separate
            // service call on the "AllowableValue" endpoint.
            using (new Log4NetRuntimeContextScope("DeleteAllowableValues"))
            {
                Logger.DoLog("Session.DeleteAllowableValues({0}) called.", allowableValues);
                try
                {
                    // The first failure stops the loop and is rethrown; values deleted before it
                    // stay deleted, so the batch is not atomic. A null collection makes the
                    // foreach throw, and that exception is logged and rethrown as well.
                    foreach (AllowableValue allowableValue in allowableValues)
                    {
                        DeleteObject(allowableValue);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.DeleteAllowableValues got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteAllowableValues({0}) finished.",
                                 allowableValues);
                }
            }
        }

        /// <summary>
        /// This method should be used with caution as it will delete all objects associated with the product.
        /// </summary>
        /// <param name="product"></param>
        public void DeleteProductAndAllItsClaimTypes(Product product)
        {
            // Order matters. Claims that refer to the product's claim types are stripped from all
            // accounts, credentials and roles the service returns, and each changed object is
            // saved. Only then are the claim types deleted, and the product last, so no claim
            // still points at a claim type when that type is removed.
            using (new Log4NetRuntimeContextScope("DeleteProductAndAllItsClaimTypes"))
            {
                // A null product returns at once, before any logging or service call.
                if (product == null) return;
                Logger.DoLog("Session.DeleteProductAndAllItsClaimTypes({0}) called.", product);
                try
                {
                    // Claim types are split by scope, so each holder type is searched only for
                    // claims of the scope it can carry.
                    var roleClaimTypes = new List<ClaimType>();
                    var credentialClaimTypes = new List<ClaimType>();
                    var accountClaimTypes = new List<ClaimType>();

                    //We have to find all accounts having claims. Because credentials are contained in accounts. Remove all Accounts from ClaimTypes and then delete ClaimTypes: 
                    foreach (ClaimType claimType in product.ClaimTypes)
                    {
                        switch (claimType.ClaimScopeType)
                        {
                            case Cyretix.As.Oib.UserManagement.Proxy.Business.Types.ClaimScopeType.Account:
                                accountClaimTypes.Add(claimType);
                                break;
                            case Cyretix.As.Oib.UserManagement.Proxy.Business.Types.ClaimScopeType.Role:
                                roleClaimTypes.Add(claimType);
                                break;
                            case Cyretix.As.Oib.UserManagement.Proxy.Business.Types.ClaimScopeType.Credential:
                                credentialClaimTypes.Add(claimType);
                                break;
                            default:
                                // An unknown scope aborts before any claim is removed or any
                                // object is updated.
                                throw new ArgumentOutOfRangeException();
                        }
                    }

                    //Remove Account claims
                    foreach (Account s in GetAllAccounts())
                    {
                        // GetAllAccounts goes to the service each time, so this loop works on
                        // current server data rather than on whatever is cached.
                        bool accountWasUpdated = false;
                        // ToList takes a snapshot of the matching claims before removal; removing
                        // items while enumerating the Where query directly would modify the
                        // collection under its own enumerator. Contains compares with ClaimType's
                        // Equals, so matching depends on how ClaimType defines equality.
                        foreach (AccountClaim ac in s.Claims.Where(accountClaim => accountClaimTypes.Contains(accountClaim.ClaimType)).ToList())
                        {
                            s.Claims.Remove(ac);
                            accountWasUpdated = true;
                        }

                        //remove credential claims from credentials:
                        foreach (Credential credential in s.Credentials)
                        {
                            bool credentialWasUpdated = false;
                            // Same snapshot-then-remove pattern for credential-scoped claims
                            // inside each credential of the account.
                            foreach (CredentialClaim cc in credential.Claims.Where(credentialClaim => credentialClaimTypes.Contains(credentialClaim.ClaimType)).ToList())
                            {
                                credential.Claims.Remove(cc);
                                credentialWasUpdated = true;
                            }
                            // Each credential is saved on its own, before its account. A
                            // credential without matching claims is not sent to the service.
                            if(credentialWasUpdated)
                            {
                                Credential.UpdateCredential(credential);
                            }
                        }
                        
                        //Update account if needed
                        if(accountWasUpdated)
                        {
                           // Saved only when at least one account-scoped claim was removed.
                           // Changes that were only in credentials were already saved above.
                           Account.UpdateAccount(s);
                        }
                    }

                    foreach (Role r in GetAllRoles())
                    {
                        bool roleWasUpdated = false;
                        // Same snapshot-then-remove pattern for role-scoped claims; roles without
                        // matches are neither changed nor saved.
                        foreach (RoleClaim rc in r.Claims.Where(roleClaim => roleClaimTypes.Contains(roleClaim.ClaimType)).ToList())
                        {
                            r.Claims.Remove(rc);
                            roleWasUpdated = true;
                        }

                        //Update role if needed
                        if (roleWasUpdated)
                        {
                            Role.UpdateRole(r);
                        }
                    }

                    // Each claim type is deleted through DeleteObject, which also removes it from
                    // ObjectCache. A failure stops the loop; earlier claim types stay deleted and
                    // the product stays in place.
                    foreach (ClaimType ct in product.ClaimTypes)
                    {
                        DeleteObject(ct);
                    }

                    // The product goes last. DeleteObject drops it from the cache only if the
                    // service reports it as deleted.
                    DeleteObject(product);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.DeleteProductAndAllItsClaimTypes got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteProductAndAllItsClaimTypes({0}) finished.",
                                 product);
                }
            }
        }

        /// <summary>
        /// Implements the Dispose method for the IDisposable interface.  This is called usually
        /// in a using block when the user no longer needs the session or when they are exiting the
        /// context scope defined by the using block.
        /// </summary>
        public void Dispose()
        {
            using (new Log4NetRuntimeContextScope("Dispose"))
            {
                Logger.DoLog("Dispose() called");
                // Passing true makes Dispose(bool) call GC.SuppressFinalize, so the finalizer does
                // not run the teardown a second time.
                Dispose(true);
            }
        }

        public string ExportData()
        {
            // Returns the service's export as the raw XmlData string. Nothing is read from or
            // written to ObjectCache.
            using (new Log4NetRuntimeContextScope("ExportData"))
            {
                Logger.DoLog("Session.ExportData() called.");
                try
                {
                    ChannelFactory<UserManagementAdmin> userMgmtChannelFactory;
                    UserManagementAdmin channel = GetChannel<UserManagementAdmin>("Admin", out userMgmtChannelFactory);

                    var request = new ExportDataRequest();
                    ExportDataResponse response = EndpointCache.DoReliableCallFactory<ExportDataResponse, UserManagementAdmin, ExportDataRequest>
                                                                (UMID, channel.ExportData, request, userMgmtChannelFactory);
                    return response.XmlData;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.ExportData got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.ExportData finished.");
                }
            }
        }
        /// <summary>Gets account by id. Uses cache by default.</summary>  
        /// <param name="id">The id of the account</param>
        /// <returns>The account or null if not found.</returns>
        public Account GetAccount(int id)
        {
            // Defaults useCache to true.
            return GetAccount(id, true);
        }

        /// <summary>Gets account by id with an optional parameter to use cache.</summary>  
        /// <param name="id">The id of the account.</param>
        /// <param name="useCache">If true, use the cache to look for account. Otherwise, go out and get account from proxy.</param>
        /// <returns>The account or null if not found.</returns>
        public Account GetAccount(int id, bool useCache)
        {
            using (new Log4NetRuntimeContextScope("GetAccount"))
            {
                Account account = null;
                Logger.DoLog("Session.GetAccount({0}, {1}) called.", id, useCache);
                try
                {
                    // With useCache false, the cache is skipped for the read but is still updated
                    // with the fetched account. A forced reload therefore also refreshes what
                    // later cached lookups return.
                    if (useCache)
                    {
                        account = ObjectCache.GetAccount(id);
                    }
                    if (account == null)
                    {
                        ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                        UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);

                        // The id is sent as text formatted with the invariant culture, so 1234
                        // becomes "1234" whatever the thread's culture settings are.
                        var request = new GetAccountRequest { Id = id.ToString(CultureInfo.InvariantCulture)};
                        GetAccountResponse response = EndpointCache.DoReliableCallFactory<GetAccountResponse, UserManagementAccount, GetAccountRequest1>
                                                                               (UMID, channel.GetAccount, new GetAccountRequest1(request), userMgmtChannelFactory);

                        // An unknown id returns null and caches nothing, so repeated lookups of a
                        // missing id each reach the service.
                        account = (response.Account != null) ? new Account(response.Account) : null;
                        if (account != null)
                        {
                            ObjectCache.AddOrUpdate(account);
                        }
                    }
                    return account;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAccount got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAccount({0}) finished, returning {1}", id, account);
                }
            }
        }

        /// <summary>Gets account by name. Uses cache by default.</summary>  
        /// <param name="name">The name of the account</param>
        /// <returns>The account or null if not found.</returns>
        public Account GetAccount(string name)
        {
            // Defaults useCache to true.
            return GetAccount(name, true);
        }

        /// <summary>Gets account by name with an optional parameter to use cache.</summary>  
        /// <param name="name">The name of the account.</param>
        /// <param name="useCache">If true, use the cache to look for account. Otherwise, go out and get account from proxy.</param>
        /// <returns>The account or null if not found.</returns>
        public Account GetAccount(string name, bool useCache)
        {
            using (new Log4NetRuntimeContextScope("GetAccount"))
            {
                Account account = null;
                try
                {
                    // The trimmed name is used for both the cache lookup and the service request.
                    name = name?.Trim();

                    Logger.DoLog("Session.GetAccount({0}, {1}) called.", name, useCache);
                    if (useCache)
                    {
                        account = ObjectCache.GetAccount(name);
                    }
                    if (account == null)
                    {
                        ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                        UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);

                        var request = new GetAccountRequest { Name = name };
                        GetAccountResponse response = EndpointCache.DoReliableCallFactory<GetAccountResponse, UserManagementAccount, GetAccountRequest1>
                                                                               (UMID, channel.GetAccount, new GetAccountRequest1(request), userMgmtChannelFactory);

                        account = (response.Account != null) ? new Account(response.Account) : null;
                        if (account != null)
                        {
                            ObjectCache.AddOrUpdate(account);
                        }
                    }
                    return account;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAccount got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAccount({0}) finished, returning {1}", name, account);
                }
            }
        }

        /// <summary>
        /// Returns a complete list of accounts.
        /// </summary>
        public List<Account> GetAllAccounts()
        {
            using (new Log4NetRuntimeContextScope("GetAllAccounts"))
            {
                // Always asks the service; nothing is read from the cache first.
                Logger.DoLog("Session.GetAllAccounts() called.");
                var accounts = new List<Account>();
                try
                {
                    ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                    UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);

                    var request = new GetAllAccountsRequest();
                    GetAllAccountsResponse response = EndpointCache.DoReliableCallFactory<GetAllAccountsResponse, UserManagementAccount, GetAllAccountsRequest>
                                            (UMID, channel.GetAllAccounts, request, userMgmtChannelFactory);

                    // Each account is passed through ObjectCache.AddOrUpdate, and the list holds
                    // what that call returns, cast with as. The entries are the instances the
                    // cache hands back, which may be objects it already held, and an entry is null
                    // if the cache returns something other than an Account. The lazy Select chain
                    // runs exactly once, inside AddRange.
                    accounts.AddRange(response.Accounts.Select(account => new Account(account))
                                                        .Select(acct => ObjectCache.AddOrUpdate(acct) as Account));
                    return accounts;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAllAccounts got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAllAccounts() finished, returning {0}", accounts.Log());
                }
            }
        }

        /// <summary>
        /// Normally we would have a separate value for the object (the customer data) and the DTD, which would group all possible allowable values to
        /// the object.  For this, we group the values to the allowed type.
        /// </summary>
        /// <param name="value">The string value to compare when querying for an existing allowable value.  The returned AllowableValue will be NULL if the specified allowable value could not be found.</param>
        /// <returns>An AllowableValue object.</returns>
        public AllowableValue GetAllowableValue(string value)
        {
            using (new Log4NetRuntimeContextScope("GetAllowableValue"))
            {
                // Looks the value up by its string through the "ClaimType" endpoint; it neither
                // reads nor writes the cache.
                Logger.DoLog("Session.GetAllowableValue called.");
                try
                {
                    ChannelFactory<UserManagementClaimType> userMgmtChannelFactory;
                    UserManagementClaimType channel = GetChannel<UserManagementClaimType>("ClaimType", out userMgmtChannelFactory);

                    var request = new GetAllowableValueRequest { AllowableValue = value };
                    GetAllowableValueResponse response = EndpointCache.DoReliableCallFactory<GetAllowableValueResponse, UserManagementClaimType, GetAllowableValueRequest1>
                        (UMID, channel.GetAllowableValue, new GetAllowableValueRequest1(request), userMgmtChannelFactory);

                    // A value the service does not know gives null rather than an exception.
                    if (response.AllowableValue != null)
                    {
                        return new AllowableValue(response.AllowableValue);
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAllowableValue got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAllowableValue finished.");
                }
            }
        }

        public IEnumerable<Product> GetAllProducts()
        {
            using (new Log4NetRuntimeContextScope("GetAllProducts"))
            {
                // Always asks the service and caches every returned product.
                var products = new List<Product>();
                Logger.DoLog("Session.GetAllProducts() called.");
                try
                {
                    ChannelFactory<UserManagementProduct> userMgmtChannelFactory;
                    UserManagementProduct channel = GetChannel<UserManagementProduct>("Product", out userMgmtChannelFactory);

                    var request = new GetAllProductsRequest();
                    GetAllProductsResponse response = EndpointCache.DoReliableCallFactory<GetAllProductsResponse, UserManagementProduct, GetAllProductsRequest>
                        (UMID, channel.GetAllProducts, request, userMgmtChannelFactory);

                    // Unlike GetAllAccounts and GetAllRoles, the list holds the freshly created
                    // Product objects rather than what ObjectCache.AddOrUpdate returns. An entry
                    // may therefore be a different instance from the one a later cached GetProduct
                    // hands back.
                    foreach (References.Product beProduct in response.Products)
                    {
                        var product = new Product(beProduct);
                        ObjectCache.AddOrUpdate(product);
                        products.Add(product);
                    }
                    return products;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAllProducts got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAllProducts finished, retuning {0}.", products.Log());
                }
            }
        }

        internal IEnumerable<AllowableValue> GetAllowableValues()
        {
            using (new Log4NetRuntimeContextScope("GetAllowableValues"))
            {
                // Lists the allowable values through the dedicated "AllowableValue" endpoint,
                // caching each one and returning the new instances.
                var allowableValues = new List<AllowableValue>();
                Logger.DoLog("Session.GetAllowableValue() called.");
                try
                {
                    ChannelFactory<UserManagementAllowableValue> userMgmtChannelFactory;
                    UserManagementAllowableValue channel = GetChannel<UserManagementAllowableValue>("AllowableValue", out userMgmtChannelFactory);

                    var request = new GetAllowableValuesRequest();
                    GetAllowableValuesResponse response = EndpointCache.DoReliableCallFactory<GetAllowableValuesResponse, UserManagementAllowableValue, GetAllowableValuesRequest>
                        (UMID, channel.GetAllowableValues, request, userMgmtChannelFactory);

                    foreach (References.AllowableValue beAllowableValue in response.AllowableValues)
                    {
                        var allowableValue = new AllowableValue(beAllowableValue);
                        ObjectCache.AddOrUpdate(allowableValue);
                        allowableValues.Add(allowableValue);
                    }
                    return allowableValues;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAllowableValues got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAllowableValues finished, retuning {0}.", allowableValues.Log());
                }
            }
        }

        public List<Role> GetAllRoles()
        {
            using (new Log4NetRuntimeContextScope("GetAllRoles"))
            {
                // Always asks the service for the full role list; GetRoles and
                // DeleteProductAndAllItsClaimTypes build on this.
                Logger.DoLog("Session.GetAllRoles() called.");
                var roles = new List<Role>();
                try
                {
                    ChannelFactory<UserManagementRole> userMgmtChannelFactory;
                    UserManagementRole channel = GetChannel<UserManagementRole>("Role", out userMgmtChannelFactory);

                    var request = new GetAllRolesRequest();
                    GetAllRolesResponse response = EndpointCache.DoReliableCallFactory<GetAllRolesResponse, UserManagementRole, GetAllRolesRequest>
                        (UMID, channel.GetAllRoles, request, userMgmtChannelFactory);

                    // As with accounts, the list holds the instances returned by
                    // ObjectCache.AddOrUpdate, cast with as.
                    roles.AddRange(response.Roles.Select(role => new Role(role))
                                                  .Select(beRole => ObjectCache.AddOrUpdate(beRole) as Role));
                    return roles;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAllRoles got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAllRoles() finished, retuning {0}.", roles.Log());
                }
            }
        }

        /// <summary>
        /// Retrieves a single claim type by product and claim type name.  Returns a NULL object if the claim type
        /// is not found.
        /// </summary>
        /// <param name="product">Claim types are signed.  Once claim types are initialized you cannot specify a product and claim type value that is not signed correctly.</param>
        /// <param name="name">The ClaimType.</param>
        /// <returns>The ClaimTypeBE when it is found.</returns>
        public ClaimType GetClaimType(Product product, string name)
        {
            using (new Log4NetRuntimeContextScope("GetClaimType"))
            {
                ClaimType claimType = null;
                try
                {
                    name = name?.Trim();
                    Logger.DoLog("Session.GetClaimType({0}) called.", name);

                    // The trimmed name and the product form the cache key through
                    // product.BuildClaimTypeString, so product must not be null. A cached hit is
                    // returned without asking the server.
                    claimType = ObjectCache.GetClaimType(product.BuildClaimTypeString(name));
                    if (claimType != null)
                    {
                        return claimType;
                    }

                    ChannelFactory<UserManagementClaimType> userMgmtChannelFactory;
                    UserManagementClaimType channel = GetChannel<UserManagementClaimType>("ClaimType", out userMgmtChannelFactory);

                    // On a cache miss, the service is asked by name and product; a found claim
                    // type is cached, so the next lookup with the same key is served locally.
                    var request = new GetClaimTypeRequest { Name = name, Product = product.DataContract};
                    GetClaimTypeResponse response = EndpointCache.DoReliableCallFactory<GetClaimTypeResponse, UserManagementClaimType, GetClaimTypeRequest1>
                                                                                (UMID, channel.GetClaimType, new GetClaimTypeRequest1(request), userMgmtChannelFactory);

                    claimType = (response.ClaimType != null) ? new ClaimType(response.ClaimType) : null;
                    if (claimType != null)
                    {
                        ObjectCache.AddOrUpdate(claimType);
                    }
                    return claimType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetClaimType got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetClaimType({0}) finished, returning {1}", name, claimType);
                }
            }
        }

        /// <summary>
        /// Retrieves a single claim type by the Id of the claimtype
        /// </summary>
        /// <param name="id">ClaimType id.</param>
        /// <returns>The ClaimTypeBE when it is found.</returns>
        public ClaimType GetClaimType(int id)
        {
            using (new Log4NetRuntimeContextScope("GetClaimType"))
            {
                Logger.DoLog("Session.GetClaimType({0}) called.", id);
                ClaimType claimType = null;
                try
                {
                    // Cache first by id. The service is asked only on a miss, and a found claim
                    // type is cached for later calls.
                    claimType = ObjectCache.GetClaimType(id);
                    if (claimType != null)
                    {
                        return claimType;
                    }

                    ChannelFactory<UserManagementClaimType> userMgmtChannelFactory;
                    UserManagementClaimType channel = GetChannel<UserManagementClaimType>("ClaimType", out userMgmtChannelFactory);

                    var request = new GetClaimTypeRequest { Id = id };
                    GetClaimTypeResponse response = EndpointCache.DoReliableCallFactory<GetClaimTypeResponse, UserManagementClaimType, GetClaimTypeRequest1>
                                                                               (UMID, channel.GetClaimType, new GetClaimTypeRequest1(request), userMgmtChannelFactory);

                    claimType = (response.ClaimType != null) ? new ClaimType(response.ClaimType) : null;
                    if (claimType != null)
                    {
                        ObjectCache.AddOrUpdate(claimType);
                    }
                    return claimType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetClaimType got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetClaimType({0}) finished, returning {1}", id, claimType);
                }
            }
        }

        /// <summary>
        /// Retrieves the existing session.
        /// </summary>
        /// <returns>session object </returns>
        public static Session GetInstance()
        {
            // Double-checked locking: the unlocked test avoids taking LockObject on every call
            // once the instance exists, and the second test inside the lock stops two racing first
            // callers from both constructing one. The first caller pays for construction, which
            // starts the check-alive polling, and that thread's SynchronizationContext becomes the
            // target for service events.
            if (s_session == null)
            {
                lock (LockObject)
                {
                    if (s_session == null)
                    {
                        // After Dispose has set s_session to null, the next call builds a
                        // brand-new session. Handlers attached to the old instance's events are
                        // not carried over.
                        s_session = new Session();
                    }
                }
            }
            return s_session;
        }

        /// <summary>
        /// Retrieves the product with the given id.
        /// </summary>
        /// <param name="id">Product id.</param>
        /// <returns></returns>
        public Product GetProduct(int id)
        {
            using (new Log4NetRuntimeContextScope("GetProduct"))
            {
                Logger.DoLog("Session.GetProduct({0}) called.", id);
                Product product = null;
                try
                {
                    // Cache first by id, then the service. A product found there is cached for the
                    // next lookup.
                    product = ObjectCache.GetProduct(id);
                    if (product != null)
                    {
                        return product;
                    }

                    ChannelFactory<UserManagementProduct> userMgmtChannelFactory;
                    UserManagementProduct channel = GetChannel<UserManagementProduct>("Product", out userMgmtChannelFactory);

                    var request = new GetProductRequest { Id = id };
                    GetProductResponse response = EndpointCache.DoReliableCallFactory<GetProductResponse, UserManagementProduct, GetProductRequest1>
                                                                    (UMID, channel.GetProduct, new GetProductRequest1(request), userMgmtChannelFactory);

                    product = response.Product != null ? new Product(response.Product) : null;
                    if (product != null)
                    {
                        ObjectCache.AddOrUpdate(product);
                    }
                    return product;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetProduct got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetProduct({0}) returning {1}.", id, product);
                }
            }
        }

        public Product GetProduct(string name, string version)
        {
            using (new Log4NetRuntimeContextScope("GetProduct"))
            {
                Logger.DoLog("Session.GetProduct({0}, {1}) called.", name, version);
                Product product = null;
                try
                {
                    // The cache is queried with the name as passed; the name is trimmed only
                    // afterwards, for the service request. A padded name can therefore miss the
                    // cache and still be found by the service.
                    product = ObjectCache.GetProduct(name, version);
                    if (product != null)
                    {
                        return product;
                    }

                    name = name?.Trim();
                    Logger.DoLog("Session.GetProduct({0}, {1}) called.", name, version);

                    ChannelFactory<UserManagementProduct> userMgmtChannelFactory;
                    UserManagementProduct channel = GetChannel<UserManagementProduct>("Product", out userMgmtChannelFactory);

                    var request = new GetProductRequest { Name = name, Version = version };
                    GetProductResponse response = EndpointCache.DoReliableCallFactory<GetProductResponse, UserManagementProduct, GetProductRequest1>
                                                                    (UMID, channel.GetProduct, new GetProductRequest1(request), userMgmtChannelFactory);

                    product = response.Product != null ? new Product(response.Product) : null;
                    if (product != null)
                    {
                        ObjectCache.AddOrUpdate(product);
                    }
                    return product;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetProduct got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetProduct({0}, {1}) returning {2}.", name, version, product);
                }
            }
        }

        public Product GetProduct(string uniqueId)
        {
            using (new Log4NetRuntimeContextScope("GetProduct"))
            {
                Logger.DoLog("Session.GetProduct({0}) called.", uniqueId);
                Product product = null;
                try
                {
                    // Cache first by unique id.
                    product = ObjectCache.GetProduct(uniqueId);
                    if (product != null)
                    {
                        return product;
                    }

                    ChannelFactory<UserManagementProduct> userMgmtChannelFactory;
                    UserManagementProduct channel = GetChannel<UserManagementProduct>("Product", out userMgmtChannelFactory);

                    var request = new GetProductRequest { UniqueId = uniqueId };
                    GetProductResponse response = EndpointCache.DoReliableCallFactory<GetProductResponse, UserManagementProduct, GetProductRequest1>
                                                                    (UMID, channel.GetProduct, new GetProductRequest1(request), userMgmtChannelFactory);

                    // A product fetched here is returned without being added to ObjectCache, so
                    // each cache miss for a unique id reaches the service again.
                    product = response.Product != null ? new Product(response.Product) : null;
                    return product;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetProduct got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetProduct({0}) returning {1}.", uniqueId, product);
                }
            }
        }

        /// <summary>
        /// Retrieves the role with the given id.
        /// </summary>
        /// <param name="id">Role id.</param>
        /// <returns></returns>
        public Role GetRole(int id)
        {
            using (new Log4NetRuntimeContextScope("GetRole"))
            {
                Logger.DoLog("Session.GetRole({0}) called", id);
                Role role = null;
                try
                {
                    // Cache first by id; on a miss, the service result is wrapped and passed to
                    // the cache.
                    role = ObjectCache.GetRole(id);
                    if (role != null)
                    {
                        return role;
                    }

                    ChannelFactory<UserManagementRole> userMgmtChannelFactory;
                    UserManagementRole channel = GetChannel<UserManagementRole>("Role", out userMgmtChannelFactory);

                    var request = new GetRoleRequest { Id = id };
                    GetRoleResponse response = EndpointCache.DoReliableCallFactory<GetRoleResponse, UserManagementRole, GetRoleRequest1>
                                                               (UMID, channel.GetRole, new GetRoleRequest1(request), userMgmtChannelFactory);

                    role = response.Role != null ? new Role(response.Role) : null;
                    ObjectCache.AddOrUpdate(role);
                    return role;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetRole got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetRole({0}) returning {1}.", id, role);
                }
            }
        }

        /// <summary>
        /// Retrieves the single role with the given name.  It may contain multiple claims.
        /// </summary>
        /// <param name="name">Role name.</param>
        /// <returns>The role or null if role name not found</returns>
        public Role GetRole(string name)
        {
            using (new Log4NetRuntimeContextScope("GetRole"))
            {
                Role role = null;
                name = name?.Trim();
                Logger.DoLog("Session.GetRole({0}) called.", name);
                try
                {
                    // The trimmed name is used for the cache lookup and, on a miss, for the
                    // service request.
                    role = ObjectCache.GetRole(name);
                    if (role != null)
                    {
                        return role;
                    }

                    ChannelFactory<UserManagementRole> userMgmtChannelFactory;
                    UserManagementRole channel = GetChannel<UserManagementRole>("Role", out userMgmtChannelFactory);

                    var request = new GetRoleRequest { Name = name };
                    GetRoleResponse response = EndpointCache.DoReliableCallFactory<GetRoleResponse, UserManagementRole, GetRoleRequest1>
                                                               (UMID, channel.GetRole, new GetRoleRequest1(request), userMgmtChannelFactory);

                    var beRole = response.Role != null ? new Role(response.Role) : null;
                    if (beRole != null)
                    {
                        ObjectCache.AddOrUpdate(beRole);
                    }
                    return beRole;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetRole got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetRole({0}) returning {1}.", name, role);
                }
            }
        }

        public IEnumerable<Role> GetRoles(string claimType, string value)
        {
            using (new Log4NetRuntimeContextScope("GetRoles"))
            {
                // Always fetches every role from the service through GetAllRoles, which also
                // refreshes the cache, and filters on the client.
                Logger.DoLog("Session.GetRoles({0}, {1}) called.", claimType, value);
                var roles = new List<Role>();
                try
                {
                    // A role matches when at least one of its claims has a ClaimTypeString equal
                    // to claimType and a ClaimValue equal to value, both compared with ==. For
                    // strings this is case-sensitive, so claimType "X" does not match "x". No
                    // match gives an empty list, not null.
                    roles.AddRange(GetAllRoles().Where(role => role.Claims.Any(roleClaim => roleClaim.ClaimType.ClaimTypeString == claimType && roleClaim.ClaimValue == value)));
                    return roles;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetRoles got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetRoles({0}, {1}) returning {2}.", claimType, value, roles.Log());
                }
            }
        }

        /// <summary>
        /// The exported information may be in the form of an array (even is there is just one account exported).  These accounts are
        /// added to the database - no elements will be removed.
        /// </summary>
        /// <param name="xml">The AccountBE previously exported.</param>
        public void ImportData(string xml)
        {
            using (new Log4NetRuntimeContextScope("ImportData"))
            {
                Logger.DoLog("Session.ImportData() called.");
                try
                {
                    ChannelFactory<UserManagementAdmin> userMgmtChannelFactory;
                    UserManagementAdmin channel = GetChannel<UserManagementAdmin>("Admin", out userMgmtChannelFactory);

                    // The XML is passed through untouched.
                    var request = new ImportDataRequest { XmlData = xml };
                    EndpointCache.DoReliableCallFactory<ImportDataResponse, UserManagementAdmin, ImportDataRequest>
                                        (UMID, channel.ImportData, request, userMgmtChannelFactory);

                    // After a successful import, the whole ObjectCache is cleared, since any
                    // cached object may now be outdated. If the call throws, the cache is left as
                    // it was.
                    ClearObjectCache();
                }
                catch (FaultException<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementFault> faultException)
                {
                    Logger.DoLog("Session.ImportData got UserManagementFault!", Logger.LogLevel.Error, faultException);
                    throw;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.ImportData got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.ImportData() finished.");
                }
            }
        }

        /// <param name="json"></param>
        /// <param name="type">Depends on type of json file and what synchronize-behaviour should be applied when processing import. See JsonImportConstants class for more infos.</param>
        /// <returns></returns>
        public ImportJsonResponse ImportJson(string json, ImportJsonType type = ImportJsonType.Undefined)
        {
            ImportJsonResponse response = null;
            using (new Log4NetRuntimeContextScope("ImportJson"))
            {
                // Processing order: parse and schema-validate, deserialize, encrypt initial
                // passwords, apply the sync flags from type, send, clear the cache, wrap the
                // response. A failure at any step before the service call means nothing is sent.
                Logger.DoLog("Session.ImportJson(type = {0}) called.", type);
                try
                {
                    // JObject.Parse throws JsonReaderException for malformed text and also for a
                    // top-level array, since only an object is accepted. Both reach the general
                    // catch and are logged and rethrown.
                    var jsonToValidate = JObject.Parse(json);
                    // The schema text is parsed again on every call with Newtonsoft.Json.Schema's
                    // JsonSchema.
                    var schema = JsonSchema.Parse(UserManagerJsonSchema.SchemaString);
                    IList<string> errorMessages;
                    // All validation messages are gathered into one ArgumentException for
                    // parameter "json", one message per line after a heading line.
                    bool valid = jsonToValidate.IsValid(schema, out errorMessages);
                    if (!valid)
                    {
                        //build error message and throw exception
                        var message = new StringBuilder("Error Messages from validation:\n");
                        foreach (string error in errorMessages)
                        {
                            message.AppendFormatSafeLine("{0}", error);
                        }
                        throw new ArgumentException(message.ToString(), "json");
                    }

                    // Deserialized from the original string, not from the validated JObject.
                    ImportRoot jsonImportData = JsonConvert.DeserializeObject<ImportRoot>(json);
                    if (jsonImportData == null) throw new ArgumentException("Could not convert json to ImportRoot object.", "json");
                    // Initial passwords are encrypted on the client before anything is sent.
                    jsonImportData.EncryptInitialPasswords();
                    // With Undefined, both flags keep whatever the JSON set. Synchronize gives
                    // IsSyncImport true and RemoveRoleAssignmentsFromAccounts false.
                    // SynchronizeWithRoleAssignments gives both true. Any other value gives both
                    // false, overriding the JSON.
                    if (type != ImportJsonType.Undefined)
                    {
                        jsonImportData.IsSyncImport = type == ImportJsonType.Synchronize || type == ImportJsonType.SynchronizeWithRoleAssignments;
                        jsonImportData.RemoveRoleAssignmentsFromAccounts = jsonImportData.IsSyncImport && type == ImportJsonType.SynchronizeWithRoleAssignments;
                    }


                    Logger.DoLog("Session.ImportJson() called: {0}", jsonImportData);
                    ChannelFactory<UserManagementAdmin> userMgmtChannelFactory;
                    UserManagementAdmin channel = GetChannel<UserManagementAdmin>("Admin", out userMgmtChannelFactory);

                    var request = new ImportJsonRequest { JsonImportData = jsonImportData };
                    References.ImportJsonResponse responseRef = EndpointCache.DoReliableCallFactory<References.ImportJsonResponse, UserManagementAdmin, ImportJsonRequest>(UMID, channel.ImportJson, request, userMgmtChannelFactory);
                    // The cache is cleared only after the service call returns; a call that throws
                    // leaves it unchanged.
                    ClearObjectCache();
                    response = new ImportJsonResponse(responseRef);
                }
                catch (FaultException<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementFault> faultException)
                {
                    Logger.DoLog("Session.ImportJson got UserManagementFault!", Logger.LogLevel.Error, faultException);
                    throw;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.ImportJson got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.ImportJson() finished, returning {0}", response);
                }
            }
            // Returned after the logging scope closes. Failures have already been rethrown by this
            // point, and the response is built with new, so a completed call always returns a
            // non-null object.
            return response;
        }

        /// <summary>
        /// File-based variant of ImportJson: it reads the file as UTF-8, runs the same schema
        /// validation, encrypts initial passwords, records the client-side path in
        /// JsonFilePathFromClient, and imports. It takes no type argument, so the sync flags are
        /// whatever the file itself sets.
        /// </summary>
        public ImportJsonResponse ImportJsonFromFile(string jsonFilePath)
        {
            ImportJsonResponse response = null;
            using (new Log4NetRuntimeContextScope("ImportJsonFromFile"))
            {
                Logger.DoLog("Session.ImportJsonFromFile({0}) called.", jsonFilePath);
                try
                {
                    // File.Exists also returns false for a null, empty, invalid or inaccessible
                    // path; all of these end here as an ArgumentException.
                    if (!File.Exists(jsonFilePath)) throw new ArgumentException("You must specify a valid file path. No file was found at " + jsonFilePath, "jsonFilePath");
                    string json = File.ReadAllText(jsonFilePath, Encoding.UTF8);

                    //validate file with schema
                    var jsonToValidate = JObject.Parse(json);
                    var schema = JsonSchema.Parse(UserManagerJsonSchema.SchemaString);
                    IList<string> errorMessages;
                    bool valid = jsonToValidate.IsValid(schema, out errorMessages);
                    if (!valid)
                    {
                        //build error message and throw exception
                        var message = new StringBuilder("Error Messages from validation:\n");
                        foreach (string error in errorMessages)
                        {
                            message.AppendFormatSafeLine("{0}", error);
                        }
                        throw new ArgumentException(message.ToString(), "json");
                    }

                    //deserialize jsonfile
                    ImportRoot jsonImportData = JsonConvert.DeserializeObject<ImportRoot>(json);
                    Logger.DoLog("Session.ImportJsonFromFile() IsSyncImport = {1}, RemoveRoleAssignmentsFromAccounts = {2}. Raw json data: {0}", json, jsonImportData.IsSyncImport, jsonImportData.RemoveRoleAssignmentsFromAccounts);
                    if (jsonImportData == null) throw new ArgumentException("Could not convert json to ImportRoot object.", "json");

                    // Encryption happens before the request is built, as in ImportJson.
                    jsonImportData.EncryptInitialPasswords();
                    jsonImportData.JsonFilePathFromClient = jsonFilePath;
                    Logger.DoLog("Session.ImportJsonFromFile() called: {0}", jsonImportData);

                    //Do import
                    ChannelFactory<UserManagementAdmin> userMgmtChannelFactory;
                    UserManagementAdmin channel = GetChannel<UserManagementAdmin>("Admin", out userMgmtChannelFactory);
                    var request = new ImportJsonRequest { JsonImportData = jsonImportData };
                    References.ImportJsonResponse responseRef = EndpointCache.DoReliableCallFactory<References.ImportJsonResponse, UserManagementAdmin, ImportJsonRequest>(UMID, channel.ImportJson, request, userMgmtChannelFactory);
                    //clear cache
                    ClearObjectCache();
                    response = new ImportJsonResponse(responseRef);
                }
                catch (FaultException<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementFault> faultException)
                {
                    Logger.DoLog("Session.ImportJsonFromFile got UserManagementFault!", Logger.LogLevel.Error, faultException);
                    throw;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.ImportJsonFromFile got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.ImportJsonFromFile({0}) finished, returning {1}", jsonFilePath, response);
                }
            }
            return response;
        }

        /// <summary>
        /// Checks the given json if it is well formed and valid (restricted by schema-file).
        /// </summary>
        /// <param name="json">The json-string that should be validated.</param>
        /// <param name="errorMessages"></param>
        /// <returns>True if the given json-string is valid according to defined json schema file.</returns>
        public bool IsJsonValid(string json, out IList<string> errorMessages)
        {
            // Returns false with messages instead of throwing for schema violations, duplicate
            // user names, invalid account e-mail addresses and malformed JSON. Any other
            // exception, such as a deserialization type mismatch, is logged and rethrown.
            bool isJsonValid = false;
            // Initialized first so the out parameter holds a list even if parsing fails before the
            // schema check assigns its own.
            errorMessages = new List<string>();
            using (new Log4NetRuntimeContextScope("IsJsonValid"))
            {
                Logger.DoLog("Session.IsJsonValid({0}) called.", json);
                try
                {
                    JObject jo = JObject.Parse(json);
                    JsonSchema schema = JsonSchema.Parse(UserManagerJsonSchema.SchemaString);
                    // IsValid replaces errorMessages with the validator's own list. The later
                    // checks append to that list and run even when the schema check failed, so the
                    // messages accumulate.
                    isJsonValid = jo.IsValid(schema, out errorMessages);

                    //additionally validate duplicate usernames in same file
                    //additionally we must do this because there is a json schema draft 3 bug in defining hierarchical uniqueItems constraints "UserNamePasswords->Username"
                    ImportRoot jsonImportData = JsonConvert.DeserializeObject<ImportRoot>(json);
                    if (jsonImportData == null) throw new ArgumentException("Could not convert json to ImportRoot object.", "json");
                    // Example: two accounts that both list the user name "jdoe" add one message
                    // naming jdoe, and the result becomes false.
                    var credentialDuplicates = FindCredentialDuplicates(jsonImportData);
                    if (credentialDuplicates.Count > 0)
                    {
                        errorMessages.Add("JSON file contains duplicate credentials for username(s): " + string.Join(",", credentialDuplicates) + ".");
                        isJsonValid = false;                        
                    }

                    //validate emails
                    if (CredentialsContainInvalidEmailAddresses(jsonImportData))
                    {
                        // Only a general message is added; the offending addresses are not listed.
                        errorMessages.Add("JSON file contains credentials with invalid Email addresses.");
                        isJsonValid = false;
                    }
                }
                catch (JsonReaderException jsonReaderException)
                {
                    //json is not well formed
                    Logger.DoLog("Session.IsJsonValid got JsonReaderException, returning false", Logger.LogLevel.Warn, jsonReaderException);
                    // Malformed JSON is the one exception turned into a false result. The parser's
                    // message, which includes the position of the problem, becomes the error text.
                    errorMessages.Add(jsonReaderException.Message);
                    isJsonValid = false;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.IsJsonValid got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (isJsonValid)
                    {
                        Logger.DoLog("Session.IsJsonValid({0}) finished, returning true", json);
                    }
                    else
                    {
                        Logger.DoLog("Session.IsJsonValid({0}) finished, returning false with errorMessages: {1}", json, errorMessages.Log());
                    }
                
                }
                
            }
            return isJsonValid;
        }

        /// <summary>
        /// Checks the EmailAddress of each account, not fields of the credentials. Accounts with a
        /// null address are skipped, and the result is true as soon as RegexValidator.IsEmailValid
        /// rejects any remaining address. Throws if Accounts itself is null.
        /// </summary>
        private bool CredentialsContainInvalidEmailAddresses(ImportRoot importRoot)
        {
            var emailadresses = importRoot.Accounts.Where(a => a.EmailAddress != null).Select(a => a.EmailAddress).ToList();
            return emailadresses.Any(email => !RegexValidator.IsEmailValid(email));
        }

        /// <summary>
        /// Collects the UserNamePasswords and SimpleUserNamePasswords entries of all accounts into
        /// one list and returns, once each, every user name that occurs more than once.
        /// </summary>
        private List<string> FindCredentialDuplicates(ImportRoot importRoot)
        {
            var allCredentials = importRoot.Accounts.Where(a => a.UserNamePasswords != null).SelectMany(a => a.UserNamePasswords).ToList();
            allCredentials.AddRange(importRoot.Accounts.Where(a => a.SimpleUserNamePasswords != null).SelectMany(a => a.SimpleUserNamePasswords).ToList());
            // Grouping uses default string equality. "anna" in one account's UserNamePasswords and
            // "anna" in another's SimpleUserNamePasswords count as duplicates, while "Anna" and
            // "anna" do not.
            return (from g in allCredentials.GroupBy(a => a.UserName)
                   where g.Count() > 1
                   select g.Key).ToList();
        }

        /// <summary>
        /// Get the Settings, containing global setting values for the user manager.
        /// </summary>
        /// <returns></returns>
        public Settings GetSettings()
        {
            using (new Log4NetRuntimeContextScope("GetSettings"))
            {
                Settings settings = null;
                try
                {
                    Logger.DoLog("Session.GetSettings() called.");
                    // Cached settings are returned without asking the service. SetSettings
                    // refreshes this cache entry with the service's reply.
                    settings = ObjectCache.GetSettings();
                    if (settings != null)
                    {
                        return settings;
                    }
                    ChannelFactory<UserManagementSettings> userMgmtChannelFactory;
                    UserManagementSettings channel = GetChannel<UserManagementSettings>("Settings", out userMgmtChannelFactory);

                    var request = new GetSettingsRequest();
                    SettingsResponse response = EndpointCache.DoReliableCallFactory<SettingsResponse, UserManagementSettings, GetSettingsRequest>
                                                                (UMID, channel.GetSettings, request, userMgmtChannelFactory);

                    // The null-conditional check turns both a null response and a response without
                    // Settings into null, and nothing is cached then.
                    settings = (response?.Settings != null) ? new Settings(response.Settings) : null;
                    if (settings != null)
                    {
                        ObjectCache.AddOrUpdate(settings);
                    }
                    return settings;
                }
                catch (InvalidOperationException ioe)
                {
                    // An InvalidOperationException is read as an empty settings table on the
                    // service side. It is logged at Info, and the method falls through to return
                    // null instead of throwing.
                    Logger.DoLog("Session.GetSettings() got exception! The UM_Settings table is empty.", Logger.LogLevel.Info, ioe);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetSettings() got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetSettings() finished, returning {0}", settings);
                }
                return null;
            }
        }

        /// <summary>
        /// Attempts to save the settings.
        /// This method throws an exception if the stored procedure fails to execute.
        /// </summary>
        /// <exception cref="SqlException">When the stored procedure fails to execute.</exception>
        /// <param name="settings"></param>
        /// <returns>Settings as object</returns>
        public bool SetSettings(Settings settings)
        {
            using (new Log4NetRuntimeContextScope("SetSettings"))
            {
                try
                {
                    Logger.DoLog("Session.SetSettings({0}) called.", settings);
                    ChannelFactory<UserManagementSettings> userMgmtChannelFactory;
                    UserManagementSettings channel = GetChannel<UserManagementSettings>("Settings", out userMgmtChannelFactory);

                    // Only these seven fields are copied into the request; any other property of
                    // settings is not sent. settings must not be null.
                    var request = new SettingsRequest { Settings = new References.Settings
                    {
                        EnforceInitialPasswordChange = settings.EnforceInitialPasswordChange,
                        MaximumPasswordAge = settings.MaximumPasswordAge,
                        MinimumPasswordLength = settings.MinimumPasswordLength,
                        LockoutThreshold = settings.LockoutThreshold,
                        SynchronizeAdGroupsInHours = settings.SynchronizeAdGroupsInHours,
                        AllowSimpleUserNamePasswordCredentials = settings.AllowSimpleUserNamePasswordCredentials,
                        AllowCustomLogonCredentials = settings.AllowCustomLogonCredentials
                    }};
                    SettingsResponse response = EndpointCache.DoReliableCallFactory<SettingsResponse, UserManagementSettings, SettingsRequest>
                                                                (UMID, channel.SetSettings, request, userMgmtChannelFactory);
                    // The settings the service sends back, not the ones passed in, go into the
                    // cache, so a value adjusted by the service is what GetSettings returns later.
                    var settingsBe = (response.Settings != null) ? new Settings(response.Settings) : null;
                    if(settingsBe != null)
                    {
                        ObjectCache.AddOrUpdate(settingsBe);
                    }
                    // Returns true on every completed call; failures surface only as exceptions,
                    // so callers never see false.
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.SetSettings() got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.SetSettings({0}) finished.", settings);
                }
            }
        }

        /// <summary>
        /// This method should be used in many scenarios to allow an account to be refreshed.  For example, if an account is being updated, then the data
        /// should be refreshed prior to setting too.
        /// </summary>
        /// <param name="name">The name of the account.</param>
        /// <returns></returns>
        public Account ReloadAccount(string name)
        {
            using (new Log4NetRuntimeContextScope("ReloadAccount"))
            {
                try
                {
                    // Always reads the account from the service by its trimmed name, bypassing the
                    // cache for the read.
                    name = name?.Trim();
                    Logger.DoLog("Session.ReloadAccount({0}) called.", name);

                    ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                    UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);

                    var request = new GetAccountRequest { Name = name};
                    GetAccountResponse response = EndpointCache.DoReliableCallFactory<GetAccountResponse, UserManagementAccount, GetAccountRequest1>
                                                                   (UMID, channel.GetAccount, new GetAccountRequest1(request), userMgmtChannelFactory);

                    var account = response.Account != null ? new Account(response.Account) : null;
                    if (account != null)
                    {
                        // If the cache already holds that name, the cached entry is updated from
                        // the raw data contract; otherwise the new wrapper is added.
                        if (ObjectCache.GetAccount(name) != null)
                        {
                            ObjectCache.UpdateAccount(response.Account);
                        }
                        else
                        {
                            ObjectCache.AddOrUpdate(account);
                        }
                    }
                    // The returned object is the new wrapper in both cases, so it can be a
                    // different instance from the one the cache holds. An account that no longer
                    // exists on the server yields null, and any cached entry for it stays in
                    // place.
                    return account;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.ReloadAccount got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.ReloadAccount({0}) finished.", name);
                }
            }
        }

        /// <summary>
        /// This method should be used in many scenarios to allow a role to be refreshed.  For example, if a role is being updated, then the data
        /// should be refreshed prior to setting too.
        /// </summary>
        /// <param name="name">The name of the role.</param>
        /// <returns>The role with the name specified.</returns>
        public Role ReloadRole(string name)
        {
            using (new Log4NetRuntimeContextScope("ReloadRole"))
            {
                try
                {
                    // Same reload pattern as ReloadAccount: the role is read from the service by
                    // trimmed name, the cache is updated or filled, and the new wrapper is
                    // returned; null when the role is not found.
                    name = name?.Trim();
                    Logger.DoLog("Session.ReloadRole({0}) called.", name);

                    ChannelFactory<UserManagementRole> userMgmtChannelFactory;
                    UserManagementRole channel = GetChannel<UserManagementRole>("Role", out userMgmtChannelFactory);

                    var request = new GetRoleRequest { Name = name};
                    GetRoleResponse response = EndpointCache.DoReliableCallFactory<GetRoleResponse, UserManagementRole, GetRoleRequest1>
                                                        (UMID, channel.GetRole, new GetRoleRequest1(request), userMgmtChannelFactory);

                    var role = response.Role != null? new Role(response.Role) : null;
                    if(role != null)
                    {
                        if(ObjectCache.GetRole(name) != null)
                        {
                            ObjectCache.UpdateRole(response.Role);
                        }
                        else
                        {
                            ObjectCache.AddOrUpdate(role);
                        }
                    }
                    return role;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.ReloadRole got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.ReloadRole({0}) finished.", name);
                }
            }
        }

        public void UpdateObject(object objecttoUpdate)
        {
            using (new Log4NetRuntimeContextScope("UpdateObject"))
            {
                Logger.DoLog("Session.UpdateObject({0}) called.", objecttoUpdate);
                try
                {
                    // Dispatches by runtime type in the order Account, ClaimType, Product, Role,
                    // Credential. Allowable values are not handled and, like null, end in the
                    // ArgumentException.
                    var account = objecttoUpdate as Account;
                    if(account != null)
                    {
                        ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                        UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);

                        var request = new UpdateAccountRequest { Account = account.DataContract};
                        UpdateAccountResponse response = EndpointCache.DoReliableCallFactory<UpdateAccountResponse, UserManagementAccount, UpdateAccountRequest>
                                                                        (UMID, channel.UpdateAccount, request, userMgmtChannelFactory);

                        // For accounts, claim types and roles, the cache is refreshed from the
                        // object the service returns; a null reply leaves the cache as it was.
                        if(response.Account != null)
                        {
                            ObjectCache.UpdateAccount(response.Account);
                        }
                        return;
                    }

                    var claimType = objecttoUpdate as ClaimType;
                    if (claimType != null)
                    {
                        ChannelFactory<UserManagementClaimType> userMgmtChannelFactory;
                        UserManagementClaimType channel = GetChannel<UserManagementClaimType>("ClaimType", out userMgmtChannelFactory);

                        var request = new UpdateClaimTypeRequest { ClaimType = claimType.DataContract};
                        UpdateClaimTypeResponse response = EndpointCache.DoReliableCallFactory<UpdateClaimTypeResponse, UserManagementClaimType, UpdateClaimTypeRequest>
                                                                                        (UMID, channel.UpdateClaimType, request, userMgmtChannelFactory);

                        if (response.ClaimType != null)
                        {
                            ObjectCache.UpdateClaimType(response.ClaimType);
                        }
                        return;
                    }

                    var product = objecttoUpdate as Product;
                    if (product != null)
                    {
                        ChannelFactory<UserManagementProduct> userMgmtChannelFactory;
                        UserManagementProduct channel = GetChannel<UserManagementProduct>("Product", out userMgmtChannelFactory);

                        var request = new UpdateProductRequest { Product = product.DataContract};
                        // Products and credentials are sent without any cache update, so cached
                        // copies keep their earlier state until reloaded.
                        EndpointCache.DoReliableCallFactory<UpdateProductResponse, UserManagementProduct, UpdateProductRequest>
                                                                        (UMID, channel.UpdateProduct, request, userMgmtChannelFactory);
                        return;
                    }

                    var role = objecttoUpdate as Role;
                    if (role != null)
                    {
                        ChannelFactory<UserManagementRole> userMgmtChannelFactory;
                        UserManagementRole channel = GetChannel<UserManagementRole>("Role", out userMgmtChannelFactory);

                        var request = new UpdateRoleRequest { Role = role.DataContract};
                        UpdateRoleResponse response = EndpointCache.DoReliableCallFactory<UpdateRoleResponse, UserManagementRole, UpdateRoleRequest>
                                                                        (UMID, channel.UpdateRole, request, userMgmtChannelFactory);

                        if (response.Role != null)
                        {
                            ObjectCache.UpdateRole(response.Role);
                        }
                        return;
                    }
                    var credential = objecttoUpdate as Credential;
                    if (credential != null)
                    {
                        ChannelFactory<UserManagementCredential> userMgmtChannelFactory;
                        UserManagementCredential channel = GetChannel<UserManagementCredential>("Credential", out userMgmtChannelFactory);

                        var request = new UpdateCredentialRequest { Credential = credential.DataContract};
                        EndpointCache.DoReliableCallFactory<UpdateCredentialResponse, UserManagementCredential, UpdateCredentialRequest>
                                                                               (UMID, channel.UpdateCredential, request, userMgmtChannelFactory);
                        return;
                    }
                    throw new ArgumentException("The object passed in is not of a type that is supported by this method.");
                }
                catch (TimeoutException timeoutException)
                {
                    Logger.DoLog("Session.UpdateObject got exception!", Logger.LogLevel.Error, timeoutException);
                    // A TimeoutException is logged and replaced by a new one with a fixed message.
                    // The original is not attached as the inner exception, so only the log keeps
                    // its details.
                    throw new TimeoutException("The User management service could not be contacted.  Please verify that the service is running");
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.UpdateObject got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.UpdateObject finished.");
                }
            }
        }

        internal void UpdateCustomUserPassword(string userName, SecureString oldPassword, SecureString newPassword)
        {
            using (new Log4NetRuntimeContextScope("UpdateCustomUserPassword"))
            {
                Logger.DoLog("Session.UpdateCustomUserPassword({0}, ***OldPW***, ***NewPW***) called.", userName);
                try
                {
                    ChannelFactory<UserManagementCredential> userMgmtChannelFactory;
                    UserManagementCredential channel = GetChannel<UserManagementCredential>("Credential", out userMgmtChannelFactory);

                    // Both SecureStrings are turned into plain strings with
                    // PWEncryptor.ConvertToString and encrypted at once with
                    // PWEncryptor.EncryptString, so only encrypted values go into the request. The
                    // user name is sent untrimmed.
                    var request = new UpdateUserCredentialPasswordRequest
                    {
                        UserName = userName,
                        OldPassword = PWEncryptor.EncryptString(PWEncryptor.ConvertToString(oldPassword)),
                        NewPassword = PWEncryptor.EncryptString(PWEncryptor.ConvertToString(newPassword))
                    };

                    EndpointCache.DoReliableCallFactory<UpdateUserCredentialPasswordResponse, UserManagementCredential, UpdateUserCredentialPasswordRequest>
                                                             (UMID, channel.UpdateUserCredentialPassword, request, userMgmtChannelFactory);
                }
                catch (TimeoutException timeoutException)
                {
                    Logger.DoLog("Session.UpdateCustomUserPassword got exception!", Logger.LogLevel.Error, timeoutException);
                    // Timeouts get the same fixed-message replacement as in UpdateObject.
                    throw new TimeoutException("The User management service could not be contacted.  Please verify that the service is running");
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.UpdateCustomUserPassword got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.UpdateCustomUserPassword{0}, ***OldPW***, ***NewPW***) finished.", userName);
                }
            }
        }

        internal bool IsWindowsCredentialUnique(string userName)
        {
            // Asks the service whether userName is still unused as a user id. Unlike the other
            // calls there is no log scope and no try/catch, so exceptions reach the caller without
            // being logged here.
            ChannelFactory<UserManagementCredential> userMgmtChannelFactory;
            UserManagementCredential channel = GetChannel<UserManagementCredential>("Credential", out userMgmtChannelFactory);
            
            var request = new CheckUniqueUserIdRequest { UserId = userName };
            CheckUniqueUserIdResponse response = EndpointCache.DoReliableCallFactory<CheckUniqueUserIdResponse, UserManagementCredential, CheckUniqueUserIdRequest1>
                                                                           (UMID, channel.CheckUniqueUserId, new CheckUniqueUserIdRequest1(request), userMgmtChannelFactory);
            return response.IsUnique;
        }

        internal Account GetAccountForUserId(string userid)
        {
            using (new Log4NetRuntimeContextScope("GetAccountForUserId"))
            {
                Account account = null;
                try
                {
                    // Finds the account that owns a credential with the trimmed user id. It is
                    // cached when found; the method returns null when the service has no such
                    // account.
                    userid = userid?.Trim();

                    Logger.DoLog("Session.GetAccountForUserId({0}) called.", userid);

                    ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                    UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);
                                        
                    var request = new GetAccountForUserIdRequest { UserId = userid };
                    GetAccountForUserIdResponse response = EndpointCache.DoReliableCallFactory<GetAccountForUserIdResponse, UserManagementAccount, GetAccountForUserIdRequest>
                                                                                    (UMID, channel.GetAccountForUserId, request, userMgmtChannelFactory);

                    account = response.Account != null ? new Account(response.Account) : null;
                    if (account != null)
                    {
                        ObjectCache.AddOrUpdate(account);
                    }
                    return account;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAccount got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAccountForUserId({0}) finished, returning {1}", userid, account);
                }
            }
        }

        internal Account GetAccountForUserNamePasswordCredential(string userid)
        {
            using (new Log4NetRuntimeContextScope("GetAccountForUserNamePasswordCredential"))
            {
                Account account = null;
                try
                {
                    userid = userid?.Trim();

                    Logger.DoLog("Session.GetAccountForUserNamePasswordCredential({0}) called.", userid);

                    ChannelFactory<UserManagementAccount> userMgmtChannelFactory;
                    UserManagementAccount channel = GetChannel<UserManagementAccount>("Account", out userMgmtChannelFactory);

                    var request = new GetAccountsForCustomUserIdRequest { UserId = userid };
                    // The service returns a list of accounts, but only the first entry is used. If
                    // the cache already holds an account with that id, the cached instance is
                    // returned; otherwise the entry is wrapped, cached and returned.
                    GetAccountsForCustomUserIdResponse response = EndpointCache.DoReliableCallFactory<GetAccountsForCustomUserIdResponse, UserManagementAccount, GetAccountsForCustomUserIdRequest>
                                                                            (UMID, channel.GetAccountsForCustomUserId, request, userMgmtChannelFactory);
                    //check if we already have the account in ObjectCache
                    foreach (var beAccount in response.Accounts)
                    {
                        account = ObjectCache.GetAccount(beAccount.Id);
                        if (account != null)
                        {
                            // Both branches break, so the loop body runs at most once; an empty
                            // list gives null.
                            break;
                        }

                        account = new Account(beAccount);
                        ObjectCache.AddOrUpdate(account);
                        break;
                    }
                                        
                    return account;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAccountForUserNamePasswordCredential got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAccountForUserNamePasswordCredential({0}) finished, returning {1}", userid, account);
                }
            }
        }

        internal IEnumerable<ClaimType> GetAllClaimTypes()
        {
            using (new Log4NetRuntimeContextScope("GetAllClaimTypes"))
            {
                var claimTypes = new List<ClaimType>();
                Logger.DoLog("Session.GetAllClaimTypes called.");
                try
                {
                    ChannelFactory<UserManagementClaimType> userMgmtChannelFactory;
                    UserManagementClaimType channel = GetChannel<UserManagementClaimType>("ClaimType", out userMgmtChannelFactory);

                    var request = new GetAllClaimTypesRequest();
                    GetAllClaimTypesResponse response = EndpointCache.DoReliableCallFactory<GetAllClaimTypesResponse, UserManagementClaimType, GetAllClaimTypesRequest1>
                                                                (UMID, channel.GetAllClaimTypes, new GetAllClaimTypesRequest1(request), userMgmtChannelFactory);

                    foreach (References.ClaimType claimType in response.ClaimTypes)
                    {
                        // A claim type already in the cache is reused as it is, without being
                        // refreshed from the server data; only unknown ids are wrapped and cached.
                        // The returned list therefore mixes cached and new instances, in the order
                        // the server sent them.
                        ClaimType claimTypeObject = ObjectCache.GetClaimType(claimType.Id);
                        if (claimTypeObject == null)
                        {
                            claimTypeObject = new ClaimType(claimType);
                            ObjectCache.AddOrUpdate(claimTypeObject);
                        }
                        claimTypes.Add(claimTypeObject);
                    }
                    return claimTypes;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session.GetAllClaimTypes got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Session.GetAllClaimTypes() finished, retuning {0}.", claimTypes.Log());
                }
            }
        }

        #endregion

        #region Private Methods

        internal static T GetChannel<T>(string name, out ChannelFactory<T> factory)
        {
            // Looking up and inserting the factory both happen under the lock on ChannelFactories,
            // so two threads asking for a new name at the same moment create only one factory. The
            // out factory is the one DoReliableCallFactory later receives.
            lock (ChannelFactories)
            {
                if (!ChannelFactories.ContainsKey(name))
                {
                    factory = ProxyEndpointHelper.GetChannelFactory<T>(name);
                    ChannelFactories.Add(name, factory);
                }
                else
                {
                    factory = (ChannelFactory<T>)ChannelFactories[name];
                }
            }
            // The channel itself comes from EndpointCache outside the lock, under the UMID key,
            // with Warn as the log level passed to it.
            return EndpointCache.GetChannel<T>(UMID, factory, Logger.LogLevel.Warn);
        }
        
        /// <summary>
        /// Uses the same factory dictionary as GetChannel but creates a new channel straight from
        /// the factory, bypassing EndpointCache. The caller owns that channel and must close it, as
        /// InternalCallCheckAlive does in its finally block.
        /// </summary>
        internal static T GetNewChannel<T>(string name)
        {
            ChannelFactory<T> factory;
            lock (ChannelFactories)
            {
                if (!ChannelFactories.ContainsKey(name))
                {
                    factory = ProxyEndpointHelper.GetChannelFactory<T>(name);
                    ChannelFactories.Add(name, factory);
                }
                else
                {
                    factory = (ChannelFactory<T>)ChannelFactories[name];
                }
            }
            return factory.CreateChannel();
        }

        /// <summary>
        /// Method to close open connections and clean up
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Tears down in this order: stop forwarding cache events, clear the singleton slot,
            // stop the timer and detach its handler, release this proxy's EndpointCache channels,
            // empty the static factory dictionary, suppress finalization when called from
            // Dispose(), and mark the instance disposed. There is no _disposed guard, so a second
            // call repeats the steps.
            try
            {
                Logger.DoLog("Session.Dispose({0}) called", disposing);
                ObjectCache.CacheUpdated -= ObjectCache_CacheUpdated;
                // Clearing the slot makes the next GetInstance create a new session rather than
                // return this one.
                s_session = null;
                if (_timerCheckAlive != null)
                {
                    // Disabling the timer and removing the handler keep later ticks from reaching
                    // timerCheckAlive_OnElapsed.
                    _timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
                }

                // Channels registered under UMID are released with a one-second timeout.
                EndpointCache.ReleaseAllChannels(UMID, TimeSpan.FromSeconds(1), false);

                //Clear the static cache of channel factories
                lock (ChannelFactories)
                {
                    // The dictionary is static, so other callers of GetChannel or GetNewChannel
                    // are affected too; their next call simply builds a new factory.
                    ChannelFactories.Clear();
                }
                
                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }
                // Reached only if every step above succeeded; the timer handler uses this flag to
                // skip late ticks.
                _disposed = true;
            }
            catch (Exception ex)
            {
                // Any exception during teardown is logged and swallowed, so Dispose and the
                // finalizer do not throw. Steps after the failing one, including setting
                // _disposed, are skipped.
                Logger.DoLog("Dispose", Logger.LogLevel.Error, ex);
            }
        }

        private void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                // Does nothing when no handler is attached. Otherwise the handler is posted to the
                // context when one is available and marshaling is on; if not, it is called
                // directly on the thread running the check, which at that point holds
                // _checkAliveLock.
                if (ServiceReconnect != null)
                {
                    //marshal event back to caller
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        // The caller's log context parameters are captured here and reapplied
                        // inside the posted callback, so log lines written there keep the
                        // check-alive context.
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        // Post is asynchronous, so the check-alive thread releases
                        // _checkAliveLock without waiting for the handler on the creator's
                        // context. Handler exceptions are logged there.
                        _sync.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                try
                                {
                                    // The event is read again when the posted callback runs.
                                    // Handlers removed in the meantime are skipped, and if none
                                    // remain, the null-conditional call does nothing.
                                    ServiceReconnect?.Invoke(ProxyEndpointHelper.UmBaseEndpoint, strComment);
                                }
                                catch (Exception handlerEx)
                                {
                                    Logger.DoLog("FireServiceReconnectEvent callback got exception: " + handlerEx, Logger.LogLevel.Error);
                                }
                            }
                        }, null);
                    }
                    else
                    {
                        // In the direct path, a handler exception reaches the outer catch and is
                        // logged there, so a failing handler cannot break the check-alive logic.
                        ServiceReconnect(ProxyEndpointHelper.UmBaseEndpoint, strComment);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        private void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                // Mirror of FireServiceReconnectEvent for the unreachable case. The comment passed
                // in is the text of the exception that failed the check.
                if (ServiceUnreachable != null)
                {
                    //marshal event back to caller
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        // Same asynchronous marshalling as the reconnect event: the caller does
                        // not wait for the handler while holding _checkAliveLock.
                        _sync.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                try
                                {
                                    ServiceUnreachable?.Invoke(ProxyEndpointHelper.UmBaseEndpoint, strComment);
                                }
                                catch (Exception handlerEx)
                                {
                                    Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + handlerEx, Logger.LogLevel.Error);
                                }
                            }
                        }, null);
                    }
                    else
                    {
                        // Direct invocation on the checking thread, while _checkAliveLock is held;
                        // exceptions are logged by the outer catch.
                        ServiceUnreachable(ProxyEndpointHelper.UmBaseEndpoint, strComment);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        private void InternalCallCheckAlive()
        {
            // Holding the lock for the whole check, including the service call, makes a concurrent
            // CheckAlive wait until this check has finished.
            lock (_checkAliveLock)
            {
                UserManagementAdmin channel = null;
                try
                {
                    // Each check uses a new channel rather than a cached one, so a broken pooled
                    // channel cannot make the service look down.
                    channel = GetNewChannel<UserManagementAdmin>("Admin");
                    // Opening is limited to five seconds, so an unreachable service fails the
                    // check within that time instead of waiting for the binding's default open
                    // timeout.
                    channel.OpenCommunicationObject(TimeSpan.FromSeconds(5));

                    // CheckAlive returns the service's process id, which is compared below to
                    // notice service restarts.
                    int currentServiceProcessId = channel.CheckAlive();
                    // Only a change from down to up fires ServiceReconnect, with an empty comment;
                    // consecutive successful checks fire nothing.
                    if (!IsServiceAlive)
                    {
                        IsServiceAlive = true;
                        FireServiceReconnectEvent("");
                        Logger.DoLog("UMProxy CheckAlive() we are reconnected now.", Logger.LogLevel.Info);
                    }
                    // get the process id of the user manager service
                    if (_serviceProcessId != currentServiceProcessId)
                    {
                        // The first id seen after -1 is logged at Debug; a later change is logged
                        // at Info as a restart. For example, -1 to 4120 gives a Debug line, and
                        // 4120 to 5004 gives an Info line.
                        Logger.DoLog((_serviceProcessId == -1)? Logger.LogLevel.Debug : Logger.LogLevel.Info, (_serviceProcessId != -1) ? $"UMProxy.CheckAlive() got new ProcessID of User Manager Service: '{currentServiceProcessId}' old id: {_serviceProcessId}, service was restarted: " : $"UMProxy.CheckAlive() got ProcessID of User Manager Service: '{ currentServiceProcessId}'");
                    }
                    // The id is stored after every successful call, whether or not it changed.
                    _serviceProcessId = currentServiceProcessId;
                }
                catch (ActionNotSupportedException)
                {
                    // the service does not implement CheckAlive
                    _checkAliveImplemented = false;
                    // This path leaves IsServiceAlive unchanged and fires no event. The cleared
                    // flag reaches the timer helper through the ref argument in
                    // timerCheckAlive_OnElapsed.
                    Logger.DoLog("CheckAlive(), got ActionNotSupportedException, disabling CheckAlive calls now...");
                }
                catch (Exception ex)
                {
                    // Only a failure while the service was considered up logs a warning and fires
                    // ServiceUnreachable with the exception text. Failures while it is already
                    // down do nothing, so a long outage produces one event.
                    if (IsServiceAlive)
                    {
                        Logger.DoLog("UMProxy CheckAlive() got exception: " + ex, Logger.LogLevel.Warn);
                        IsServiceAlive = false;
                        FireServiceUnreachableEvent(ex.ToString());
                    }
                }
                finally
                {
                    // The channel is handed to EndpointHelper.CloseChannel on every path. It is
                    // still null there if GetNewChannel itself threw.
                    EndpointHelper.CloseChannel(channel);
                }
            }
        }

        /// <summary>
        /// Static forwarder from ObjectCache.CacheUpdated to Session.CacheUpdated. The
        /// null-conditional call does nothing when there are no subscribers.
        /// </summary>
        private static void ObjectCache_CacheUpdated()
        {
            CacheUpdated?.Invoke();
        }

        /// <summary>
        /// Returns the OIB Core build number and the version number of the database content that was loaded.
        /// </summary>
        /// <returns>OIBCoreAndDbInfo class containing the OIB Core build number and version of the database content</returns>
        private static OIBCoreAndDbInfo GetOIBCoreAndDbInfo()
        {
            // Never throws. A failed call is logged and an empty OIBCoreAndDbInfo is returned, and
            // the same happens when the reply carries no info; through the lazy property, that
            // empty object is then kept.
            try
            {
                Logger.DoLog("Session.GetOIBCoreAndDbInfo() called.");

                ChannelFactory<UserManagementAdmin> userMgmtChannelFactory;
                UserManagementAdmin channel = GetChannel<UserManagementAdmin>("Admin", out userMgmtChannelFactory);

                var informationResult = EndpointCache.DoReliableCallFactory<OIBCoreAndDbInfoResponse, UserManagementAdmin, GetOIBCoreAndDbInfoRequest>
                                                (UMID, channel.GetOIBCoreAndDbInfo, new GetOIBCoreAndDbInfoRequest(), userMgmtChannelFactory);

                if (informationResult?.OIBCoreAndDbInfo != null)
                {
                    return new OIBCoreAndDbInfo(informationResult.OIBCoreAndDbInfo);
                }
                return new OIBCoreAndDbInfo();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session.GetOIBCoreAndDbInfo() got exception!", Logger.LogLevel.Error, ex);
            }
            return new OIBCoreAndDbInfo();
        }

        #region Timer Logic

        private void StartCheckAliveTimer()
        {
            // IsServiceAlive starts as true, so the first successful check fires no
            // ServiceReconnect and the first failed one fires ServiceUnreachable.
            IsServiceAlive = true;

            // The interval comes from EndpointHelper.CheckAliveFrequency and is taken in
            // milliseconds, as System.Timers.Timer expects.
            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            // The handler is invoked directly with null arguments for an immediate first check; it
            // reads neither sender nor e.
            timerCheckAlive_OnElapsed(null, null);   // try the first connection
        }

        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
        {
            // Ticks that arrive after Dispose(bool) has finished are ignored.
            if (_disposed)
            {
                return;
            }
            // The check runs through ExecuteTimerMethodSafeEnable, which receives the timer and
            // _checkAliveImplemented by ref. The log scope wraps the whole check, so all of its
            // log lines share one context name.
            _timerCheckAlive.ExecuteTimerMethodSafeEnable(() =>
            {
                using (new Log4NetRuntimeContextScope("timerCheckAlive_OnElapsed"))
                {
                    InternalCallCheckAlive();
                }
            }, ref _checkAliveImplemented);
        }
        
        #endregion

        #endregion
    }
}
