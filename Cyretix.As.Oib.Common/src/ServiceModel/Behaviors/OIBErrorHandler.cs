/*
 * Treats every service error as handled and answers it with a generic fault that holds none of the
 * exception's details, sent under a fixed action.
 */
namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;

    public class OIBErrorHandler : IErrorHandler
    {
        public virtual bool HandleError(Exception error)
        {
            // Returning true tells WCF that the error has been handled.
            return true;
        }

        public virtual void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            FaultException ex = new FaultException();
            MessageFault messageFault = ex.CreateMessageFault();
            // The original error is not included, so clients only see a generic fault.
            fault = Message.CreateMessage(version, messageFault, "http://Cyretix.As.Oib.Common/OIBFault");
        }
    }
}
