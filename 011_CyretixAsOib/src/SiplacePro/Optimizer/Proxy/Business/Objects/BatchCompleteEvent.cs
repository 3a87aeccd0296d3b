/*
 * Obsolete handler signature that takes no arguments, named for batch completion.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete]
	public delegate void BatchCompleteEvent();
}
