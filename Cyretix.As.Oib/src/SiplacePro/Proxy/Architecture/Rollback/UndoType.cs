/*
 * Kind of undoable edit kept for rollback: insert, delete, modify, move or swap; it is visible
 * only inside this assembly.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback
{
    internal enum UndoType
	{
		Insert,
		Delete,
		Modify,
		Move,
		Swap
	}
}
