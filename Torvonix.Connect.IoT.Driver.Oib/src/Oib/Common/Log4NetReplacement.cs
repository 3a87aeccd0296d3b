/*
 * Takes the SDK Logger's DoLogInt method and this class's static DoLogInt and passes both to
 * Interceptor.Intercept, so SDK messages can go to the driver's logger tagged "#OIB SDK#".
 * DoLogInt filters each message against the configured SdkLogLevel and then forwards it at the
 * matching severity. The constructor must run before Intercept or any call to DoLogInt, because
 * DoLogInt reads the static fields it sets. Those fields are shared, so building a second instance
 * replaces them for every later call.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Common
{
    using System;
    using System.Reflection;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    
    using Torvonix.Connect.IoT.Driver.Oib.Driver.Utilities;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;

    using Microsoft.Extensions.DependencyInjection;
    using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

    /// <summary>
    /// Defines the <see cref="Log4NetReplacement" />.
    /// </summary>
    public class Log4NetReplacement
    {
        /// <summary>
        /// Defines the _log.
        /// </summary>
        private static IDriverLogger _log;

        /// <summary>
        /// Defines the _communicationSettings.
        /// </summary>
        private static ICommunicationSettings _communicationSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="Log4NetReplacement"/> class.
        /// </summary>
        /// <param name="provider">The provider<see cref="IServiceProvider"/>.</param>
        /// <param name="logger">The logger<see cref="IDriverLogger"/>.</param>
        public Log4NetReplacement(IServiceProvider provider, IDriverLogger logger)
        {
            // The fields are static because DoLogInt is static and gets no instance; this tag
            // marks every forwarded SDK line.
            _log = logger.Clone("#OIB SDK#");
            _communicationSettings = provider.GetRequiredService<ICommunicationSettings>();
        }

        /// <summary>
        /// The Intercept.
        /// </summary>
        public void Intercept()
        {
            // GetMethod returns null if no method has this name and throws if several overloads
            // match, so the lookup depends on exactly one DoLogInt existing.
            var original = typeof(Logger).GetMethod("DoLogInt", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            // Found by name the same way, so renaming the static DoLogInt below breaks this
            // lookup.
            var replacement = typeof(Log4NetReplacement).GetMethod("DoLogInt", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            Interceptor.Intercept(original, replacement);
        }

        /// <summary>
        /// The DoLogInt.
        /// </summary>
        /// <param name="ass">The ass<see cref="Assembly"/>.</param>
        /// <param name="callerStackBoundaryDeclaringType">The callerStackBoundaryDeclaringType<see cref="Type"/>.</param>
        /// <param name="level">The level<see cref="Logger.LogLevel"/>.</param>
        /// <param name="strMessage">The strMessage<see cref="string"/>.</param>
        /// <param name="args">The args<see cref="object[]"/>.</param>
        public static void DoLogInt(Assembly ass, Type callerStackBoundaryDeclaringType, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel level, string strMessage, params object[] args)
        {
            // Stays false for SdkLogLevel.None and for any value the switch does not list, so
            // those messages are dropped.
            bool exec = false;

            // A threshold check: for example, Warning lets Warn and Error through and drops Info
            // and Debug, while Debug lets every level through.
            switch (_communicationSettings.LogSdkLogs)
            {
                case SdkLogLevel.None:
                    exec = false;
                    break;
                case SdkLogLevel.Debug:
                    exec = true;
                    break;
                case SdkLogLevel.Information:
                    // Every level except Debug.
                    exec = level == Logger.LogLevel.Info || level == Logger.LogLevel.Warn || level == Logger.LogLevel.Error;
                    break;
                case SdkLogLevel.Warning:
                    exec = level == Logger.LogLevel.Warn || level == Logger.LogLevel.Error;
                    break;
                case SdkLogLevel.Error:
                    exec = level == Logger.LogLevel.Error;
                    break;
                default:
                    break;
            }

            if (exec)
            {
                // Even when exec is true, a level other than these four is dropped; Warn is sent
                // to the logger's Warning method.
                switch (level)
                {
                    case Logger.LogLevel.Debug:
                        _log.Debug(strMessage, args);
                        break;
                    case Logger.LogLevel.Info:
                        _log.Info(strMessage, args);
                        break;
                    case Logger.LogLevel.Warn:
                        _log.Warning(strMessage, args);
                        break;
                    case Logger.LogLevel.Error:
                        _log.Error(strMessage, args);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
