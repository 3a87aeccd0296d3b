namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SystemMonitor
{
    #region Namespace Documentation
    // ******************************************************************
    //                        NAMESPACE: SystemMonitor  
    // ******************************************************************

    /// <summary>
    /// Contains standard data references system monitor notifications.
    /// </summary>
    internal class NamespaceDoc
    {
    }
    #endregion
}
