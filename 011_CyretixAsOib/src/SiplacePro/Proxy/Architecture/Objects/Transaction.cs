using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Support;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Filter;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Parsing;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Support;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	/// <summary>
	/// Transaction class
	/// </summary>
    public sealed class Transaction 
	{
    }
}
