namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Interfaces
{
    /// <summary>
    /// "Interfaces" describe the points of intersection between layers, providing the only way to communicate with a layer, as well as well-defined implementations for those interfaces. Because layers "only see" the interface, replacing a layer should not require changes in the dependent layers.
    /// Interfaces that support services are defined in <a href="Import_IItemList.htm">Interfaces</a>.
    /// </summary>
    class NamespaceDoc
    {
    }
}
