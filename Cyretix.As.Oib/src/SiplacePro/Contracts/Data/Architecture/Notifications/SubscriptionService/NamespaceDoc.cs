namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SubscriptionService
{
    #region Namespace Documentation
    // ******************************************************************
    //                        NAMESPACE: SubscriptionService  
    // ******************************************************************

    /// <summary>
    /// Contains standard data references for notification systems.
    /// </summary>
    internal class NamespaceDoc
    {
    }
    #endregion
}
