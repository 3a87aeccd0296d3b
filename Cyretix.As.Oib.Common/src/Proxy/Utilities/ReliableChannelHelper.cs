/*
 * Supplies retry settings and a retry step for WCF proxy calls. The attempt limit and the delay in
 * milliseconds are read lazily from appSettings, either from the site's web.config or the
 * executable's config. Missing or zero values fall back to 30 attempts and 2000 ms, and
 * SetParameters or the setters can override them. A caller catches CommunicationException in its
 * own loop and passes a counter by ref to HandleCommunicationError. That method rethrows faults,
 * turns one SSL reset pattern into SecurityNegotiationException, logs, runs an optional callback,
 * sleeps, and throws once the counter reaches the limit.
 */
using System;
using System.Configuration;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
#pragma warning disable 618
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
#pragma warning restore 618

namespace Cyretix.As.Oib.Common.Proxy.Utilities
{
    public static class ReliableChannelHelper
    {
        public delegate void CommunciationErrorMethodDelegate();

        /// <summary>
        /// Cached once the Config getter has first opened it; both setting getters read through it.
        /// </summary>
        private static Configuration s_config;
        private static uint? s_MaxNumberOfRetryAttempts = null;
        private static uint? s_RetryFrequency = null;

        /// <summary>
        /// Under ASP.NET hosting this opens the application root web.config ("~"), otherwise the
        /// executable's own config file.
        /// </summary>
        private static Configuration Config
        {
            get
            {
                var config = s_config;
                if (config == null)
                {
                    config = HostingEnvironment.IsHosted
                                 ? WebConfigurationManager.OpenWebConfiguration("~")
                                 : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    s_config = config;
                }
                return config;
            }
        }

        /// <summary>
        /// Stores both values as given, without the setters' positive check. A zero stays in
        /// effect, because the getters apply defaults only while no value is held.
        /// </summary>
        public static void SetParameters ( uint maxNumberOfRetryAttempts, uint retryFrequency )
        {
            try
            {
                s_MaxNumberOfRetryAttempts = maxNumberOfRetryAttempts;
                s_RetryFrequency = retryFrequency;
            }
            catch ( Exception ex )
            {
                Logger.DoLog(Logger.LogLevel.Error, "SetParameters({0}, {1}), got Exception: {2}", maxNumberOfRetryAttempts, retryFrequency, ex);
            }
        }

        public static int MaxNumberOfRetryAttempts
        {
            get
            {
                // The setting is read only while nothing is cached. Once set, by config, default
                // or setter, later config changes are not seen.
                if (!s_MaxNumberOfRetryAttempts.HasValue)
                {
                    // Any error opening or reading the configuration is swallowed so that the
                    // default below applies.
                    try
                    {
                        var setting = Config.AppSettings.Settings["Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.MaxNumberOfRetryAttempts"];
                        uint configuredValue;
                        if (setting != null && uint.TryParse(setting.Value, out configuredValue))
                        {
                            s_MaxNumberOfRetryAttempts = configuredValue;
                        }
                    }
                    catch
                    {
                    }

                    // For a uint, "<= 0" only matches 0. For example, a value "abc" fails to parse
                    // and "0" parses to zero, and both end up as 30.
                    if (!s_MaxNumberOfRetryAttempts.HasValue || s_MaxNumberOfRetryAttempts.Value <= 0)
                    {
                        s_MaxNumberOfRetryAttempts = 30;
                    }
                }

                return (int) s_MaxNumberOfRetryAttempts.Value;
            }
            set
            {
                // Zero and negative values are ignored, leaving the previous value in place.
                if (value > 0)
                {
                    s_MaxNumberOfRetryAttempts = (uint) value;
                }
            }
        }

