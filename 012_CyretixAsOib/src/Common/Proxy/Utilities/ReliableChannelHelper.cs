using System;
using System.ServiceModel;
using System.Configuration;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.Configuration;

namespace Cyretix.As.Oib.Common.Proxy.Utilities
{
    /// <summary>
    /// Provides utility methods for Channel Factories and Channel conections dealing with reconnection capabilities
    /// </summary>
    public static class ReliableChannelHelper
    {
        #region Static methods
        /// <summary>
        /// The configuration is opened once and cached for the process lifetime.
        /// </summary>
        private static Configuration s_config;

        private static Configuration Config
        {
            get
            {
                if (s_config == null)
                {
                    // Under ASP.NET hosting, the root web.config is read. Otherwise the
                    // executable's configuration file is read.
                    if (HostingEnvironment.IsHosted)
                        s_config = WebConfigurationManager.OpenWebConfiguration("~");
                    else
                        s_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
                return s_config;
            }
        }

        static uint? s_MaxNumberOfRetryAttempts;
        /// <summary>
        /// Sets the number of Retry Attempts and RetryFrequency to be used when connecting to a service
        /// <param name="maxNumberOfRetryAttempts">Maximum number of Retryattempts</param>
        /// <param name="retryFrequency">Retry Frequency to wait in ms</param>
        /// </summary>
        public static void SetParameters(uint maxNumberOfRetryAttempts, uint retryFrequency)
        {
            try
            {
                // Values stored here bypass the defaulting in the getters, so 0 stays 0. With 0
                // attempts the first error throws. With frequency 0 there is no pause.
                s_MaxNumberOfRetryAttempts = maxNumberOfRetryAttempts;
                s_RetryFrequency = retryFrequency;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "SetParameters({0}, {1}), got Exception: {2}", maxNumberOfRetryAttempts, retryFrequency, ex);
            }
        }

        /// <summary>
        /// Gets or sets the max number of retry attempts to remake a new connection with a service.
        /// </summary>
        /// <value>The max number of retry attempts.</value>
        public static int MaxNumberOfRetryAttempts
        {
            get
            {
                if (!s_MaxNumberOfRetryAttempts.HasValue)
                {
                    try
                    {
                        KeyValueConfigurationElement retryAttCfg = Config.AppSettings.Settings["Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.MaxNumberOfRetryAttempts"];
                        uint result;
                        if (retryAttCfg != null && uint.TryParse(retryAttCfg.Value, out result))
                        {
                            s_MaxNumberOfRetryAttempts = result;
                        }
                    }
                    catch
                    {
                    }

                    // For uint, <= 0 means only 0. A missing, unparsable or zero setting falls
                    // back to 30 attempts.
                    if (!s_MaxNumberOfRetryAttempts.HasValue || s_MaxNumberOfRetryAttempts.Value <= 0)
                        s_MaxNumberOfRetryAttempts = (uint)30;
                }

                // The uint is cast to int. Values above int.MaxValue come back negative.
                return (int)s_MaxNumberOfRetryAttempts.Value;
            }
            set
            {
                // The setter ignores zero or negative values and keeps the previous setting.
                if (value > 0)
                {
                    s_MaxNumberOfRetryAttempts = (uint)value;
                }
            }
        }

        static uint? s_RetryFrequency;
        /// <summary>
        /// Gets or sets the period to wait between retries to remake a new connection with a service.
        /// </summary>
        /// <value>The Retry frequency time in ms.</value>
        public static int RetryFrequency
        {
            get
            {
                if (!s_RetryFrequency.HasValue)
                {
                    try
                    {
                        KeyValueConfigurationElement retryFreqCfg = Config.AppSettings.Settings["Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.RetryFrequency"];
                        uint result;
                        if (retryFreqCfg != null && uint.TryParse(retryFreqCfg.Value, out result))
                        {
                            s_RetryFrequency = result;
                        }
                    }
                    catch
                    {
                    }

                    // A missing, unparsable or zero setting falls back to 2000 ms.
                    if (!s_RetryFrequency.HasValue || s_RetryFrequency.Value <= 0)
                        s_RetryFrequency = (uint)2000; // 2000 ms, 2 seconds
                }
                return (int)s_RetryFrequency.Value;
            }
            set
            {
                if (value > 0)
                {
                    s_RetryFrequency = (uint)value;
                }
            }
        }

