using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions
{
    /// <summary>
    /// This exception is thrown when a programming error occurs indicating that a wrong type was passed to an (internal) method.
    /// </summary>
    public class InvalidTypeException : Exception
    {
        /// <summary>
        /// Both constructors are internal, so only this assembly can create the exception; other
        /// code can only catch it.
        /// </summary>
        internal InvalidTypeException()
        {
        }

        internal InvalidTypeException(string strMsg) : base(strMsg)
        {
        }
    }
}
