/*
 * Whether an object may be persisted or is temporary and not persisted; Persistable is 0.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum ObjectPersistState
	{
		Persistable,
		TemporaryNonPersistable,
	}
}
