namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    using System.ServiceModel;

    /// <summary>
    /// The unsubscribe response.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class UnsubscribeResponse
    {
    }
}
