using System;
using System.Threading.Tasks;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver.Common
{
    /// <summary>
    /// Hands every log line to the host's "log" handler as an object with verbosity and message,
    /// the message prefixed with the logger's identifier. Nothing is logged before Setup.
    /// </summary>
    public class IoTLogger : IDriverLogger
    {
        #region Fields

        /// <summary>
        /// The logger that holds the handler; clones share it, so a later Setup reaches them too.
        /// </summary>
        private IoTLogger m_Root;
        private Func<object, Task<object>> m_Handler;
        private string m_Prefix = "";

        #endregion Fields


        #region Constructors

        public IoTLogger()
        {
            m_Root = this;
        }

        #endregion Constructors


        #region Public Methods

        /// <summary>
        /// Sets the host handler and the identifier shown as "[identifier] " before each message.
        /// </summary>
        public void Setup(Func<object, Task<object>> handler, string identifier)
        {
            m_Handler = handler;
            m_Prefix = $"[{identifier}] ";
        }

        public void Debug(string text, params object[] args)
        {
            Log("debug", text, args);
        }

        public void Info(string text, params object[] args)
        {
            Log("info", text, args);
        }

        public void Warning(string text, params object[] args)
        {
            Log("warning", text, args);
        }

        public void Error(string text, params object[] args)
        {
            Log("error", text, args);
        }

        public void Error(Exception exception, string text, params object[] propertyValues)
        {
            Log("error", Format(text, propertyValues) + ": " + exception?.Message);
        }

        public IDriverLogger Clone(string identifier)
        {
            return new IoTLogger { m_Root = m_Root, m_Prefix = $"[{identifier}] " };
        }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// The text is formatted only when arguments are given, so text holding braces passes as
        /// it is. A failing handler or format never reaches the caller.
        /// </summary>
        private void Log(string verbosity, string text, params object[] args)
        {
            Func<object, Task<object>> handler = m_Root.m_Handler;
            if (handler == null)
            {
                return;
            }

            try
            {
                handler(new { verbosity, message = m_Prefix + Format(text, args) });
            }
            catch
            {
            }
        }

        private static string Format(string text, object[] args)
        {
            return args != null && args.Length > 0 ? string.Format(text, args) : text;
        }

        #endregion Private Methods
    }
}
