using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    /// <summary>
    /// SiplacePro object which represents a SiplacePro transaction.
    /// </summary>
    public sealed class Transaction {

    }
}
