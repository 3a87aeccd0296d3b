namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base
{
    /// <summary>
    /// The "Base" (or "Services/Base") layer is divided into two broad functional areas: description and visualization.
    /// </summary>
    /// <history>
    /// The "Services/Base" directory is a reserved directory name in the CYRETIX structure.
    /// </history>
    class NamespaceDoc
    {
    }
}
