/*
 * Declares two exceptions; the second wraps a SiplaceProInterfaceFault and reads its error code
 * and extended message back through read-only properties.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions
{
    public class InvalidTypeException : Exception
    {
        internal InvalidTypeException() { }

        internal InvalidTypeException(string strMsg) : base(strMsg) { }
    }

    [Serializable]
    public class SiplaceProInterfaceException : ApplicationException
    {
        private readonly SiplaceProInterfaceFault _fault;

        internal SiplaceProInterfaceException(SiplaceProInterfaceFault fault)
        {
            this._fault = fault;
        }

        /// <summary>
        /// The inner exception's message becomes this exception's message, so ex must not be null;
        /// the one-argument form leaves the default message.
        /// </summary>
        internal SiplaceProInterfaceException(SiplaceProInterfaceFault fault, Exception ex)
            : base(ex.Message, ex)
        {
            this._fault = fault;
        }

        public int ErrorCode
        {
            get
            {
                return this._fault.ErrorCode;
            }
        }

        public string ExtendedMessage
        {
            get
            {
                return this._fault.ExtendedMessage;
            }
        }

        public SiplaceProInterfaceError ErrorType
        {
            get
            {
                // The cast does not check the value, so a code with no named enum member comes
                // through as an unnamed SiplaceProInterfaceError value.
                return (SiplaceProInterfaceError)this.ErrorCode;
            }
        }
    }
}
