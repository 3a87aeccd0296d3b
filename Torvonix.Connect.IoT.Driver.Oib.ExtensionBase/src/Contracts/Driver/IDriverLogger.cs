using System;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Logging abstraction handed to extensions. Text and args go together as a format string with
    /// its arguments.
    /// </summary>
    public interface IDriverLogger
    {
        /// <summary>
        /// Logs debug message
        /// </summary>
        /// <param name="text">The text to log</param>
        /// <param name="args">The text arguments</param>
        void Debug(string text, params Object[] args);

        /// <summary>
        /// Logs info message
        /// </summary>
        /// <param name="text">The text to log</param>
        /// <param name="args">The text arguments</param>
        void Info(string text, params Object[] args);

        /// <summary>
        /// Logs warning message
        /// </summary>
        /// <param name="text">The text to log</param>
        /// <param name="args">The text arguments</param>
        void Warning(string text, params Object[] args);

        /// <summary>
        /// Logs error message
        /// </summary>
        /// <param name="text">The text to log</param>
        /// <param name="args">The text arguments</param>
        void Error(string text, params Object[] args);
        
        /// <summary>
        /// Logs error message
        /// </summary>
        /// <param name="exception">Exception to log</param>
        /// <param name="text">The text to log</param>
        /// <param name="propertyValues">The text arguments</param>
        void Error(Exception exception, string text, params object[] propertyValues);

        /// <summary>
        /// Clone this logger, with a specific log identifier
        /// </summary>
        /// <param name="identifier">Sets the log identifier</param>
        /// <returns></returns>
        IDriverLogger Clone(string identifier);
    }
}
