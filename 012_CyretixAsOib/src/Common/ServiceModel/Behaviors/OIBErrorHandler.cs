using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// OIB error handler.
    /// </summary>
    public class OIBErrorHandler : IErrorHandler
    {
        /// <summary>
        /// Handles the error.
        /// </summary>
        /// <returns>
        /// <c>true</c>, if error was handled, <c>false</c> otherwise.
        /// </returns>
        /// <param name='error'>
        /// The error. 
        /// </param>
        public virtual bool HandleError(System.Exception error)
        {
            // Returning true tells WCF the error was handled, so it does not run its default error
            // processing for this exception.
            return true;
        }

        /// <summary>
        /// Provides the fault.
        /// </summary>
        /// <param name='error'>
        /// The error. 
        /// </param>
        /// <param name='version'>
        /// Version of message. 
        /// </param>
        /// <param name='fault'>
        /// Fault message. 
        /// </param>
        public virtual void ProvideFault(System.Exception error, MessageVersion version, ref Message fault)
        {
            // Every exception becomes the same generic fault with no detail. Exception messages
            // and types never reach the caller.
            FaultException faultException = new FaultException();
            MessageFault messageFault = faultException.CreateMessageFault();

            // All faults share this single action, whatever the failing operation.
            fault = Message.CreateMessage(version, messageFault, "http://Cyretix.As.Oib.Common/OIBFault");
        }
    }
}
