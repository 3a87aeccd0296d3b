using System;
using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Messaging;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Utilities;
using System.Globalization;
using System.IO;
using System.Diagnostics;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Utility class for working with endpoints and addresses. 
    /// </summary>
    /// <remarks>
    /// <para>
    /// There are two major issues:
    /// 1. The debate between computer names vs. 'localhost'. 
    /// 2. What it takes to make a service endpoint run in the background as opposed to in user mode.
    /// </para><para>
    /// Regarding the localhost issue, we have choosen to always use the actual computer name in our
    /// services. This simplifies the configuration interface since symbolic computer names are
    /// used and then the underlying system can resolve the FQDN for the actual TCP communication.
    /// As is, each service simply requires a template of host names bound to the <see cref="ServiceEndpoint"/>
    /// that will be created. During startup the services will resolve these templates to the
    /// actual host name resolution, as long as we can resolve 'localhost' and thus the actual host name.
    /// </para><para>
    /// Remember that since the architecture is SOA oriented that we really do not know which
    /// actual computer our services are running on at any given time.
    /// </para><para>To make a service function in the background the primary goals are to cover [at least]
    /// the following ways the service could be started and / or hosted.
    /// <list type="bullet">
    /// <item><description>Either by IIS or Windows Activation Services (AOC support).</description></item>
    /// <item><description>Interactive startup by selecting a shortcut or the web service *.svc file
    ///   that IIS will service.
    /// </description></item>
    /// <item><description>Cover the case where the user is running the service as a console
    ///  application.</description></item>
    /// <item><description>Cover the case where the user is running the service as a Windows GUI
    /// application including running the service with the Visual Studio Debugger.</description></item>
    /// </list>
    /// </para>
    /// <para>
    ///     The first two cases are simply a design consideration of making sure that the Application
    ///     Pool for a given service is running with multiprocessor and multiple identity support
    ///     disabled. This configuration is set up directly through IIS Management Console, which
    ///     makes sure that each service running on a given machine is truly running as a
    ///     background service.
    /// </para>
    /// <para>
    ///     Regarding the latter cases we needed a generalized answer. Thus we have provided a way to
    ///     publicly determine if the service is running as a Windows GUI application and then to
    ///     simply hide the main window which will result in what appers to be a system tray
    ///     application. This allows the developer to create a Windows GUI application since that is
    ///     the most flexble approach and right-out-of-the-box version of Visual Studio, but then to
    ///     hide the main window in production mode. This also has the benefit that the developer can
    ///     get feedback and run in debug mode within Visual Studio while also freeing one of the user
    ///     interface shortcomings of Visual Studio. (I.e. command line debugging)
    /// </para>
    /// </remarks>
    public partial class EndpointHelper
    {
        /// <summary>
        /// If the machine name passes in is localhost it will replace it by the actual machine name
        /// </summary>
        /// <param name="machineName">Machinename or IP address</param>
        /// <param name="bReplaceLocalIpAddress">Whether or not the local IP Address should also be replaced with the machineName</param>
        /// <returns>The modified machineName</returns>
        public static string ReplaceLocalhostToMachineName(string machineName, bool bReplaceLocalIpAddress = false)
        {
            // Null or empty input is returned unchanged without logging.
            if (string.IsNullOrEmpty(machineName))
            {
                return machineName;
            }
            string newMachineName = machineName;

            try
            {
                // The comparison is case-insensitive, so "LOCALHOST" is replaced too. Nothing is
                // replaced while MachineName is itself null or empty.
                if (machineName.ToLowerInvariant() == "localhost" && !string.IsNullOrEmpty(MachineName))
                {
                    return MachineName;
                }
                else
                {
                    IPAddress ipAddressToConvert;
                    if (bReplaceLocalIpAddress && IPAddress.TryParse(machineName, out ipAddressToConvert))
                    {
                        // IsLoopback covers the whole 127.x.x.x range and ::1, not just 127.0.0.1.
                        if (IPAddress.IsLoopback(ipAddressToConvert) && !string.IsNullOrEmpty(MachineName))
                        {
                            return MachineName;
                        }
                        else
                        {
                            // A non-loopback address is replaced only if it equals one of this
                            // machine's own addresses.
                            foreach (IPAddress ipAddress in GetIpAddresses())
                            {
                                if (ipAddressToConvert.Equals(ipAddress) && !string.IsNullOrEmpty(MachineName))
                                {
                                    return MachineName;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any failure, for example while listing local addresses, is logged as a warning
                // and the input is returned unchanged. Callers never see an exception.
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, "ReplaceLocalhost() Got exception: {0}", e);
            }
            // Reached when no rule matched or something failed, and always returns the original
            // text.
            return newMachineName;
        }

        /// <summary>
        /// Gets the notification manager binding and address.
        /// </summary>
        /// <param name="strAddress">The STR address.</param>
        /// <returns>The binding for the notification manager, or <see langword="null"/> if no address is known.</returns>
        /// <remarks>
        /// The web.config of a service should use something like :
        /// <code>
        /// <![CDATA[
        /// <appSettings>
        ///   <add key="NotificationManager.Address" value="http://localhost/CYRETIX## .AS.OIB.NotificationMgr/NotificationManager.svc" />
        ///  </appSettings>
        /// ]]>
        /// </code>
        /// </remarks>
        public static Binding GetNotManBindingAndAddress(out string strAddress)
        {
            Binding binding = null;

            strAddress = EndpointHelper.NotificationManagerAddress;
            // No binding is built when the address is not configured, so callers must check for
            // null.
            if (!string.IsNullOrEmpty(strAddress))
            {
                BindingParameters bp = new BindingParameters(strAddress);
                // BindingParameters is built from the address alone, so the binding type follows
                // from that address.
                binding = EndpointHelper.CreateBindingFromParameters(bp);
            }
            return (binding);
        }

        /// <summary>
        /// Closes the client status callback.
        /// </summary>
        /// <param name="ep">The endpoint.</param>
        public static void CloseClientStatusCallback(ServiceEndpoint ep)
        {
            // The behavior is looked up by type. If it is not present, the callback host cannot be
            // found and is only reported in the log.
            var clientIdBehavior = ep.Behaviors.Find<Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdEndpointBehavior>();
            if (clientIdBehavior != null)
            {
                ThreadedCallbackHost.StopClientStatusCallback(clientIdBehavior.Inspector.ClientId);
                // Returning here keeps the warning below for endpoints without the behavior.
                return;
            }

            Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType,
                "EndpointHelper.CloseClientStatusCallback(): Could not get behavior from endpoint " +
                ep.Address.Uri +
                " ClientStatus Host was not closed!!!");
        }

        /// <summary>
        /// Checks the valid endpoint address.
        /// </summary>
        /// <param name="strEndpointAddress">The STR endpoint address.</param>
        /// <exception cref="ApplicationException">If <paramref name="strEndpointAddress"/> is <see langword="null"/> or empty.
        /// If the <paramref name="strEndpointAddress"/> is not valid.</exception>.
        public static void CheckValidEndpointAddress(string strEndpointAddress)
        {
            string message;

            // This is the throwing variant: the same message that ValidateEndpointAddress returns
            // becomes the exception text.
            if (!ValidateEndpointAddress(strEndpointAddress, out message))
            {
                throw new System.ApplicationException(message);
            }
        }

        /// <summary>
        /// Validates the endpoint address.
        /// </summary>
        /// <param name="strEndpointAddress">The STR endpoint address.</param>
        /// <returns></returns>
        public static bool ValidateEndpointAddress(string strEndpointAddress)
        {
            string message;
            return ValidateEndpointAddress(strEndpointAddress, out message);
        }

        /// <summary>
        /// Validates the endpoint address.
        /// </summary>
        /// <param name="strEndpointAddress">The STR endpoint address.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static bool ValidateEndpointAddress(string strEndpointAddress, out string message)
        {
            message = string.Empty;
            
            if (string.IsNullOrEmpty(strEndpointAddress))
            {
                message = "The provided endpoint string is null or empty";
                return false;
            }

            // The scheme test is a case-insensitive prefix match only; the full syntax is checked
            // by Uri.TryCreate below. Only msmq, named pipe, TCP and HTTP(S) addresses pass.
            if (!(
                    strEndpointAddress.ToLowerInvariant().StartsWith("net.msmq")
                    || strEndpointAddress.ToLowerInvariant().StartsWith("net.pipe")
                    || strEndpointAddress.ToLowerInvariant().StartsWith("net.tcp")
                    || strEndpointAddress.ToLowerInvariant().StartsWith("https")
                    || strEndpointAddress.ToLowerInvariant().StartsWith("http")
                ))
            {
                message = $"The provided endpoint scheme of address '{strEndpointAddress}' is not supported";
                return false;
            }
            else
            {
                Uri uri;

                // The address must be absolute, so a relative path is rejected even with an
                // accepted prefix.
                if (!Uri.TryCreate(strEndpointAddress, UriKind.Absolute, out uri))
                {
                    message = "The provided endpoint '" + strEndpointAddress + "' string is not well formed";
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Replaces the name of the computer.
        /// </summary>
        /// <param name="strEndpoint">The STR endpoint.</param>
        /// <param name="strHostname">The STR hostname.</param>
        /// <returns></returns>
        public static string ReplaceComputerName(string strEndpoint, string strHostname)
        {
            // Empty input passes through. Any other text must parse as a URI, or UriBuilder
            // throws.
            if (string.IsNullOrEmpty(strEndpoint)) { return strEndpoint; }

            // UriBuilder.ToString adds the port explicitly, so the result can differ in text from
            // the input even when only the host changed.
            UriBuilder newUriBuilder = new UriBuilder(strEndpoint);

            newUriBuilder.Host = strHostname;

            return newUriBuilder.ToString();
        }

        /// <summary>
        /// Replaces the port.
        /// </summary>
        /// <param name="strEndpoint">The STR endpoint.</param>
        /// <param name="nPort">The N port.</param>
        /// <returns></returns>
        public static string ReplacePort(string strEndpoint, Int32 nPort)
        {
            // There is no empty check here; null or malformed text makes UriBuilder throw.
            UriBuilder newUriBuilder = new UriBuilder(strEndpoint);

            newUriBuilder.Port = nPort;

            return newUriBuilder.ToString();
        }

        /// <summary>
        /// Increments the port number. Change port \config\ie. tcp:1001 to tcp:1002
        /// </summary>
        /// <param name="strEndpoint">The starting endpoint.</param>
        /// <returns></returns>
        public static string IncrementPortNumber(string strEndpoint, int increment = 1)
        {
            UriBuilder newUriBuilder = new UriBuilder(strEndpoint);

            newUriBuilder.Port = newUriBuilder.Port + increment;

            return newUriBuilder.ToString();
        }

        /// <summary>
        /// Sets up message queue.
        /// </summary>
        /// <param name="strQueueEndpoint">The STR queue endpoint.</param>
        /// <returns></returns>
        /// <remarks>
        ///     <para>Example of queue endpoints.
        ///         <list type="bullet">
        ///             <item><description>net.msmq://localhost/private/Platform.AckQueue.Service. Admin form this address: .\private$\Platform.AckQueue.Service</description></item>
        ///             <item><description>net.msmq://localhost/private/Platform.EventProcessor.Service. Admin form this address : .\private$\Platform.EventProcessor.Service</description></item>
        ///             <item><description>net.msmq://localhost/private/Platform.EventDistributor.Service. Admin form this address : .\private$\Platform.EventDistributor.Service</description></item>
        ///         </list>
        ///     </para>
        /// </remarks>
        /// <returns>The message queue.</returns>
        public static MessageQueue SetupMessageQueue(string strQueueEndpoint)
        {
            MessageQueue mq = null;
            // Only the path is used, so the host in the URI is ignored and the queue is always
            // looked up on this machine.
            Uri addr = new Uri(strQueueEndpoint);
            string strQueue = addr.PathAndQuery;
            
            // replace forward slashes with backslashes
            strQueue = strQueue.Replace("/private/", @".\private$\");

            try
            {
                if (!MessageQueue.Exists(strQueue))
                {
                    // The queue is created transactional, so senders must send within a
                    // transaction.
                    mq = MessageQueue.Create(strQueue, true);
                }
                else
                {
                    // An existing queue is looked up among this machine's private queues. The loop
                    // keeps the one whose name matches the path, so mq stays null if none matches.
                    MessageQueue[] privateQueues = MessageQueue.GetPrivateQueuesByMachine(EndpointHelper.MachineName);
                    foreach (MessageQueue queue in privateQueues)
                    {
                        if (string.Equals(strQueue, @".\" + queue.QueueName, StringComparison.OrdinalIgnoreCase))
                        {
                            mq = queue;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "Cannot create the queue "+ strQueue, Logger.LogLevel.Error, e);
            }
            // Access rights are applied whether the queue was just created or already existed. A
            // failure here is only logged, and the queue, if any, is still returned.
            try
            {
                SidTranslator.SetDefaultAccesRightsForQueue(mq);
            }
            catch(System.Exception e)
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "Cannot create permission on the queue " + strQueue, Logger.LogLevel.Error, e);
            }
            // Null when creation failed or no existing private queue matched.
            return mq;
        }

        /// <summary>
        /// Deletes the message queue.
        /// </summary>
        /// <param name="strQueueEndpoint">The STR queue endpoint.</param>
        public static void DeleteMessageQueue(string strQueueEndpoint)
        {
            // The path is translated the same way as in SetupMessageQueue, so both methods resolve
            // the same queue name.
            Uri addr = new Uri(strQueueEndpoint);
            string strQueue = addr.PathAndQuery;

            // replace forward slashes with backslashes
            strQueue = strQueue.Replace("/private/", @".\private$\");

            try
            {
                // Deleting a queue that does not exist is a no-op; other failures are logged, not
                // thrown.
                if (MessageQueue.Exists(strQueue))
                {
                    MessageQueue.Delete(strQueue);
                }
            }
            catch (System.Exception e)
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "Cannot delete the queue " + strQueue, Logger.LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Gets an endpoint for a given service from the application configuration file.
        /// </summary>
        /// <param name="strService">
        /// The string representation of a <see cref="ServiceEndpoint"/> instance.
        /// </param>
        /// <returns>A string with the endpoint</returns>
        protected static string GetServiceEndpoint(string strService)
        {
            string strEndpoint = null;

            // Returns null when there is no configuration, no services section or no service with
            // that exact (case-sensitive) name.
            if (EndpointHelper.Config != null)
            {
                ServicesSection servicesSection = ServiceModelSectionGroup.GetSectionGroup(EndpointHelper.Config)?.Services;
                if (servicesSection != null)
                {
                    foreach (ServiceElement se in servicesSection.Services)
                    {
                        if (se.Name == strService)
                        {
                            // Only the first endpoint of the matching service is used; a service
                            // element with no endpoints throws here.
                            strEndpoint = se.Endpoints[0].Address.ToString();
                            break;
                        }
                    }
                }
            }

            return strEndpoint;
        }

        #region Client stuff

        /// <summary>
        /// Updates the client credentials.
        /// </summary>
        /// <param name="clientCertificateParameters">The client certificate parameters.</param>
        /// <param name="credentials">The credentials.</param>
        public static void SetClientAuthentication(ServiceSecurityParameters clientCertificateParameters, ClientCredentials credentials)
        {
            // A certificate is attached only when parameters exist and ask for one.
            if (clientCertificateParameters != null && clientCertificateParameters.UseCertificate && credentials != null)
            {
                credentials.ClientCertificate.SetCertificate(clientCertificateParameters.CertificateStoreLocation,
                                        clientCertificateParameters.CertificateStoreName,
                                        clientCertificateParameters.CertificateFindType,
                                        clientCertificateParameters.CertificateValue);
            }

            // NOTE: per the WCF documentation it appears that we must set these attributes on the client
            // or we will get security exceptions since WCF will also do a revocation check.
            // NOTE: in some cases we get timeout both in UI and on the server side, 
            // and thus we disable revocation checking.
            if (credentials != null)
            {
                // This runs even when no client certificate is set, so revocation checking of the
                // service certificate is off for every non-null credentials object.
                credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
            }
        }

        private static void CloseMutex(Mutex mutex)
        {
            try
            {
                // Closing a null mutex is skipped; failures while closing are logged and never
                // thrown.
                if (mutex != null)
                {
                    mutex.Close();
                }
            }
            catch (Exception e)
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "EndpointHelper.CloseMutex(): Can not close mutex on Exception.",
                            Logger.LogLevel.Error, e);
            }
        }

        private static string GetHashedString(string str, int maxLength)
        {
            // This is only called for strings known to be too long; there is no length check here
            // before the cut is computed.
            int originalLength = str.Length;

            // We know that we want exactly maxLength as the length
            // so we also now the total adjustment amount.
            int adjustmentLength = originalLength - maxLength + 12;

            // We want to cut half of the desired length from the middle of the string.
            int startOfCut = originalLength / 2 - adjustmentLength / 2;
            int endOfCut = startOfCut + adjustmentLength;

            // place a deterministic non-cryptographically-secure checksum string to help uniqueness
            uint hash = (uint)(str.GetHashCode() % 99);

            // force a zero pad on single digit values
            string strHash = hash.ToString("00", CultureInfo.InvariantCulture);

            // The asterisks mark where text was removed, so a shortened name can be told apart
            // from one that was never cut.
            string strFixedLength = str.Substring(0, startOfCut) + "*" + strHash + "*" + str.Substring(endOfCut);

            return strFixedLength;
        }

        private static T GetAssemblyAttribute<T>(Assembly assembly) where T : Attribute
        {
            // Inherited attributes are included; when several match, only the first returned is
            // used.
            object[] attributes = assembly.GetCustomAttributes(typeof(T), true);

            if (attributes.Length == 0)
            {
                // Null means the attribute is absent, so callers must check for it.
                return null;
            }

            return (T)attributes[0];
        }

        #endregion

        #region Contract Helper Methods

        /// <summary>
        /// Creates a WCF system <see cref="CustomBinding"/> using <see cref="NetTcpBinding"/>
        /// for the mex exchange protocol binding to be used by the exchange interface.
        /// This system binding has no timeout limits established.
        /// </summary>
        /// <remarks>
        /// Expert developers can change the timeout mechanism with the
        /// <see cref="CustomBinding.ReceiveTimeout"/>,
        /// <see cref="CustomBinding.OpenTimeout"/>, and <see cref="CustomBinding.CloseTimeout"/>
        /// or any of the binding's name, security, and other settings.
        /// To create an alternative binding one must perform the same steps as the 
        /// <c><![CDATA[Binding GetBinding()]]></c>
        /// method does in the Client.cs class found in \Source\UITest\
        /// </remarks>
        public static CustomBinding CreateMexTcpBinding()
        {
            // The open, close and send timeouts default to one hour; the receive timeout is
            // unlimited (TimeSpan.MaxValue).
            return CreateMexTcpBinding(false, TimeSpan.FromHours(1), TimeSpan.FromHours(1),
                TimeSpan.FromHours(1), TimeSpan.MaxValue);
        }

        /// <summary>
        /// Creates a WCF system <see cref="CustomBinding"/> using <see cref="NetTcpBinding"/>
        /// for the mex exchange protocol binding to be used by the exchange interface.
        /// This system binding has no timeout limits established.
        /// </summary>
        /// <param name="openTimeout">The open timeout.</param>
        /// <param name="closeTimeout">The close timeout.</param>
        /// <param name="sendTimeout">The send timeout.</param>
        /// <param name="receiveTimeout">The receive timeout.</param>
        /// <remarks>
        /// Expert developers can change the timeout mechanism with the
        /// <see cref="CustomBinding.ReceiveTimeout"/>,
        /// <see cref="CustomBinding.OpenTimeout"/>, and <see cref="CustomBinding.CloseTimeout"/>
        /// or any of the binding's name, security, and other settings.
        /// To create an alternative binding one must perform the same steps as the 
        /// <c><![CDATA[Binding GetBinding()]]></c>
        /// method does in the Client.cs class found in \Source\UITest\
        /// </remarks>
        public static CustomBinding CreateMexTcpBinding(TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout,
                                                  TimeSpan receiveTimeout)
        {
            return CreateMexTcpBinding(false, openTimeout, closeTimeout, sendTimeout, receiveTimeout);
        }

        /// <summary>
        /// Creates a WCF system <see cref="CustomBinding"/> using <see cref="NetTcpBinding"/>
        /// for the mex exchange protocol binding to be used by the exchange interface.
        /// This system binding has no timeout limits established.
        /// </summary>
        /// <param name="tcpPortSharingEnabled">This value should only be set through the configuration file. It cannot be enabled with custom code. Setting this to true overrides the requirement for a static port that does not conflict with other ports in the EndpointConfiguration file. It is disabled by default.</param>
        /// <param name="openTimeout">The open timeout.</param>
        /// <param name="closeTimeout">The close timeout.</param>
        /// <param name="sendTimeout">The send timeout.</param>
        /// <param name="receiveTimeout">The receive timeout.</param>
        /// <remarks>
        /// Expert developers can change the timeout mechanism with the
        /// <see cref="CustomBinding.ReceiveTimeout"/>,
        /// <see cref="CustomBinding.OpenTimeout"/>, and <see cref="CustomBinding.CloseTimeout"/>
        /// or any of the binding's name, security, and other settings.
        /// To create an alternative binding one must perform the same steps as the 
        /// <c><![CDATA[Binding GetBinding()]]></c>
        /// method does in the Client.cs class found in \Source\UITest\
        /// </remarks>
        public static CustomBinding CreateMexTcpBinding(bool tcpPortSharingEnabled,
                                                        TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            // The variable name says http, but this binding carries the mex namespace over TCP.
            // The binding name and namespace identify it as a metadata exchange binding.
            var httpBinding = new CustomBinding("MetadataExchangeTcpBinding",
                "http://schemas.microsoft.com/ws/2005/02/mex/bindings")
            {
                ReceiveTimeout = receiveTimeout,
                OpenTimeout = openTimeout,
                CloseTimeout = closeTimeout,
                SendTimeout = sendTimeout
            };

            // NOTE: Seems funny to use a Binary BindingElement for what is really a text protocol.
            // But the WCF team discovered that they got better performance from using Binary instead
            // even with the text protocol so this used by all mex endpoints.
            var encodingElement = new BinaryMessageEncodingBindingElement();
            // These reader quotas recur in every binding in this class. Arrays up to 1.1e9
            // elements, reads up to 2.1e9 bytes, nesting depth 20002, a name table of 1.23e9
            // characters and strings of 100000099 characters. Keep them in step across the
            // factories, since client and service must accept the same message shapes.
            encodingElement.ReaderQuotas.MaxArrayLength = 1100000000;
            encodingElement.ReaderQuotas.MaxBytesPerRead = 2100000000;
            encodingElement.ReaderQuotas.MaxDepth = 20002;
            encodingElement.ReaderQuotas.MaxNameTableCharCount = 1230000000;
            encodingElement.ReaderQuotas.MaxStringContentLength = 100000099;
            // Order matters in a CustomBinding: the encoding element is added before the transport
            // element. WCF requires the transport to be the last element in the stack.
            httpBinding.Elements.Add(encodingElement);

            // MaxBufferSize equals MaxReceivedMessageSize (500000055), which buffered TCP transfer
            // requires.
            var tcpTransportBindingElement = new TcpTransportBindingElement()
            {
                MaxReceivedMessageSize = 500000055L,
                MaxBufferSize = 500000055,
                PortSharingEnabled = tcpPortSharingEnabled
            };

            httpBinding.Elements.Add(tcpTransportBindingElement);
            return httpBinding;
        }

        /// <summary>
        /// Extended version of <see cref="CreateWsHttpBinding(bool, bool)"/> that allows you to
        /// maintain a security reliable state and to make sure there is agreement on the use of
        /// distributed transactions.
        /// </summary>
        /// <param name="bReliable">Whether the session is reliable.</param>
        /// <param name="bTransactionFlow">Whether transaction flow is allowed.</param>
        /// <returns>Reference to a WCF <see cref="WSHttpBinding"/></returns>
        public static WSHttpBinding CreateWsHttpBinding(bool bReliable, bool bTransactionFlow)
        {
            return CreateWsHttpBinding(bReliable, bTransactionFlow, false);
        }

        /// <summary>
        /// Creates a WCF system <see cref="WSHttpBinding"/>
        /// </summary>
        /// <param name="reliable">Whether the session is reliable.</param>
        /// <param name="transactionFlow">Whether transaction flow is allowed.</param>
        /// <param name="securityEnabled">Whether security is enabled.</param>
        /// <returns>Reference to a WCF <see cref="WSHttpBinding"/></returns>
        public static WSHttpBinding CreateWsHttpBinding(bool reliable, bool transactionFlow, bool securityEnabled)
        {
            return CreateWsHttpBinding(reliable, transactionFlow, securityEnabled, false);
        }

        /// <summary>
        /// Creates a WCF system <see cref="WSHttpBinding"/>
        /// </summary>
        /// <param name="reliable">Whether the session is reliable.</param>
        /// <param name="transactionFlow">Whether transaction flow is allowed.</param>
        /// <param name="securityEnabled">Whether security is enabled.</param>
        /// <param name="isBindingForClient">if set to <c>true</c> then the binding for a client.</param>
        /// <returns>Reference to a WCF <see cref="WSHttpBinding"/></returns>
        public static WSHttpBinding CreateWsHttpBinding(bool reliable, bool transactionFlow, bool securityEnabled, bool isBindingForClient)
        {
            // Defaults: a 20 MB buffer pool (20971520) and a largest received message of 100 MB
            // (104857600).
            return CreateWsHttpBinding(reliable, transactionFlow, securityEnabled, isBindingForClient, 20971520, 104857600);
        }

        /// <summary>
        /// Creates a WCF system <see cref="WSHttpBinding"/>
        /// </summary>
        /// <param name="reliable">Whether the session is reliable.</param>
        /// <param name="transactionFlow">Whether transaction flow is allowed.</param>
        /// <param name="securityEnabled">Whether security is enabled.</param>
        /// <param name="isBindingForClient">if set to <c>true</c> then the binding for a client.</param>
        /// <param name="maxBufferPoolSize">Size of the max buffer pool.</param>
        /// <param name="maxReceivedMessageSize">Size of the max received message.</param>
        /// <returns>Reference to a WCF <see cref="WSHttpBinding"/></returns>
        public static WSHttpBinding CreateWsHttpBinding(bool reliable, bool transactionFlow, bool securityEnabled, bool isBindingForClient, long maxBufferPoolSize, long maxReceivedMessageSize)
        {
            // ReceiveTimeout is TimeSpan.MaxValue, so an open channel is never closed for lack of
            // incoming messages. Open, close and send are each limited to one hour.
            WSHttpBinding binding = new WSHttpBinding()
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = transactionFlow,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = maxBufferPoolSize,
                MaxReceivedMessageSize = maxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                    {
                        MaxArrayLength = 1100000000,
                        MaxBytesPerRead = 2100000000,
                        MaxDepth = 20002,
                        MaxNameTableCharCount = 1230000000,
                        MaxStringContentLength = 100000099
                    },
                ReliableSession =
                    {
                        Ordered = reliable,
                        Enabled = reliable
                    }
            };

            // In message security the client presents no credential; the service is still
            // identified through message security.
            if (securityEnabled)
            {
                binding.Security.Mode = SecurityMode.Message;
                binding.Security.Message.ClientCredentialType = MessageCredentialType.None;
            }
            else
            {
                binding.Security.Mode = SecurityMode.None;
            }

            // Int32.MaxValue milliseconds is about 24 days 20 hours. This is the longest
            // inactivity timeout used here and is applied to services. Clients get 20 minutes, so
            // an idle client session is dropped much sooner than the service side.
            binding.ReliableSession.InactivityTimeout = (isBindingForClient) ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue);
            return binding;
        }

        /// <summary>
        /// Creates a WCF system <see cref="WSHttpBinding"/> that supports reliable sessions and
        /// set up security mode to transport.
        /// </summary>
        /// <remarks>
        /// This uses no authentication since we do not now what users we want to allow
        /// If secutiy becomes a concern then one can create the authentication handler through WCF and
        /// check the userInfo there.
        /// </remarks>
        public static WSHttpBinding CreateWsHttpsBinding(bool reliable, bool transactionFlow, bool isBindingForClient)
        {
            // Transport security means HTTPS, so addresses used with this binding must use the
            // https scheme.
            WSHttpBinding binding = new WSHttpBinding()
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = transactionFlow,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxReceivedMessageSize = 500000055L,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                    {
                        MaxArrayLength = 1100000000,
                        MaxBytesPerRead = 2100000000,
                        MaxDepth = 20002,
                        MaxNameTableCharCount = 1230000000,
                        MaxStringContentLength = 100000099
                    },
                ReliableSession =
                    {
                        Ordered = reliable,
                        Enabled = reliable,
                        InactivityTimeout = (isBindingForClient) ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue)
                    },
                Security =
                    {
                        Mode = SecurityMode.Transport,
                        Message =
                            {
                                ClientCredentialType = MessageCredentialType.None
                            }
                    }
            };

            return binding;
        }

        /// <summary>
        /// Creates a WCF system <see cref="WSHttpBinding"/> that supports reliable sessions.
        /// </summary>
        /// <remarks>
        /// This method just calls <see cref="WSHttpBinding()"/> and sets <c ><![CDATA[Name = configurationName and
        /// NamespaceURI? = "http://schemas.microsoft.com/ws/2005/02/mex/bindings".]]></c>
        /// </remarks>
        /// <remarks>
        /// This binding uses no authentication since we do not now what users we want to allow
        /// If secutiy becomes a concern then one can create the authentication handler through WCF and
        /// check the userInfo there.
        /// </remarks>
        public static WSHttpBinding CreateWsHttpBinding(string configurationName)
        {
            // The configurationName constructor reads the named binding from the configuration
            // file first. The properties below then override whatever that section set for them.
            WSHttpBinding binding = new WSHttpBinding(configurationName)
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxReceivedMessageSize = 500000055L,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                Security = {Mode = SecurityMode.None},
                ReliableSession =
                {
                    InactivityTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue)
                }
            };

            return binding;
        }

        /// <summary>
        /// Creates a WCF system <see cref="WSHttpBinding"/> .
        /// </summary>
        /// <param name="parameters">Binding parameters</param>
        /// <returns><see cref="WSHttpBinding"/></returns>
        public static WSHttpBinding CreateWsHttpsBinding(BindingParameters parameters)
        {
            // Message.ClientCredentialType becomes Certificate only when certificate parameters
            // exist and ask for a certificate; otherwise no client credential is used.
            WSHttpBinding binding = new WSHttpBinding()
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = parameters.TransactionFlowEnabled,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = parameters.MaxBufferPoolSize,
                MaxReceivedMessageSize = parameters.MaxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    Ordered = parameters.Reliable,
                    Enabled = parameters.Reliable,
                    InactivityTimeout = (parameters.IsBindingForClient) ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue)
                },
                Security =
                {
                    Mode = SecurityMode.Transport,
                    Message = { ClientCredentialType = ((parameters.ClientCertificateParameters != null) && parameters.ClientCertificateParameters.UseCertificate) ? MessageCredentialType.Certificate : MessageCredentialType.None}
                }
            };

            return binding;
        }

        /// <summary>
        /// Creates the ws HTTP binding.
        /// </summary>
        /// <param name="parameters">Binding parameters</param>
        /// <returns>Web service binding.</returns>
        /// <remarks>
        /// By default this binding uses reliable sessions and security inactive.
        /// </remarks>
        public static WSHttpBinding CreateWsHttpBinding(BindingParameters parameters)
        {
            WSHttpBinding binding = new WSHttpBinding()
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = parameters.TransactionFlowEnabled,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = parameters.MaxBufferPoolSize,
                MaxReceivedMessageSize = parameters.MaxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                    {
                        MaxArrayLength = 1100000000,
                        MaxBytesPerRead = 2100000000,
                        MaxDepth = 20002,
                        MaxNameTableCharCount = 1230000000,
                        MaxStringContentLength = 100000099
                    },
                ReliableSession =
                    {
                        Ordered = parameters.Reliable,
                        Enabled = parameters.Reliable
                    }
            };

            // Security is applied after construction so the mode choice is in one place.
            // Certificate credentials are used only when certificate parameters are present with
            // UseCertificate set.
            if (parameters.SecurityEnabled)
            {
                binding.Security.Mode = SecurityMode.Message;
                binding.Security.Message.ClientCredentialType = ((parameters.ClientCertificateParameters != null) && parameters.ClientCertificateParameters.UseCertificate) ? MessageCredentialType.Certificate : MessageCredentialType.None;
            }
            else
            {
                binding.Security.Mode = SecurityMode.None;
            }

            // Same rule as the other WS-HTTP factories: a 20-minute inactivity timeout for clients
            // and about 24.8 days (Int32.MaxValue ms) for services.
            binding.ReliableSession.InactivityTimeout = (parameters.IsBindingForClient) ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue);
            return binding;
        }

        /// <summary>
        /// Creates a WSHTTP <see cref="CustomBinding"/> using Optimized for the retrieval of the 
        /// metadata exchange interface for the system.
        /// This system binding has no timeout limits established.
        /// </summary>
        public static WSHttpBinding CreateMexHttpBinding()
        {
            // One-hour open, close and send timeouts with an unlimited receive timeout, the same
            // as the TCP mex default.
            return CreateMexHttpBinding(TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.FromHours(1),
                                  TimeSpan.MaxValue);
        }

        /// <summary>
        /// Creates a WCF system <see cref="WSHttpBinding"/> using Optimized for the retrieval of the 
        /// metadata exchange interface for the system.
        /// This system binding has no timeout limits established.
        /// </summary>
        /// <remarks>
        /// It then makes changes to name, namespace and timeouts, but not to any other binding
        /// configuration.
        /// This has several changes that add value after very careful consideration and testing.
        /// <list type="number">
        /// <item><description>
        /// It creatively uses <see cref="SecurityMode.None"/> so that there is no custom additional
        /// storage requirements beyond the stock approach that is already available, but
        /// also retains no security requirements that can result in strange metadata
        /// exchange errors and metadata exchange binding conflicts between clients
        /// and services. The encoding format was already the fastest and since this
        /// binding is not transactable or session oriented at the message handling layer
        /// that does not factor in.
        /// </description></item>
        /// <item><description>
        /// Lastly it sets up the actual communication timeouts to network transport to
        /// retain as many TCP/IP resources as possible for connection pooling,
        /// to improve codependency when one machine is under extreme load (released sooner),
        /// and to make communication issues viable in SOA deployments.
        /// Otherwise a client just waits forever increasing the codependency
        /// once a service is unavailable.
        /// </description></item>
        /// </list>
        /// </remarks>
        public static WSHttpBinding CreateMexHttpBinding(TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout,
                                                  TimeSpan receiveTimeout)
        {

            // Security mode None and no reliable session, set through the constructor. The name
            // and namespace mark this as the standard metadata exchange binding.
            var httpBinding = new WSHttpBinding(System.ServiceModel.SecurityMode.None, false)
                {
                    Name = "MetadataExchangeHttpBinding",
                    Namespace = "http://schemas.microsoft.com/ws/2005/02/mex/bindings",
                    AllowCookies = false,
                    BypassProxyOnLocal = true,
                    HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                    ReceiveTimeout = receiveTimeout,
                    OpenTimeout = openTimeout,
                    CloseTimeout = closeTimeout,
                    SendTimeout = sendTimeout,
                    MaxReceivedMessageSize = 500000055L,
                    ReaderQuotas =
                        {
                            MaxArrayLength = 1100000000,
                            MaxBytesPerRead = 2100000000,
                            MaxDepth = 20002,
                            MaxNameTableCharCount = 1230000000,
                            MaxStringContentLength = 100000099
                        },
                    TransactionFlow = false,
                    UseDefaultWebProxy = false
                };

            return httpBinding;
        }

        /// <summary>
        /// Creates a WCF system <see cref="WSDualHttpBinding"/> using the optional callback
        /// channel in addition to stock options and customizing the QoS such that
        /// message delivery is ordered.
        /// </summary>
        public static WSDualHttpBinding CreateWsDualHttpBinding()
        {
            // Reliable sessions are always part of a dual HTTP binding. Here they are ordered and
            // kept open for up to Int32.MaxValue ms (about 24.8 days) without activity.
            WSDualHttpBinding binding = new WSDualHttpBinding(WSDualHttpSecurityMode.None)
            {
                BypassProxyOnLocal = true,
                TransactionFlow = false,
                UseDefaultWebProxy = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxReceivedMessageSize = 500000055L,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    InactivityTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue),
                    Ordered = true
                }
            };
            return binding;
        }

        #region MSMQ

        /// <summary>
        /// Creates a WCF system <see cref="NetMsmqBinding"/>.
        /// </summary>
        /// <remarks>
        /// This method is a usability method that calls 
        /// <see cref="CreateNetMsmqBinding(bool)"/> passing
        /// in <see langword="false"/> for the <c>securityEnabled</c> parameter.
        /// </remarks>
        public static NetMsmqBinding CreateNetMsmqBinding()
        {
            return CreateNetMsmqBinding(false);
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetMsmqBinding"/>.
        /// </summary>
        /// <remarks>
        /// It then makes changes to certain settings:
        /// <list type="number">
        /// <item><description>Turns off retry cycles per the default to remove access violation issues.</description></item>
        /// <item><description>Sets some default timeout properties.</description></item>
        /// <item><description>Establishes the default test case for message reading/ writing.</description></item>
        /// </list>
        /// </remarks>
        public static NetMsmqBinding CreateNetMsmqBinding(bool securityEnabled)
        {
            // Defaults: a 20 MB buffer pool (20971520) and a 10 MB (10485760) largest message.
            // This maximum is ten times smaller than the TCP and named pipe defaults.
            return CreateNetMsmqBinding(securityEnabled, 20971520, 10485760);
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetMsmqBinding"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// It starts by creating an actual <see cref="NetMsmqBinding"/> object.
        /// </para>
        /// <para>
        /// It then makes changes to certain settings:
        /// <list type="number">
        /// <item><description>Turns off retry cycles per the default to remove access violation issues.</description></item>
        /// <item><description>Sets some default timeout properties.</description></item>
        /// <item><description>Establishes the default test case for message reading/ writing.</description></item>
        /// </list>
        /// </para>
        /// </remarks>
        public static NetMsmqBinding CreateNetMsmqBinding(bool securityEnabled, long maxBufferPoolSize, long maxReceivedMessageSize)
        {
            // MaxRetryCycles 0 means no retry cycles after the first delivery attempts are used
            // up. DeadLetterQueue None keeps expired messages nowhere, and TimeToLive lets an
            // undelivered message wait seven days.
            NetMsmqBinding binding = new NetMsmqBinding(NetMsmqSecurityMode.None)
            {
                MaxRetryCycles = 0,
                MaxBufferPoolSize = maxBufferPoolSize,
                MaxReceivedMessageSize = maxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                DeadLetterQueue = DeadLetterQueue.None,
                TimeToLive = TimeSpan.FromDays(7)
            };

            // The credential choice comes from the static CentralClientSecurityParameters, not
            // from an argument. With security off, the mode set in the constructor (None) stays.
            if (securityEnabled)
            {
                binding.Security.Mode = NetMsmqSecurityMode.Message;
                binding.Security.Message.ClientCredentialType = (CentralClientSecurityParameters.UseCertificate) ? MessageCredentialType.Certificate : MessageCredentialType.None;
            }

            return binding;
        }

        #endregion MSMQ

        #region Create Endpoint Methods

        #region IPC

        /// <summary>
        /// Creates a WCF system <see cref="NetNamedPipeBinding"/>
        /// </summary>
        /// <remarks>
        /// This method has no viable use without the implementation itself.
        /// </remarks>
        public static NetNamedPipeBinding CreateNetNamedPipeBinding()
        {
            return CreateNetNamedPipeBinding(false);
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetNamedPipeBinding"/>
        /// </summary>
        /// <remarks>
        /// This method has no viable use without the implementation itself.
        /// </remarks>
        /// <remarks>
        /// Creates a simple <see cref="NetNamedPipeBinding"/> and then adTransactionsjusts the
        /// communication parameters to use message buffering which renders a more
        /// scalable binding that is simple to configure. First we use the default
        /// constructor to align default values. Then we change the actual settings
        /// as described below.
        /// <list type="number">
        /// <item><description>Change the matching special case to the same rules as the current system host machine with strong wild cards</description></item>
        /// <item><description>Turn off transactions since none are required for control messages.</description></item>
        /// <item><description>Bring the timeout from infinity to something more acceptable.</description></item>
        /// <item><description>Start up timeout to one minute timeoute per manual setup guidelines.</description></item>
        /// <item><description>Closing timeout to one minute timeout per manual setup guidelines.</description></item>
        /// <item><description>Send timeout to one minute to prevent rouge messages from backlogging
        /// come other internal system process flow.</description></item>
        /// <item><description>Set the reader quotas to allow for large files to be transfered from the client to the server to facilatate the upload of kernel crash dumps.</description></item>
        ///</list>
        /// </remarks>
        public static NetNamedPipeBinding CreateNetNamedPipeBinding(bool securityEnabled)
        {
            // Defaults: a 20 MB pool (20971520), with buffer and largest message both 100 MB
            // (104857600).
            return CreateNetNamedPipeBinding(securityEnabled, 20971520, 104857600, 104857600);
        }
 
        /// <summary>
        /// Creates a WCF system <see cref="NetNamedPipeBinding"/>
        /// </summary>
        /// <remarks>
        /// This method has no viable use without the implementation itself.
        /// </remarks>
        /// <remarks>
        /// Creates a simple <see cref="NetNamedPipeBinding"/> and then adTransactionsjusts the
        /// communication parameters to use message buffering which renders a more
        /// scalable binding that is simple to configure. First we use the default
        /// constructor to align default values. Then we change the actual settings
        /// as described below.
        /// <list type="number">
        /// <item><description>Change the matching special case to the same rules as the current system host machine with strong wild cards</description></item>
        /// <item><description>Turn off transactions since none are required for control messages.</description></item>
        /// <item><description>Bring the timeout from infinity to something more acceptable.</description></item>
        /// <item><description>Start up timeout to one minute timeoute per manual setup guidelines.</description></item>
        /// <item><description>Closing timeout to one minute timeout per manual setup guidelines.</description></item>
        /// <item><description>Send timeout to one minute to prevent rouge messages from backlogging
        /// come other internal system process flow.</description></item>
        /// <item><description>Set the reader quotas to allow for large files to be transfered from the client to the server to facilatate the upload of kernel crash dumps.</description></item>
        /// </list>
        /// </remarks>
        public static NetNamedPipeBinding CreateNetNamedPipeBinding(bool securityEnabled, long maxBufferPoolSize, int maxBufferSize, long maxReceivedMessageSize)
        {
            // Named pipes buffer by default, so maxBufferSize and maxReceivedMessageSize must be
            // equal or WCF rejects the binding.
            NetNamedPipeBinding binding = new NetNamedPipeBinding()
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                TransactionFlow = false,
                MaxBufferPoolSize = maxBufferPoolSize,
                MaxBufferSize = maxBufferSize,
                MaxReceivedMessageSize = maxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                }
            };

            // Transport security on a named pipe is set to encrypt and sign every message.
            if (securityEnabled)
            {
                binding.Security.Mode = NetNamedPipeSecurityMode.Transport;
                binding.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
            }
            else
            {
                binding.Security.Mode = NetNamedPipeSecurityMode.None;
            }

            return binding;
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetNamedPipeBinding"/>
        /// </summary>
        /// <remarks>
        /// This requires a name for the start up specific instance of the namepipe.
        /// </remarks>
        /// <remarks>
        /// Creates a simple <see cref="NetNamedPipeBinding"/> and then sets the actual namepipe
        /// that the service will use, which binds the pipe name to the service since there
        /// is no other way to bind up endpoint addresses. First we use the default
        /// constructor to align default values. Then we change the actual settings
        /// as described below.
        /// <list type="number">
        /// <item><description>Change the matching special case to the same rules as the current system host machine with strong wild cards</description></item>
        /// <item><description>Turn off transactions since none are required for control messages.</description></item>
        /// <item><description>Bring the timeout from infinity to something more acceptable.</description></item>
        /// <item><description>Bring the size of the message buffer from 64KB to something bigger to do something interesting.</description></item>
        /// <item><description>Bring the total receivable size of any message to something bigger to do something interesting.</description></item>
        /// <item><description>Start up timeout to one minute timeoute per manual setup guidelines.</description></item>
        /// <item><description>Closing timeout to one minute timeout per manual setup guidelines.</description></item>
        /// <item><description>Send timeout to one minute to prevent rouge messages from backlogging
        /// come other internal system process flow.</description></item>
        /// </list>
        /// </remarks>
        public static NetNamedPipeBinding CreateNetNamedPipeBinding(string strName)
        {
            // The name selects a binding section in the configuration file; the assignments below
            // override it. The buffer size and the largest message stay equal (500000055).
            return new NetNamedPipeBinding(strName)
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                TransactionFlow = false,
                MaxBufferSize = 500000055,
                MaxReceivedMessageSize = 500000055L,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                }
            };
        }

        #endregion IPC

        #region P2P

        /// <summary>
        /// Creates a WCF system <see cref="NetPeerTcpBinding"/>
        /// </summary>
        [Obsolete]
        public static NetPeerTcpBinding CreateNetPeerTcpBinding()
        {
            // Security is off. Size limits and timeouts match the other factories in this class.
            NetPeerTcpBinding binding =
                new NetPeerTcpBinding()
                {
                    MaxReceivedMessageSize = 500000055L,
                    ReceiveTimeout = TimeSpan.MaxValue,
                    OpenTimeout = new TimeSpan(1, 0, 0),
                    CloseTimeout = new TimeSpan(1, 0, 0),
                    SendTimeout = new TimeSpan(1, 0, 0),
                    ReaderQuotas =
                        {
                            MaxArrayLength = 1100000000,
                            MaxBytesPerRead = 2100000000,
                            MaxDepth = 20002,
                            MaxNameTableCharCount = 1230000000,
                            MaxStringContentLength = 100000099
                        },
                    Security = {Mode = SecurityMode.None}
                };

            return binding;
        }

        #endregion P2P

        #region MNLB

        /// <summary>
        /// Creates a WCF system <see cref="NetTcpBinding"/>
        /// </summary>
        public static Binding CreateNetTcpBinding(bool bReliable)
        {
            // The result is not reliable-ordered unless bReliable is set; transactions and port
            // sharing are off.
            return CreateNetTcpBinding(bReliable, false, false);
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetTcpBinding"/>
        /// </summary>
        /// <remarks>
        /// Creates a simple <see cref="NetTcpBinding"/> and then adjusts the
        /// communication parameters to use message buffering which renders a more
        /// scalable binding that is simple to configure. First we use the default
        /// constructor to align default values. Then we change the actual settings
        /// as described below.
        /// <list type="number">
        /// <item><description>Change the matching special case to the same rules as the current system host machine with strong wild cards</description></item>
        /// <item><description>Turn off transactions per the more recent architecture and design changes.</description></item>
        /// <item><description>Bring the port sharing from disabled to enabled for scalability purposes.</description></item>
        /// <item><description>Bring the timeout from infinity to something more acceptable.</description></item>
        /// <item><description>Start up timeout to one minute timeoute per manual setup guidelines.</description></item>
        /// <item><description>Closing timeout to one minute timeout per manual setup guidelines.</description></item>
        /// <item><description>Send timeout to one minute to prevent rouge messages from backlogging
        /// come other internal system process flow.</description></item>
        /// <item><description>Transmission format to buffered to make the backlog overall.</description></item>
        /// </list>
        /// </remarks>
        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled)
        {
            // The listen backlog defaults to 200 pending connections; security stays off and the
            // binding is built for the service side.
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, 200);
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetTcpBinding"/>
        /// </summary>
        /// <remarks>
        /// Creates a simple <see cref="NetTcpBinding"/> and then adjusts the
        /// communication parameters to use message buffering which renders a more
        /// scalable binding that is simple to configure. First we use the default
        /// constructor to align default values. Then we change the actual settings
        /// as described below.
        /// <list type="number">
        /// <item><description>Change the matching special case to the same rules as the current system host machine with strong wild cards</description></item>
        /// <item><description>Turn off transactions per the more recent architecture and design changes.</description></item>
        /// <item><description>Bring the port sharing from disabled to enabled for scalability purposes.</description></item>
        /// <item><description>Enable TCP keep-alives.</description></item>
        /// <item><description>Bring the timeout from infinity to something more acceptable.</description></item>
        /// <item><description>Start up timeout to one minute timeoute per manual setup guidelines.</description></item>
        /// <item><description>Closing timeout to one minute timeout per manual setup guidelines.</description></item>
        /// <item><description>Send timeout to one minute to prevent rouge messages from backlogging
        /// come other internal system process flow.</description></item>
        /// <item><description>Transmission format to buffered to make the backlog overall.</description></item>
        /// </list>
        /// </remarks>
        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled, int listenBacklogSize)
        {
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, listenBacklogSize, false);
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetTcpBinding"/>
        /// </summary>
        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled, int listenBacklogSize, bool securityEnabled)
        {
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, listenBacklogSize, securityEnabled, false);
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetTcpBinding"/>
        /// </summary>
        /// <remarks>
        /// Creates a simple <see cref="NetTcpBinding"/> and then adjusts the
        /// communication parameters to use message buffering which renders a more
        /// scalable binding that is simple to configure. First we use the default
        /// constructor to align default values. Then we change the actual settings
        /// as described below.
        /// <list type="number">
        /// <item><description>Change the matching special case to the same rules as the current system host machine with strong wild cards</description></item>
        /// <item><description>Turn off transactions as no transaction is required for control messages.</description></item>
        /// <item><description>Bring the port sharing from disabled to enabled for scalability purposes.</description></item>
        /// <item><description>Enable TCP keep-alives.</description></item>
        /// <item><description>Bring the timeout from infinity to something more acceptable.</description></item>
        /// <item><description>Start up timeout to one minute timeoute per manual setup guidelines.</description></item>
        /// <item><description>Closing timeout to one minute timeout per manual setup guidelines.</description></item>
        /// <item><description>Send timeout to one minute to prevent rouge messages from backlogging
        /// come other internal system process flow.</description></item>
        /// <item><description>Transmission format to buffered to make the backlog overall.</description></item>
        /// <item><description>Establish a scalability number of maximum connections since we might
        /// have several hundred machines out there trying to do the same thing.</description></item>
        /// </list>
        /// </remarks>
        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled, int listenBacklogSize, bool securityEnabled, bool isBindingForClient)
        {
            // The defaults are a 20 MB buffer pool (20971520) and 100 MB (104857600) for both the
            // buffer and the largest message. WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize when TransferMode is Buffered, so keep these two values
            // equal.
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, listenBacklogSize, securityEnabled, isBindingForClient, 20971520, 104857600, 104857600, TransferMode.Buffered);
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetTcpBinding"/>
        /// </summary>
        /// <remarks>
        /// Creates a simple <see cref="NetTcpBinding"/> and then adjusts the
        /// communication parameters to retain transactions currently not in use for purposes of longevity.
        /// </remarks>
        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled, int listenBacklogSize, bool securityEnabled, bool isBindingForClient, long maxBufferPoolSize, int maxBufferSize, long maxReceivedMessageSize, TransferMode transferMode)
        {
            // In buffered mode, maxBufferSize must match maxReceivedMessageSize or WCF rejects the
            // binding when a channel is opened. MaxConnections is fixed at 1000 whatever the
            // caller passes.
            var binding = new NetTcpBinding
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                PortSharingEnabled = portSharingEnabled,
                TransactionFlow = bTransactionFlow,
                ListenBacklog = listenBacklogSize,
                MaxConnections = 1000,
                MaxBufferPoolSize = maxBufferPoolSize,
                MaxBufferSize = maxBufferSize,
                MaxReceivedMessageSize = maxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                TransferMode = transferMode,
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    Enabled = bReliable,
                    Ordered = true
                }
            };

            // With security enabled, transport security encrypts and signs but asks the client for
            // no credential. Without it, the binding runs with no security at all.
            if (securityEnabled)
            {
                binding.Security.Mode = SecurityMode.Transport;
                binding.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
                binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;
            }
            else
            {
                binding.Security.Mode = SecurityMode.None;
            }

            // Set after construction so that one expression covers both the client and the service
            // case. Clients get 20 minutes; services get Int32.MaxValue ms, about 24.8 days.
            binding.ReliableSession.InactivityTimeout = (isBindingForClient) ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue);
            return binding;
        }

        /// <summary>
        /// Creates a WCF system <see cref="NetTcpBinding"/>
        /// </summary>
        /// <remarks>
        /// This adds a special case endpoint to the web server to respond to requests from specific
        /// machines. This version has no timeout limits established.
        /// <list type="number">
        /// <item><description>Add a matching string to the endpoint--nice touch.</description></item>
        /// <item><description>Change the matching special case to the same rules as the current system host machine with strong wild cards</description></item>
        /// <item><description>Turn off transactions per the more recent architecture and design changes.</description></item>
        /// <item><description>Bring the port sharing from disabled to enabled for scalability purposes.</description></item>
        /// <item><description>Bring the timeout from infinity to something more acceptable.</description></item>
        /// <item><description>Start up timeout to one minute timeoute per manual setup guidelines.</description></item>
        /// <item><description>Closing timeout to one minute timeout per manual setup guidelines.</description></item>
        /// <item><description>Send timeout to one minute to prevent rouge messages from backlogging
        /// come other internal system process flow.</description></item>
        /// <item><description>Transmission format to buffered to make the backlog overall.</description></item>
        /// </list>
        /// </remarks>
        public static NetTcpBinding CreateNetTcpBinding(string strBindingName)
        {
            // Unlike the parameterised overload, this one keeps the constructor's defaults for
            // transaction flow, port sharing and security except for Mode. MaxBufferSize and
            // MaxReceivedMessageSize are kept equal (500000055).
            return new NetTcpBinding(strBindingName)
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferSize = 500000055,
                MaxReceivedMessageSize = 500000055L,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    InactivityTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue)
                },
                Security = {Mode = SecurityMode.None}
            };
        }

        #endregion MNLB

        #endregion Create Endpoint Methods
        #endregion
    }
}
