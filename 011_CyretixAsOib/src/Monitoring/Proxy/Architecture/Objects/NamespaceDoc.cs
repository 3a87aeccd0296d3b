using System.Linq;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// The proxy classes documented here are mostly used by the OIB.NET adapter.
    /// Other applications accessing the adapter Web Service should use classes contained in the namespace Adapter.Proxy.Client.
    /// </summary>
    /// <example>
    /// Instantiate the type Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring.
    /// Usew literal CLR type notation (enum class type) from sub-namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types.
    /// Usew arrays containing literal CLR type notation instead of obsolete Enumeration types.
    /// Literal type enum types are: Cyretix.As.Oib.Monitoring.Proxy.Business.Types.AdjustmentStatusType, 
    /// Cyretix.As.Oib.Monitoring.Proxy.Business.Types.CategoryType, 
    /// Cyretix.As.Oib.Monitoring.Proxy.Business.Types.CompletionStatusType, 
    /// Cyretix.As.Oib.Monitoring.Proxy.Business.Types.FailureDiscardReasonType,
    /// Cyretix.As.Oib.Monitoring.Proxy.Business.Types.FailureSelectionType, 
    /// Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ModeChangeContentType, 
    /// Cyretix.As.Oib.Monitoring.Proxy.Business.Types.PassThroughReorderType, 
    /// Cyretix.As.Oib.Monitoring.Proxy.Business.Types.PassThroughScrapReasonType, 
    /// Cyretix.As.Oib.Monitoring.Proxy.Business.Types.PassThroughScrapType
    /// </example>
    class NamespaceDoc
    {
    }
}
