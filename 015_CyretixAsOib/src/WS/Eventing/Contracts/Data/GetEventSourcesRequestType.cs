/*
 * Three request kinds with implicit values 0 to 2, so All is the default.
 */
namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    public enum GetEventSourcesRequestType
    {
        All,
        BySenderIdentifier,
        ByNotifyEndpoint
    }
}
