/*
 * Groups UndoOperation entries in an untyped list that Undo casts back and replays last-to-first.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback
{
    using System.Collections;

    internal class UndoRedoTransaction
    {
        internal ArrayList Operations => _listOperations;

        private readonly ArrayList _listOperations = new ArrayList();
    }
}
