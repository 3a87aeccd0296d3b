#region Using Directives

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.References;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.UserManagement.Proxy.Tokens;
using Timer = System.Timers.Timer;
using Account = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Account;
using AllowableValue = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.AllowableValue;
using ClaimType = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.ClaimType;
using Credential = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Credential;
using Product = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Product;
using Role = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Role;
using Settings = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Settings;
using OIBCoreAndDbInfo = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.OIBCoreAndDbInfo;
using ClaimScopeType = Cyretix.As.Oib.UserManagement.Proxy.Business.Types.ClaimScopeType;
using ClaimValueType = Cyretix.As.Oib.UserManagement.Proxy.Business.Types.ClaimValueType;
using CredentialManager = Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager;


#endregion

namespace Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects
{
    public class Session : IDisposable
    {
        internal static readonly string UMID = "UserManagerProxy";

        private static readonly object LockObject = new object();
        private static volatile Session s_session;

        private static readonly Dictionary<string, IChannelFactory> ChannelFactories =
            new Dictionary<string, IChannelFactory>();

        private static OIBCoreAndDbInfo s_oibCoreAndDbInfo;
        private readonly object _checkAliveLock = new object();
        private bool _disposed;
        /// <summary>
        /// A field initializer runs in the private constructor, so this captures the context of
        /// whichever thread first calls GetInstance. It is null on threads that have no context,
        /// and events are then raised on the timer thread.
        /// </summary>
        private SynchronizationContext _sync = SynchronizationContext.Current;
        private readonly Timer _timerCheckAlive = new Timer();
        private bool _checkAliveImplemented = true;
        private int _workerProcessId = -1;
        public bool MarshalEventsToSessionCreatorThread = true;



        private Session()
        {
            Logger.DoLog("Session Constructor() called");
            // The handler is static but is subscribed once per Session; Dispose removes it, so
            // only the live Session forwards cache updates.
            ObjectCache.CacheUpdated += ObjectCache_CacheUpdated;
            StartCheckAliveTimer();
        }

        /// <summary>
        ///     Allows the object to attempt to free resources and perform other cleanup operations before reclaimed by garbage
        ///     collection.
        /// </summary>
        ~Session()
        {
            Logger.DoLog("~Session Finalizer called");
            Dispose(false);
        }

        /// <summary>
        ///     Use this event to be notified when the cache is updated.
        /// </summary>
        public static event CacheUpdatedEvent CacheUpdated;

        /// <summary>
        ///     Use this event to be notified when the User Management
        ///     Service is unreachable by a CheckAlive call.
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        ///     Use this event to be notified when the included User Management
        ///     Service is reachable again by a CheckAlive call.
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;


        /// <summary>
        ///     If implemented in this User Management version, a CheckAlive call to the
        ///     User Management Service will be sent regularly (see OIBSettings.CheckAliveTimer in the
        ///     OIBSettings.configg) and the relevant events will be invoked if
        ///     the service changes its state.
        /// </summary>
        public bool IsServiceAlive { get; private set; }

        /// <summary>
        ///     Returns the endpoint address of the User Management admin service.
        /// </summary>
        public static string AdminServiceEndpoint
        {
            // The admin endpoint is the base endpoint with "\Admin" appended.
            get { return ProxyEndpointHelper.UmBaseEndpoint + "\\Admin"; }
        }

        /// <summary>
        ///     Returns the Computer name that is currently used to connect to the
        ///     User Management Service.
        /// </summary>
        public static string ServiceComputerName
        {
            get { return CredentialManager.ServiceComputerName; }
            set { CredentialManager.ServiceComputerName = value; }
        }

        /// <summary>
        ///     Use this property to specify whether the connection to the User Management
        ///     service should be secured by SSL.
        /// </summary>
        public static bool UseSecureEndpoints
        {
            get { return CredentialManager.UseSecureEndpoints; }
            set { CredentialManager.UseSecureEndpoints = value; }
        }

        /// <summary>
        ///     Use this property to specify whether the connection to the User Management
        ///     service should be tunneled through System Integration Bridge Service.
        /// </summary>
        public static bool ConnectToBridge
        {
            get { return CredentialManager.ConnectToBridge; }
            set { CredentialManager.ConnectToBridge = value; }
        }

        /// <summary>
        ///     Returns the current port that is being used for tcp endpoint of the User Management
        ///     Service.
        /// </summary>
        public static int TcpPortNumber
        {
            get { return ProxyEndpointHelper.TcpPortNumber; }
            set { ProxyEndpointHelper.TcpPortNumber = value; }
        }

        /// <summary>
        ///     Returns the current one that is being used for HTTP endpoint of the User Management
        ///     Service.
        /// </summary>
        public static int HttpPortNumber
        {
            get { return ProxyEndpointHelper.HttpPortNumber; }
            set { ProxyEndpointHelper.HttpPortNumber = value; }
        }

        /// <summary>
        ///     Returns the current protocol that is being used to communicate with the
        ///     User Management Service.
        /// </summary>
        public static string ServiceProtocol
        {
            get { return CredentialManager.ServiceProtocol; }
            set { CredentialManager.ServiceProtocol = value; }
        }

        /// <summary>
        ///     Sets/Gets the Receive Timeout span for both endpoints. (Tcp and Http)
        /// </summary>
        public static TimeSpan ReceiveTimeout
        {
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }

        /// <summary>
        ///     Sets/Gets the Open Timeout span for both endpoints. (Tcp and Http)
        /// </summary>
        public static TimeSpan OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }

