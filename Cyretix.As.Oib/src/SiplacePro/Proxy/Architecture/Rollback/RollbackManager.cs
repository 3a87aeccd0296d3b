/*
 * Records edits to session objects as undo operations, so that uncommitted changes can be reverted
 * newest first or dropped at commit. Callers either log one value through Set, or bracket a group
 * with BeginSetProperty, one or more SetProperty calls and EndSetProperty; each finished
 * UndoOperation is appended to a pending list. Rollback walks that list from newest to oldest,
 * hands each operation to its object's IUndo implementation, then reloads persisted objects;
 * Commit just clears it. Undo does the same reverse walk for one UndoRedoTransaction popped off
 * the undo stack, and moves that transaction to the redo stack. While a replay runs, the
 * processing flag makes every recording method return at once, so the reverting writes are not
 * recorded themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback
{
    internal class RollbackManager
    {
        #region --- Private Attributes ---

        private Session _session;
        /// <summary>
        /// True while Undo or Rollback runs; every recording method and Commit return early while
        /// it is set.
        /// </summary>
        private bool _bProcessing;
        /// <summary>
        /// Set only for the duration of Rollback.
        /// </summary>
        private bool _bInRollback;
        /// <summary>
        /// Operation being built between BeginSetProperty and EndSetProperty.
        /// </summary>
        private UndoOperation _undoOperation;
        /// <summary>
        /// A constant, so ProcessingRedo always reports false.
        /// </summary>
        private const bool _bProcessingRedo = false;

        /// <summary>
        /// Operations recorded since the last Commit, Rollback or ClearStacks, oldest first.
        /// </summary>
        private List<UndoOperation> _undoRedoOperations = new List<UndoOperation>();
        /// <summary>
        /// Untyped stacks; Undo casts each popped item to UndoRedoTransaction.
        /// </summary>
        private readonly Stack _hashUndoStack = new Stack();
        private readonly Stack _hashRedoStack = new Stack();

        #endregion

        #region --- Constructor ---

        internal RollbackManager(Session session)
        {
            _session = session;
        }

        #endregion

        #region --- Public Methods ---
        public void Undo()
        {
            try
            {
                _bProcessing = true;

                // Returning inside the try still runs the finally block, so the flag is reset and
                // the End Undo line is logged even when nothing was undone.
                if (_hashUndoStack == null || _hashUndoStack.Count == 0)
                    return;

                Logger.DoLog("***************************** Begin Undo *****************************", "Trx Dump");
                var transaction = (UndoRedoTransaction)_hashUndoStack.Pop();
                // The transaction moves to the redo stack before its operations run, so it stays
                // there if one of them throws.
                _hashRedoStack.Push(transaction);

                var trxList = transaction.Operations;

                // Back to front: for operations A, B, C the order is C, B, A, so each undo sees
                // the state left by the later edits. Objects without IUndo are skipped.
                for (int index = trxList.Count - 1; index >= 0; index--)
                {
                    var operation = (UndoOperation)trxList[index];
                    (operation.Object as IUndo)?.Undo(operation);
                }
            }
            catch (Exception ex)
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
            // This also drops a half-built operation.
            _hashUndoStack.Clear();
            _hashRedoStack.Clear();
            _undoRedoOperations?.Clear();
            _undoOperation = null;
        }

        internal bool ProcessingRedo => _bProcessingRedo;

        public int UndoStackCount => _hashUndoStack.Count;

        public int RedoStackCount => _hashRedoStack.Count;

        internal bool Processing => _bProcessing;

        internal void Set(object value, PropertyId propertyId, IObject obj)
        {
            if (_bInRollback || _bProcessing)
                return;

            if (_undoRedoOperations == null)
                _undoRedoOperations = new List<UndoOperation>();

            _undoRedoOperations.Add(new UndoOperation(value, propertyId, obj));

            Logger.DoLog($"\t\t\t\t{"UndoRedoSetProp:",-10}\t{obj.OID_Long,-10}\t{(int)obj.ObjectType,-3}\t{obj.ObjectType,-10}\t{propertyId,-10}\t{value,-10}", "UndoRedo");
        }

        internal void BeginSetProperty(IObject obj, UndoType type)
        {
            if (_bInRollback || _bProcessing)
                return;

            // Replaces any pending operation that was never ended.
            _undoOperation = new UndoOperation(obj, type);
        }

        internal void SetProperty(object value, PropertyId propertyId, long collectionRecordId = -1)
        {
            if (_bInRollback || _bProcessing)
                return;

            if (_undoRedoOperations == null)
                _undoRedoOperations = new List<UndoOperation>();

            // BeginSetProperty must have run first; otherwise _undoOperation is null and this
            // throws NullReferenceException.
            _undoOperation.Add(new UndoProperty(value, propertyId, collectionRecordId));

            Logger.DoLog($"\t\t\t\t{"SetProperty:",-10}\t{"-",-10}\t{"-",-3}\t{"-",-10}\t{propertyId,-10}\t{value,-10}", "UndoRedo");
        }

        internal void EndSetProperty()
        {
            if (_bInRollback || _bProcessing)
                return;

            if (_undoRedoOperations == null)
                _undoRedoOperations = new List<UndoOperation>();

            // The finished operation joins the pending list; the field is then cleared for the
            // next Begin.
            _undoRedoOperations.Add(_undoOperation);

            _undoOperation = null;

            Logger.DoLog($"\t\t\t\t{"UndoRedoEndSetProp:",-10}", "UndoRedo");
        }

        internal void Commit()
        {
            // With nothing recorded, the stacks are kept and no garbage collection is forced.
            if (_bProcessing || _undoRedoOperations.Count == 0)
                return;

            _hashUndoStack.Clear();
            _hashRedoStack.Clear();

            _undoRedoOperations.Clear();

            _session.ForceGarbageCollectionInternal();
        }

        internal void Rollback(IEnumerable<ObjectBase> reloadObjects)
        {
            if (_bProcessing)
                return;

            try
            {
                _bInRollback = true;
                _bProcessing = true;

                Logger.DoLog("***************************** Undo Begin Rollback *****************************", "Trx Dump");

                // This is the live list and not a copy; it is cleared after the replay.
                var list = _undoRedoOperations;

                for (int nIndex = list.Count - 1; nIndex >= 0; nIndex--)
                {
                    var operation = list[nIndex];
                    (operation.Object as IUndo)?.Undo(operation);
                }

                // Clearing afterwards keeps the replayed operations from running again in a later
                // Rollback or Commit.
                _undoRedoOperations.Clear();
                _hashUndoStack.Clear();
                _hashRedoStack.Clear();


                foreach (var aoReloadObject in reloadObjects)
                {
                    // Only positive OIDs are reloaded; zero or negative ones are skipped, and the
                    // log text treats these as new objects.
                    if (aoReloadObject.OID_Long > 0)
                    {
                        Logger.DoLog("Reloading Object [" + aoReloadObject + "]", "Undo");
                        aoReloadObject.Reload();
                    }
                    else
                    {
                        Logger.DoLog("Skipping Reloading Object [" + aoReloadObject + "] since it was a new object",
                                                      "Undo");
                    }
                }

                _session.ForceGarbageCollectionInternal();
            }
            finally
            {
                // There is no catch, so an exception propagates, but both flags are still reset
                // here.
                _bProcessing = false;
                _bInRollback = false;
                Logger.DoLog("***************************** Undo End   Rollback *****************************", "Trx Dump");
            }
        }

        internal bool IsInRollbackMode => _bInRollback;

        internal void RemoveFromVector(IObject objCollection, int index,  object value, long collectionRecordId)
        {
            if (_bProcessing)
                return;

            (value as ObjectBase)?.PrepareUndoRedoDelete();

            // A delete is stored by position: property 0 is the index with record id -1, and
            // property 1 is the removed value with its record id. Removing index 3 with record 42
            // gives [3/-1, value/42].
            BeginSetProperty(objCollection, UndoType.Delete);
            SetProperty(index, PropertyId.Undefined, -1);
            SetProperty(value, PropertyId.Undefined, collectionRecordId);
            EndSetProperty();
        }

        internal void SwapVectorItems(IObject obj, int nKey1, int nKey2, PropertyId propertyId)
        {
            if (_bProcessing)
                return;

            // Both keys are stored in argument order under one Swap operation.
            BeginSetProperty(obj, UndoType.Swap);
            SetProperty(nKey1, propertyId);
            SetProperty(nKey2, propertyId);
            EndSetProperty();
        }

        internal void MoveVectorItems(IObject obj, int nKeyFrom, int nKeyTo, PropertyId propertyId)
        {
            if (_bProcessing)
                return;

            // Stored as a Swap operation with the from key first and the to key second.
            BeginSetProperty(obj, UndoType.Swap);
            SetProperty(nKeyFrom, propertyId);
            SetProperty(nKeyTo, propertyId);
            EndSetProperty();
        }

        internal void RemoveFromMap(IObject obj, object key, object value, long collectionRecordId)
        {
            if (_bProcessing)
                return;

            // Key and value carry the same collection record id, key first.
            BeginSetProperty(obj, UndoType.Delete);
            SetProperty(key, PropertyId.Undefined, collectionRecordId);
            SetProperty(value, PropertyId.Undefined, collectionRecordId);
            EndSetProperty();
        }
        #endregion

        private  static bool CanCallPrepareUndoRedoDelete(ObjectStereotype os)
        {
            // Returns true for every stereotype except the two reference kinds and ServerObject.
            if (os != ObjectStereotype.ReferenceNonServerObject &&
                os != ObjectStereotype.ReferenceServerObject &&
                os != ObjectStereotype.ServerObject)
                return true;

            return false;
        }
        internal void Dispose()
        {
            // After this the manager holds no session, and Commit and Rollback reach the session
            // to force garbage collection.
            _undoRedoOperations?.Clear();
            _hashUndoStack?.Clear();
            _hashRedoStack?.Clear();
            _undoOperation = null;
            _session = null;
        }
    }

    #region --- UndoOperationStorage ---

    internal class UndoOperation
    {
        private IObject _object;
        private readonly List<UndoProperty> _listProperties = new List<UndoProperty>();
        private UndoType _undoType = UndoType.Modify;


        internal UndoOperation()
        {
        }

        /// <summary>
        /// Used by Set: the type stays Modify, with one property whose record id is -1.
        /// </summary>
        internal UndoOperation(object propertyValue, PropertyId propertyId, IObject obj)
        {
            _object = obj;
            _listProperties.Add(new UndoProperty(propertyValue, propertyId, -1));
        }

        /// <summary>
        /// Starts with no properties; SetProperty adds them through Add.
        /// </summary>
        internal UndoOperation(IObject obj, UndoType type)
        {
            _object = obj;
            _undoType = type;
        }

        internal UndoType OperationType
        {
            get => _undoType;
            set => _undoType = value;
        }

        internal IObject Object
        {
            get => _object;
            set => _object = value;
        }

        #region --- AT methods ---

        internal UndoProperty GetAt(int nIndex)
        {
            return _listProperties[nIndex];
        }

        internal int Count => _listProperties.Count;

        #endregion

        #region --- AddObject ---

        internal void Add(UndoProperty undoProperty)
        {
            _listProperties.Add(undoProperty);
        }

        #endregion

        #region --- Indexer ---

        /// <summary>
        /// Same lookup as GetAt; an index outside 0 to Count - 1 throws.
        /// </summary>
        internal UndoProperty this[int nIndex] => _listProperties[nIndex];

        #endregion
    }

    #endregion

    internal class UndoProperty
    {
        internal UndoProperty(object propertyValue, PropertyId propertyId, long collectionRecordId)
        {
            Value = propertyValue;
            Id = propertyId;
            CollectionRecordId = collectionRecordId;
        }

        internal PropertyId Id { get; }

        /// <summary>
        /// The value can be replaced later; Id and CollectionRecordId are fixed at construction.
        /// </summary>
        internal object Value { get; set; }

        internal long CollectionRecordId { get; }
    }

    internal class UndoRedoTransaction
    {
        /// <summary>
        /// An untyped list; Undo casts each element to UndoOperation, so an element of any other
        /// type throws InvalidCastException.
        /// </summary>
        internal ArrayList Operations => _listOperations;

        private readonly ArrayList _listOperations = new ArrayList();
    }
}
