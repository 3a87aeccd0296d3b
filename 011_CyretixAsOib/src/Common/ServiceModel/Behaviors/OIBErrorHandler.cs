/*
 * Turns any service exception into a generic fault without details. HandleError returns true to
 * mark the error handled, and ProvideFault replaces the reply with an empty FaultException fault
 * under a fixed action.
 */
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class OIBErrorHandler : IErrorHandler
    {
        public virtual bool HandleError(Exception error)
        {
            return true;
        }

        public virtual void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            FaultException ex = new FaultException();
            MessageFault msgFault = ex.CreateMessageFault();

            fault = Message.CreateMessage(version, msgFault, "http://Cyretix.As.Oib.Common/OIBFault");
        }
    }
}