        /// <summary>
        ///     Sets/Gets the Close Timeout span for both endpoints. (Tcp and Http)
        /// </summary>
        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }

        /// <summary>
        ///     Sets/Gets the Send Timeout span for both endpoints. (Tcp and Http)
        /// </summary>
        public static TimeSpan SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }

        /// <summary>
        ///     Returns the OIBCore Product and the dbName of the Target System.
        /// </summary>
        public static OIBCoreAndDbInfo OIBCoreAndDbInfo
        {
            // The first read calls the service. Because GetOIBCoreAndDbInfo returns an empty
            // object rather than null on failure, an empty result is cached too and is not fetched
            // again while the process runs.
            get { return s_oibCoreAndDbInfo ?? (s_oibCoreAndDbInfo = GetOIBCoreAndDbInfo()); }
        }

        /// <summary>
        ///     Specifies which certificate should be chosen when connected via SSL to the User Management Service.
        /// </summary>
        /// <param name="storeLocation">Specifies the location of the store.</param>
        /// <param name="storeName">Specifies the store the certificate is placed in.</param>
        /// <param name="findValue">A value that can be used to find the correct certificate in the store.</param>
        public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType,
            StoreName storeName, string findValue)
        {
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
        }

        /// <summary>
        ///     Returns a string containing the relevant UM Session parameters.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("UM ComputerName: {0}, ", ServiceComputerName);
                sb.AppendFormatSafe("UM ServiceProtocol: {0}, ", ServiceProtocol);
                sb.AppendFormatSafe("UM PortNumber: {0}, ", ProxyEndpointHelper.PortNumber);
                sb.AppendFormatSafe("IsServiceAlive: {0}, ", IsServiceAlive);
                sb.AppendFormatSafe("UMServiceProcessId: {0}, ", _workerProcessId);
                // The field is read, not the property, so ToString never starts a service call;
                // the info appears only once something else has loaded it.
                if (s_oibCoreAndDbInfo != null)
                    sb.AppendFormatSafe("OIBCoreAndDbInfo: {0}, ", OIBCoreAndDbInfo);
                sb.AppendFormatSafe("MarshalEventsToSessionCreatorThread: {0}",
                    MarshalEventsToSessionCreatorThread);
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        ///     This method allows you to pass in a SynchronizationContext to be used to marshal events to the desired thread.  In
        ///     a UI Application, this
        ///     context will be automatically grabbed, however, in a non-UI application this is not the case.  OIB will default to
        ///     using the
        ///     SynchronizationContext of the thread on which the Session was created.
        ///     This is only used when <see cref="MarshalEventsToSessionCreatorThread" /> is true.
        /// </summary>
        /// <param name="context">The SyncronizationContext to use for marshalling events.  If this is null the context will not be set.</param>
        /// <example>
        ///     This sample shows how to create a new Session and assign the SynchronizationContext from the UI thread, if this is
        ///     not done then the session will use the context of the thread on which it was created.
        ///     <code lang="C#">
        ///     SynchronizationContext uiContext = TaskScheduler.FromCurrentSynchronizationContext();  //Obtain a reference to the UI thread.  Needed in non-UI Applications.
        ///     
        ///     ProductManager pm = new ProductManager();
        ///     pm.CreateSession();
        ///     pm.OIBSession.AssignSynchronizationContext(uiContext);  //Assign the UI context to the session so all callbacks are delivered on the UI thread.
        /// </code>
        /// </example>
        public void AssignSynchronizationContext(SynchronizationContext context)
        {
            // Passing null keeps the current context; there is no way to clear it through this
            // method.
            if (context != null)
            {
                _sync = context;
            }
        }

        /// <summary>
        ///     Makes a Ping call to the User management Service and returns the result.
        ///     This method uses the tcp binding or http binding depending on which is in use by the proxy.
        /// </summary>
        public bool CheckAlive()
        {
            InternalCallCheckAlive();
            return IsServiceAlive;
        }

        /// <summary>
        ///     Clears the object cache and releases any cached objects in the proxy.
        /// </summary>
        public void ClearObjectCache()
        {
            Logger.DoLog("Session.ClearObjectCache() called.");
            ObjectCache.Clear();
        }

        /// <summary>
        ///     Creates a new Account object with the Product provided.
        ///     This method will call the persist method internally, so once the call is successful the change will be reflected in
        ///     the DB.
        /// </summary>
        /// <param name="name">The name of the account to create.</param>
        /// <param name="description">An optional description of the account being created.</param>
        /// <returns>The new Account otherwise null.</returns>
        public Account CreateAccount(string name, string description)
        {
            Account account = null;
            try
            {
                // The null-conditional operator keeps a null name null instead of throwing; only
                // non-null names are trimmed.
                name = name?.Trim();
                Logger.DoLog("Session.CreateAccount({0}, {1}) called.", name, description);
                ChannelFactory<UserManagementAccount> channelFactory;
                var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                var req = new CreateAccountRequest()
                {
                    Name = name,
                    Description = description
                };
                var a = EndpointCache.DoReliableCallFactory(UMID, next => channel.CreateAccount(next), new CreateAccountRequest1(req), channelFactory);
                // A null account in the response yields null and nothing is cached; a non-null one
                // is cached before it is returned.
                if (a.Account != null)
                {
                    account = new Account(a.Account);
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

        /// <summary>
        ///     Creates a new Allowable Value
        /// </summary>
        public AllowableValue CreateAllowableValue(string value)
        {
            Logger.DoLog("Session.CreateAllowableValue({0}) called.", value);
            AllowableValue allowableValue = null;
            try
            {
                ChannelFactory<UserManagementClaimType> channelFactory;
                var channel = GetChannel<UserManagementClaimType>("ClaimType", out channelFactory);
                var req = new CreateAllowableValueRequest
                {
                    AllowableValue = value
                };
                allowableValue = new AllowableValue(EndpointCache.DoReliableCallFactory(UMID,
                    next => channel.CreateAllowableValue(next), new CreateAllowableValueRequest1(req), channelFactory).AllowableValue);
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

        /// <summary>
        ///     Creates a new ClaimType with the arguments passed in.
        /// </summary>
        /// <param name="name">The name of the ClaimType to create.</param>
        /// <param name="description">An optional description of the ClaimType being created.</param>
        /// <param name="displayName">An optional display name used when displaying it in a user interface.</param>
        /// <param name="product">The Product object that this ClaimType will belong to.</param>
        /// <param name="scope">
        ///     This the type of object that this claimType will be valid for. (ie. Role, Account, Credential)
        /// </param>
        /// <param name="valueType">The datatype for the value of the claim. (ie. string, int)</param>
        /// <returns>The new ClaimType otherwise null.</returns>
        public ClaimType CreateClaimType(string name, string description, string displayName, Product product,
            ClaimScopeType scope, ClaimValueType valueType)
        {
            ClaimType claimType = null;
            name = name?.Trim();
            Logger.DoLog("Session.CreateClaimType({0}, {1}, {2}, {3}, {4}, {5}) called.", name, description, displayName,
                product, scope, valueType);
            try
            {
                ChannelFactory<UserManagementClaimType> channelFactory;
                var channel = GetChannel<UserManagementClaimType>("ClaimType", out channelFactory);
                var req = new CreateClaimTypeRequest
                {
                    Name = name,
                    Description = description,
                    DisplayName = displayName,
                    Product = product.DataContract,
                    ScopeInt = (int)scope,
                    ValueTypeInt = (int)valueType
                };
                var ct = EndpointCache.DoReliableCallFactory(UMID, next => channel.CreateClaimType(next), new CreateClaimTypeRequest1(req),
                    channelFactory);
                if (ct.ClaimType != null)
                {
                    claimType = new ClaimType(ct.ClaimType);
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
                Logger.DoLog("Session.CreateClaimType({0}, {1}, {2}, {3}, {4}, {5}) finished, returning {6}", name,
                    description, displayName, product, scope, valueType, claimType);
            }
        }

        /// <summary>
        ///     Creates a new Product.
        /// </summary>
        /// <param name="name">The name of the product being created.</param>
        /// <param name="version">The version of the product being created.</param>
        /// <param name="description">An optional description of the product being created.</param>
        /// <param name="company">An optional company string for the product being created.</param>
        /// <param name="uniqueId">A unique id for the product being created.</param>
        /// <returns>The new OIB Product otherwise null.</returns>
        public Product CreateProduct(string name, string version, string description, string company, string uniqueId)
        {
            Product product = null;
            try
            {
                name = name?.Trim();
                Logger.DoLog("Session.CreateProduct({0}, {1}, {2}, {3}, {4}) called.", name, version, description,
                    company, uniqueId);
                ChannelFactory<UserManagementProduct> channelFactory;
                var channel = GetChannel<UserManagementProduct>("Product", out channelFactory);
                var req = new CreateProductRequest
                {
                    Name = name,
                    Version = version,
                    Description = description,
                    Company = company,
                    UniqueId = uniqueId
                };
                var p = EndpointCache.DoReliableCallFactory(UMID, next => channel.CreateProduct(next), new CreateProductRequest1(req),
                    channelFactory);
                // The product is built from the response without a null check, and it is not added
                // to the cache.
                product = new Product(p.Product);
                return product;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session.CreateProduct got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Session.CreateProduct({0}, {1}, {2}, {3}, {4}) finished, returning {5}.", name, version,
                    description, company, uniqueId, product);
            }
        }

        /// <summary>
        ///     Creates a new Role with the arguments passed in.
        /// </summary>
        /// <param name="name">The name of the product being created.</param>
        /// <param name="description">An optional description of the role being created.</param>
        /// <returns>The new Role otherwise null on error.</returns>
        public Role CreateRole(string name, string description)
        {
            Role role = null;
            name = name?.Trim();
            Logger.DoLog("Session.CreateRole({0}, {1}) called.", name, description);
            try
            {
                ChannelFactory<UserManagementRole> channelFactory;
                var channel = GetChannel<UserManagementRole>("Role", out channelFactory);
                var req = new CreateRoleRequest
                {
                    Name = name,
                    Description = description
                };
                role = new Role(EndpointCache.DoReliableCallFactory(UMID, next => channel.CreateRole(next), new CreateRoleRequest1(req),
                    channelFactory).Role);
                // A new role is cached at once, so later GetRole calls by id or name can find it
                // without a service call.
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

        /// <summary>
        ///     Creates a User Namne and Password Credential with the account and product passed in.
        ///     This method will call the persist method internally, so once the call is successful the change will be reflected
        ///     in the DB.
        /// </summary>
        /// <param name="account">The account for the windows credential being created.</param>
        /// <param name="product">The product for the windows credential being created.</param>
        /// <param name="userName">The user name for the credential being created.</param>
        /// <param name="password">The password for the credential being created.</param>
        /// <param name="isLoginCredential">Indicates if the password supplied may be used for the login process.</param>
        /// <returns>The new Credential otherwise null.</returns>
        public Credential CreateUserNamePasswordCredential(Account account, Product product, string userName,
            string password, bool isLoginCredential)
        {
            Credential credential = null;
            try
            {
                userName = userName?.Trim();
                Logger.DoLog("Session.CreateUserNamePasswordCredential({0}, {1}, {2}, ***, {3}) called.", account,
                    product, userName, isLoginCredential);
                ChannelFactory<UserManagementCredential> channelFactory;

                var channel = GetChannel<UserManagementCredential>("Credential", out channelFactory);

                var req = new CreateUserCredentialRequest
                {
                    Account = account.DataContract,
                    Product = product.DataContract,
                    UserId = userName,
                    Password = PWEncryptor.EncryptString(password),
                    IsLoginOnly = isLoginCredential
                };
                var cc = EndpointCache.DoReliableCallFactory(UMID, next => channel.CreateUserCredential(req), req,
                    channelFactory);

                // The new credential is found by CredentialId in the account the service returns.
                // The Credential returned to the caller, however, is taken from the caller's own
                // account.Credentials, and null comes back if no matching id is found there.
                foreach (var c in cc.Account.Credentials)
                {
                    if (c.Id == cc.CredentialId)
                    {
                        // The cache is refreshed from the service's copy of the account before the
                        // caller's account is searched for the credential.
                        ObjectCache.UpdateAccount(cc.Account);
                        foreach (var cred in account.Credentials)
                        {
                            if (cred.Id == c.Id)
                            {
                                credential = cred;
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

        /// <summary>
        ///     Creates a Windows Credential with the account and product passed in.
        ///     This method will call the persist method internally, so once the call is successful the change will be reflected
        ///     in the DB.
        /// </summary>
        /// <param name="account">The account for the windows credential being created.</param>
        /// <param name="product">The product for the windows credential being created.</param>
        /// <param name="userId">The user name for the windows credential being created.</param>
        /// <returns>The new Credential otherwise null.</returns>
        public Credential CreateWindowsCredential(Account account, Product product, string userId)
        {
            Credential credential = null;
            try
            {
                userId = userId?.Trim();
                Logger.DoLog("Session.CreateWindowsCredential({0}, {1}, {2}) called.", account, product, userId);
                ChannelFactory<UserManagementCredential> channelFactory;

                var channel = GetChannel<UserManagementCredential>("Credential", out channelFactory);

                var req = new CreateWindowsCredentialRequest
                {
                    Account = account.DataContract,
                    Product = product.DataContract,
                    UserId = userId
                };
                var cc = EndpointCache.DoReliableCallFactory(UMID, next => channel.CreateWindowsCredential(req), req,
                    channelFactory);
                // This follows the same lookup rule as the user name and password credential: the
                // id is matched in the service's account, and the object is returned from the
                // caller's account.
                foreach (var c in cc.Account.Credentials)
                {
                    if (c.Id == cc.CredentialId)
                    {
                        ObjectCache.UpdateAccount(cc.Account);
                        foreach (var cred in account.Credentials)
                        {
                            if (cred.Id == c.Id)
                            {
                                credential = cred;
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
                Logger.DoLog("Session.CreateWindowsCredential({0}, {1}, {2}) finished.", account, product, userId,
                    credential);
            }
        }

        /// <summary>
        ///     This method will call the delete method internally, so once the call is successful the change will forward the
        ///     object to the User Management Service.
        /// </summary>
        /// <param name="objectToDelete">
        ///     The object to delete. Objects supported are: Account, Role, Product, ClaimType and
        ///     Credential.
        /// </param>
        public void DeleteObject(object objectToDelete)
        {
            Logger.DoLog("Session.DeleteObject({0}) called.", objectToDelete);
            try
            {
                var accountToDelete = objectToDelete as Account;
                if (accountToDelete != null)
                {
                    Logger.DoLog("DeleteAccount({0})  called.", objectToDelete);
                    ChannelFactory<UserManagementAccount> channelFactory;
                    var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                    var req = new DeleteAccountRequest
                    {
                        Account = accountToDelete.DataContract
                    };
                    EndpointCache.DoReliableCallFactory(UMID, next => channel.DeleteAccount(req), req, channelFactory);
                    ObjectCache.RemoveAccount(accountToDelete);
                    // Every credential of the deleted account also loses its cached token; the
                    // account's credential list is read after the service call, from the object
                    // the caller passed in.
                    foreach (var cr in accountToDelete.Credentials)
                    {
                        OIBTokenProvider.RemoveTokenFromCache(cr);
                    }                    
                    Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteAccount({0}) finished.", objectToDelete);
                    return;
                }

                var claimTypeToDelete = objectToDelete as ClaimType;
                if (claimTypeToDelete != null)
                {
                    Logger.DoLog("DeleteClaimType({0})  called.");
                    ChannelFactory<UserManagementClaimType> channelFactory;
                    var channel = GetChannel<UserManagementClaimType>("ClaimType", out channelFactory);
                    var req = new DeleteClaimTypeRequest
                    {
                        ClaimType = claimTypeToDelete.DataContract
                    };
                    EndpointCache.DoReliableCallFactory(UMID, next => channel.DeleteClaimType(req), req, channelFactory);
                    ObjectCache.RemoveClaimType(claimTypeToDelete);
                    Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteClaimType({0}) finished.", claimTypeToDelete);

                    return;
                }

                var productToDelete = objectToDelete as Product;
                if (productToDelete != null)
                {
                    Logger.DoLog("DeleteProduct({0})  called.");
                    ChannelFactory<UserManagementProduct> channelFactory;
                    var channel = GetChannel<UserManagementProduct>("Product", out channelFactory);
                    var req = new DeleteProductRequest
                    {
                        Product = productToDelete.DataContract
                    };
                    EndpointCache.DoReliableCallFactory(UMID, next => channel.DeleteProduct(req), req, channelFactory);
                    ObjectCache.RemoveProduct(productToDelete);
                    Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteProduct({0}) finished.", productToDelete);

                    return;
                }

                var roleToDelete = objectToDelete as Role;
                if (roleToDelete != null)
                {
                    Logger.DoLog("DeleteRole({0})  called.");
                    ChannelFactory<UserManagementRole> channelFactory;
                    var channel = GetChannel<UserManagementRole>("Role", out channelFactory);
                    var req = new DeleteRoleRequest
                    {
                        Role = roleToDelete.DataContract
                    };
                    EndpointCache.DoReliableCallFactory(UMID, next => channel.DeleteRole(req), req, channelFactory);
                    ObjectCache.RemoveRole(roleToDelete);
                    Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteRole({0}) finished.", roleToDelete);

                    return;
                }

                var credentialToDelete = objectToDelete as Credential;
                if (credentialToDelete != null)
                {
                    Logger.DoLog("DeleteCredential({0})  called.");
                    ChannelFactory<UserManagementCredential> channelFactory;
                    var channel = GetChannel<UserManagementCredential>("Credential", out channelFactory);
                    var req = new DeleteCredentialRequest
                    {
                        Credential = credentialToDelete.DataContract
                    };
                    EndpointCache.DoReliableCallFactory(UMID, next => channel.DeleteCredential(req), req, channelFactory);
                    // Credentials live inside their account, so the owning account is reloaded by
                    // name to drop the deleted credential from the cached copy.
                    ReloadAccount(credentialToDelete.Account.Name);
                    // A token cached for this credential is removed after the delete succeeds, so
                    // it cannot be reused.
                    OIBTokenProvider.RemoveTokenFromCache(credentialToDelete);
                    Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteCredential({0}) finished.", objectToDelete);

                    return;
                }
                // Any other type, including null, reaches this line and throws ArgumentException
                // after being logged by the catch below.
                throw new ArgumentException("The object passed in is not of a type that is supported by this method.");
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Session.DeleteObject got exception: {0}", ex);
                throw;
            }
        }

        /// <summary>
        ///     Deletes the product and all of its ClaimTypes including any reference to them.
        /// </summary>
        public void DeleteProductAndAllItsClaimTypes(Product product)
        {
            // A null product is a silent no-op, not an error.
            if (product == null)
                return;

            Logger.DoLog("Session.DeleteProductAndAllItsClaimTypes({0}) called.", product);
            try
            {
                var roleClaimTypes = new List<ClaimType>();
                var credentialClaimTypes = new List<ClaimType>();
                var accountClaimTypes = new List<ClaimType>();
                // get the claimtypes for each scope:
                foreach (var ct in product.ClaimTypes)
                {
                    // Claim types are split by scope first. An unknown scope throws here before
                    // anything has been changed on the service.
                    switch (ct.ClaimScopeType)
                    {
                        case ClaimScopeType.Account:
                            accountClaimTypes.Add(ct);
                            break;
                        case ClaimScopeType.Role:
                            roleClaimTypes.Add(ct);
                            break;
                        case ClaimScopeType.Credential:
                            credentialClaimTypes.Add(ct);
                            break;
                        default:
                            // This throw happens before any claim is removed, so an unsupported
                            // scope leaves all data untouched.
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // now go through all roles, accounts and credentials and remove the claims.
                foreach (var account in GetAllAccounts())
                {
                    var accountSaveRequired = false;
                    // ToList takes a snapshot, so removing from account.Claims does not change the
                    // sequence being enumerated.
                    foreach (var accountClaim in account.Claims.Where(accountClaim =>
                        accountClaimTypes.Contains(accountClaim.ClaimType)).ToList())
                    {
                        account.Claims.Remove(accountClaim);
                        accountSaveRequired = true;
                    }
                    // Credential claims are saved per credential, before the owning account is
                    // saved.
                    foreach (var credential in account.Credentials)
                    {
                        var credentialSaveRequired = false;
                        foreach (var credentialClaim in credential.Claims.Where(credentialClaim =>
                            credentialClaimTypes.Contains(credentialClaim.ClaimType)).ToList())
                        {
                            credential.Claims.Remove(credentialClaim);
                            credentialSaveRequired = true;
                        }
                        if (credentialSaveRequired)
                        {
                            Business.Objects.Credential.UpdateCredential(credential);
                        }
                    }

                    // The account is saved only if one of its own claims was removed;
                    // credential-only changes were already saved above.
                    if (accountSaveRequired)
                    {
                        Account.UpdateAccount(account);
                    }
                }

                // Roles are fetched after the accounts have been processed; only roles that
                // actually lost a claim are updated.
                foreach (var role in GetAllRoles())
                {
                    var roleSaveRequired = false;
                    foreach (
                        var roleClaim in role.Claims.Where(roleClaim => roleClaimTypes.Contains(roleClaim.ClaimType)).ToList())
                    {
                        role.Claims.Remove(roleClaim);
                        roleSaveRequired = true;
                    }

                    if (roleSaveRequired)
                    {
                        Role.UpdateRole(role);
                    }
                }

                // now delete the claimtypes
                foreach (var ct in product.ClaimTypes)
                {
                    DeleteObject(ct);
                }

                DeleteObject(product);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session.DeleteProductAndAllItsClaimTypes got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "Session.DeleteProductAndAllItsClaimTypes({0}) finished.", product);
            }
        }

        /// <summary>
        ///     Closes the session, releases resources used and performs cleanup for the management tools.
        /// </summary>
        public void Dispose()
        {
            Logger.DoLog("Dispose() called");
            Dispose(true);
        }

        /// <summary>
        ///     Gets an Xml String representation of all of the data contained within the current database instance.
        /// </summary>
        /// <returns>
        ///     An Xml String that consists of all of the entities that are currently stored in the database for
        ///     the current instance.
        /// </returns>
        public string ExportData()
        {
            Logger.DoLog("Session.ExportData() called.");
            try
            {
                ChannelFactory<UserManagementAdmin> channelFactory;
                var channel = GetChannel<UserManagementAdmin>("Admin", out channelFactory);
                var req = new ExportDataRequest();
                return EndpointCache.DoReliableCallFactory(UMID, next => channel.ExportData(req), req,
                    channelFactory).XmlData;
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

        /// <summary>
        ///     Gets an Account with the specified id.
        /// </summary>
        /// <param name="id">The id of the account to load.</param>
        /// <returns>The specified Account without going to the server otherwise null on error.</returns>
        public Account GetAccount(int id)
        {
            return GetAccount(id, true);
        }

        /// <summary>
        ///     Gets an Account with the specified id.
        /// </summary>
        /// <param name="id">The id of the account to load.</param>
        /// <param name="useCache">Indicates whether or not the caching services should be used to attempt to retreive the account.</param>
        /// <returns>The specified Account without going to the server otherwise null on error.</returns>
        public Account GetAccount(int id, bool useCache)
        {
            Account account = null;
            Logger.DoLog("Session.GetAccount({0}, {1}) called.", id, useCache);
            try
            {
                // With useCache false the cache is skipped for reading, but the fetched account
                // still replaces the cached entry.
                if (useCache)
                {
                    account = ObjectCache.GetAccount(id);
                }
                if (account == null)
                {
                    ChannelFactory<UserManagementAccount> channelFactory;
                    var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                    var req = new GetAccountRequest()
                    {
                        Id = id.ToString(CultureInfo.InvariantCulture)
                    };
                    var a = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetAccount(next), new GetAccountRequest1(req),
                        channelFactory);
                    account = a.Account != null ? new Account(a.Account) : null;
                    if (account != null)
                    {
                        ObjectCache.AddOrUpdate(account);
                    }
                }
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
            return account;
        }

        /// <summary>
        ///     Gets an Account with the specified name.
        /// </summary>
        /// <param name="name">The name of the account to load.</param>
        /// <returns>The specified Account otherwise null on error.</returns>
        public Account GetAccount(string name)
        {
            return GetAccount(name, true);
        }

        /// <summary>
        ///     Gets an Account with the specified name.
        /// </summary>
        /// <param name="name">The name of the account to load.</param>
        /// <param name="useCache">Indicates whether or not the caching services should be used to attempt to retreive the account.</param>
        /// <returns>The specified Account otherwise null on error.</returns>
        public Account GetAccount(string name, bool useCache)
        {
            Account account = null;
            try
            {
                name = name?.Trim();
                Logger.DoLog("Session.GetAccount({0}, {1}) called.", name, useCache);
                if (useCache)
                {
                    account = ObjectCache.GetAccount(name);
                }
                if (account == null)
                {
                    ChannelFactory<UserManagementAccount> channelFactory;
                    var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                    var req = new GetAccountRequest()
                    {
                        Name = name
                    };
                    var a = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetAccount(next), new GetAccountRequest1(req),
                        channelFactory);
                    account = a.Account != null ? new Account(a.Account) : null;
                    if (account != null)
                    {
                        ObjectCache.AddOrUpdate(account);
                    }
                }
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
            return account;
        }

        /// <summary>
        ///     Gets an List of all of the Accounts.
        /// </summary>
        /// <returns>A list of all of the Accounts.</returns>
        public List<Account> GetAllAccounts()
        {
            Logger.DoLog("Session.GetAllAccounts() called.");
            var accounts = new List<Account>();
            try
            {
                ChannelFactory<UserManagementAccount> channelFactory;
                var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                var req = new GetAllAccountsRequest();
                var a = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetAllAccounts(req), req,
                    channelFactory);
                // AddOrUpdate returns the instance kept by the cache, so the list holds cached
                // objects rather than the freshly built ones.
                accounts.AddRange(a.Accounts.Select(account => new Account(account)).Select(acct =>
                    ObjectCache.AddOrUpdate(acct) as Account));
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

        /// <summary>
        ///     Gets an AllowableValue
        /// </summary>
        public AllowableValue GetAllowableValue(string value)
        {
            Logger.DoLog("Session.GetAllowableValue called.");
            try
            {
                ChannelFactory<UserManagementClaimType> channelFactory;
                var channel = GetChannel<UserManagementClaimType>("ClaimType", out channelFactory);
                var req = new GetAllowableValueRequest
                {
                    AllowableValue = value
                };
                var allowableValue = EndpointCache.DoReliableCallFactory(UMID,
                    next => channel.GetAllowableValue(next), new GetAllowableValueRequest1(req), channelFactory);
                if (allowableValue.AllowableValue != null)
                {
                    return new AllowableValue(allowableValue.AllowableValue);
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

        /// <summary>
        ///     Get a list of Products for this instance.
        /// </summary>
        /// <returns>A List of Products on success otherwise null.</returns>
        public IEnumerable<Product> GetAllProducts()
        {
            var productList = new List<Product>();
            Logger.DoLog("Session.GetAllProducts() called.");
            try
            {
                ChannelFactory<UserManagementProduct> channelFactory;
                var channel = GetChannel<UserManagementProduct>("Product", out channelFactory);
                var req = new GetAllProductsRequest();
                var response = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetAllProducts(req), req,
                    channelFactory);
                foreach (var p in response.Products)
                {
                    var product = new Product(p);
                    ObjectCache.AddOrUpdate(product);
                    productList.Add(product);
                }
                return productList;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session.GetAllProducts got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Session.GetAllProducts finished, retuning {0}.", productList.Log());
            }
        }

        /// <summary>
        ///     Gets an List of all of the Roles.
        /// </summary>
        /// <returns>A list of all of the Roles.</returns>
        public List<Role> GetAllRoles()
        {
            Logger.DoLog("Session.GetAllRoles() called.");
            var roles = new List<Role>();
            try
            {
                ChannelFactory<UserManagementRole> channelFactory;
                var channel = GetChannel<UserManagementRole>("Role", out channelFactory);
                var req = new GetAllRolesRequest();
                var r = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetAllRoles(req), req, channelFactory);
                // The returned roles are the cache's instances, as with GetAllAccounts.
                roles.AddRange(r.Roles.Select(role => new Role(role)).Select(beRole => ObjectCache.AddOrUpdate(beRole) as Role));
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

        /// <summary>
        ///     Returns a specific ClaimType provided a product and name.
        /// </summary>
        ///  <param name="product">The product from which the claim should be retrieved.</param>
        ///  <param name="name">The name of the claim type to retrieve.</param>
        /// <returns>The ClaimType on success otherwise null.</returns>
        public ClaimType GetClaimType(Product product, string name)
        {
            ClaimType claimType = null;
            try
            {
                name = name?.Trim();
                Logger.DoLog("Session.GetClaimType({0}) called.", name);
                // The cache key is built from the product and the trimmed name. On a miss, the
                // same pair is sent to the service.
                claimType = ObjectCache.GetClaimType(product.BuildClaimTypeString(name));
                if (claimType != null)
                    return claimType;

                ChannelFactory<UserManagementClaimType> channelFactory;
                var channel = GetChannel<UserManagementClaimType>("ClaimType", out channelFactory);
                var req = new GetClaimTypeRequest()
                {
                    Name = name,
                    Product = product.DataContract
                };
                var ct = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetClaimType(next), new GetClaimTypeRequest1(req),
                    channelFactory);
                claimType = ct.ClaimType != null ? new ClaimType(ct.ClaimType) : null;
                if (claimType != null)
                {
                    ObjectCache.AddOrUpdate(claimType);
                }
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
            return claimType;
        }

        /// <summary>
        ///     Gets an ClaimType with the specified id.
        /// </summary>
        /// <param name="id">The id of the role to load.</param>
        /// <returns>The specified ClaimType without going to the server otherwise null on error.</returns>
        public ClaimType GetClaimType(int id)
        {
            Logger.DoLog("Session.GetClaimType({0}) called.", id);
            ClaimType claimType = null;
            try
            {
                claimType = ObjectCache.GetClaimType(id);
                if (claimType != null)
                    return claimType;

                ChannelFactory<UserManagementClaimType> channelFactory;
                var channel = GetChannel<UserManagementClaimType>("ClaimType", out channelFactory);
                var req = new GetClaimTypeRequest()
                {
                    Id = id
                };
                var ct = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetClaimType(next), new GetClaimTypeRequest1(req),
                    channelFactory);
                claimType = ct.ClaimType != null ? new ClaimType(ct.ClaimType) : null;
                if (claimType != null)
                {
                    ObjectCache.AddOrUpdate(claimType);
                }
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
            return claimType;
        }

        /// <summary>
        ///     Gets a single instance of an OIB Session.
        /// </summary>
        public static Session GetInstance()
        {
            // This is double-checked locking. s_session is volatile, so a thread that sees it as
            // non-null also sees the fully built Session, and the lock is taken only until the
            // first instance exists.
            if (s_session == null)
            {
                lock (LockObject)
                {
                    if (s_session == null)
                    {
                        // The constructor runs a synchronous service check, so the first
                        // GetInstance call can take as long as that check.
                        s_session = new Session();
                    }
                }
            }
            return s_session;
        }

        /// <summary>
        ///     Gets a specific Product object with the specified id.
        /// </summary>
        /// <param name="id">The id of the product to load.</param>
        /// <returns>The specified product otherwise null on error.</returns>
        public Product GetProduct(int id)
        {
            Logger.DoLog("Session.GetProduct({0}) called.", id);
            Product product = null;
            try
            {
                product = ObjectCache.GetProduct(id);
                if (product != null)
                    return product;

                ChannelFactory<UserManagementProduct> channelFactory;
                var channel = GetChannel<UserManagementProduct>("Product", out channelFactory);
                var req = new GetProductRequest()
                {
                    Id = id
                };
                var p = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetProduct(next), new GetProductRequest1(req),
                    channelFactory);
                product = p.Product != null ? new Product(p.Product) : null;
                if (product != null)
                {
                    ObjectCache.AddOrUpdate(product);
                }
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
            return product;
        }

        /// <summary>
        ///     Gets a specific Product object.
        /// </summary>
        /// <param name="name">The name of the product to load.</param>
        /// <param name="version">The version of the product to load.</param>
        /// <returns>The specified product otherwise null on error.</returns>
        public Product GetProduct(string name, string version)
        {
            Logger.DoLog("Session.GetProduct({0}, {1}) called.", name, version);
            Product product = null;
            try
            {
                // The cache is searched with the name as passed in; only the service request below
                // uses the trimmed name.
                product = ObjectCache.GetProduct(name, version);
                if (product != null)
                    return product;

                name = name?.Trim();
                Logger.DoLog("Session.GetProduct({0}, {1}) called.", name, version);
                ChannelFactory<UserManagementProduct> channelFactory;
                var channel = GetChannel<UserManagementProduct>("Product", out channelFactory);
                var req = new GetProductRequest()
                {
                    Name = name,
                    Version = version
                };
                var p = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetProduct(next), new GetProductRequest1(req),
                    channelFactory);
                product = p.Product != null ? new Product(p.Product) : null;
                if (product != null)
                {
                    ObjectCache.AddOrUpdate(product);
                }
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
            return product;
        }

        /// <summary>
        ///     Gets a Product based on a unique id.
        /// </summary>
        /// <param name="uniqueId">A unique id used to identify the product precisely.</param>
        /// <returns>An OIB Product on success otherwise null.</returns>
        public Product GetProduct(string uniqueId)
        {
            Logger.DoLog("Session.GetProduct({0}) called.", uniqueId);
            Product product = null;
            try
            {
                product = ObjectCache.GetProduct(uniqueId);
                if (product != null)
                    return product;

                ChannelFactory<UserManagementProduct> channelFactory;
                var channel = GetChannel<UserManagementProduct>("Product", out channelFactory);
                var req = new GetProductRequest()
                {
                    UniqueId = uniqueId
                };
                var p = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetProduct(next), new GetProductRequest1(req),
                    channelFactory);
                product = p.Product != null ? new Product(p.Product) : null;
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
            return product;
        }

        /// <summary>
        ///     Gets an Role with the specified id.
        /// </summary>
        /// <param name="id">The id of the role to load.</param>
        /// <returns>The specified Role without going to the server otherwise null on error.</returns>
        public Role GetRole(int id)
        {
            Logger.DoLog("Session.GetRole({0}) called", id);
            Role role = null;
            try
            {
                role = ObjectCache.GetRole(id);
                if (role != null)
                    return role;

                ChannelFactory<UserManagementRole> channelFactory;
                var channel = GetChannel<UserManagementRole>("Role", out channelFactory);
                var req = new GetRoleRequest()
                {
                    Id = id
                };
                var r = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetRole(next), new GetRoleRequest1(req),
                    channelFactory);
                role = r.Role != null ? new Role(r.Role) : null;
                ObjectCache.AddOrUpdate(role);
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
            return role;
        }

        /// <summary>
        ///     Gets an Role with the specified name.
        /// </summary>
        /// <param name="name">The name of the role to load.</param>
        /// <returns>The specified Role without going to the server otherwise null on error.</returns>
        public Role GetRole(string name)
        {
            Role role = null;
            name = name?.Trim();
            Logger.DoLog("Session.GetRole({0}) called.", name);
            try
            {
                role = ObjectCache.GetRole(name);
                if (role != null)
                    return role;

                ChannelFactory<UserManagementRole> channelFactory;
                var channel = GetChannel<UserManagementRole>("Role", out channelFactory);
                var req = new GetRoleRequest()
                {
                    Name = name
                };
                var r = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetRole(next), new GetRoleRequest1(req), channelFactory);
                var beRole = r.Role != null ? new Role(r.Role) : null;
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
                Logger.DoLog(@"Session.GetRole({0}) returning {1}.", name, role);
            }
        }

        /// <summary>
        ///     Gets an IEnumerable of roles that have the right claim for the specified value.
        ///     This method uses caching if available.
        /// </summary>
        /// <returns>An IEnumerable of only the specified role.  Never returns null.</returns>
        public IEnumerable<Role> GetRoles(string claimType, string value)
        {
            Logger.DoLog("Session.GetRoles({0}, {1}) called.", claimType, value);
            //performed here to avoid round trips generated from claimtype-caching-fetching-rolecaching-claimassignment-checking
            var roles = new List<Role>();
            try
            {
                // Every call fetches all roles from the service. Matching uses exact,
                // case-sensitive equality on both the claim type string and the value, and an
                // empty list is returned when nothing matches.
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

        /// <summary>
        ///     This method imports data into the UM database from the xml string.
        /// </summary>
        public void ImportData(string xml)
        {
            Logger.DoLog("Session.ImportData() called.");
            try
            {
                ChannelFactory<UserManagementAdmin> channelFactory;
                var channel = GetChannel<UserManagementAdmin>("Admin", out channelFactory);
                var req = new ImportDataRequest
                {
                    XmlData = xml
                };
                EndpointCache.DoReliableCallFactory(UMID, next => channel.ImportData(req), req, channelFactory);
                // After an import the whole cache is dropped, because cached objects may no longer
                // match the database; the next reads fetch fresh data.
                ClearObjectCache();
            }
            catch (FaultException<UserManagementFault> ex)
            {
                Logger.DoLog("Session.ImportData got UserManagementFault!", Logger.LogLevel.Error, ex);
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

        /// <summary>
        ///     Get the Settings for this instance.
        /// </summary>
        /// <returns>The Settings on success otherwise null.</returns>
        public Settings GetSettings()
        {
            Settings result = null;
            try
            {
                Logger.DoLog("Session.GetSettings() called.");
                result = ObjectCache.GetSettings();
                if (result != null)
                    return result;

                ChannelFactory<UserManagementSettings> channelFactory;
                var channel = GetChannel<UserManagementSettings>("Settings", out channelFactory);
                var req = new GetSettingsRequest();
                var response = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetSettings(req), req,
                    channelFactory);
                // The null-conditional operator lets a null response count as "no settings" rather
                // than throwing NullReferenceException.
                result = response?.Settings != null ? new Settings(response.Settings) : null;
                if (result != null) ObjectCache.AddOrUpdate(result);
            }
            catch (InvalidOperationException inx)
            {
                Logger.DoLog("Session.GetSettings() got exception! The UM_Settings table is empty.",
                    Logger.LogLevel.Info, inx);
                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session.GetSettings() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Session.GetSettings() finished, returning {0}", result);
            }
            return result;
        }

        /// <summary>
        ///     Set the Settings for this instance.
        /// </summary>
        /// <param name="settings">The settings to set.</param>
        /// <returns>True on success.</returns>
        public bool SetSettings(Settings settings)
        {
            try
            {
                Logger.DoLog("Session.SetSettings({0}) called.", settings);
                ChannelFactory<UserManagementSettings> channelFactory;
                var channel = GetChannel<UserManagementSettings>("Settings", out channelFactory);
                var req = new SettingsRequest
                {
                    Settings = new References.Settings()
                    {
                        EnforceInitialPasswordChange = settings.EnforceInitialPasswordChange,
                        MaximumPasswordAge = settings.MaximumPasswordAge,
                        MinimumPasswordLength = settings.MinimumPasswordLength,
                        LockoutThreshold = settings.LockoutThreshold
                    }
                };
                var response = EndpointCache.DoReliableCallFactory(UMID, next => channel.SetSettings(req), req,
                    channelFactory);
                var s = response.Settings != null
                    ? new Settings(response.Settings)
                    : null;
                if (s != null) ObjectCache.AddOrUpdate(s);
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

        /// <summary>
        ///     Justr calls GetAccount.  The goal is to keep a cache nice and clean considering that the objects in the cache will be updated via the
        ///     cached copy.
        /// </summary>
        /// <param name="name">The accountname name of the account to load.</param>
        /// <returns>The specified Account otherwise null on error.</returns>
        public Account ReloadAccount(string name)
        {
            try
            {
                name = name?.Trim();
                Logger.DoLog("Session.ReloadAccount({0}) called.", name);
                ChannelFactory<UserManagementAccount> channelFactory;
                var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                var req = new GetAccountRequest()
                {
                    Name = name
                };
                var a = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetAccount(next), new GetAccountRequest1(req), channelFactory);
                var account = a.Account != null ? new Account(a.Account) : null;
                if (account != null)
                {
                    // When the account is already cached, it is updated in place, so objects held
                    // by callers see the new data. Otherwise the fresh object is added.
                    if (ObjectCache.GetAccount(name) != null)
                    {
                        ObjectCache.UpdateAccount(a.Account);
                    }
                    else
                    {
                        ObjectCache.AddOrUpdate(account);
                    }
                }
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

        /// <summary>
        ///     Justr calls GetRole.  The goal is to keep a cache nice and clean considering that the objects in the cache will be updated via the
        ///     cached copy.
        /// </summary>
        /// <param name="name">The name of the role to load.</param>
        /// <returns>The specified Role otherwise null on error.</returns>
        public Role ReloadRole(string name)
        {
            try
            {
                name = name?.Trim();
                Logger.DoLog("Session.ReloadRole({0}) called.", name);
                ChannelFactory<UserManagementRole> channelFactory;
                var channel = GetChannel<UserManagementRole>("Role", out channelFactory);
                var req = new GetRoleRequest()
                {
                    Name = name
                };
                var r = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetRole(next), new GetRoleRequest1(req), channelFactory);
                var role = r.Role != null ? new Role(r.Role) : null;
                if (role != null)
                {
                    // This follows the same rule as ReloadAccount: a cached role is updated in
                    // place, and an uncached one is added.
                    if (ObjectCache.GetRole(name) != null)
                    {
                        ObjectCache.UpdateRole(r.Role);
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

        /// <summary>
        ///     This method is used to persist the information in the User Management Service.
        ///     When calling this method, the passed in BusinessEntity is sent to the User Management Service
        ///     and the new values are stored in the DB.
        /// </summary>
        /// <param name="objecttoUpdate">The object to be updated.</param>
        /// <exception cref="System.TimeoutException">
        ///     OIBUserManagement sdk thrown when the UM service can not be connected to
        ///     or reached.
        /// </exception>
        public void UpdateObject(object objecttoUpdate)
        {
            Logger.DoLog("Session.UpdateObject({0}) called.", objecttoUpdate);
            try
            {
                var account = objecttoUpdate as Account;
                if (account != null)
                {
                    ChannelFactory<UserManagementAccount> channelFactory;
                    var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                    var req = new UpdateAccountRequest
                    {
                        Account = account.DataContract
                    };
                    var ac = EndpointCache.DoReliableCallFactory(UMID, next => channel.UpdateAccount(req), req,
                        channelFactory);
                    if (ac.Account != null)
                    {
                        ObjectCache.UpdateAccount(ac.Account);
                    }
                    return;
                }

                var changedClaimType = objecttoUpdate as ClaimType;
                if (changedClaimType != null)
                {
                    ChannelFactory<UserManagementClaimType> channelFactory;
                    var channel = GetChannel<UserManagementClaimType>("ClaimType", out channelFactory);
                    var req = new UpdateClaimTypeRequest
                    {
                        ClaimType = changedClaimType.DataContract
                    };
                    var ct = EndpointCache.DoReliableCallFactory(UMID, next => channel.UpdateClaimType(req), req,
                        channelFactory);
                    if (ct.ClaimType != null)
                    {
                        ObjectCache.UpdateClaimType(ct.ClaimType);
                    }
                    return;
                }

                var pchanged = objecttoUpdate as Product;
                if (pchanged != null)
                {
                    ChannelFactory<UserManagementProduct> channelFactory;
                    var channel = GetChannel<UserManagementProduct>("Product", out channelFactory);
                    var req = new UpdateProductRequest
                    {
                        Product = pchanged.DataContract
                    };
                    // Product and credential updates do not refresh the cache from the response,
                    // unlike account, claim type and role updates.
                    EndpointCache.DoReliableCallFactory(UMID, next => channel.UpdateProduct(req), req, channelFactory);
                    return;
                }

                var changedRole = objecttoUpdate as Role;
                if (changedRole != null)
                {
                    ChannelFactory<UserManagementRole> channelFactory;
                    var channel = GetChannel<UserManagementRole>("Role", out channelFactory);
                    var req = new UpdateRoleRequest
                    {
                        Role = changedRole.DataContract
                    };
                    var r = EndpointCache.DoReliableCallFactory(UMID, next => channel.UpdateRole(req), req,
                        channelFactory);
                    if (r.Role != null)
                    {
                        ObjectCache.UpdateRole(r.Role);
                    }
                    return;
                }

                var credential = objecttoUpdate as Credential;
                if (credential != null)
                {
                    ChannelFactory<UserManagementCredential> channelFactory;
                    var channel = GetChannel<UserManagementCredential>("Credential", out channelFactory);
                    var req = new UpdateCredentialRequest
                    {
                        Credential = credential.DataContract
                    };
                    EndpointCache.DoReliableCallFactory(UMID, next => channel.UpdateCredential(req), req, channelFactory);
                    return;
                }
                // Unsupported types and null land here and throw ArgumentException.
                throw new ArgumentException("The object passed in is not of a type that is supported by this method.");
            }
            catch (TimeoutException toex)
            {
                // The original TimeoutException is only logged; the caller receives a new one with
                // a fixed message and no inner exception.
                Logger.DoLog("Session.UpdateObject got exception!", Logger.LogLevel.Error, toex);
                throw new TimeoutException(
                    "The User management service could not be contacted.  Please verify that the service is running");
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

        /// <summary>
        ///     Updates the password for the specified username.  Typically used for the RequestChallenge.
        /// </summary>
        /// <param name="oldPassword">The old password of the user.</param>
        /// <param name="newPassword">The new password of the user.</param>
        internal void UpdateCustomUserPassword(string userName, SecureString oldPassword, SecureString newPassword)
        {
            Logger.DoLog("Session.UpdateCustomUserPassword({0}, ***OldPW***, ***NewPW***) called.", userName);
            try
            {
                ChannelFactory<UserManagementCredential> channelFactory;
                var channel = GetChannel<UserManagementCredential>("Credential", out channelFactory);
                var req = new UpdateUserCredentialPasswordRequest
                {
                    UserName = userName,
                    OldPassword = PWEncryptor.EncryptString(PWEncryptor.ConvertToString(oldPassword)),
                    NewPassword = PWEncryptor.EncryptString(PWEncryptor.ConvertToString(newPassword))
                };
                EndpointCache.DoReliableCallFactory(UMID, next => channel.UpdateUserCredentialPassword(req), req,
                    channelFactory);
            }
            catch (TimeoutException toex)
            {
                // As in UpdateObject, the timeout is rethrown with a fixed message, and the
                // original is kept only in the log.
                Logger.DoLog("Session.UpdateCustomUserPassword got exception!", Logger.LogLevel.Error, toex);
                throw new TimeoutException(
                    "The User management service could not be contacted.  Please verify that the service is running");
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

        internal bool IsWindowsCredentialUnique(string userName)
        {
            ChannelFactory<UserManagementCredential> channelFactory;

            var channel = GetChannel<UserManagementCredential>("Credential", out channelFactory);

            var req = new CheckUniqueUserIdRequest
            {
                UserId = userName
            };
            // The result comes straight from the service on every call; nothing is cached.
            return EndpointCache.DoReliableCallFactory(UMID, next => channel.CheckUniqueUserId(next), new CheckUniqueUserIdRequest1(req),
                channelFactory).IsUnique;
        }

        /// <summary>
        ///     This method should only be used when retrieving an account associated with a credential by the user management
        ///     services.
        ///     Though the method will still work it is recommended that the method
        ///     <see cref=" ProductSession.GetAccountForUserName(String clearUsername)" /> is used instead.
        ///     The method GetAccountForUserId ignores the active product and simply returns the first account corresponding to the
        ///     Windows user id.
        ///     <see cref=" ProductSession.GetAccountForUserName(String clearUsername)" /> uses the user id to locate the account,
        ///     but only returns it if it was found in the context of the current product.
        /// </summary>
        /// <param name="userid">The user name for the credential</param>
        /// <returns>The first account with the Windows credential for the user name specified.</returns>
        internal Account GetAccountForUserId(string userid)
        {
            Account account = null;
            try
            {
                userid = userid?.Trim();
                Logger.DoLog("Session.GetAccountForUserId({0}) called.", userid);
                ChannelFactory<UserManagementAccount> channelFactory;
                var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                var req = new GetAccountForUserIdRequest()
                {
                    UserId = userid
                };
                var a = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetAccountForUserId(req), req,
                    channelFactory);
                account = a.Account != null ? new Account(a.Account) : null;
                if (account != null)
                {
                    ObjectCache.AddOrUpdate(account);
                }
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
            return account;
        }

        /// <summary>
        ///     Gets an Account with the specified user id from a User Name Password Credential..
        /// </summary>
        /// <param name="userid">The user id for the user name and password credential.</param>
        /// <returns>The specified Account otherwise null on error.</returns>
        internal Account GetAccountForUserNamePasswordCredential(string userid)
        {
            Account account = null;
            try
            {
                userid = userid?.Trim();
                Logger.DoLog("Session.GetAccountForUserNamePasswordCredential({0}) called.", userid);
                ChannelFactory<UserManagementAccount> channelFactory;
                var channel = GetChannel<UserManagementAccount>("Account", out channelFactory);
                var req = new GetAccountsForCustomUserIdRequest()
                {
                    UserId = userid
                };
                var a = EndpointCache.DoReliableCallFactory(UMID,
                    next => channel.GetAccountsForCustomUserId(req), req, channelFactory);
                foreach (var accnt in a.Accounts)
                {
                    // If the first account is already cached, the cached instance is returned and
                    // the server's copy is discarded.
                    account = ObjectCache.GetAccount(accnt.Id);
                    if (account != null)
                    {
                        return account;
                    }
                    account = new Account(accnt);
                    ObjectCache.AddOrUpdate(account);
                    // Only the first account the service returns is used; any further matches are
                    // ignored.
                    break; // break out of the foreach and return
                }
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
            return account;
        }

        /// <summary>
        ///     Gets an List of all of the ClaimTypes.
        /// </summary>
        /// <returns>A list of all of the ClaimTypes.</returns>
        internal IEnumerable<ClaimType> GetAllClaimTypes()
        {
            var lclaimTypes = new List<ClaimType>();
            Logger.DoLog("Session.GetAllClaimTypes called.");
            try
            {
                ChannelFactory<UserManagementClaimType> channelFactory;
                var channel = GetChannel<UserManagementClaimType>("ClaimType", out channelFactory);
                var req = new GetAllClaimTypesRequest();
                var response = EndpointCache.DoReliableCallFactory(UMID,
                    next => channel.GetAllClaimTypes(next), new GetAllClaimTypesRequest1(req), channelFactory);
                foreach (var ct in response.ClaimTypes)
                {
                    // An already cached claim type is returned as it is and is not replaced by the
                    // server's copy, so existing references stay valid.
                    var claimType = ObjectCache.GetClaimType(ct.Id);
                    if (claimType == null)
                    {
                        claimType = new ClaimType(ct);
                        ObjectCache.AddOrUpdate(claimType);
                    }
                    lclaimTypes.Add(claimType);
                }
                return lclaimTypes;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session.GetAllClaimTypes got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Session.GetAllClaimTypes() finished, retuning {0}.", lclaimTypes.Log());
            }
        }


        private static void ObjectCache_CacheUpdated()
        {
            // CacheUpdated is a static event, so subscribers are notified regardless of which
            // Session instance existed when they subscribed.
            if (CacheUpdated != null)
            {
                CacheUpdated();
            }
        }

        #region ** Private stuff **

        /// <summary>
        ///     Returns a channel factory for the specified endpoint.
        /// </summary>
        /// <returns>A ChannelFactory</returns>
        internal static T GetChannel<T>(string name, out ChannelFactory<T> factory)
        {
            // The dictionary is shared by every channel type and every thread, so lookups and
            // inserts are done under its own lock.
            lock (ChannelFactories)
            {
                if (!ChannelFactories.ContainsKey(name))
                {
                    factory = ProxyEndpointHelper.GetChannelFactory<T>(name);
                    ChannelFactories.Add(name, factory);
                }
                else
                {
                    // Factories are keyed by name only, so a name must always be requested with
                    // the same contract type T; otherwise this cast throws InvalidCastException.
                    factory = (ChannelFactory<T>)ChannelFactories[name];
                }
            }
            // Only the factory is cached here; the channel itself comes from EndpointCache under
            // UMID, which is what ReleaseAllChannels(UMID, ...) in Dispose releases.
            return EndpointCache.GetChannel(UMID, factory, Logger.LogLevel.Warn);
        }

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
            // Unlike GetChannel, this returns a bare channel that the caller owns and must close.
            return factory.CreateChannel();
        }

        private void Dispose(bool disposing)
        {
            try
            {
                Logger.DoLog("Session.Dispose({0}) called", disposing);
                ObjectCache.CacheUpdated -= ObjectCache_CacheUpdated;
                // Clearing the singleton here means the next GetInstance call builds a new
                // Session, with a new timer and a newly captured SynchronizationContext.
                s_session = null;
                if (_timerCheckAlive != null)
                {
                    _timerCheckAlive.Enabled = false;
                    // Unsubscribing as well as disabling the timer means a tick that is still
                    // pending finds no handler.
                    _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
                }
                EndpointCache.ReleaseAllChannels(UMID, TimeSpan.FromSeconds(1), false);
                // The channel factories are static, so disposing one Session closes the factories
                // for all users of this class. They are then rebuilt lazily by GetChannel.
                foreach (var channelFactory in ChannelFactories)
                {
                    EndpointHelper.CloseCommunicationObject(channelFactory.Value, TimeSpan.FromSeconds(1));
                }
                ChannelFactories.Clear();
                if (disposing)
                {
                    // The finalizer is suppressed only on an explicit Dispose. When the finalizer
                    // itself runs, the same cleanup has already happened through Dispose(false).
                    GC.SuppressFinalize(this);
                }
                _disposed = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Dispose", Logger.LogLevel.Error, ex);
            }
        }

        private void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                if (ServiceReconnect != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        // SynchronizationContext.Post is asynchronous, so this thread releases
                        // _checkAliveLock without waiting for the handler on the context's thread.
                        // Handler exceptions are logged there.
                        _sync.Post(delegate
                        {
                            try
                            {
                                ServiceReconnect?.Invoke(ProxyEndpointHelper.UmBaseEndpoint, strComment);
                            }
                            catch (Exception handlerEx)
                            {
                                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + handlerEx, Logger.LogLevel.Error);
                            }
                        }, null);
                    }
                    else
                    {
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
                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Post(delegate
                        {
                            try
                            {
                                ServiceUnreachable?.Invoke(ProxyEndpointHelper.UmBaseEndpoint, strComment);
                            }
                            catch (Exception handlerEx)
                            {
                                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + handlerEx, Logger.LogLevel.Error);
                            }
                        }, null);
                    }
                    else
                    {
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
            // This lock serialises timer ticks and explicit CheckAlive calls, so the alive flag,
            // the process id and the events are never updated by two checks at once.
            lock (_checkAliveLock)
            {
                UserManagementAdmin adminService = null;
                try
                {
                    // The check uses its own channel from the factory, not one from EndpointCache,
                    // so it does not disturb the channels used for normal calls. That is also why
                    // it is always closed in the finally block.
                    adminService = GetNewChannel<UserManagementAdmin>("Admin");

                    //fire it back up...we've obviously got an admin service object that we can use.....
                    adminService.OpenCommunicationObject(TimeSpan.FromSeconds(5));
                    var pid = adminService.CheckAlive();

                    // ServiceReconnect fires only on the change from unreachable to reachable, so
                    // repeated successful checks raise nothing.
                    if (!IsServiceAlive)
                    {
                        IsServiceAlive = true;
                        FireServiceReconnectEvent("");
                        Logger.DoLog("UMProxy CheckAlive() we are reconnected now.", Logger.LogLevel.Info);
                    }
                    // _workerProcessId starts at -1, so the first successful check logs the id.
                    // After that, a different id means the service process was restarted since the
                    // last check.
                    if (_workerProcessId != pid)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, _workerProcessId != -1
                            ? $"UMProxy.CheckAlive() got new ProcessID of User Manager Service: '{pid}' old id: {_workerProcessId}, service was restarted: "
                            : $"UMProxy.CheckAlive() got ProcessID of User Manager Service: '{pid}'");
                    }
                    _workerProcessId = pid;
                }
                catch (ActionNotSupportedException)
                {
                    // _checkAliveImplemented is passed by ref into the timer helper, so clearing
                    // it here is how the helper learns that further CheckAlive calls should stop.
                    // IsServiceAlive is left as it was, and no event fires.
                    _checkAliveImplemented = false;
                    Logger.DoLog("CheckAlive(), got ActionNotSupportedException, disabling CheckAlive calls now...");
                }
                catch (Exception ex)
                {
                    // ServiceUnreachable fires only on the change from reachable to unreachable,
                    // and only that first failure is logged; later failures while the service is
                    // down stay silent.
                    if (IsServiceAlive)
                    {
                        Logger.DoLog("UMProxy CheckAlive() got exception: " + ex, Logger.LogLevel.Warn);
                        IsServiceAlive = false;
                        FireServiceUnreachableEvent(ex.ToString());
                    }
                }
                finally
                {
                    EndpointHelper.CloseChannel(adminService);
                }
            }
        }

        private static OIBCoreAndDbInfo GetOIBCoreAndDbInfo()
        {
            try
            {
                Logger.DoLog("Session.GetOIBCoreAndDbInfo() called.");
                ChannelFactory<UserManagementAdmin> channelFactory;
                var channel = GetChannel<UserManagementAdmin>("Admin", out channelFactory);
                var req = new GetOIBCoreAndDbInfoRequest();
                var p = EndpointCache.DoReliableCallFactory(UMID, next => channel.GetOIBCoreAndDbInfo(req), req,
                    channelFactory);
                // A null response or payload yields an empty OIBCoreAndDbInfo, so callers of the
                // property never see null.
                return p?.OIBCoreAndDbInfo != null ? new OIBCoreAndDbInfo(p.OIBCoreAndDbInfo) : new OIBCoreAndDbInfo();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed here. The property getter therefore never throws
                // because of the service.
                Logger.DoLog("Session.GetOIBCoreAndDbInfo() got exception!", Logger.LogLevel.Error, ex);
            }
            return new OIBCoreAndDbInfo();
        }

        private void StartCheckAliveTimer()
        {
            // Starting from true means a failed first check raises ServiceUnreachable, while a
            // successful one raises no ServiceReconnect, because events fire only when the state
            // changes.
            IsServiceAlive = true;
            // The interval comes from EndpointHelper.CheckAliveFrequency and is set once, when the
            // session is built.
            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            // The first check runs at once, on the thread that builds the Session, so
            // IsServiceAlive reflects a real call before GetInstance returns instead of waiting
            // one timer interval.
            timerCheckAlive_OnElapsed(null, null);
        }

        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
        {
            // A tick already queued when Dispose runs returns here, so no check is made against
            // released channels.
            if (_disposed)
                return;

            // The timer helper receives the implemented flag by reference, so a check that sets it
            // to false can stop further ticks.
            _timerCheckAlive.ExecuteTimerMethodSafeEnable(InternalCallCheckAlive, ref _checkAliveImplemented);
        }

        #endregion

    }
}
