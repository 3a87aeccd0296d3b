namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;

    using System.ServiceModel;

    /// <summary>
    /// SIPLACE setup center event notification.
    /// </summary>
    [ServiceContractAttribute(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    public interface ISiplaceSetupCenterNotifyNewDuplex
    {
        /// <summary>
        /// Receives a setup center event.
        /// </summary>
        /// <param name="request">Event data.</param>
        [OperationContractAttribute(Action = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupCenterEvent", IsOneWay = false)]
        void SetupCenterEvent(SetupCenterEventDataRequest request);
    }
}
