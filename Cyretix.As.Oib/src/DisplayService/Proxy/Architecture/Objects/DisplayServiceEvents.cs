using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;

namespace Cyretix.As.Oib.DisplayService.Proxy.Architecture.Objects
{
    /// <summary>
    /// Event occurs when a service call which establishes the connection was succesfull.
    /// This means - ech call which is retrying the communication (and which really connects, not fails).
    /// </summary>
    public delegate void ServiceConnectedEvent(string strServiceEndpoint, string strComment);

    /// <summary>
    /// Event occurs when a service call which establishes the connection is unsuccesfull.
    /// </summary>
    public delegate void ServiceUnreachableEvent(string strServiceEndpoint, string strComment);

    /// <summary>
    /// Event occurs when a message acknowledgment (ConfirmationReceivedRequest) is received.
    /// </summary>
    public delegate void ConfirmationReceivedEvent(ConfirmationReceivedRequest confirmationReceivedRequest);
}