        public delegate void CommunciationErrorMethodDelegate();

        /// <summary>
        /// Handles communciation errors.
        /// </summary>
        /// <param name="count">ref to hold the count of try retries.
        /// FaultExceptions are rethrown directly.
        /// Throws Exception in case the number of retries has been exceeded.</param>
        /// <param name="ce">The ce is an instance of Communicationexception</param>
        /// <param name="methodToCallWhenCommunicationError">A delegate of the method to call when there is communcation problem,
        ///                                                    this param could be null if there is no method needed to be called.</param>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="methodName">Name of the method.</param>
        public static void HandleCommunicationError(ref int count, CommunicationException ce, CommunciationErrorMethodDelegate methodToCallWhenCommunicationError, string serviceName, string methodName)
        {
            // Uses the configured or default retry settings. The first read may open the
            // configuration file.
            HandleCommunicationError(ref count, ce, methodToCallWhenCommunicationError, serviceName, methodName, (uint)MaxNumberOfRetryAttempts, RetryFrequency);
        }

        /// <summary>
        /// Handles communciation errors.
        /// </summary>
        /// <param name="count">ref to hold the count of try retries.
        /// FaultExceptions are rethrown directly.
        /// Throws Exception in case the number of retries has been exceeded.</param>
        /// <param name="ce">The ce is an instance of Communicationexception</param>
        /// <param name="methodToCallWhenCommunicationError">A delegate of the method to call when there is communcation problem,
        ///                                                    this param could be null if there is no method needed to be called.</param>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="maxNumberOfRetryAttempts">Maximum number of retry attempts.</param>
        /// <param name="retryFrequency">Time to wait between retries in ms.</param>
        public static void HandleCommunicationError(ref int count, CommunicationException ce, CommunciationErrorMethodDelegate methodToCallWhenCommunicationError, string serviceName, string methodName, uint maxNumberOfRetryAttempts, int retryFrequency)
        {
            // A FaultException means the service answered, so it is rethrown at once and never
            // retried.
            if (ce is FaultException)
                throw ce;

            // The first failure logs the retry settings. Later failures log only the retry number.
            if (count == 0)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "There was a communication error with the {0} service.  Please verify that service is running. The proxy will retry to call {1} as configured (MaxNumberOfRetryAttempts: " + maxNumberOfRetryAttempts + ", RetryFrequency: " + retryFrequency + "). When all retries have failed an error will be thrown. Exception: {2}"
                    , serviceName, methodName, ce);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn, "There was a communication error with the {0} service.  Please verify that the service is running. This is retry #{2} to call  {1}. Exception: {3}"
                    , serviceName, methodName, count, ce);
            }

            // The callback runs before the pause, so the caller can rebuild channels before the
            // next attempt.
            if (null != methodToCallWhenCommunicationError)
                methodToCallWhenCommunicationError.Invoke();

            // The pause blocks the calling thread.
            Thread.Sleep(retryFrequency);

            count++;
            // With the defaults of 30 attempts and 2000 ms, the 30th failure throws after about 60
            // seconds of pauses. Callers must pass the same count variable on every retry.
            if (count >= maxNumberOfRetryAttempts)
            {
                Logger.DoLog(Logger.LogLevel.Error, "All attempts to reconnect to service {0} calling method {1} have failed.  Please check the SIPLACE Pro Adapter service status.", serviceName, methodName);
                // A plain Exception replaces the CommunicationException, and only the message of
                // the last communication error is kept.
                throw new Exception("Number of retries exceeded." + ce.Message);
            }
        }
        #endregion
    }
}
