/*
 * Internal list of undo kinds: insert, delete, modify, move and swap.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback {
    internal enum UndoType {
        Insert,
        Delete,
        Modify,
        Move,
        Swap,
    }
}
