namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Determines if all sources should be returned or only those from a given sender
    /// </summary>
    public enum GetEventSourcesRequestType
    {
        /// <summary>
        /// Returns all event sources
        /// </summary>
        All = 0,

        /// <summary>
        /// Returns event sources by sender id
        /// </summary>
        BySenderIdentifier,

        /// <summary>
        /// Returns event sources by endpoint address
        /// </summary>
        ByNotifyEndpoint
    }
}
