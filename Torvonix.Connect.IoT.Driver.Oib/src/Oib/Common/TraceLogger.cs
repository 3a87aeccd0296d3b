namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Common
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    
    using Cyretix.As.Oib.Common.Proxy.Logging;
    
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;

    /// <summary>
    /// Defines the <see cref="TraceLogger" />.
    /// </summary>
    public class TraceLogger : TraceListener
    {
        /// <summary>
        /// Defines the _log.
        /// </summary>
        private IDriverLogger _log;

        /// <summary>
        /// Defines the _communicationSettings.
        /// </summary>
        private ICommunicationSettings _communicationSettings;

        /// <summary>
        /// Defines the _loggerType.
        /// </summary>
        private Type _loggerType = typeof(Logger);

        /// <summary>
        /// Gets or sets a value indicating whether LogDataTrace.
        /// </summary>
        public bool LogDataTrace
        {
            get
            {
                // This reads and writes a non-public static field of the SDK Logger by name, so
                // the flag is process-wide, not per TraceLogger.
                return _loggerType.GetStaticValue<bool>("s_bTraceListenerLogDebug", BindingFlags.Static | BindingFlags.NonPublic);
            }

            set
            {
                _loggerType.SetStaticValue("s_bTraceListenerLogDebug", value, BindingFlags.Static | BindingFlags.NonPublic);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceLogger"/> class.
        /// </summary>
        /// <param name="logger">The logger<see cref="IDriverLogger"/>.</param>
        /// <param name="communicationSettings">The communicationSettings<see cref="ICommunicationSettings"/>.</param>
        public TraceLogger(IDriverLogger logger, ICommunicationSettings communicationSettings)
        {
            // The clone's tag marks these lines as SDK trace output in the driver log.
            _log = logger.Clone("#OIB Trace#");
            _communicationSettings = communicationSettings;

            // Clearing removes every registered listener, including the default one, so from here
            // on all Trace output in the process reaches only this listener.
            Trace.Listeners.Clear();
            // Constructing a second TraceLogger replaces the first as the sole listener.
            Trace.Listeners.Add(this);
        }

        /// <summary>
        /// The Write.
        /// </summary>
        /// <param name="message">The message<see cref="string"/>.</param>
        public override void Write(string message)
        {
            // The setting is checked per call, so toggling it takes effect immediately. Write
            // passes the text on untrimmed.
            if (_communicationSettings.EnableOibTraceData)
            {
                _log.Debug(message);
            }
        }

        /// <summary>
        /// The WriteLine.
        /// </summary>
        /// <param name="message">The message<see cref="string"/>.</param>
        public override void WriteLine(string message)
        {
            if (_communicationSettings.EnableOibTraceData)
            {
                // Before logging, the text is trimmed with the Right and Left extensions around
                // the markers "]:" and "   at System.". Write does not apply this trimming.
                message = message.Right("]:");
                message = message.Left("   at System.");
                _log.Debug(message);
            }
        }
    }
}
