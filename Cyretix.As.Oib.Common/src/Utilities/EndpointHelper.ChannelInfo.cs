/*
 * Provides static WCF helpers for a service host and its clients. They bind an HTTPS certificate
 * to ports by running netsh, count WMI channels through reflection, check communication-object
 * state and raise message-size quotas on four binding types. They also read TimeSpan app settings,
 * build file- and instance-safe names, and format diagnostic text for hosts, endpoints, channel
 * factories and client channels. GetServiceHostInfo and GetChannelFactoryInfo pass each endpoint
 * to GetServiceEndpointInfo, and TryConfigurePortForSslCertificate logs GetServiceHostInfo output
 * when it fails. Static members of the partial class hold shared state: a cached PropertyInfo for
 * the WMI lookup and the FriendlyNames cache of instance names.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// This partial class for the <c>EndpointHelper</c> contains only the methods required for IoT BS but not for a wider range of apps.
    /// </summary>
    public partial class EndpointHelper
    {
        /// <summary>
        /// Binds the ServiceHost's service certificate to the port of each of its HTTPS endpoints (or HTTPS base addresses if it has no endpoints),
        /// using 'netsh http add sslcert' on all IP addresses. Can be called during service startup {OnStart()}.
        /// <para>See http://msdn.microsoft.com/en-us/library/ms733791.aspx for the SSL certificate configuration details.</para>
        /// </summary>
        /// <param name="serviceHost">The ServiceHost that should be checked for HTTPS endpoints.</param>
        /// <returns>true if all the HTTPS endpoints were processed or none of them need to be. If an exception occurred, a Warning message will be logged and false will be returned.</returns>
        public static bool TryConfigurePortForSslCertificate(ServiceHost serviceHost)
        {
            // The whole body sits in one try. Any failure is logged as a warning and reported as
            // false instead of being thrown to the startup code, including a host with HTTPS
            // addresses but no service certificate.
            try
            {
                // Fallback appid handed to netsh when the entry assembly yields no GuidAttribute.
                // It is written in braced form so both sources give the same shape.
                string appid = "{00112233-4455-6677-8899-AABBCCDDEEFF}";
                // try to get the GUID from the app. AssemblyInfo.cs, and if not, then use the default value...
                try
                {
                    // GetEntryAssembly can return null, so it is checked. Any exception from the
                    // attribute lookup is swallowed by the empty catch below and the fallback id
                    // is kept.
                    Assembly entryAssembly = Assembly.GetEntryAssembly();
                    if (entryAssembly != null)
                    {
                        GuidAttribute guidAttribute = GetAssemblyAttribute<GuidAttribute>(entryAssembly);
                        if (guidAttribute != null)
                        {
                            appid = "{" + guidAttribute.Value + "}";
                        }
                    }
                }
                catch
                {
                }
                // foundHttpsEndpoint is true exactly when httpsEndpoints is non-empty. It only
                // drives the early return.
                bool foundHttpsEndpoint = false;
                List<Uri> httpsEndpoints = new List<Uri>();
                // Base addresses are consulted only when the description has no endpoints at all.
                // A host with only HTTP endpoints plus an HTTPS base address collects nothing and
                // returns true.
                if (serviceHost.Description.Endpoints.Count > 0)
                {
                    foreach (ServiceEndpoint serviceEndpoint in serviceHost.Description.Endpoints)
                    {
                        if (serviceEndpoint.Address.Uri.Scheme == Uri.UriSchemeHttps)
                        {
                            // Every matching URI is added, so two endpoints on the same port lead
                            // to two netsh runs for that port.
                            httpsEndpoints.Add(serviceEndpoint.Address.Uri);
                            foundHttpsEndpoint = true;
                        }
                    }
                }
                else
                {
                    foreach (Uri baseAddress in serviceHost.BaseAddresses)
                    {
                        if (baseAddress.Scheme == Uri.UriSchemeHttps)
                        {
                            httpsEndpoints.Add(baseAddress);
                            foundHttpsEndpoint = true;
                        }
                    }
                }
                // Returning here means no netsh call and no certificate access, so hosts without
                // HTTPS need no service certificate.
                if (!foundHttpsEndpoint)
                {
                    return true; // all OK, since no HTTPS endpoints...
                }

                // Read only once an HTTPS address is known. If no certificate is configured, this
                // throws and the outer catch returns false.
                string certificateThumbprint = serviceHost.Credentials.ServiceCertificate.Certificate.Thumbprint;

                foreach (Uri endpoint in httpsEndpoints)
                {
                    string arguments = string.Format("http add sslcert ipport=0.0.0.0:{0} certhash={1} appid={2}", endpoint.Port, certificateThumbprint, appid);
                    // Output is redirected so netsh's reply can be copied into the log below, and
                    // no console window is shown. Redirection requires UseShellExecute to be
                    // false.
                    Process process = Process.Start
                        (
                            new ProcessStartInfo("netsh", arguments)
                            {
                                Verb = "runas",
                                CreateNoWindow = true,
                                WindowStyle = ProcessWindowStyle.Hidden,
                                UseShellExecute = false,
                                RedirectStandardOutput = true,
                                RedirectStandardError = true
                            }
                        );
                    // Process.Start can return null when no new process is started. In that case
                    // nothing is logged for this endpoint and the loop moves on.
                    if (process != null)
                    {
                        Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "Started process: {0} with arguments {1}", process.ProcessName, arguments);
                        // Standard output is drained to its end before WaitForExit, so this thread
                        // is not waiting on netsh while netsh waits on a full output pipe.
                        StreamReader reader = process.StandardOutput;
                        while (!reader.EndOfStream)
                        {
                            string line = reader.ReadLine();
                            // Blank lines from netsh are dropped so the log holds only its
                            // messages.
                            if (!string.IsNullOrWhiteSpace(line))
                            {
                                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, line);
                            }
                        }
                        // The exit code is not inspected. A netsh error shows up only in the
                        // logged output, and the loop continues to the next endpoint.
                        process.WaitForExit();
                    }
                }

                // True means every collected HTTPS address was handed to netsh, not that each
                // binding was accepted.
                return true;
            }
            catch (Exception ex)
            {
                // GetServiceHostInfo adds the host's behaviors, credentials and endpoints to the
                // warning so the failing configuration is visible in the log.
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, "TryConfigurePortForSslCertificate() got exception {0} for {1}.", ex, GetServiceHostInfo(serviceHost));
                return false;
            }
        }

        /// <summary>
        /// Gets the number of WMI channels currently open on the service
        /// </summary>
        /// <returns>The number of WMI channels, 0 if they can't be determined.</returns>
        public static int GetWmiChannelCount()
        {
            // Stays 0 in three cases: the property cannot be found, there is no current operation,
            // or the value is not an ICollection<IChannel>.
            int wmiChannelCount = 0;
            // in order to optimize, look this up once
            if (s_piWmiChannels == null)
            {
                // Reflection on a non-public InstanceContext property. The PropertyInfo is kept in
                // the static field so later calls skip the lookup. If the property is not found,
                // the field stays null and the lookup is repeated on each call.
                s_piWmiChannels = typeof(InstanceContext).GetProperty("WmiChannels", BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.NonPublic);
            }

            // OperationContext.Current is only set on a thread running a WCF operation, so calls
            // from anywhere else return 0.
            if (s_piWmiChannels != null && OperationContext.Current != null)
            {
                // GetGetMethod(true) includes non-public getters. The pattern match turns a null
                // or differently typed result into the 0 default instead of an exception.
                if (s_piWmiChannels.GetGetMethod(true).Invoke(OperationContext.Current.InstanceContext, null) is ICollection<IChannel> wmiChannels)
                {
                    wmiChannelCount = wmiChannels.Count;
                }
            }
            return wmiChannelCount;
        }

        /// <summary>
        /// Helper routine to see if the service/host/channel has .Created/Opening/Opened state, so that it's OK to attempt to write to it.
        /// Why is this important? When a host gets closed, or a client channel gets closed, their child objects can still be /
        /// accessed if they previously held a reference to a child object; this called is designed to prevent 'attempted to write
        /// to a closed communication object'.
        /// </summary>
        /// <param name="co">The service, host or channel.</param>
        /// <returns>true if the service/host/channel seems to be accessible via its child objects.</returns>
        public static bool IsChannelInUsableState(ICommunicationObject co)
        {
            // Null counts as unusable rather than throwing, so callers can pass a possibly missing
            // host or channel directly.
            if (co == null)
            {
                return false;
            }
            CommunicationState comObjectState = co.State;
            // Closing, Closed and Faulted give false. Created and Opening count as usable even
            // though the object is not yet open.
            return comObjectState == CommunicationState.Created || comObjectState == CommunicationState.Opened || comObjectState == CommunicationState.Opening;
        }

        /// <summary>
        /// This sets the binding parameters to handle a 'large' amount of data being transferred.
        /// Handles NetTcpBinding, NetNamedPipeBinding, NetMsmqBinding and WSHttpBinding... All the other bindings still use the defaults.
        /// </summary>
        /// <param name="binding"></param>
        public static void SetDefaultBindingParameters(Binding binding)
        {
            #region NetTcpBinding

            // The four type tests are independent, but none of these binding classes derives from
            // another, so at most one block runs. Any other binding, such as BasicHttpBinding or a
            // CustomBinding, keeps its defaults.
            if (binding is NetTcpBinding netTcpBinding)
            {
                // MaxBufferSize and MaxReceivedMessageSize get the same value, which buffered
                // transfer mode requires of them.
                netTcpBinding.MaxBufferSize = 500000055;
                netTcpBinding.MaxReceivedMessageSize = 500000055;

                // Reader quotas bound what the XML reader accepts in each message. The same five
                // values repeat in every block below, so a change must be made in all four places.
                netTcpBinding.ReaderQuotas.MaxArrayLength = 1100000000;
                netTcpBinding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                netTcpBinding.ReaderQuotas.MaxDepth = 20002;
                netTcpBinding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                netTcpBinding.ReaderQuotas.MaxStringContentLength = 100000099;
            }
            #endregion NetTcpBinding

            #region NetNamedPipeBinding

            // Same values as the TCP block, since named pipes also expose MaxBufferSize.
            if (binding is NetNamedPipeBinding netNamedPipeBinding)
            {
                netNamedPipeBinding.MaxBufferSize = 500000055;
                netNamedPipeBinding.MaxReceivedMessageSize = 500000055;

                netNamedPipeBinding.ReaderQuotas.MaxArrayLength = 1100000000;
                netNamedPipeBinding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                netNamedPipeBinding.ReaderQuotas.MaxDepth = 20002;
                netNamedPipeBinding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                netNamedPipeBinding.ReaderQuotas.MaxStringContentLength = 100000099;
            }
            #endregion NetNamedPipeBinding

            #region NetMsmqBinding

            if (binding is NetMsmqBinding netMsmqBinding)
            {
                // NetMsmqBinding doesn't have MaxBufferSize
                netMsmqBinding.MaxReceivedMessageSize = 500000055;

                // For MSMQ only the received-message limit and the reader quotas are set.
                netMsmqBinding.ReaderQuotas.MaxArrayLength = 1100000000;
                netMsmqBinding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                netMsmqBinding.ReaderQuotas.MaxDepth = 20002;
                netMsmqBinding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                netMsmqBinding.ReaderQuotas.MaxStringContentLength = 100000099;
            }
            #endregion NetMsmqBinding

            #region WSHttpBinding

            if (binding is WSHttpBinding wsHttpBinding)
            {
                // WSHttpBinding doesn't have MaxBufferSize
                wsHttpBinding.MaxReceivedMessageSize = 500000055;

                // Same quota values as the other three bindings.
                wsHttpBinding.ReaderQuotas.MaxArrayLength = 1100000000;
                wsHttpBinding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                wsHttpBinding.ReaderQuotas.MaxDepth = 20002;
                wsHttpBinding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                wsHttpBinding.ReaderQuotas.MaxStringContentLength = 100000099;
            }
            #endregion WSHttpBinding
        }
        #region Configuration Helpers

        /// <summary>
        /// Retrieves the named timespan (TS) from the app settings or returns the default value.
        /// <para> Use the string "Infinite" in any case to specify TimeSpan.MaxValue.</para>
        /// <para>Throws an exception if the parsing fails, since it's never acceptable to default silently...</para>
        /// </summary>
        /// <param name="strAppSettings">The settings key to look up.</param>
        /// <param name="tsDefault">The default value to use if the app setting is not set.</param>
        /// <returns>The timespan value from the config or the default value.</returns>
        public static TimeSpan GetTS(string strAppSettings, TimeSpan tsDefault)
        {
            // With no Config loaded, setting is null via the null-conditional and the default is
            // returned. A missing key also gives null from the Settings indexer.
            KeyValueConfigurationElement setting = Config?.AppSettings.Settings[strAppSettings];
            if(setting != null)
            {
                string strValue = setting.Value;
                // Matching is case-insensitive through ToLowerInvariant, so "Infinite", "INFINITE"
                // and "infinite" all return TimeSpan.MaxValue.
                if (strValue?.ToLowerInvariant() == "infinite")
                {
                    return TimeSpan.MaxValue;
                }
                // TryParse accepts forms such as "01:30:00" (90 minutes) or "2.00:00:00" (two
                // days). A bare "30" parses as 30 days, not seconds.
                if (TimeSpan.TryParse(strValue, out TimeSpan ts))
                {
                    return ts;
                }
                // A key that exists but does not parse, including an empty or null value, throws
                // instead of falling back to tsDefault. A typo in config therefore stops the
                // caller rather than silently using the default.
                throw new ConfigurationErrorsException("Please specify a valid Timeout value (such as \"01:00:00\" or \"infinite\" for the App Setting: " + strAppSettings);
            }
            // Only reached when the key is absent or no configuration is loaded.
            return tsDefault;
        }

        #endregion Configuration Helpers

        #region Conversion Helpers

        /// <summary>
        /// Converts a potential full-blown Endpoint/EndpointTransport to something readable. For example 'net.tcp://localhost:52000' becomes 'net.tcp:--localhost:52000'
        /// <para>In addition to replacing the strange characters, this function ensures that the result is not longer than maxLength characters, using a hash of the string'</para>
        /// </summary>
        /// <param name="strEndpoint">the endpoint, will be converted to lowerCase.</param>
        /// <param name="maxLength">the maximum length allowed (between 20 and 100). If this length is exceeded, a hashed form of the string is used. 100 is the max, since that's the limit for an approot.</param>
        /// <returns>the new string, usable as a PC identifier.</returns>
        public static string CreateFriendlyPcInstanceName(string strEndpoint, int maxLength)
        {
            // Null and empty both return the empty string before any clamping.
            if (string.IsNullOrEmpty(strEndpoint))
            {
                return string.Empty;
            }

            // maxLength is clamped into 20..100: 500 becomes 100, and 5 becomes 20 via the next
            // test.
            if(maxLength > 100)
            {
                maxLength = 100;
            }

            if (maxLength < 20)
            {
                maxLength = 20;
            }
            // Convert viable endpoint strings to something that's usable as a directory name...
            string returnValue = strEndpoint.ToLowerInvariant();
            if(returnValue.Length > maxLength)
                {
                    returnValue = GetHashedString(returnValue, maxLength);
                }

            returnValue = returnValue.Replace('/', '-');
            returnValue = returnValue.Replace("\\", "-");
            returnValue = returnValue.Replace('#', '-');
            // parenthesis are problematic for the RML tools
            returnValue = returnValue.Replace('(', '[');
            // Parentheses become square brackets, so "svc(1)" becomes "svc[1]".
            returnValue = returnValue.Replace(')', ']');

            return returnValue;
        }

        /// <summary>
        /// Overload of CreateFriendlyPcInstanceName(string strEndpoint, ,int maxLength) with a default of 100 for the maxLength,
        /// implemented here because this method is called a LOT, and caching the results.
        /// </summary>
        /// <param name="strEndpoint"></param>
        /// <returns></returns>
        public static string CreateFriendlyPcInstanceName(string strEndpoint)
        {
            // Null returns empty before reaching the cache, so FriendlyNames never sees a null
            // key. Empty strings go through and are cached as empty.
            if (strEndpoint == null)
            {
                return string.Empty;
            }
            return FriendlyNames.GetOrAdd(strEndpoint, x => CreateFriendlyPcInstanceName(strEndpoint,  100));
        }

        #endregion Conversion Helpers

        #region Trace Helpers

        #region ChannelFactory Helpers

        /// <summary>
        /// Helper function to get a user-friendly message about the endpoint.
        /// </summary>
        /// <param name="cf">The ChannelFactory that is usable in a WCF operation.</param>
        public static string GetChannelFactoryInfo(ChannelFactory cf)
        {
            // Text accumulates in the builder, so after an exception the catch still returns
            // whatever was appended up to that point.
            StringBuilder sbchannelFactoryInfo = new StringBuilder();
            try
            {

                // The endpoint description comes first. GetServiceEndpointInfo returns its own
                // fixed message when cf.Endpoint is null.
                sbchannelFactoryInfo.AppendFormat("ChannelFactory Endpoint: '{0}'", GetServiceEndpointInfo(cf.Endpoint));
                // certificates are optional, so check for null...

                if (cf.Credentials?.ServiceCertificate.DefaultCertificate != null)
                {
                    // Only the subject name of the default service certificate is written, not its
                    // thumbprint.
                    sbchannelFactoryInfo.AppendFormat("Using Default Service Certificate: '{0}'\n", cf.Credentials.ServiceCertificate.DefaultCertificate.SubjectName.Name);
                }
                if (cf.Credentials?.ServiceCertificate.Authentication != null)
                {
                    // Revocation mode and validation mode share one line, which the second append
                    // ends with a newline.
                    sbchannelFactoryInfo.AppendFormat(" RevocationMode: '{0}'", cf.Credentials.ServiceCertificate.Authentication.RevocationMode);
                    sbchannelFactoryInfo.AppendFormat(" CertificateValidationMode: '{0}'\n", cf.Credentials.ServiceCertificate.Authentication.CertificateValidationMode);
                }
                if (cf.Credentials?.ClientCertificate.Certificate != null)
                {
                    // Reported only when a client certificate was set on the factory's
                    // credentials.
                    sbchannelFactoryInfo.AppendFormat("Using Client Certificate: '{0}'\n", cf.Credentials.ClientCertificate.Certificate.SubjectName.Name);
                }
            }
            catch
            {
                // ignored, since this is called during exception logging we can't throw here
            }

            // After any exception this returns partial or empty text rather than throwing.
            return sbchannelFactoryInfo.ToString();
        }
        #endregion ChannelFactory Helpers

        #region ClientBase Helpers

        /// <summary>
        /// Helper function to get a user-friendly message about the Client endpoint. Works for I<T>/ClientBase<T>, since they
        /// have the same base (IClientChannel)
        /// </summary>
        /// <param name="cf">The Client ChannelFactory that is usable in a WCF operation.</param>
        public static string GetChannelInfo(IClientChannel cf)
        {
            // For a proxy channel the result reads "IClientChannel: <runtime type>, Endpoint:
            // <remote address>". RemoteAddress is joined through its ToString.
            if(cf != null)
                return "IClientChannel: " + cf.GetType() + ", Endpoint: " + cf.RemoteAddress;
            return "ClientChannel is null.";
        }

        /// <summary>
        /// Overload to make it easier to call
        /// Usage: string sProxyInfo = GetChannelInfoInterface(mClient.InnerChannel);
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="channelOfT"></param>
        /// <returns></returns>
        public static string GetChannelInfoInterface<T>(T channelOfT)
        {
            // The as cast yields null for any T that does not implement IClientChannel, so such
            // values give "ClientChannel is null." instead of an error.
            return GetChannelInfo(channelOfT as IClientChannel);
        }
        #endregion ClientBase Helpers

        #region Misc Helpers
        public static string CreateFriendlyFileName(string strFileName)
        {
            // Null gives empty. Unlike CreateFriendlyPcInstanceName there is no length parameter,
            // no lower bound and no cache.
            if (strFileName == null)
            {
                return string.Empty;
            }

            string returnValue = strFileName.ToLowerInvariant();
            // Names over 100 characters are hashed before invalid characters are replaced, so the
            // limit applies to the unreplaced text.
            if (returnValue.Length > 100)
            {
                returnValue = GetHashedString(returnValue, 100);
            }
            // Aggregate threads the string through one Replace per invalid file name character.
            // Example on Windows: "Report:Q1?.TXT" becomes "report_q1_.txt".
            return Path.GetInvalidFileNameChars().Aggregate(returnValue, (current, c) => current.Replace(c, '_'));
        }


        #endregion Misc Helpers

        #region ServiceHost Helpers

        /// <summary>
        /// Helper function to get a user-friendly message about the service host.
        /// </summary>
        /// <param name="host">The ServiceHost that is usable in a WCF operation.</param>
        public static string GetServiceHostInfo(ServiceHost host)
        {
            // A null host returns a fixed message. Unlike GetServiceEndpointInfo, this method has
            // no catch of its own, so exceptions from property reads reach the caller.
            if (host != null)
            {
                StringBuilder sbinfo = new StringBuilder($"Service Type: '{host.Description.ServiceType}'");
                sbinfo.AppendLine();
                // The behavior section is skipped entirely when the host has none.
                if (host.Description.Behaviors.Count > 0)
                {
                    sbinfo.AppendFormatSafeLine("{0} behaviors found:", host.Description.Behaviors.Count);
                    // Behaviors are numbered from 1 because i is incremented before use. Endpoints
                    // below are numbered from 0.
                    int i = 0;
                    foreach (IServiceBehavior serviceBehavior in host.Description.Behaviors)
                    {
                        i++;
                        // Type tests run in order and the first match wins. Behavior types not
                        // listed fall to the last branch and print the object itself.
                        if (serviceBehavior is ServiceMetadataBehavior serviceMetaDataBehavior)
                        {
                            string infoMessage = $"{i}: ServiceMetadata: HTTP GET {(serviceMetaDataBehavior.HttpGetEnabled ? "ENABLED" : "DISABLED")}";
                            // HttpGetUrl may be null; the null-conditional plus IsNullOrEmpty
                            // leaves the URL out in that case.
                            if (!string.IsNullOrEmpty(serviceMetaDataBehavior.HttpGetUrl?.ToString()))
                            {
                                infoMessage += $", HttpGetEndpoint: {serviceMetaDataBehavior.HttpGetUrl}";
                            }
                            sbinfo.AppendFormatSafeLine(infoMessage);
                        }
                        else if (serviceBehavior is ServiceBehaviorAttribute serviceBehaviorAttribute)
                        {
                            // These AppendFormatSafe calls build one long line. Only the final
                            // AppendFormatSafeLine call ends it.
                            sbinfo.AppendFormatSafe(
                                $"{i}: ServiceBehavior: ConcurrencyMode:'{serviceBehaviorAttribute.ConcurrencyMode}', InstanceContextMode:'{serviceBehaviorAttribute.InstanceContextMode}'");
                            sbinfo.AppendFormatSafe(
                                $", MaxItemsInObjectGraph:'{serviceBehaviorAttribute.MaxItemsInObjectGraph}', UseSynchronizationContext:'{serviceBehaviorAttribute.UseSynchronizationContext}'");
                            sbinfo.AppendFormatSafe(
                                $", ValidateMustUnderstand:'{serviceBehaviorAttribute.ValidateMustUnderstand}', TransactionIsolationLevel:'{serviceBehaviorAttribute.TransactionIsolationLevel}'");
                            sbinfo.AppendFormatSafe(
                                $", TransactionTimeout:'{serviceBehaviorAttribute.TransactionTimeout}', TransactionAutoCompleteOnSessionClose:'{serviceBehaviorAttribute.TransactionAutoCompleteOnSessionClose}'");
                            sbinfo.AppendFormatSafe(
                                $", AddressFilterMode:'{serviceBehaviorAttribute.AddressFilterMode}', AutomaticSessionShutdown:'{serviceBehaviorAttribute.AutomaticSessionShutdown}'");
                            sbinfo.AppendFormatSafe($", IgnoreExtensionDataObject:'{serviceBehaviorAttribute.IgnoreExtensionDataObject}'");
                            sbinfo.AppendFormatSafe($", IncludeExceptionDetailInFaults:'{serviceBehaviorAttribute.IncludeExceptionDetailInFaults}', Name:'{serviceBehaviorAttribute.Name}'");
                            sbinfo.AppendFormatSafe($", Namespace:'{serviceBehaviorAttribute.Namespace}', ConfigurationName:'{serviceBehaviorAttribute.ConfigurationName}'");
                            sbinfo.AppendFormatSafeLine($", ReleaseServiceInstanceOnTransactionComplete:'{serviceBehaviorAttribute.ReleaseServiceInstanceOnTransactionComplete}'");
                        }
                        else if (serviceBehavior is ServiceAuthenticationBehavior authenticationBehavior)
                        {
                            sbinfo.AppendFormatSafeLine($"{i}: ServiceAuthentication: '{authenticationBehavior}''");
                        }
                        else if (serviceBehavior is ServiceAuthorizationBehavior authorizationBehavior)
                        {
                            // Permission mode and impersonation share one line, ended by the
                            // second call.
                            sbinfo.AppendFormatSafe(
                                $"{i}: ServiceAuthorization: PrincipalPermissionMode:'{authorizationBehavior.PrincipalPermissionMode}'");
                            sbinfo.AppendFormatSafeLine(
                                $", ImpersonateCallerForAllOperations:'{authorizationBehavior.ImpersonateCallerForAllOperations}'");
                        }
                        else if (serviceBehavior is ServiceDebugBehavior debugBehavior)
                        {
                            sbinfo.AppendFormatSafeLine(
                                $"{i}: ServiceDebug: IncludeExceptionDetailInFaults:'{debugBehavior.IncludeExceptionDetailInFaults}'");
                        }
                        else if (serviceBehavior is ServiceThrottlingBehavior throttlingBehavior)
                        {
                            // All three throttling limits are written on a single line.
                            sbinfo.AppendFormatSafeLine(
                                $"{i}: ServiceThrottling: MaxConcurrentCalls:'{throttlingBehavior.MaxConcurrentCalls}', MaxConcurrentInstances:'{throttlingBehavior.MaxConcurrentInstances}', MaxConcurrentSessions:'{throttlingBehavior.MaxConcurrentSessions}'");
                        }
                        else
                        {
                            sbinfo.AppendFormatSafeLine($"{i}: Behavior: '{serviceBehavior}'");
                        }
                    }
                }

                // Each step of the check is guarded by the null-conditional. The append that
                // follows relies on the check having passed.
                if (host.Credentials?.ServiceCertificate?.Certificate != null)
                {
                    sbinfo.AppendFormatSafeLine("ServiceCertificate: '{0}'",host.Credentials?.ServiceCertificate.Certificate.SubjectName.Name);
                }

                if (host.Credentials?.ClientCertificate?.Certificate != null)
                {
                    // The client certificate settings are joined into one line that ends with the
                    // trusted store location.
                    sbinfo.AppendFormatSafe("ClientCertificate: '{0}'", host.Credentials.ClientCertificate.Certificate.SubjectName.Name);
                    sbinfo.AppendFormatSafe(", RevocationMode: '{0}'", host.Credentials.ClientCertificate.Authentication.RevocationMode);
                    sbinfo.AppendFormatSafe(", CertificateValidationMode: '{0}'", host.Credentials.ClientCertificate.Authentication.CertificateValidationMode);
                    sbinfo.AppendFormatSafe(", CustomCertificateValidator: '{0}'", host.Credentials.ClientCertificate.Authentication.CustomCertificateValidator);
                    sbinfo.AppendFormatSafe(", IncludeWindowsGroups: '{0}'", host.Credentials.ClientCertificate.Authentication.IncludeWindowsGroups);
                    sbinfo.AppendFormatSafe(", MapClientCertificateToWindowsAccount: '{0}'", host.Credentials.ClientCertificate.Authentication.MapClientCertificateToWindowsAccount);
                    sbinfo.AppendFormatSafeLine("TrustedStoreLocation: '{0}'", host.Credentials.ClientCertificate.Authentication.TrustedStoreLocation);
                }

                // j numbers endpoints from 0 in the order of Description.Endpoints.
                int j = 0;
                {
                    ServiceEndpointCollection seEndpoints = host.Description.Endpoints;
                    // The count heading is written even when there are no endpoints, as "Endpoints
                    // (0):".
                    sbinfo.AppendFormatSafeLine("Endpoints ({0}):", seEndpoints.Count);
                    foreach (ServiceEndpoint serviceEndpoint in seEndpoints)
                    {
                        // Each endpoint's multi-line text is passed as a format argument, not as
                        // the format string, so braces inside it are not interpreted.
                        sbinfo.AppendFormat("#{0}: {1}", j++, GetServiceEndpointInfo(serviceEndpoint));
                    }

                    // Returned from inside the bare block. Only the null-host path reaches the
                    // final return.
                    return sbinfo.ToString();
                }
            }
            return "ServiceHost is null.";
        }
        public static string GetServiceEndpointInfo(ServiceEndpoint serviceEndpoint)
        {
            // Null is handled before the try, so it gets its own message instead of empty text.
            if (serviceEndpoint == null)
            {
                return "ServiceEndpoint is null";
            }
            StringBuilder sbinfo = new StringBuilder();
            try
            {
                sbinfo.AppendFormatSafeLine("Contract: {0}", serviceEndpoint.Contract.ContractType);
                // All four casts are made up front. The chain below picks the first non-null in
                // the order TCP, MSMQ, named pipe, WS-HTTP. Any other binding falls to the generic
                // branch.
                NetTcpBinding netTcpBinding = serviceEndpoint.Binding as NetTcpBinding;
                WSHttpBinding wsHttpBinding = serviceEndpoint.Binding as WSHttpBinding;
                NetNamedPipeBinding netNamedPipeBinding = serviceEndpoint.Binding as NetNamedPipeBinding;
                NetMsmqBinding netMsmqBinding = serviceEndpoint.Binding as NetMsmqBinding;
                Binding genericBinding = serviceEndpoint.Binding;
                if (netTcpBinding != null)
                {
                    // For secured TCP the mode decides which details follow. Message mode prints
                    // only message settings, Transport prints only transport settings, and
                    // TransportWithMessageCredential prints both.
                    if (netTcpBinding.Security.Mode != SecurityMode.None)
                    {
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}, TransactionFlow enabled: {3}, Security Mode: {4}", serviceEndpoint.Address,
                            serviceEndpoint.Binding.GetType().Name, netTcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]", netTcpBinding.TransactionFlow, netTcpBinding.Security.Mode);
                        if (netTcpBinding.Security.Mode != SecurityMode.Transport && netTcpBinding.Security.Message != null)
                        {
                            sbinfo.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}", netTcpBinding.Security.Message.ClientCredentialType,
                                netTcpBinding.Security.Message.AlgorithmSuite);
                        }
                        if (netTcpBinding.Security.Mode != SecurityMode.Message && netTcpBinding.Security.Transport != null)
                        {
                            sbinfo.AppendFormatSafeLine("Transport Security ClientCredentialType: '{0}'  ExtendedProtectionPolicy: {1}, ProtectionLevel:{2}",
                                netTcpBinding.Security.Transport.ClientCredentialType,
                                netTcpBinding.Security.Transport.ExtendedProtectionPolicy, netTcpBinding.Security.Transport.ProtectionLevel);
                        }
                    }
                    else
                    {
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}, TransactionFlow enabled: {3}, no security.", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name,
                            netTcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]", netTcpBinding.TransactionFlow);
                    }
                }
                else if (netMsmqBinding != null)
                {
                    // Same pattern for MSMQ: Transport skips the message details, Message skips
                    // the transport details, and Both prints both.
                    if (netMsmqBinding.Security.Mode != NetMsmqSecurityMode.None)
                    {
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}, UseActiveDirectory: {2}, QueueTransferProtocol:{3}, Security Mode: {4}", serviceEndpoint.Address,
                            serviceEndpoint.Binding.GetType().Name, netMsmqBinding.UseActiveDirectory, netMsmqBinding.QueueTransferProtocol, netMsmqBinding.Security.Mode);
                        if (netMsmqBinding.Security.Mode != NetMsmqSecurityMode.Transport)
                        {
                            sbinfo.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}", netMsmqBinding.Security.Message.ClientCredentialType,
                                netMsmqBinding.Security.Message.AlgorithmSuite);
                        }
                        if (netMsmqBinding.Security.Mode != NetMsmqSecurityMode.Message)
                        {
                            sbinfo.AppendFormatSafeLine("Transport Security MsmqAuthenticationMode: {0}, MsmqEncryptionAlgorithm:{1}, MsmqProtectionLevel:{2}, MsmqSecureHashAlgorithm:{3}",
                                netMsmqBinding.Security.Transport.MsmqAuthenticationMode, netMsmqBinding.Security.Transport.MsmqEncryptionAlgorithm, netMsmqBinding.Security.Transport.MsmqProtectionLevel,
                                netMsmqBinding.Security.Transport.MsmqSecureHashAlgorithm);
                        }
                    }
                    else
                    {
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}, UseActiveDirectory: {2}, QueueTransferProtocol:{3}, no security.", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name,
                            netMsmqBinding.UseActiveDirectory, netMsmqBinding.QueueTransferProtocol);
                    }
                }
                else if (netNamedPipeBinding != null)
                {
                    // Named pipes report only the transport protection level, since this binding's
                    // security has only a transport part.
                    if (netNamedPipeBinding.Security.Mode != NetNamedPipeSecurityMode.None)
                    {
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}, TransferMode: {2}, HostNameComparisonMode: {3}, TransactionFlow: {4}, TransactionProtocol:{5}, Security Mode: {6}",
                            serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, netNamedPipeBinding.TransferMode, netNamedPipeBinding.HostNameComparisonMode,
                            netNamedPipeBinding.TransactionFlow, netNamedPipeBinding.TransactionProtocol, netNamedPipeBinding.Security.Mode);
                        sbinfo.AppendFormatSafeLine("Transport Security ProtectionLevel:{0}",
                            netNamedPipeBinding.Security.Transport.ProtectionLevel);
                    }
                    else
                    {
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}, TransferMode: {2}, HostNameComparisonMode: {3}, TransactionFlow: {4}, TransactionProtocol:{5}, no security",
                            serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, netNamedPipeBinding.TransferMode, netNamedPipeBinding.HostNameComparisonMode,
                            netNamedPipeBinding.TransactionFlow, netNamedPipeBinding.TransactionProtocol);
                    }
                }
                else if (wsHttpBinding != null)
                {
                    // WS-HTTP follows the TCP pattern, so TransportWithMessageCredential prints
                    // both the message and the transport details.
                    if (wsHttpBinding.Security.Mode != SecurityMode.None)
                    {
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}, Security Mode: {2}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, wsHttpBinding.Security.Mode);
                        if (wsHttpBinding.Security.Mode != SecurityMode.Transport)
                        {
                            sbinfo.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}", wsHttpBinding.Security.Message.ClientCredentialType,
                                wsHttpBinding.Security.Message.AlgorithmSuite);
                        }
                        if (wsHttpBinding.Security.Mode != SecurityMode.Message)
                        {
                            sbinfo.AppendFormatSafeLine("Transport Security ClientCredentialType: '{0}'  ExtendedProtectionPolicy: {1}, ProxyCredentialType:{2}, Realm:{3}",
                                wsHttpBinding.Security.Transport.ClientCredentialType, wsHttpBinding.Security.Transport.ExtendedProtectionPolicy,
                                wsHttpBinding.Security.Transport.ProxyCredentialType, wsHttpBinding.Security.Transport.Realm);
                        }
                    }
                    else
                    {
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}, no security.", serviceEndpoint.Address,
                            serviceEndpoint.Binding.GetType().Name);
                    }
                }
                else if (genericBinding != null)
                {
                    // CreateBindingElements yields the binding's element stack so its transport
                    // and security elements can be found. Find returns null for an absent element,
                    // and a TCP transport is checked before HTTP.
                    BindingElementCollection bindingElements = genericBinding.CreateBindingElements();
                    TcpTransportBindingElement bindingElementTCPTransport = bindingElements.Find<TcpTransportBindingElement>();
                    HttpTransportBindingElement bindingElementHTTPTransport =
                        bindingElements.Find<HttpTransportBindingElement>();
                    SymmetricSecurityBindingElement bindingElementMessageSecurity =
                        bindingElements.Find<SymmetricSecurityBindingElement>();
                    TransactionFlowBindingElement bindingElementTransactionFlow =
                        bindingElements.Find<TransactionFlowBindingElement>();
                    SslStreamSecurityBindingElement bindingElementSSL =
                        bindingElements.Find<SslStreamSecurityBindingElement>();
                    ReliableSessionBindingElement bindingElementReliableSession =
                        bindingElements.Find<ReliableSessionBindingElement>();
                    if (bindingElementTCPTransport != null)
                    {
                        // The placeholders are not in argument order. {3} is the extended
                        // protection policy, {4} the reliable-session flag and {5} transaction
                        // flow.
                        sbinfo.AppendFormatSafeLine(
                            "Address: '{0}' -- {1}:{2}, , ReliableSession: {4}, ExtendedProtectionPolicy:{3}, TransactionFlow: {5}",
                            serviceEndpoint.Address,
                            genericBinding.GetType().Name,
                            bindingElementTCPTransport.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]",
                            bindingElementTCPTransport.ExtendedProtectionPolicy,
                            bindingElementReliableSession != null ? "Enabled" : "Disabled",
                            bindingElementTransactionFlow != null ? "Enabled" : "Disabled");
                        if (bindingElementSSL != null)
                        {
                            sbinfo.AppendFormatSafeLine(
                                "Transport Security RequireClientCertificate: '{0}', IdentityVerifier:{1}",
                                bindingElementSSL.RequireClientCertificate, bindingElementSSL.IdentityVerifier);
                        }
                    }
                    else if (bindingElementHTTPTransport != null)
                    {
                        // Here {9} and {10} are the reliable-session and transaction-flow flags,
                        // even though they print right after the binding name.
                        // HttpsTransportBindingElement derives from HttpTransportBindingElement,
                        // so HTTPS transports also land in this branch.
                        sbinfo.AppendFormatSafeLine(
                            "Address: '{0}' -- {1}, ReliableSession: {9}, TransactionFlow: {10}, TransferMode:{2}, AuthenticationScheme:{3}, ExtendedProtectionPolicy:{4}, HostNameComparisonMode:{5}, UseDefaultWebProxy:{6}, ProxyAddress:{7}, BypassProxyOnLocal:{8}",
                            serviceEndpoint.Address,
                            genericBinding.GetType().Name, bindingElementHTTPTransport.TransferMode,
                            bindingElementHTTPTransport.AuthenticationScheme,
                            bindingElementHTTPTransport.ExtendedProtectionPolicy,
                            bindingElementHTTPTransport.HostNameComparisonMode,
                            bindingElementHTTPTransport.UseDefaultWebProxy,
                            bindingElementHTTPTransport.ProxyAddress,
                            bindingElementHTTPTransport.BypassProxyOnLocal,
                            bindingElementReliableSession != null ? "Enabled" : "Disabled",
                            bindingElementTransactionFlow != null ? "Enabled" : "Disabled");
                        // Only a symmetric security element is looked up. A binding with
                        // asymmetric message security prints no message-security line.
                        if (bindingElementMessageSecurity != null)
                        {
                            sbinfo.AppendFormatSafeLine(
                                "Message Security MessageProtectionOrder: '{0}'  AlgorithmSuite: {1}",
                                bindingElementMessageSecurity.MessageProtectionOrder,
                                bindingElementMessageSecurity.DefaultAlgorithmSuite);
                        }
                    }
                    else
                    {
                        // No TCP or HTTP transport was found, for example a named-pipe transport
                        // in a custom binding, so only the address and binding type are written.
                        sbinfo.AppendFormatSafeLine("Address: '{0}' -- {1}", serviceEndpoint.Address,
                            serviceEndpoint.Binding?.GetType().Name);
                    }
                }
                // ListenUri is printed only when it differs from the address URI.
                if (serviceEndpoint.ListenUri != serviceEndpoint.Address.Uri)
                {
                    sbinfo.AppendFormatSafeLine("ListenURI: {0}", serviceEndpoint.ListenUri);
                }
                // If the binding is missing, the null-conditional passes null as the argument.
                // These four timeout lines are appended for every endpoint, whatever its binding
                // type.
                sbinfo.AppendFormatSafeLine("OpenTimeout: {0}", serviceEndpoint.Binding?.OpenTimeout);
                sbinfo.AppendFormatSafeLine("SendTimeout: {0}", serviceEndpoint.Binding?.SendTimeout);
                sbinfo.AppendFormatSafeLine("CloseTimeout: {0}", serviceEndpoint.Binding?.CloseTimeout);
                sbinfo.AppendFormatSafeLine("ReceiveTimeout: {0}", serviceEndpoint.Binding?.ReceiveTimeout);
            }
            catch
            {
                // ignored, since this is called during exception handling we don't want to throw here
            }
            // If anything above throws, the text built so far is returned and the exception is
            // dropped.
            return sbinfo.ToString();
        }

        #endregion ServiceHost Helpers

        #endregion Trace Helpers
    }
}
