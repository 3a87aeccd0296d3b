/*
 * Obsolete handler signature for a terminated session, taking no arguments.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete]
	public delegate void SessionTerminatedEvent();
}
