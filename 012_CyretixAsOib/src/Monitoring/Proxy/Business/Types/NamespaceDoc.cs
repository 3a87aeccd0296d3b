namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    #region Using


    #endregion

    /// <summary>
    /// The namespace doc.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
