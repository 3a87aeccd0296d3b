// ReSharper disable CheckNamespace

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService // ReSharper restore CheckNamespace
{
    /// <summary>NamespaceDoc</summary>
    internal class NamespaceDoc
    {
    }
}
