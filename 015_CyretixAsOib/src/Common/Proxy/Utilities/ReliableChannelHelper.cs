/*
 * Wraps service proxy calls with retry handling for communication failures, plus the two retry
 * settings that drive it. MaxNumberOfRetryAttempts and RetryFrequency are each resolved lazily, in
 * this order: a value set through SetParameters or a property setter, then an appSettings entry
 * read through the cached Config property, then a built-in default. A caller keeps its own attempt
 * counter and passes it by reference to HandleCommunicationError on each CommunicationException.
 * That method either rethrows at once, or logs, runs an optional callback, sleeps and increments
 * the counter, throwing when the limit is reached.
 */
using System;
using System.Configuration;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
namespace Cyretix.As.Oib.Common.Proxy.Utilities
{
public static class ReliableChannelHelper
{
    /// <summary>
    /// Cached configuration object, opened once on first access to Config and reused for the rest
    /// of the process.
    /// </summary>
    private static System.Configuration.Configuration s_config = null;
    /// <summary>
    /// Stores both values without the positivity check the property setters apply, and once a value
    /// is stored the getters return it without reading the configuration.
    /// </summary>
    public static void SetParameters(uint maxNumberOfRetryAttempts, uint retryFrequency)
    {
        try
        {
            s_MaxNumberOfRetryAttempts = maxNumberOfRetryAttempts;
            s_RetryFrequency = retryFrequency;
        }
        catch (Exception ex)
        {
            Logger.DoLog(Logger.LogLevel.Error, "SetParameters({0}, {1}), got Exception: {2}", maxNumberOfRetryAttempts, retryFrequency, ex);
        }
    }
    /// <summary>
    /// Under ASP.NET hosting this opens the web configuration at the application root ("~");
    /// otherwise it opens the executable's own configuration file.
    /// </summary>
    private static System.Configuration.Configuration Config
    {
        get
        {
            if (s_config == null)
            {
                //1. Check to see if we are a web site or an  Executable to determine what config Manager to use
                //http://stackoverflow.com/questions/3815333/how-to-determine-if-web-or-forms
                if (System.Web.Hosting.HostingEnvironment.IsHosted)
                {
                    s_config = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
                    //We do not support common config files for Web Sites
                    //We use the ConfigurationManager.OpenWebConfiguration vs ConfigurationManager.AppSettings to avoid a forced file cache
                }
                else
                {
                    s_config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                }
            }
            return s_config;
        }
    }
    private static uint? s_MaxNumberOfRetryAttempts = null;
    /// <summary>
    /// Getter falls back from a stored value to the appSettings entry, then to 30 when the entry is
    /// missing, unparsable or zero. The result is stored, so the configuration is read at most once
    /// unless a value was already set.
    /// </summary>
    public static int MaxNumberOfRetryAttempts
    {
        get
        {
            if (!s_MaxNumberOfRetryAttempts.HasValue)
            {
                //3. Check to see if a config is listed in the application config file
                try
                {
                    var setting = Config.AppSettings.Settings["Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.MaxNumberOfRetryAttempts"];
                    uint value;
                    if ((setting != null) && uint.TryParse(setting.Value, out value))
                    {
                        s_MaxNumberOfRetryAttempts = value;
                    }
                }
                catch { }

                //4. if we still do not have a required value then use the default value
                if (!s_MaxNumberOfRetryAttempts.HasValue || s_MaxNumberOfRetryAttempts.Value <= 0)
                {
                    s_MaxNumberOfRetryAttempts = 30;
                }
            }
            return (int)s_MaxNumberOfRetryAttempts;
        }
        // Non-positive values are ignored, leaving the previous value, or the lazy lookup if none
        // was stored, in place.
        set
        {
            if (value > 0)
            {
                s_MaxNumberOfRetryAttempts = (uint)value;
            }
        }
    }
    private static uint? s_RetryFrequency = null;
    /// <summary>
    /// Delay in milliseconds passed to Thread.Sleep between attempts, resolved the same way as
    /// MaxNumberOfRetryAttempts with a default of 2000.
    /// </summary>
    public static int RetryFrequency
    {
        get
        {
            if (!s_RetryFrequency.HasValue)
            {
                //3. Check to see if a config is listed in the application filter
                try
                {
                    var setting = Config.AppSettings.Settings["Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.RetryFrequency"];
                    uint value;
                    if ((setting != null) && uint.TryParse(setting.Value, out value))
                    {
                        s_RetryFrequency = value;
                    }
                }
                catch { }

                //4. if we still do not have a required value then use the default value
                if (!s_RetryFrequency.HasValue || s_RetryFrequency.Value <= 0)
                {
                    s_RetryFrequency = 2000;
                }
            }
            return (int)s_RetryFrequency;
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
    /// Uses the current property values on every call, so later changes to the settings affect
    /// retries that are already running.
    /// </summary>
    public static void HandleCommunicationError(ref int count, CommunicationException ce, CommunciationErrorMethodDelegate methodToCallWhenCommunicationError, string serviceName, string methodName)
    {
        HandleCommunicationError(ref count, ce, methodToCallWhenCommunicationError, serviceName, methodName, (uint)MaxNumberOfRetryAttempts, RetryFrequency);
    }
    public static void HandleCommunicationError(ref int count, CommunicationException ce, CommunciationErrorMethodDelegate methodToCallWhenCommunicationError, string serviceName, string methodName, uint maxNumberOfRetryAttempts, int retryFrequency)
    {

        // Faults are replies returned by the service rather than transport failures, so they are
        // passed on without any retry.
        if (ce is FaultException)
        {
            throw ce;
        }
        // Each ?. step yields null if any of the three inner-exception levels is missing, which
        // skips the check below.
        var isSecurityException = (ce.InnerException?.InnerException?.InnerException) as SocketException;
        // A connection reset seen inside an SSL stream is raised as a security negotiation failure
        // straight away instead of being retried.
        if ((isSecurityException != null) &&
          (isSecurityException.SocketErrorCode == SocketError.ConnectionReset) &&
          (isSecurityException.NativeErrorCode == (int)SocketError.ConnectionReset) &&
          (ce.InnerException.InnerException.StackTrace.ToLowerInvariant().Contains("sslstream")))
        {
            throw new System.ServiceModel.Security.SecurityNegotiationException("Most likely the service has client certificate enforcement activated, but this process did not provide a Certificate");
        }

        // The first failure logs the configured limits, and later failures log only the retry
        // number.
        if (count == 0)
        {
            Logger.DoLog(Logger.LogLevel.Warn, "There was a communication error with the {0} service.  Please verify that service is running. The proxy will retry to call {1} as configured (MaxNumberOfRetryAttempts: " + maxNumberOfRetryAttempts.ToString() + ", RetryFrequency: " + retryFrequency.ToString() + "). When all retries have failed an error will be thrown. Exception: {2}", serviceName, methodName, ce);
        }
        else
        {
            Logger.DoLog(Logger.LogLevel.Warn, "There was a communication error with the {0} service.  Please verify that the service is running. This is retry #{2} to call  {1}. Exception: {3}", serviceName, methodName, count, ce);
        }
        if (methodToCallWhenCommunicationError != null)
        {
            methodToCallWhenCommunicationError();
        }

        // Blocks the calling thread, and this delay also happens before the final throw. With the
        // defaults, a counter starting at 0 reaches 30 on the thirtieth call, which throws after
        // about 30 × 2000 ms = 60 s of total sleeping.
        System.Threading.Thread.Sleep(retryFrequency);
        count++;
        if (count >= maxNumberOfRetryAttempts)
        {

            Logger.DoLog(Logger.LogLevel.Error, "All attempts to reconnect to service {0} calling method {1} have failed.  Please check the SIPLACE Pro Adapter service status.", serviceName, methodName);
            // Only the message of the last CommunicationException is kept in the thrown exception.
            throw new Exception("Number of retries exceeded." + ce.Message);
        }
    }
}
}
