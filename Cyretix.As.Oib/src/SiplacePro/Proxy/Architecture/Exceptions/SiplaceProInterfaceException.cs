using System;
using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions
{
    /// <summary>
    /// This class represents an SiplacePro Interface exception. It wraps all (maybe unknown or custom) errors returned
    /// by the <see cref="Contracts"/> and makes them accessible via the exception.
    /// </summary>
    [Serializable]
    public class SiplaceProInterfaceException : ApplicationException
    {
        private readonly Contracts.Faults.SiplaceProInterfaceFault _fault;

        /// <summary>
        /// The base gets no message, so Message is the default text, not the fault's.
        /// </summary>
        internal SiplaceProInterfaceException(Contracts.Faults.SiplaceProInterfaceFault fault)
        {
            _fault = fault;
        }

        /// <summary>
        /// ex must be non-null: ex.Message is read first.
        /// </summary>
        internal SiplaceProInterfaceException(Contracts.Faults.SiplaceProInterfaceFault fault, Exception ex) : base(ex.Message, ex)
        {
            _fault = fault;
        }

        /// <summary>
        /// The error code returned by SiplacePro.
        /// </summary>
        public int ErrorCode
        {
            // A null fault is stored unchecked and makes this getter throw.
            get { return _fault.ErrorCode; }
        }

        /// <summary>
        /// The extended error message in english language.
        /// </summary>
        public string ExtendedMessage
        {
            get { return _fault.ExtendedMessage; }
        }

        /// <summary>
        /// The defined SSFC Error type that is associated with the <see cref="Proxy.SiplaceProInterfaceError"/> code.
        /// </summary>
        public SiplaceProInterfaceError ErrorType
        {
            // Any int casts, so undefined codes come through as unnamed enum values.
            get { return (SiplaceProInterfaceError)ErrorCode; }
        }
    }
}
