/*
 * Supplies the LineControl proxy with WCF channel factories, bindings and callback addresses.
 * Every setting is read lazily from application settings under one key prefix and cached in static
 * fields. Timeouts and certificate parameters feed the BindingParameters that the
 * GetChannelFactory overloads build, and those factories then get user-management and
 * well-known-application endpoint behaviors. Callback and client certificate settings fall back to
 * central parameters when no certificate value is configured. Endpoints whose address ends with
 * "secure" get transport or message security with certificate or Windows client credentials, and
 * the static setters override cached configuration values.
 */
using System;
using System.IdentityModel.Selectors;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy
{
    internal class ProxyEndpointHelper : EndpointHelper
    {
        #region Constructors & statics
        /// <summary>
        /// TimeSpan.Zero marks a timeout as not yet read, so a setting that yields zero is looked
        /// up again on every access instead of being cached.
        /// </summary>
        private static TimeSpan s_tsReceiveTimeout = TimeSpan.Zero;
        private static TimeSpan s_tsOpenTimeout = TimeSpan.Zero;
        private static TimeSpan s_tsCloseTimeout = TimeSpan.Zero;
        private static TimeSpan s_tsSendTimeout = TimeSpan.Zero;
        private static string s_strGlobalServiceEndpoint;
        private static string s_strCallbackEndpointBase;

        /// <summary>
        /// Null means not yet read; the nullable fields below use HasValue the same way to load
        /// once and then reuse the value.
        /// </summary>
        private static string s_callbackCertificateValue;
        private static StoreLocation? s_callbackCertificateStoreLocation;
        private static X509FindType? s_callbackCertificateX509FindType;
        private static StoreName? s_callbackCertificateStoreName;

        private static string s_clientCertificateValue;
        private static StoreLocation? s_clientCertificateStoreLocation;
        private static X509FindType? s_clientCertificateX509FindType;
        private static StoreName? s_clientCertificateStoreName;

        /// <summary>
        /// Prefix for every setting key this class reads; the endpoint key, for example, becomes
        /// "Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Endpoint".
        /// </summary>
        private const string AppSettingsPrepender = "Cyretix.As.Oib.SiplacePro.LineControl.Proxy";
        #endregion

        #region Properties
        internal static ServiceSecurityParameters CallbackSecurityParameters
        {
            get
            {
                // If the Callback credentials are specified then use those - otherwise use the central callback credentials
                // which may or may not have been defined
                if (CallbackSecurityEnabled)
                {
                    // A new parameters object is built on each read from the four cached callback
                    // certificate settings.
                    return new ServiceSecurityParameters(CallbackCertificateStoreLocation, CallbackCertificateStoreName,
                                                         CallbackCertificateX509FindType, CallbackCertificateValue);
                }
                return CentralCallbackSecurityParameters;
            }
        }
        /// <summary>
        /// A null or empty certificate value disables callback-specific security and selects the
        /// central callback parameters.
        /// </summary>
        internal static bool CallbackSecurityEnabled => !String.IsNullOrEmpty(CallbackCertificateValue);

        internal static string CallbackCertificateValue
        {
            get
            {
                // A null result from the lookup is not cached, so the setting is read again next
                // time; an empty string is cached.
                return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetCallbackCertificateValue(AppSettingsPrepender));
            }
            set { s_callbackCertificateValue = value; }
        }

        internal static StoreLocation CallbackCertificateStoreLocation
        {
            get
            {
                // Loaded once; a value assigned through the setter replaces the configured one and
                // prevents the lookup.
                if (!s_callbackCertificateStoreLocation.HasValue)
                    s_callbackCertificateStoreLocation = GetCallbackCertificateStoreLocation(AppSettingsPrepender);
                return s_callbackCertificateStoreLocation.Value;
            }
            set { s_callbackCertificateStoreLocation = value; }
        }

        internal static X509FindType CallbackCertificateX509FindType
        {
            get
            {
                if (!s_callbackCertificateX509FindType.HasValue)
                    s_callbackCertificateX509FindType = GetCallbackCertificateX509FindType(AppSettingsPrepender);
                return s_callbackCertificateX509FindType.Value;
            }
            set { s_callbackCertificateX509FindType = value; }
        }

        internal static StoreName CallbackCertificateStoreName
        {
            get
            {
                if (!s_callbackCertificateStoreName.HasValue)
                    s_callbackCertificateStoreName = GetCallbackCertificateStoreName(AppSettingsPrepender);
                return s_callbackCertificateStoreName.Value;
            }
            set { s_callbackCertificateStoreName = value; }
        }

        internal static string CallbackCertificateCommonName
        {
            get
            {
                // The prefix test ignores case, so "cn=Line" yields "Line"; a value without the
                // CN= prefix, such as a thumbprint, yields an empty string.
                if (CallbackSecurityEnabled && CallbackCertificateValue.ToUpperInvariant().StartsWith("CN="))
                    return CallbackCertificateValue.Substring(3);
                return string.Empty;
            }
        }

        internal static ServiceSecurityParameters ClientSecurityParameters
        {
            get
            {
                // A per-proxy client certificate value takes precedence; without one the central
                // client parameters are returned unchanged.
                return string.IsNullOrEmpty(ClientCertificateValue)
                    ? CentralClientSecurityParameters
                    : new ServiceSecurityParameters(ClientCertificateStoreLocation, ClientCertificateStoreName,
                                                    ClientCertificateX509FindType, ClientCertificateValue);
            }
        }

        internal static string ClientCertificateValue
        {
            get
            {
                return s_clientCertificateValue ?? (s_clientCertificateValue = GetClientCertificateValue(AppSettingsPrepender));
            }
            set { s_clientCertificateValue = value; }
        }

        internal static string ClientCertificateCommonName
        {
            get
            {
                // This prefix test is case-sensitive, so "cn=Line" gives an empty string here
                // while CallbackCertificateCommonName accepts it.
                if (!string.IsNullOrEmpty(ClientCertificateValue)
                    && ClientCertificateValue.StartsWith("CN="))
                    return ClientCertificateValue.Substring(3);
                return string.Empty;
            }
        }

        internal static StoreLocation ClientCertificateStoreLocation
        {
            get
            {
                if (!s_clientCertificateStoreLocation.HasValue)
                    s_clientCertificateStoreLocation = GetClientCertificateStoreLocation(AppSettingsPrepender);
                return s_clientCertificateStoreLocation.Value;
            }
            set { s_clientCertificateStoreLocation = value; }
        }

        internal static X509FindType ClientCertificateX509FindType
        {
            get
            {
                if (!s_clientCertificateX509FindType.HasValue)
                    s_clientCertificateX509FindType = GetClientCertificateX509FindType(AppSettingsPrepender);
                return s_clientCertificateX509FindType.Value;
            }
            set { s_clientCertificateX509FindType = value; }
        }

        internal static StoreName ClientCertificateStoreName
        {
            get
            {
                if (!s_clientCertificateStoreName.HasValue)
                    s_clientCertificateStoreName = GetClientCertificateStoreName(AppSettingsPrepender);
                return s_clientCertificateStoreName.Value;
            }
            set { s_clientCertificateStoreName = value; }
        }

        /// <summary>
        /// Read once with an empty default; since an empty string is not null it stays cached, and
        /// an empty value makes GetCallbackAddress use the per-service endpoint setting.
        /// </summary>
        internal static string CallbackEndpointBase => s_strCallbackEndpointBase ??
                                  (s_strCallbackEndpointBase = GetAppSettingString(AppSettingsPrepender + ".CallbackEndpointBase", ""));

        /// <summary>
        /// Base address that the GetChannelFactory overload extends with an optional path segment
        /// when no explicit endpoint is passed.
        /// </summary>
        internal static string GlobalServiceEndpoint => s_strGlobalServiceEndpoint ??
                                  (s_strGlobalServiceEndpoint = GetAppSettingString(AppSettingsPrepender + ".Endpoint", ""));

        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                if (s_tsReceiveTimeout == TimeSpan.Zero)
                {
                    // The second argument is the default handed to GetTS: MaxValue for receive,
                    // one minute for open and close, one hour for send.
                    s_tsReceiveTimeout = GetTS(AppSettingsPrepender + ".ReceiveTimeout", TimeSpan.MaxValue);
                }
                return s_tsReceiveTimeout;
            }
        }
        internal static TimeSpan OpenTimeout
        {
            get
            {
                if (s_tsOpenTimeout == TimeSpan.Zero)
                {
                    s_tsOpenTimeout = GetTS(AppSettingsPrepender + ".OpenTimeout", TimeSpan.FromMinutes(1));
                }
                return s_tsOpenTimeout;
            }
        }
        internal static TimeSpan CloseTimeout
        {
            get
            {
                if (s_tsCloseTimeout == TimeSpan.Zero)
                {
                    s_tsCloseTimeout = GetTS(AppSettingsPrepender + ".CloseTimeout", TimeSpan.FromMinutes(1));
                }
                return s_tsCloseTimeout;
            }
        }
        internal static TimeSpan SendTimeout
        {
            get
            {
                if (s_tsSendTimeout == TimeSpan.Zero)
                {
                    s_tsSendTimeout = GetTS(AppSettingsPrepender + ".SendTimeout", TimeSpan.FromHours(1));
                }
                return s_tsSendTimeout;
            }
        }
        #endregion

        #region Methods

        internal static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, bool bReliable)
        {
            var bUseSecureBinding = strEndpoint != null && strEndpoint.ToLowerInvariant().EndsWith("secure");
            return CreateBindingFromEndpointString(strEndpoint, strBinding, CloseTimeout, OpenTimeout,
                ReceiveTimeout, SendTimeout, bReliable, false, false, TcpListenBackLogSize, bUseSecureBinding, true);
        }



        internal static string GetCallbackAddress(string strAppender)
        {
            string strCallbackEndpoint = null;
            // Without a configured base, only "DownloadReceiver" resolves, through its own
            // service-endpoint setting; any other appender returns null.
            if (string.IsNullOrEmpty(CallbackEndpointBase))
            {
                if (strAppender == "DownloadReceiver")
                    strCallbackEndpoint = GetServiceEndpoint(AppSettingsPrepender + ".Business.Services.DownloadReceiver");
            }
            else
            {
                strCallbackEndpoint = CallbackEndpointBase + "/" + strAppender;
            }

            return strCallbackEndpoint;
        }

        internal static ChannelFactory<T> GetChannelFactory<T>(string strName, string strEndpoint, string appender = null)
        {
            // An explicit endpoint is used as given and the name and appender are ignored;
            // otherwise the global endpoint plus optional appender is paired with the
            // configuration name.
            if (strEndpoint != null)
            {
                BindingParameters bp = new BindingParameters(strEndpoint);
                bp.CloseTimeout = CloseTimeout;
                bp.OpenTimeout = OpenTimeout;
                bp.SendTimeout = SendTimeout;
                bp.ReceiveTimeout = ReceiveTimeout;
                bp.ClientCertificateParameters = ClientSecurityParameters;
                // Uri.UriSchemeHttp is "http", so this prefix test also matches "https" addresses
                // and turns on reliable sessions for both; net.tcp addresses leave Reliable
                // untouched.
                if (strEndpoint.StartsWith(Uri.UriSchemeHttp))
                    bp.Reliable = true;
                ChannelFactory<T> tcf = GetChannelFactoryInternal<T>(bp);
                CredentialManager.AddUMEndpointBehaviorToFactory(tcf);                // Attach user behavior to foster user actions   
                AddWellKnownApplicationBehavior(tcf.Endpoint);                        // Register your application with Machine Monitoring Endpoint
                return tcf;
            }            
            else
            {
                string strSubEndpoint = GlobalServiceEndpoint;
                if (!string.IsNullOrEmpty(appender))
                    strSubEndpoint = strSubEndpoint + "/" + appender;
                BindingParameters bp = new BindingParameters(strSubEndpoint, strName);
                bp.CloseTimeout = CloseTimeout;
                bp.OpenTimeout = OpenTimeout;
                bp.SendTimeout = SendTimeout;
                bp.ReceiveTimeout = ReceiveTimeout;
                bp.ClientCertificateParameters = ClientSecurityParameters;
                if (strSubEndpoint.StartsWith(Uri.UriSchemeHttp))
                    bp.Reliable = true;
                ChannelFactory<T> tcf = GetChannelFactoryInternal<T>(bp);
                CredentialManager.AddUMEndpointBehaviorToFactory(tcf);                // Attach user behavior to foster user actions
                AddWellKnownApplicationBehavior(tcf.Endpoint);                        // Register your application with Machine Monitoring Endpoint
                return tcf;
            }
        }

        internal static ChannelFactory<T> GetChannelFactory<T>(string strName)
        {
            // Passes an empty address, so the name is the only locator handed to
            // GetChannelFactoryInternal; unlike the other overload, no http check sets
            // reliability.
            var tcf = GetChannelFactoryInternal<T>(
                new BindingParameters("", strName) { CloseTimeout = CloseTimeout, OpenTimeout = OpenTimeout, SendTimeout = SendTimeout, ReceiveTimeout = ReceiveTimeout, ClientCertificateParameters = ClientSecurityParameters }
                );
            CredentialManager.AddUMEndpointBehaviorToFactory(tcf);                // Attach user behavior to foster user actions   
            AddWellKnownApplicationBehavior(tcf.Endpoint);                        // Register your application with Machine Monitoring Endpoint

            return tcf;
        }

        /// <summary>
        /// Creates a channel factory for the <see cref="EndpointAddress"/> - sets the security options so that they
        /// are appropriate if the endpoint contains the word Secure e.g. net.tcp://myservice.com/myservice/secure or
        /// net.tcp://localhost:8891/ValvirioPro.LineControl.Proxy.Business/DownloadReceiver/Secure. If the application
        /// has client certificates configured then use those - otherwise default to windows authentication
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="binding"></param>
        /// <returns></returns>
        internal static ChannelFactory<T> GetChannelFactory<T>(EndpointAddress endpointAddress, Binding binding)
        {
            // Like CreateBindingFromEndpointString, this suffix check ignores case, so both
            // "Secure" and "secure" turn on security.
            bool secureBinding = endpointAddress.ToString().ToLowerInvariant().EndsWith("secure");

            // Configure the Authentication and Authorization options
            if (binding is NetTcpBinding binding1 && secureBinding)
            {
                // Net.tcp gets transport security with encryption and signing, and the client
                // credential type follows whether the client parameters ask for a certificate.
                binding1.Security.Mode = SecurityMode.Transport;
                binding1.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
                binding1.Security.Transport.ClientCredentialType = ClientSecurityParameters != null && ClientSecurityParameters.UseCertificate
                                                                       ? TcpClientCredentialType.Certificate
                                                                       : TcpClientCredentialType.Windows;
            }
            else if (binding is WSHttpBinding httpBinding && secureBinding)
            {
                // WSHttp gets message-level security instead; bindings of any other type, and
                // addresses without the suffix, are left as passed in.
                httpBinding.Security.Mode = SecurityMode.Message;
                httpBinding.Security.Message.ClientCredentialType = ClientSecurityParameters != null && ClientSecurityParameters.UseCertificate
                                                                        ? MessageCredentialType.Certificate
                                                                        : MessageCredentialType.Windows;
            }

            // Create the factory
            var channelFactory = new ChannelFactory<T>(binding, CreateEndpointAddress(endpointAddress.ToString(), secureBinding));

            // If the binding was configured to be Secure and the chanelFactory has its credentials defined
            // then set them to be appropriate for our application
            if (secureBinding && channelFactory.Credentials != null)
            {
                // Revocation checking is switched off for the service certificate presented to
                // this factory.
                channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                // Applies the client certificate or Windows settings from ClientSecurityParameters
                // to the factory credentials; this block runs only for secure addresses.
                SetClientAuthentication(ClientSecurityParameters, channelFactory.Credentials);

                // Register your application with Machine Monitoring Endpoint
                AddWellKnownApplicationBehavior(channelFactory.Endpoint);
            }

            // Unlike the other overloads, this one attaches no user-management behavior and adds
            // the well-known-application behavior only for secure addresses.
            return channelFactory;
        }
        #endregion
    }
}
