/*
 * Declares a Logger class with a nested LogLevel enum and a private boolean auto-property, and no
 * methods.
 */
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;

namespace Cyretix.As.Oib.Common.Proxy.Logging
{
    public class Logger
    {
        #region Types
        public enum LogLevel
        {
            Debug,
            Info,
            Error,
            /// <summary>
            /// Warn is 3, above Error at 2.
            /// </summary>
            Warn
        }
        #endregion

        private bool s_bTraceListenerLogDebug { get; set; }
    }
}
