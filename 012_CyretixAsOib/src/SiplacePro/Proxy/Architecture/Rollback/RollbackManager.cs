/*
 * Records changes made to session objects as UndoOperation entries so that the pending work can be
 * committed or rolled back. A change arrives either as a single value through Set or as a group
 * bracketed by BeginSetProperty, one or more SetProperty calls, and EndSetProperty, which share
 * the pending _undoOperation field; the vector and map helpers use that bracket. Rollback replays
 * the recorded list newest first through each object's IUndo implementation, clears all history,
 * reloads the given objects that already have a server id and forces a session garbage collection,
 * while Commit discards the history. Undo does the same newest-first replay for one
 * UndoRedoTransaction popped from the undo stack. The _bProcessing and _bInRollback flags stop
 * recording while changes are being reverted, so the writes made by undo are not logged as new
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Cyretix.As.Oib.Common.Proxy.Debug;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Functions;



       
       
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback
{
    class RollbackManager
    {
        private Session _session;
        /// <summary>
        /// Operations recorded since the last commit or rollback, in the order they happened;
        /// Rollback walks it from the end.
        /// </summary>
        private List<UndoOperation> _undoRedoOperations = new List<UndoOperation>();

        /// <summary>
        /// Also set during Rollback; every recording method returns early while it is true.
        /// </summary>
        bool _bProcessing; // true while performing undo
        /// <summary>
        /// Untyped stacks; Undo casts each popped item to UndoRedoTransaction.
        /// </summary>
        private readonly Stack _hashUndoStack = new Stack();
        private readonly Stack _hashRedoStack = new Stack();

        bool _bInRollback; // true while performing Rollback()

        #region "Constructors"
        internal RollbackManager(Session session)
        {
            _session = session;
        } // constructor

        /// <summary>
        /// The operation being built between BeginSetProperty and EndSetProperty; null outside such
        /// a bracket.
        /// </summary>
        UndoOperation _undoOperation;
        /// <summary>
        /// A constant false, so ProcessingRedo always returns false.
        /// </summary>
        private const bool _bProcessingRedo = false;

        #endregion

        #region "Methods"

        /// <summary>
        /// The popped transaction is pushed onto the redo stack before its operations are replayed,
        /// so it has already moved even if an undo call throws.
        /// </summary>
        public void Undo()        // undo the most recent operation
        {
            try
            {
                _bProcessing = true;

                // With an empty stack this returns early, but the finally block still clears the
                // flag and writes the end marker.
                if (_hashUndoStack == null || _hashUndoStack.Count == 0)
                {
                    return;
                }

                Logger.DoLog("***************************** Begin Undo *****************************", "Trx Dump");

                UndoRedoTransaction undoRedoTransaction = (UndoRedoTransaction)_hashUndoStack.Pop();
                _hashRedoStack.Push(undoRedoTransaction);
                ArrayList operations = undoRedoTransaction.Operations;
                // Going backwards reverts the newest change first: operations recorded as A then B
                // are undone as B then A.
                for (int i = operations.Count - 1; i >= 0; --i)
                {
                    UndoOperation undoOperation = (UndoOperation)operations[i];
                    // Objects that do not implement IUndo are skipped without notice.
                    IUndo undo = undoOperation.Object as IUndo;
                    if (undo != null)
                    {
                        undo.Undo(undoOperation);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("***************************** Undo Exception *****************************", "Trx Dump");
                Logger.DoLog(exception.Message, "Trx Dump");
                // The exception is rethrown after logging; the finally block still resets
                // _bProcessing.
                throw;
            }
            finally
            {
                _bProcessing = false;
                Logger.DoLog("***************************** End   Undo *****************************", "Trx Dump");
            }
        } // Undo

        /// <summary>
        /// Drops all history and any unfinished bracket without reverting anything; unlike Commit,
        /// it runs while processing and does no garbage collection.
        /// </summary>
        public void ClearStacks()
        {
            _hashUndoStack.Clear();
            _hashRedoStack.Clear();
            _undoRedoOperations?.Clear();
            _undoOperation = null;
        } // ClearStacks

        #endregion

        #region "Properties"
        internal bool ProcessingRedo => _bProcessingRedo;
        public int UndoStackCount => _hashUndoStack.Count;
        public int RedoStackCount => _hashRedoStack.Count;
        internal bool Processing => _bProcessing;

        #endregion

        /// <summary>
        /// Records one property as its own operation with the default Modify type and a collection
        /// record id of -1.
        /// </summary>
        internal void Set(object value, PropertyId propertyId, IObject obj)
        {
            if (_bInRollback || _bProcessing)
            {
                return;
            }
            if (_undoRedoOperations == null)
            {
                _undoRedoOperations = new List<UndoOperation>();
            }
            _undoRedoOperations.Add(new UndoOperation(value, propertyId, obj));
            Logger.DoLog("\t\t\t\t" + String.Format("{0,-10}", "UndoRedoSetProp:") + "\t" + String.Format("{0,-10}", obj.OID_Long) + "\t" + String.Format("{0,-3}", (int)obj.ObjectType) + "\t" + String.Format("{0,-10}", obj.ObjectType) + "\t" + String.Format("{0,-10}", propertyId) + "\t" + String.Format("{0,-10}", value), "UndoRedo");
        } // Set

        #region "Methods"

        /// <summary>
        /// Starts a new bracket and replaces any pending operation that was never ended.
        /// </summary>
        internal void BeginSetProperty(IObject obj, UndoType type)
        {
            if (_bInRollback || _bProcessing)
            {
                return;
            }
            _undoOperation = new UndoOperation(obj, type);
        } // BeginSetProperty

        /// <summary>
        /// Appends to the pending operation, so BeginSetProperty must have run first; the default
        /// -1 marks a value that does not come from a collection record.
        /// </summary>
        internal void SetProperty(object value, PropertyId propertyId, long collectionRecordId = -1)
        {
            if (_bInRollback || _bProcessing)
            {
                return;
            }
            if (_undoRedoOperations == null)
            {
                _undoRedoOperations = new List<UndoOperation>();
            }
            _undoOperation.Add(new UndoProperty(value, propertyId, collectionRecordId));
            Logger.DoLog("\t\t\t\t" + String.Format("{0,-10}", "UndoRedoBegigSetProp:") + "\t" + String.Format("{0,-10}", "-") + "\t" + String.Format("{0,-3}", "-") + "\t" + String.Format("{0,-10}", "-") + "\t" + String.Format("{0,-10}", propertyId) + "\t" + String.Format("{0,-10}", value), "UndoRedo");
        } // SetProperty

        /// <summary>
        /// Moves the pending operation into the recorded list and clears it. Begin, SetProperty and
        /// End all test the same flags, so a bracket is recorded entirely or not at all as long as
        /// the flags do not change in between.
        /// </summary>
        internal void EndSetProperty()
        {
            if (_bInRollback || _bProcessing)
            {
                return;
            }
            if (_undoRedoOperations == null)
            {
                _undoRedoOperations = new List<UndoOperation>();
            }
            _undoRedoOperations.Add(_undoOperation);
            _undoOperation = null;
            Logger.DoLog("\t\t\t\t" + String.Format("{0,-10}", "UndoRedoEndSetProp:"), "UndoRedo");
        } // EndSetProperty

        /// <summary>
        /// With nothing recorded it returns without clearing the stacks or collecting garbage.
        /// </summary>
        internal void Commit()
        {
            if (_bProcessing)
            {
                return;
            }
            if (_undoRedoOperations.Count == 0)
            {
                return;
            }
            _hashUndoStack.Clear();
            _hashRedoStack.Clear();
            _undoRedoOperations.Clear();
            _session.ForceGarbageCollectionInternal();
        } // Commit

        /// <summary>
        /// Returns at once while an undo or rollback is running, so an IUndo implementation that
        /// triggers a rollback does not re-enter it.
        /// </summary>
        internal void Rollback(IEnumerable<ObjectBase> reloadObjects)
        {
            if (_bProcessing)
            {
                return;
            }
            try
            {
                // Both flags are raised so that property writes made by the undo calls below are
                // not recorded.
                _bInRollback = true;
                _bProcessing = true;

                Logger.DoLog("***************************** Undo Begin Rollback *****************************", "Trx Dump");
                // The local is the same list object as the field, not a copy.
                List<UndoOperation> list = _undoRedoOperations;
                for (int i = list.Count - 1; i >= 0; --i)
                {
                    UndoOperation undoOperation = list[i];
                    IUndo undo = undoOperation.Object as IUndo;
                    if (undo != null)
                    {
                        undo.Undo(undoOperation);
                    }
                }
                _undoRedoOperations.Clear();

                _hashUndoStack.Clear();
                _hashRedoStack.Clear();

                // The history is cleared before reloading, and reload writes are ignored anyway
                // while _bProcessing is set.
                foreach (var currentObject in reloadObjects)
                {
                    // Ids of zero or less belong to objects created in this session, which have no
                    // stored state to reload.
                    if (currentObject.OID_Long <= 0)
                    {
                        Logger.DoLog("Skipping Reloading Object [" + currentObject + "] since it was a new object", "Undo");
                        continue;
                    }
                    Logger.DoLog("Reloading Object [" + currentObject + "]", "Undo");
                    currentObject.Reload();
                }
                _session.ForceGarbageCollectionInternal();
            }
            finally
            {
                // The flags are reset even if an undo or a reload throws; in that case the
                // exception propagates and anything not yet cleared stays recorded.
                _bProcessing = false;
                _bInRollback = false;
                Logger.DoLog("***************************** Undo End   Rollback *****************************", "Trx Dump");
            }
        } // Rollback

        internal bool IsInRollbackMode => _bInRollback;

        #endregion

        #region "Vector functions"

        /// <summary>
        /// Records a delete as one operation with two values: first the index, then the removed
        /// value with its record id. Removing item X at index 2 stores 2 and X in that order.
        /// </summary>
        internal void RemoveFromVector(IObject objCollection, int index, object value, long collectionRecordId)
        {
            if (_bProcessing)
            {
                return;
            }
            (value as ObjectBase)?.PrepareUndoRedoDelete();
            BeginSetProperty(objCollection, UndoType.Delete);
            SetProperty(index, PropertyId.Undefined);
            SetProperty(value, PropertyId.Undefined, collectionRecordId);
            EndSetProperty();
        } // RemoveFromVector

        /// <summary>
        /// Both keys are stored under the same property id, first nKey1 and then nKey2.
        /// </summary>
        internal void SwapVectorItems(IObject obj, int nKey1, int nKey2, PropertyId propertyId)
        {
            if (_bProcessing)
            {
                return;
            }
            BeginSetProperty(obj, UndoType.Swap);
            SetProperty(nKey1, propertyId);
            SetProperty(nKey2, propertyId);
            EndSetProperty();
        } // SwapVectorItems

        /// <summary>
        /// Stores the source key first and the target key second, tagged with the same undo type as
        /// SwapVectorItems.
        /// </summary>
        internal void MoveVectorItems(IObject obj, int nKeyFrom, int nKeyTo, PropertyId propertyId)
        {
            if (_bProcessing)
            {
                return;
            }
            BeginSetProperty(obj, UndoType.Swap);
            SetProperty(nKeyFrom, propertyId);
            SetProperty(nKeyTo, propertyId);
            EndSetProperty();
        } // MoveVectorItems

        #endregion

        #region "MapString functions"

        /// <summary>
        /// Both the key and the value carry the same collection record id, with the key stored
        /// first.
        /// </summary>
        internal void RemoveFromMap(IObject obj, object key, object value, long collectionRecordId)
        {
            if (_bProcessing)
            {
                return;
            }
            BeginSetProperty(obj, UndoType.Delete);
            SetProperty(key, PropertyId.Undefined, collectionRecordId);
            SetProperty(value, PropertyId.Undefined, collectionRecordId);
            EndSetProperty();
        } // RemoveFromMap

        #endregion

        /// <summary>
        /// True for every stereotype except the two reference kinds and ServerObject.
        /// </summary>
        private static bool CanCallPrepareUndoRedoDelete(ObjectStereotype os)
        {
            return (os != ObjectStereotype.ReferenceNonServerObject && os != ObjectStereotype.ReferenceServerObject && os != ObjectStereotype.ServerObject);
        }

        #region "Destructor / Dispose()"

        /// <summary>
        /// Drops all recorded history and the session reference.
        /// </summary>
        internal void Dispose()
        {
            _undoRedoOperations?.Clear();
            _hashUndoStack?.Clear();
            _hashRedoStack?.Clear();
            _undoOperation = null;
            _session = null;
        } // Dispose()

        #endregion

    } // class RollbackManager

    /// <summary>
    /// One undoable change: the target object, its undo type (Modify unless set), and an ordered
    /// list of values that IUndo implementations read back by index.
    /// </summary>
    class UndoOperation
    {
        IObject _object;
        private readonly List<UndoProperty> _listProperties = new List<UndoProperty>();
        UndoType _undoType = UndoType.Modify;

        #region "Constructors"

        internal UndoOperation()
        {
        } // constructor

        /// <summary>
        /// A single-value operation with the Modify type and record id -1.
        /// </summary>
        internal UndoOperation(object propertyValue, PropertyId propertyId, IObject obj)
        {
            _object = obj;
            _listProperties.Add(new UndoProperty(propertyValue, propertyId, -1));
        } // constructor

        internal UndoOperation(IObject obj, UndoType type)
        {
            _object = obj;
            _undoType = type;
        } // constructor

        #endregion

        #region "Properties"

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

        #endregion

        #region "Methods"

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to Count-1.
        /// </summary>
        internal UndoProperty GetAt(int nIndex)
        { return _listProperties[nIndex]; } // GetAt

        internal int Count => _listProperties.Count;

        internal void Add(UndoProperty undoProperty)
        { _listProperties.Add(undoProperty); } // Add

		internal UndoProperty this[int nIndex] => GetAt(nIndex);

		#endregion

    } // class UndoOperation

    /// <summary>
    /// One recorded value with its property id and collection record id, which is -1 when the value
    /// is not tied to a collection record.
    /// </summary>
    class UndoProperty
    {
        object _propertyValue;
        readonly PropertyId _propertyId;
        readonly long _collectionRecordId = -1;

        #region "Constructors"

        internal UndoProperty(object propertyValue, PropertyId propertyId, long collectionRecordId)
        {
            _propertyValue = propertyValue;
            _propertyId = propertyId;
            _collectionRecordId = collectionRecordId;
        } // constructor

        #endregion

        #region "Properties"

        internal PropertyId Id => _propertyId;

		/// <summary>
		/// Unlike the id and record id, the value can be replaced after construction.
		/// </summary>
		internal object Value
        {
            get => _propertyValue;
		    set => _propertyValue = value;
		} // Value

        internal long CollectionRecordId => _collectionRecordId;

		#endregion
    } // class UndoProperty

    /// <summary>
    /// Groups the operations that Undo reverts together as one step.
    /// </summary>
    class UndoRedoTransaction
    {
        readonly ArrayList _listOperations = new ArrayList();

        #region "Constructors"
        public UndoRedoTransaction()
        {
        } // constructor

        #endregion

        #region "Properties"

        /// <summary>
        /// Returns the live list, so callers add operations to it directly; Undo casts each entry
        /// to UndoOperation.
        /// </summary>
        internal ArrayList Operations => _listOperations;

		#endregion

    } // class UndoRedoTransaction
} // end namespace