        /// <summary>
        /// Milliseconds, passed directly to Thread.Sleep between attempts.
        /// </summary>
        public static int RetryFrequency
        {
            get
            {
                if (!s_RetryFrequency.HasValue)
                {
                    try
                    {
                        var setting = Config.AppSettings.Settings["Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.RetryFrequency"];
                        uint configuredValue;
                        if (setting != null && uint.TryParse(setting.Value, out configuredValue))
                        {
                            s_RetryFrequency = configuredValue;
                        }
                    }
                    catch
                    {
                    }

                    if (!s_RetryFrequency.HasValue || s_RetryFrequency.Value <= 0)
                    {
                        // Same fallback rule as the attempt limit: unparsable or zero becomes
                        // 2000.
                        s_RetryFrequency = 2 * 1000; // 2 sec.
                    }
                }

                return (int) s_RetryFrequency.Value;
            }
            set
            {
                if (value > 0)
                {
                    s_RetryFrequency = (uint) value;
                }
            }
        }

        public static void HandleCommunicationError(ref int count, CommunicationException ce, CommunciationErrorMethodDelegate methodToCallWhenCommunicationError, string serviceName, string methodName)
        {
            HandleCommunicationError(ref count, ce, methodToCallWhenCommunicationError, serviceName, methodName, (uint) MaxNumberOfRetryAttempts, RetryFrequency);
        }

        /// <summary>
        /// Count should start at 0 before the first call. With a limit of 3, errors move count 0→1,
        /// 1→2, 2→3, and the third error throws after its sleep.
        /// </summary>
        public static void HandleCommunicationError(ref int count, CommunicationException ce, CommunciationErrorMethodDelegate methodToCallWhenCommunicationError, string serviceName, string methodName, uint maxNumberOfRetryAttempts, int retryFrequency)
        {
            // FaultException derives from CommunicationException. It is rethrown before the
            // counter changes, so no retry happens.
            if (ce is FaultException)
            {
                // Bad Fault from the service no need to reconnect.
                throw ce;
            }

            // Checking for client certificate problem.
            var socketException = ce.InnerException?.InnerException?.InnerException as SocketException;
            // The socket error is looked for three InnerException levels down. Any shorter chain
            // yields null and skips this check.
            if (socketException != null)
            {
                // A connection reset (10054) whose stack trace passes through SslStream is treated
                // as a missing client certificate and is not retried.
                if (socketException.SocketErrorCode == SocketError.ConnectionReset && socketException.NativeErrorCode == 10054 && ce.InnerException.InnerException.StackTrace.ToLowerInvariant().Contains("sslstream"))
                {
                    throw new SecurityNegotiationException("Most likely the service has client certificate enforcement activated, but this process did not provide a Certificate");
                }
            }

            // Only the first error of a sequence logs the configured limit and delay; later ones
            // log the retry number.
            if (count == 0)
            {
                Logger.DoLog(Logger.LogLevel.Warn,
                        "There was a communication error with the {0} service.  Please verify that service is running. The proxy will retry to call {1} as configured (MaxNumberOfRetryAttempts: " + maxNumberOfRetryAttempts + ", RetryFrequency: " + retryFrequency + "). When all retries have failed an error will be thrown. Exception: {2}",
                        serviceName, methodName, ce);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn,
                        "There was a communication error with the {0} service.  Please verify that the service is running. This is retry #{2} to call  {1}. Exception: {3}",
                        serviceName, methodName, count, ce);
            }

            // Runs before the delay, so the caller can act on the failure before the next attempt.
            if (methodToCallWhenCommunicationError != null)
            {
                methodToCallWhenCommunicationError();
            }

            Thread.Sleep(retryFrequency);

            // Incremented after the sleep, so even the final failing attempt waits before the
            // exception. The thrown Exception appends ce.Message with no separator and does not
            // attach ce as its inner exception.
            count++;
            if (count >= maxNumberOfRetryAttempts)
            {
                Logger.DoLog(Logger.LogLevel.Error, "All attempts to reconnect to service {0} calling method {1} have failed.  Please check the SIPLACE Pro Adapter service status.", serviceName, methodName);
                throw new Exception("Number of retries exceeded." + ce.Message);
            }
        }
    }
}
