namespace Cyretix.As.Oib.Common
{
    /// <summary>
    /// Logger interface for use with OIB components
    /// </summary>
    public interface IOibLogger
    {
        /// <summary>
        /// Producing the logging entry
        /// </summary>
        /// <param name="strMessage"></param>
        /// <param name="args"></param>
        void DoLogOib(string strMessage, params object[] args);

        /// <summary>
        /// Producing the logging entry
        /// </summary>
        /// <param name="level">Logging level</param>
        /// <param name="strMessage">The message that has to be logged.</param>
        /// <param name="args">String format parameter</param>
        void DoLogOib(OibLogLevel level, string strMessage, params object[] args);
    }
}
