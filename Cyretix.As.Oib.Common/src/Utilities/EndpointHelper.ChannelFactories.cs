/*
 * Builds, describes and tears down the WCF objects the program talks through: ChannelFactory and
 * DuplexChannelFactory instances created from an endpoint string, a configuration name, a
 * ServiceEndpoint or a BindingParameters object, plus service hosts and client channels. Each
 * factory path applies timeouts and, where security is on, switches off service certificate
 * revocation checking, sets the MSMQ service certificate and in some overloads hands client
 * certificate parameters to SetClientAuthentication, then passes the factory through
 * ApplyDefaultBehaviors before returning it. Secure endpoint addresses carry a DNS identity built
 * from ServiceCertificateName and cached in a static field, except for net.pipe addresses. Closing
 * goes through CloseCommunicationObject, which falls back to Abort, and the helpers that catch
 * exceptions return default or null instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.Common.Utilities
{
    public partial class EndpointHelper
    {
        /// <summary>
        /// Produces a one-line readable summary of a binding for logs: the transport-specific part
        /// (port sharing, keep-alive, reliable session settings) followed by the four timeouts. Any
        /// exception while reading properties is swallowed and the text built so far is returned,
        /// so a partial string is possible. A null binding yields a fixed message rather than an
        /// empty string.
        /// </summary>
        public static string GetBindingInfo(Binding binding)
        {
            if (binding == null)
                return "Binding is null";

            var bindingInfo = new StringBuilder();

            try
            {
                // No more than one of these casts can succeed for a given binding, because
                // CustomBinding, NetTcpBinding and WSHttpBinding are unrelated types; the other
                // two stay null and their blocks are skipped.
                var customBinding = binding as CustomBinding;
                var netTcpBinding = binding as NetTcpBinding;
                var wsHttpBinding = binding as WSHttpBinding;
                if (netTcpBinding != null)
                {
                    bindingInfo.AppendFormatSafe("{0}:{1}", 
                        binding.GetType().Name,
                        netTcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                    // The reliable session text is appended directly after the port-sharing text,
                    // with no separator between them.
                    if (netTcpBinding.ReliableSession.Enabled)
                        bindingInfo.AppendFormatSafe("Reliable enabled, Ordered: {0}, Inactivity Timeout: {1}", 
                            netTcpBinding.ReliableSession.Ordered, 
                            netTcpBinding.ReliableSession.InactivityTimeout);
                        
                }

                // Any binding other than WSHttpBinding, including NetTcpBinding, takes the else
                // branch; for a non-custom binding customBinding is null, all three lookups below
                // are null, and only the type name is appended there.
                if (wsHttpBinding != null)
                {
                    if (wsHttpBinding.ReliableSession.Enabled)
                        bindingInfo.AppendFormatSafe("Reliable enabled, Ordered: {0}, Inactivity Timeout: {1}",
                            wsHttpBinding.ReliableSession.Ordered,
                            wsHttpBinding.ReliableSession.InactivityTimeout);                   
                }
                else
                {
                    // Elements.Find returns the first element of the requested type or null; the
                    // null-conditional keeps all three results null when the binding is not a
                    // CustomBinding.
                    var tcpBinding = customBinding?.Elements.Find<TcpTransportBindingElement>();
                    var httpBinding = customBinding?.Elements.Find<HttpTransportBindingElement>();
                    var reliableBinding = customBinding?.Elements.Find<ReliableSessionBindingElement>();

                    // A TCP transport takes precedence over HTTP; a custom binding with neither is
                    // reported by its type name alone.
                    if (tcpBinding != null)
                    {
                        bindingInfo.AppendFormatSafe("{0}:{1}",
                            binding.GetType().Name,
                            tcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                    }
                    else if (httpBinding != null)
                    {
                        bindingInfo.AppendFormatSafe("{0}: Keep Alive enabled: {1}",
                                binding.GetType().Name,
                                httpBinding.KeepAliveEnabled);
                    }
                    else
                    {
                        bindingInfo.AppendFormatSafe("{0}", binding.GetType().Name);
                    }

                    // Reliable session settings of a custom binding are appended after its
                    // transport text, whatever the transport is.
                    if (reliableBinding != null)
                        bindingInfo.AppendFormatSafe("Reliable enabled, Ordered: {0}, Inactivity Timeout: {1}",
                            reliableBinding.Ordered,
                            reliableBinding.InactivityTimeout);
                }

                // Timeouts are appended for every binding type using TimeSpan's default format,
                // e.g. ", OpenTimeout: 00:01:00" for a one-minute open timeout.
                bindingInfo.AppendFormatSafe(", OpenTimeout: {0}", binding.OpenTimeout);
                bindingInfo.AppendFormatSafe(", SendTimeout: {0}", binding.SendTimeout);
                bindingInfo.AppendFormatSafe(", CloseTimeout: {0}", binding.CloseTimeout);
                bindingInfo.AppendFormatSafe(", ReceiveTimeout: {0}", binding.ReceiveTimeout);
            }
            catch
            {
            }

            return bindingInfo.ToString();
        }

        /// <summary>
        /// Decides whether a host name refers to this machine. Names are compared
        /// case-insensitively with "localhost", MachineName and FullyQualifiedMachineName; any
        /// other input counts only if it parses as an IP address that is a loopback or equals one
        /// of the addresses from GetIpAddresses. A non-IP name other than those three returns false
        /// without any lookup.
        /// </summary>
        public static bool IsLocalhost(string hostName)
        {
            // Null or empty input is treated as not local instead of throwing.
            if (string.IsNullOrEmpty(hostName))
                return false;

            if (hostName.ToLowerInvariant() == "localhost")
                return true;

            // The null-conditional covers an unset MachineName; null on the right never equals the
            // lowercased non-empty input.
            if (hostName.ToLowerInvariant() == MachineName?.ToLowerInvariant())
                return true;

            if (hostName.ToLowerInvariant() == FullyQualifiedMachineName?.ToLowerInvariant())
                return true;

            IPAddress tempAddress;
            if (IPAddress.TryParse(hostName, out tempAddress))
            {
                if (IPAddress.IsLoopback(tempAddress))
                    return true;

                // Let's check all the IP address of this system
                var addresses = GetIpAddresses();
                foreach (var address in addresses)
                {
                    // IPAddress.Equals compares address family as well as bytes, so an IPv4
                    // address does not match its IPv4-mapped IPv6 form.
                    if (tempAddress.Equals(address))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies the default behaviors and then opens the host, logging before and after.
        /// Behaviors have to be added before Open, because WCF builds the service runtime from the
        /// host description when it opens. A null host only produces a warning; an exception from
        /// Open reaches the caller after the "Opening" entry has been logged.
        /// </summary>
        public static void OpenServiceHost(ServiceHost host, bool logAsInfo = true)
        {
            if (host != null)
            {
                ApplyDefaultBehaviors(host);
                // The description is computed once and reused in both log entries so they describe
                // the same host.
                var serviceHostInfo = GetServiceHostInfo(host);
                // GetCallingAssembly attributes the entry to the assembly that called this helper;
                // logAsInfo chooses between Info and Debug for the opening message.
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, logAsInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, $"Opening {serviceHostInfo}");
                host.Open();
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, $"Successfully opened {serviceHostInfo}");
            }
            else
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, "OpenServiceHost(): ServiceHost is null.");
            }
        }

        /// <summary>
        /// Exceptions from the close step are caught inside CloseCommunicationObject, which also
        /// raises the timeout to at least 500 ms, so the "Successfully closed" entry is logged even
        /// when the host ended up aborted instead of closed.
        /// </summary>
        public static void CloseServiceHost(ServiceHost host, TimeSpan closeTimeout, bool logAsInfo = true)
        {
            if (host != null)
            {
                var serviceHostInfo = GetServiceHostInfo(host);
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, logAsInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, $"Closing {serviceHostInfo}");
                CloseCommunicationObject(host, closeTimeout);
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, $"Successfully closed {serviceHostInfo}");
            }
            else
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "CloseServiceHost(): ServiceHost is null.");
            }
        }

        /// <summary>
        /// Accepts any object, typically a proxy from ChannelFactory.CreateChannel, and closes it
        /// only if it implements IClientChannel; anything else, including null, is ignored. The
        /// close uses the one-second default.
        /// </summary>
        public static void CloseChannel(object channel)
        {
            var clientChannel = channel as IClientChannel;
            if (clientChannel == null)
                return;

            CloseCommunicationObject(clientChannel);
        }

        /// <summary>
        /// Same as the single-argument form but with a caller-supplied timeout, which is still
        /// raised to at least 500 ms.
        /// </summary>
        public static void CloseChannel(object channel, TimeSpan timeSpan)
        {
            var clientChannel = channel as IClientChannel;
            if (clientChannel == null)
                return;

            CloseCommunicationObject(clientChannel, timeSpan);
        }

        /// <summary>
        /// Default close timeout of one second.
        /// </summary>
        public static void CloseCommunicationObject(ICommunicationObject comObject)
        {
            CloseCommunicationObject(comObject, TimeSpan.FromSeconds(1.0));
        }

        /// <summary>
        /// Closes a WCF communication object without letting the close hang or throw: the timeout
        /// is raised to at least 500 ms, a faulted object is aborted directly, and a failed Close
        /// falls back to Abort. Exceptions from these steps are caught; the label built first is
        /// used only in Trace output.
        /// </summary>
        public static void CloseCommunicationObject(ICommunicationObject comObject, TimeSpan timeSpan)
        {
            if (comObject == null)
                return;

            string sObjectName;

            var serviceHost = comObject as ServiceHost;
            if (serviceHost != null)
                sObjectName = "CloseCommunicationObject(ServiceHost): " + serviceHost.Description.ServiceType + " , ServiceHost Close: " + serviceHost.CloseTimeout;
            else
            {
                var clientChannel = comObject as IClientChannel;
                if (clientChannel != null)
                    sObjectName = "CloseCommunicationObject(IClientChannel): " + clientChannel.RemoteAddress.Uri;
                else
                {
                    var channelFactory = comObject as ChannelFactory;
                    if (channelFactory != null)
                        sObjectName = "CloseCommunicationObject(ChannelFactory): " + channelFactory.Endpoint.Address.Uri;
                    else
                        sObjectName = "CloseCommunicationObject(ICommunicationObject)";
                }
            }

            // do not let channel close hang, there seems to be some odd performance implications with WCF
            try
            {
                // Example: a 100 ms request becomes 500 ms, while the one-second default is kept
                // as it is.
                if (timeSpan < TimeSpan.FromMilliseconds(500))
                    timeSpan = TimeSpan.FromMilliseconds(500);

                // Close on a faulted WCF object throws, so faulted objects go straight to Abort in
                // the else branch.
                if (comObject.State != CommunicationState.Faulted)
                {
                    try
                    {
                        comObject.Close(timeSpan);
                    }
                    catch (Exception e)
                    {
                        // Log the exception
                        Trace.WriteLine(sObjectName + "  close got exception: " + e);
                        // Abort releases the object at once without the closing handshake, so it
                        // does not stay half-open after a failed or timed-out Close.
                        try
                        {
                            // Force Abort connection
                            comObject.Abort();
                        }
                        catch
                        {
                            // Bad luck!, Abort also caused issues!!! 
                        }
                        Trace.WriteLine(sObjectName + " after aborting.");
                    }
                }
                else
                {
                    try
                    {
                        comObject.Abort();
                    }
                    catch
                    {
                        // Bad luck!, Abort also caused issues!!! 
                    }
                }
            }
            catch
            {
                // really no more we can do
            }
        }


        /// <summary>
        /// Shortest overload: one-hour close, open and send timeouts and an unlimited receive
        /// timeout, with transaction flow, port sharing and security all off, passed down through
        /// the longer overloads.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName, string strEndpoint, bool bReliable)
        {
            return GetChannelFactoryInternal<T>(endpointConfigurationName,strEndpoint,bReliable,TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1));
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName, string strEndpoint, bool bReliable, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable, closeTimeout, openTimeout, receiveTimeout, sendTimeout, false, false);
        }

        /// <summary>
        /// Builds a factory from an existing ServiceEndpoint, such as one resolved from metadata.
        /// The endpoint's own Binding object is changed in place (timeouts, reliable session
        /// inactivity, defaults), so anything else holding that endpoint sees the changes. When the
        /// endpoint has no binding, factory stays null and that null is passed to
        /// ApplyDefaultBehaviors.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(ServiceEndpoint serviceEndpoint, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            ChannelFactory<T> factory = null;
            var binding = serviceEndpoint.Binding;

            if (binding != null)
            {
                // Security is inferred from the binding's mode: Transport for NetTcpBinding,
                // Message for WSHttpBinding and NetMsmqBinding. Other binding types leave it
                // false, so no credential settings are applied to them.
                var isSecureity = false;

                binding.CloseTimeout = closeTimeout;
                binding.OpenTimeout = openTimeout;
                binding.SendTimeout = sendTimeout;
                binding.ReceiveTimeout = receiveTimeout;

                var netTcpBinding = binding as NetTcpBinding;
                if (netTcpBinding != null)
                {
                    // Inactivity is fixed at 20 minutes whatever timeouts were passed in; it
                    // matters only if the binding's reliable session is enabled.
                    netTcpBinding.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(20);
                    isSecureity = (netTcpBinding.Security.Mode == SecurityMode.Transport);
                }

                var wsHttp = binding as WSHttpBinding;
                if (wsHttp != null)
                {
                    wsHttp.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(20);
                    isSecureity = (wsHttp.Security.Mode == SecurityMode.Message);
                }

                var nmb = binding as NetMsmqBinding;
                if (nmb != null)
                {
                    isSecureity = (nmb.Security.Mode == NetMsmqSecurityMode.Message);
                }

                SetDefaultBindingParameters(binding);

                factory = new ChannelFactory<T>(binding, serviceEndpoint.Address);
                // On the secure path, revocation checking of the service certificate is switched
                // off, and for MSMQ the service certificate is looked up in the local machine's
                // personal store by subject "CN=" plus ServiceCertificateName.
                if (isSecureity)
                {
                    if (factory.Credentials != null)
                    {
                        factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                        // for MSMQ bindings we need to set this to service name
                        if (binding is NetMsmqBinding)
                            factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "CN="+ServiceCertificateName);
                    }
                }
            }

            ApplyDefaultBehaviors(factory);
            return factory;
        }
        
        /// <summary>
        /// Same steps as the timeout overload with the timeouts read from parameters; the
        /// endpoint's binding is again changed in place. For secure bindings the client certificate
        /// parameters are also applied to the factory credentials.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(ServiceEndpoint serviceEndpoint, BindingParameters parameters)
        {
            ChannelFactory<T> factory = null;
            var binding = serviceEndpoint.Binding;

            if (binding != null)
            {
                var isSecureity = false;

                binding.CloseTimeout = parameters.CloseTimeout;
                binding.OpenTimeout = parameters.OpenTimeout;
                binding.SendTimeout = parameters.SendTimeout;
                binding.ReceiveTimeout = parameters.ReceiveTimeout;

                var netTcpBinding = binding as NetTcpBinding;
                if (netTcpBinding != null)
                {
                    netTcpBinding.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(20);
                    isSecureity = (netTcpBinding.Security.Mode == SecurityMode.Transport);
                }

                var wsHttp = binding as WSHttpBinding;
                if (wsHttp != null)
                {
                    wsHttp.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(20);
                    isSecureity = (wsHttp.Security.Mode == SecurityMode.Message);
                }

                var nmb = binding as NetMsmqBinding;
                if (nmb != null)
                {
                    isSecureity = (nmb.Security.Mode == NetMsmqSecurityMode.Message);
                }

                SetDefaultBindingParameters(binding);

                factory = new ChannelFactory<T>(binding, serviceEndpoint.Address); 
                if (isSecureity)
                {
                    if (factory.Credentials != null)
                    {
                        factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                        // for MSMQ bindings we need to set this to service name
                        if (binding is NetMsmqBinding)
                            factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "CN="+ServiceCertificateName);
                        
                        // Client authentication is applied only on the secure path and only when
                        // Credentials is present.
                        SetClientAuthentication(parameters.ClientCertificateParameters, factory.Credentials);
                    }
                }
            }

            ApplyDefaultBehaviors(factory);
            return factory;
        }

        /// <summary>
        /// Delegates with security turned off.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName, string strEndpoint, bool bReliable, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bTransactionFlow, bool bPortSharingEnabled)
        {
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable, closeTimeout, openTimeout, receiveTimeout, sendTimeout, bTransactionFlow, bPortSharingEnabled, false);
        }

        /// <summary>
        /// A null or empty endpoint string falls back to the named client endpoint in
        /// configuration, and then the reliability, timeout, transaction, port-sharing and security
        /// arguments are all unused and no credential settings are applied. Otherwise a binding is
        /// built from the endpoint string with the shared TcpListenBackLogSize, and the address
        /// carries a service identity when securityEnabled is true.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName, string strEndpoint, bool bReliable, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bTransactionFlow, bool bPortSharingEnabled, bool securityEnabled)
        {
            ChannelFactory<T> factory;
            if (string.IsNullOrEmpty(strEndpoint))
            {
                // trying to use the endpoint from configuration file
                factory = new ChannelFactory<T>(endpointConfigurationName);
            }
            else
            {
                var binding = CreateBindingFromEndpointString(strEndpoint, "", closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable, bTransactionFlow, bPortSharingEnabled, TcpListenBackLogSize, securityEnabled, true);
                // An endpoint string that is not a valid absolute URI makes the Uri or
                // EndpointAddress constructor throw, and that exception reaches the caller.
                factory = new ChannelFactory<T>(binding, CreateEndpointAddress(strEndpoint, securityEnabled));
                if (securityEnabled)
                {
                    if (factory.Credentials != null)
                    {
                        factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                        // for MSMQ bindings we need to set this to service name
                        if (binding is NetMsmqBinding)
                            factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "CN="+ServiceCertificateName);
                    }
                }
            }
            ApplyDefaultBehaviors(factory);
            return factory;
        }

        /// <summary>
        /// Same as the previous overload, except that on the secure path with credentials present,
        /// clientCertificateParameters are applied through SetClientAuthentication.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName, string strEndpoint, bool bReliable, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bTransactionFlow, bool bPortSharingEnabled, bool securityEnabled, ServiceSecurityParameters clientCertificateParameters)
        {
            ChannelFactory<T> factory;
            if (string.IsNullOrEmpty(strEndpoint))
            {
                // trying to use the endpoint from configuration file
                factory = new ChannelFactory<T>(endpointConfigurationName);
            }
            else
            {
                var binding = CreateBindingFromEndpointString(strEndpoint, "", closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable, bTransactionFlow, bPortSharingEnabled, TcpListenBackLogSize, securityEnabled, true);
                factory = new ChannelFactory<T>(binding, CreateEndpointAddress(strEndpoint, securityEnabled));
                if (securityEnabled)
                {
                    if (factory.Credentials != null)
                    {
                        factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                        // for MSMQ bindings we need to set this to service name
                        if (binding is NetMsmqBinding)
                            factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "CN="+ServiceCertificateName);

                        SetClientAuthentication(clientCertificateParameters, factory.Credentials);
                    }
                }
            }
            ApplyDefaultBehaviors(factory);
            return factory;
        }

        /// <summary>
        /// Delegates with true as the second argument.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(BindingParameters parameters)
        {
            return GetChannelFactoryInternal<T>(parameters, true);
        }

        /// <summary>
        /// When parameters.Endpoint is set, the binding and address come from parameters, with the
        /// address identity taken from CertificateCommonName when one is given; otherwise the
        /// factory is created from the configuration entry named by EndpointConfigurationName and
        /// no credential settings are applied.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(BindingParameters parameters, bool addWellKnownApplicationBehavior)
        {
            Binding reliableBinding;
            ChannelFactory<T> factory;
            if (!string.IsNullOrEmpty(parameters.Endpoint))
            {
                reliableBinding = CreateBindingFromParameters(parameters);
                factory = new ChannelFactory<T>(reliableBinding, CreateEndpointAddress(parameters.Endpoint, parameters.SecurityEnabled, parameters.CertificateCommonName));
                if (parameters.SecurityEnabled)
                {
                    if (factory.Credentials != null)
                    {
                        factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                        // for MSMQ bindings we need to set this to service name
                        if (reliableBinding is NetMsmqBinding)
                            factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "CN="+ServiceCertificateName);
                        SetClientAuthentication(parameters.ClientCertificateParameters, factory.Credentials);
                    }
                }
            }
            else
            {
                // trying to use the endpoint from configuration file, what should be used for portal
                factory = new ChannelFactory<T>(parameters.EndpointConfigurationName);
            }
            ApplyDefaultBehaviors(factory);
            return factory;
        }

        /// <summary>
        /// Duplex counterpart of the BindingParameters overload: typeof(TCS) is handed to
        /// DuplexChannelFactory as the callback instance type, and the binding, address, credential
        /// and configuration-fallback steps are the same.
        /// </summary>
        public static DuplexChannelFactory<T> GetDuplexChannelFactoryInternal<T, TCS>(BindingParameters parameters)
        {
            Binding reliableBinding;
            DuplexChannelFactory<T> factory;
            if (!string.IsNullOrEmpty(parameters.Endpoint))
            {
                reliableBinding = CreateBindingFromParameters(parameters);

                factory = new DuplexChannelFactory<T>(typeof(TCS), reliableBinding, CreateEndpointAddress(parameters.Endpoint, parameters.SecurityEnabled, parameters.CertificateCommonName));
                if (parameters.SecurityEnabled)
                {
                    if (factory.Credentials != null)
                    {
                        factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                        // for MSMQ bindings we need to set this to service name
                        if (reliableBinding is NetMsmqBinding)
                            factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "CN="+ServiceCertificateName);
                        
                        SetClientAuthentication(parameters.ClientCertificateParameters, factory.Credentials);
                    }
                }
            }
            else
            {
                // trying to use the endpoint from configuration file, what should be used for portal
                factory = new DuplexChannelFactory<T>(typeof(TCS), parameters.EndpointConfigurationName);
            }
            ApplyDefaultBehaviors(factory);
            return factory;
        }

        /// <summary>
        /// Creates the DNS identity for ServiceCertificateName on first use and caches it in a
        /// static field; concurrent first calls may each create one and the last assignment stays.
        /// Once cached, a later change of ServiceCertificateName is not reflected.
        /// </summary>
        public static EndpointIdentity CyretixServiceIdentity
        {
            get
            {
                return s_cyretixServiceIdentity ?? (s_cyretixServiceIdentity = EndpointIdentity.CreateDnsIdentity(ServiceCertificateName));
            }
        }

        public static EndpointAddress GetSecureEndpointAddress(EndpointAddress epa)
        {
            return GetSecureEndpointAddress(epa.Uri.ToString());
        }

        public static EndpointAddress GetSecureEndpointAddress(string epa)
        {
            if (epa.ToLowerInvariant().StartsWith("net.pipe")) // no secirity addressing for net.pipe
                return new EndpointAddress(epa);

            return new EndpointAddress(new Uri(epa), CyretixServiceIdentity);
        }

        /// <summary>
        /// An explicit certificateCommonName takes precedence over the shared identity; null or
        /// empty falls back to it.
        /// </summary>
        public static EndpointAddress GetSecureEndpointAddress(string epa, string certificateCommonName)
        {
            if (epa.ToLowerInvariant().StartsWith("net.pipe")) // no secirity addressing for net.pipe
                return new EndpointAddress(epa);

            if (!string.IsNullOrEmpty(certificateCommonName))
                return new EndpointAddress(new Uri(epa), EndpointIdentity.CreateDnsIdentity(certificateCommonName));
            
            return new EndpointAddress(new Uri(epa), CyretixServiceIdentity);
        }

        /// <summary>
        /// Reads a header from the current operation's incoming message, returning default(T) when
        /// there is no operation context, the header is absent or reading it throws. It yields a
        /// value only inside a service operation, where OperationContext.Current is set.
        /// </summary>
        public static T GetInfoFromHeader<T>(string headerName, string headerNamespace)
        {
            var headerInfo = default(T);
            try
            {
                if (OperationContext.Current?.IncomingMessageHeaders != null)
                {
                    var index = OperationContext.Current.IncomingMessageHeaders.FindHeader(headerName, headerNamespace);
                    // FindHeader returns -1 when no header matches both name and namespace.
                    if (index != -1)
                    {
                        headerInfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<T>(index);
                    }
                }
            }
            catch { }

            return headerInfo;
        }


        /// <summary>
        /// Same lookup on a given message, but errors from GetHeader are not caught and reach the
        /// caller; a null message yields default(T).
        /// </summary>
        public static T GetInfoFromHeader<T>(string headerName, string headerNamespace, Message message)
        {
            var headerInfo = default(T);
            if (message != null)
            {
                var index = message.Headers.FindHeader(headerName, headerNamespace);
                if (index != -1)
                {
                    headerInfo = message.Headers.GetHeader<T>(index);
                }
            }

            return headerInfo;
        }

        /// <summary>
        /// With secure false the string is parsed into a Uri with no identity; with secure true
        /// net.pipe stays without identity and other addresses get the shared service identity.
        /// </summary>
        public static EndpointAddress CreateEndpointAddress(string epa, bool secure)
        {
            return secure ? GetSecureEndpointAddress(epa) : new EndpointAddress(new Uri(epa));
        }

        /// <summary>
        /// The net.pipe test here is case-sensitive, yet an upper-case "NET.PIPE" address still
        /// ends without identity because GetSecureEndpointAddress checks again in lower case.
        /// </summary>
        public static EndpointAddress CreateEndpointAddress(string epa, bool secure, string certificateCommonName)
        {
            return secure && !epa.StartsWith("net.pipe") ? GetSecureEndpointAddress(epa, certificateCommonName) : new EndpointAddress(new Uri(epa));
        }

        public static EndpointAddress CreateEndpointAddress(Uri uri, bool secure)
        {
            return CreateEndpointAddress(uri.ToString(), secure);
        }

        /// <summary>
        /// Sets the four timeouts on the endpoint's binding in place and returns that same binding
        /// instance, or null when the endpoint has none; a null serviceEndpoint throws.
        /// </summary>
        public static Binding GetBindingFromServiceEndpoint(ServiceEndpoint serviceEndpoint, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            if (serviceEndpoint.Binding != null)
            {
                serviceEndpoint.Binding.CloseTimeout = closeTimeout;
                serviceEndpoint.Binding.OpenTimeout = openTimeout;
                serviceEndpoint.Binding.ReceiveTimeout = receiveTimeout;
                serviceEndpoint.Binding.SendTimeout = sendTimeout;
            }

            return serviceEndpoint.Binding;
        }

        /// <summary>
        /// Resolves the binding for contractType by querying the service's metadata exchange
        /// endpoint at the base address plus "/mex", with a TCP or HTTP mex binding chosen by
        /// scheme. Returns the binding of the resolved endpoint whose address equals the base
        /// address ignoring case, with the given timeouts applied, or null when nothing matches or
        /// any step fails, including network errors.
        /// </summary>
        public static Binding GetBindingFromMexEndpoint(string strServiceEndpoint, Type contractType, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            try
            {
                if (strServiceEndpoint == null)
                {
                    // This is thrown inside the try, so it is caught below and a null input also
                    // results in null.
                    throw new ArgumentNullException("strServiceEndpoint");
                }

                if (strServiceEndpoint.EndsWith("/Reliable"))
                {
                    strServiceEndpoint = strServiceEndpoint.Substring(0, strServiceEndpoint.IndexOf("/Reliable", StringComparison.Ordinal));
                }

                var epa = new EndpointAddress(new Uri(strServiceEndpoint + "/mex"));
                Binding mexBinding;
                // The scheme test is case-insensitive; every non-net.tcp address, net.pipe
                // included, uses the HTTP mex binding.
                if (strServiceEndpoint.ToUpperInvariant().StartsWith(Uri.UriSchemeNetTcp.ToUpperInvariant()))
                {
                    mexBinding = CreateMexTcpBinding();
                }
                else
                {
                    mexBinding = CreateMexHttpBinding();
                }

                // Get all ServiceEndpoints from the specified uri.
                var mexClient = new MetadataExchangeClient(mexBinding);
                var contractTypes = new System.Collections.Generic.List<ContractDescription> { ContractDescription.GetContract(contractType) };
                // Resolve contacts the service over the network and returns only endpoints that
                // implement the given contract.
                var endpoints = MetadataResolver.Resolve(contractTypes, epa, mexClient);
                foreach (var serviceEndpoint in endpoints)
                {
                    // The match is a lowercase string equality, so a trailing slash or another
                    // host form, such as an IP address instead of a name, does not match.
                    if (serviceEndpoint.Binding != null && serviceEndpoint.Address.ToString().ToLowerInvariant() == strServiceEndpoint.ToLowerInvariant())
                    {
                        serviceEndpoint.Binding.CloseTimeout = closeTimeout;
                        serviceEndpoint.Binding.OpenTimeout = openTimeout;
                        serviceEndpoint.Binding.ReceiveTimeout = receiveTimeout;
                        serviceEndpoint.Binding.SendTimeout = sendTimeout;

                        return serviceEndpoint.Binding;
                    }
                }
            }
            catch
            {
            }

            return null;
        }
    }
}
