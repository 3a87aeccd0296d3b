/*
 * Records property and collection changes as UndoOperation entries in a pending list. Rollback
 * reverts them by calling IUndo.Undo on each changed object from newest to oldest and then reloads
 * persisted objects, while Commit discards the list instead. Changes with several values follow a
 * fixed call order: BeginSetProperty creates the current operation, SetProperty adds values to it,
 * and EndSetProperty appends it to the list. The _bProcessing and _bInRollback flags are set while
 * Undo or Rollback runs, so the recording methods return early and values written back during undo
 * are not recorded again. Undo works on a separate stack of UndoRedoTransaction groups and moves
 * each popped group onto the redo stack.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback
{
    using System.Collections;
    using System.Collections.Generic;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    using BaseClasses;

    using Interfaces;

    using Objects;

    using Types;

    internal class RollbackManager
    {
        /// <summary>
        /// Pending operations in the order they were recorded; Rollback walks it backwards, and
        /// Commit or Rollback empties it.
        /// </summary>
        private List<UndoOperation> _undoRedoOperations = new List<UndoOperation>();

        private readonly Stack _hashUndoStack = new Stack();

        private readonly Stack _hashRedoStack = new Stack();

        private bool _bProcessing;

        private bool _bInRollback;

        /// <summary>
        /// Operation being assembled between BeginSetProperty and EndSetProperty; null outside that
        /// span.
        /// </summary>
        private UndoOperation _undoOperation;

        private const bool _bProcessingRedo = false;

        private Session _session;

        internal RollbackManager(Session session)
        {
            _session = session;
        }
  
        public void Undo()
        {
            try
            {
                _bProcessing = true;

                // An empty stack returns here, but the finally block still resets _bProcessing and
                // logs the end marker.
                if (_hashUndoStack == null || _hashUndoStack.Count == 0)
                    return;

                Logger.DoLog("***************************** Begin Undo *****************************", "Trx Dump");

                UndoRedoTransaction undoRedoTransaction = (UndoRedoTransaction)_hashUndoStack.Pop();

                // The transaction goes onto the redo stack before its operations run, so it is
                // there even if an undo below throws.
                _hashRedoStack.Push(undoRedoTransaction);

                ArrayList operations = undoRedoTransaction.Operations;
                int nSize = operations.Count;
                // Operations are reverted last-to-first, and entries whose object does not
                // implement IUndo are skipped.
                for (int nIndex = nSize - 1; nIndex >= 0; nIndex--)
                {
                    UndoOperation undoOperation = (UndoOperation)operations[nIndex];
                    IUndo undo = undoOperation.Object as IUndo;
                    undo?.Undo(undoOperation);
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("***************************** Undo Exception *****************************", "Trx Dump");
                Logger.DoLog(ex.Message, "Trx Dump");
                throw;
            }
            finally
            {
                _bProcessing = false;
                Logger.DoLog("***************************** End   Undo *****************************", "Trx Dump");
            }

        }

        public void ClearStacks()
        {
            _hashUndoStack.Clear();
            _hashRedoStack.Clear();
            if (_undoRedoOperations != null)
                _undoRedoOperations.Clear();

            _undoOperation = null;
        }

        internal bool ProcessingRedo => false;

        public int UndoStackCount => _hashUndoStack.Count;

        public int RedoStackCount => _hashRedoStack.Count;

        internal bool Processing => _bProcessing;


        internal void Set(object value, PropertyId propertyId, IObject obj)
        {
            if (_bInRollback || _bProcessing)
                return;

            if (_undoRedoOperations == null)
                _undoRedoOperations = new List<UndoOperation>();
            // Records a single-value change at once, with collection record id -1, without going
            // through the Begin/End sequence.
            _undoRedoOperations.Add(new UndoOperation(value, propertyId, obj));

            Logger.DoLog(string.Format("\t\t\t\t{0,-10}\t{1,-10}\t{2,-3}\t{3,-10}\t{4,-10}\t{5,-10}", "UndoRedoSetProp:", obj.OID, (int)obj.ObjectType, obj.ObjectType, propertyId, value), "UndoRedo");
        }

        internal void BeginSetProperty(IObject obj, UndoType type)
        {
            if (_bInRollback || _bProcessing)
                return;
            _undoOperation = new UndoOperation(obj, type);
        }

        internal void SetProperty(object value, PropertyId propertyId, int collectionRecordId = -1)
        {
            if (_bInRollback || _bProcessing)
                return;

            if (_undoRedoOperations == null)
                _undoRedoOperations = new List<UndoOperation>();
            // Requires a preceding BeginSetProperty call; otherwise _undoOperation is null and
            // this line throws.
            _undoOperation.Add(new UndoProperty(value, propertyId, collectionRecordId));

            Logger.DoLog(string.Format("\t\t\t\t{0,-10}\t{1,-10}\t{2,-3}\t{3,-10}\t{4,-10}\t{5,-10}", "UndoRedoBegigSetProp:", "-", "-", "-", propertyId, value), "UndoRedo");
        }

        internal void EndSetProperty()
        {
            if (_bInRollback || _bProcessing)
                return;

            if (_undoRedoOperations == null)
                _undoRedoOperations = new List<UndoOperation>();
            // The finished operation joins the pending list only here, so if this call is skipped,
            // Rollback never sees the values added by SetProperty.
            _undoRedoOperations.Add(_undoOperation);
            _undoOperation = null;

            Logger.DoLog(string.Format("\t\t\t\t{0,-10}", "UndoRedoEndSetProp:"), "UndoRedo");

        }

        internal void Commit()
        {
            // Nothing pending means nothing to discard, so the stacks are left untouched and no
            // collection is forced.
            if (_bProcessing || _undoRedoOperations.Count == 0)
                return;

            _hashUndoStack.Clear();
            _hashRedoStack.Clear();
            _undoRedoOperations.Clear();
            _session.ForceGarbageCollectionInternal();
        }

        internal void Rollback(List<ObjectBase> reloadObjects)
        {
            if (_bProcessing)
                return;
            try
            {
                _bInRollback = true;
                _bProcessing = true;
                Logger.DoLog("***************************** Undo Begin Rollback *****************************", "Trx Dump");

                // Walking backwards reverts the newest entry first: with entries A, B and C
                // recorded in that order, C is undone, then B, then A.
                List<UndoOperation> list = _undoRedoOperations;

                int nSize = list.Count;
                for (int nIndex = nSize - 1; nIndex >= 0; nIndex--)
                {
                    UndoOperation undoOperation = list[nIndex];
                    if (undoOperation.Object is IUndo undo)
                        undo.Undo(undoOperation);
                }

                // The stacks and pending list are cleared only after every undo has succeeded; an
                // exception skips this and the reload loop but still runs the finally block.
                _undoRedoOperations.Clear();
                _hashUndoStack.Clear();
                _hashRedoStack.Clear();
                foreach (ObjectBase objectBase in reloadObjects)
                {
                    // Objects with an id of zero or below are treated as new objects and skipped.
                    if (objectBase.OID <= 0)
                    {
                        Logger.DoLog("Skipping Reloading Object [" + objectBase + "] since it was a new object", "Undo");
                        continue;
                    }

                    Logger.DoLog("Reloading Object [" + objectBase + "]", "Undo");
                    objectBase.Reload();
                }
                _session.ForceGarbageCollectionInternal();
            }
            finally
            {
                _bProcessing = false;
                _bInRollback = false;
                // The caller's list is emptied on every exit, including after an exception.
                reloadObjects.Clear();
                Logger.DoLog("***************************** Undo End   Rollback *****************************", "Trx Dump");
            }
        }

        internal bool IsInRollbackMode => _bInRollback;

        internal void RemoveFromVector(IObject objCollection, int index, object value, int collectionRecordId)
        {
            if (_bProcessing)
                return;

            // A removed ObjectBase value is prepared for undo before being recorded; the operation
            // stores the index first and then the value with its collection record id.
            if (value is ObjectBase objectBase)
                objectBase.PrepareUndoRedoDelete();
            BeginSetProperty(objCollection, UndoType.Delete);
            SetProperty(index, PropertyId.Undefined);
            SetProperty(value, PropertyId.Undefined, collectionRecordId);
            EndSetProperty();


        }

        internal void SwapVectorItems(IObject obj, int nKey1, int nKey2, PropertyId propertyId)
        {
            if (_bProcessing)
                return;
            BeginSetProperty(obj, UndoType.Swap);
            SetProperty(nKey1, propertyId);
            SetProperty(nKey2, propertyId);
            EndSetProperty();

        }

        internal void MoveVectorItems(IObject obj, int nKeyFrom, int nKeyTo, PropertyId propertyId)
        {
            if (_bProcessing)
                return;
            // A move is recorded with UndoType.Swap, like SwapVectorItems, storing the source key
            // first and the target key second.
            BeginSetProperty(obj, UndoType.Swap);
            SetProperty(nKeyFrom, propertyId);
            SetProperty(nKeyTo, propertyId);
            EndSetProperty();
        }

        internal void RemoveFromMap(IObject obj, object key, object value, int collectionRecordId)
        {
            if (_bProcessing)
                return;
            BeginSetProperty(obj, UndoType.Delete);
            // Both key and value carry the collection record id, unlike RemoveFromVector, where
            // only the value does.
            SetProperty(key, PropertyId.Undefined, collectionRecordId);
            SetProperty(value, PropertyId.Undefined, collectionRecordId);
            EndSetProperty();
        }

        private static bool CanCallPrepareUndoRedoDelete(ObjectStereotype os)
        {
            // True for any stereotype except the two reference stereotypes and ServerObject.
            return os != ObjectStereotype.ReferenceNonServerObject && os != ObjectStereotype.ReferenceServerObject && os != ObjectStereotype.ServerObject;
        }

        internal void Dispose()
        {
            _undoRedoOperations?.Clear();

            _hashUndoStack?.Clear();

            _hashRedoStack?.Clear();

            _undoOperation = null;

            // Drops the session reference along with all recorded operations.
            _session = null;
        }
    }
}
