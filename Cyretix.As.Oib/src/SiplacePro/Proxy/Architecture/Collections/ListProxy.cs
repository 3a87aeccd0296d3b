/*
 * Holds an ordered list of values for a parent object within a Session, each value wrapped in a
 * CollectionRecordList<T> that also carries a record id. Public mutators (Add, Insert, Remove,
 * RemoveAt, Clear, Move, Swap) run under the session lock inside a TransactionScope, log their
 * inverse with the RollbackManager, and raise a before/after event pair. IUndo.Undo replays those
 * rollback entries through the internal helpers, which change the list without logging rollback
 * entries or raising events. The Process*Notification and Sync* methods apply changes that arrive
 * from outside in the same silent way. After deserialization the session, rollback manager and
 * parent are recovered from the parent's saved ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// Lists whose IsResourceObject is true are read-only: the add, insert, remove and clear
    /// methods throw for them. Their Count, indexer and snapshot reads also skip the session lock.
    /// </summary>
    [Serializable]
    public class ListProxy<T> :
        IList<T>,
        InternalIObject,
        IUndo,
        IListProxy,
        IList,
        IDeserializationCallback
    {
        #region Public Events

        /// <summary>
        /// The backing delegates of these events are excluded from serialization, so handlers are
        /// not restored after deserialization. ListAdding is called as a function by Add, and the
        /// value its handler returns becomes the new record's id.
        /// </summary>
        [field: NonSerialized]
        internal event ListChangeEvent ListAdding;
        [field: NonSerialized]
        internal event ListChangeEvent ListAdded;
        [field: NonSerialized]
        internal event ListChangeEvent ListRemoving;
        [field: NonSerialized]
        internal event ListChangeEvent ListRemoved;
        [field: NonSerialized]
        internal event ListChangeEvent ListClearing;
        [field: NonSerialized]
        internal event ListChangeEvent ListCleared;
        [field: NonSerialized]
        internal event ListChangeEvent ListSwapping;
        [field: NonSerialized]
        internal event ListChangeEvent ListSwapped;
        [field: NonSerialized]
        internal event ListChangeEvent ListMoving;
        [field: NonSerialized]
        internal event ListChangeEvent ListMoved;

        #endregion Public Events

        #region Private Fields

        /// <summary>
        /// Cached once per closed generic type. It is passed when creating values from create
        /// notifications, and its Name is checked for "KeyValuePair" when handling update
        /// notifications.
        /// </summary>
        private static readonly Type ValueType = typeof (T);

        /// <summary>
        /// Passed unchanged to the constructor of every CollectionRecordList&lt;T&gt; this list
        /// creates.
        /// </summary>
        private readonly bool _containsReferencesToNonserverObjects;
        /// <summary>
        /// The list order is the collection order. Each record pairs a value with a record id,
        /// which is -1 when none has been assigned.
        /// </summary>
        private readonly List<CollectionRecordList<T>> _list = new List<CollectionRecordList<T>>();

        /// <summary>
        /// The parent's OID, type name and server OID are captured in the constructors and
        /// serialized, so OnDeserialization can look the parent up again. They stay at their
        /// defaults when the parent is null.
        /// </summary>
        private readonly long _parentObjectOid;

        private readonly string _parentTypeName;

        /// <summary>
        /// Chooses the lookup path for the parent in OnDeserialization: a static object lookup, or
        /// an object-then-static-reference lookup.
        /// </summary>
        private readonly Globals.TypeOfObject _parentTypeOfObject;

        private readonly long _serverObjectOid;

        private IObject _parent;

        /// <summary>
        /// Stores the Version of the last move or swap notification applied.
        /// </summary>
        private int _nVersionNumber;

        /// <summary>
        /// Neither the rollback manager nor the session is serialized. OnDeserialization restores
        /// both from Session.InitializingSessionForDeserialization.
        /// </summary>
        [NonSerialized]
        private RollbackManager _rollbackManager;

        [NonSerialized]
        private Session _session;

        #endregion Private Fields

        #region Protected Methods

        /// <summary>
        /// Maps a value to the stored element that Equals it, so a caller can pass an equal but
        /// distinct instance and still get the stored one. List&lt;T&gt;.IndexOf then finds the
        /// match by default equality. The argument itself is returned when nothing matches. The
        /// scan is linear and stops at the first match.
        /// </summary>
        protected T GetActualValue(T value)
        {
            T val;
            lock (SessionInstance.LockObject)
            {
                val = value;
                foreach (var rec in _list)
                {
                    var obj = rec.Value;
                    if (obj.Equals(value))
                    {
                        val = rec.Value;
                        break;
                    }
                }
            }
            return val;
        }

        #endregion Protected Methods
        #region Constructor and Destructor

        /// <summary>
        /// Lists built this way always have IsResourceObject set, so they are read-only. With a
        /// non-null parent, they register as a static collection. The parent counts as a
        /// StaticServerObject when its OID is positive and either below 952 or not above the
        /// cache's HighestResourceId. For example, with HighestResourceId 2000, OID 1500 is static,
        /// while OID 0 and OID 3000 are not.
        /// </summary>
        internal ListProxy(Session session, IObject parent, bool containsReferencesToNonserverObjects = false, bool isSet = false)
        {
            IsSet = isSet;
            _session = session;
            _rollbackManager = _session.RollbackManager;
            _parent = parent;
            IsResourceObject = true;
            _containsReferencesToNonserverObjects = containsReferencesToNonserverObjects;

            if (parent != null)
            {
                _parentObjectOid = parent.OID_Long;
                _parentTypeName = parent.GetType().FullName;
                _serverObjectOid = parent.ServerParentOID_Long;

                _session.ObjectCache.AddStaticCollection(this);

                _parentTypeOfObject = (_parent.OID_Long < 952L
                    || _parent.OID_Long <= _session.ObjectCache.HighestResourceId)
                    && _parent.OID_Long > 0
                        ? Globals.TypeOfObject.StaticServerObject
                        : Globals.TypeOfObject.ServerOrNonserverObject;
            }
        }

        /// <summary>
        /// Only an AssociationId of AssociationId.Null makes the list a read-only resource list. A
        /// resource list is classified like in the first constructor and registered as a static
        /// collection. Any other list is treated as a server-or-nonserver parent and registered
        /// through AddCollection. A null parent skips registration and parent classification
        /// entirely.
        /// </summary>
        internal ListProxy(Session session, IObject parent, AssociationId aid, bool containsReferencesToNonserverObjects = false, bool isSet = false)
        {
            IsSet = isSet;
            _session = session;
            _rollbackManager = _session.RollbackManager;
            _parent = parent;
            AssociationId = aid;
            IsResourceObject = aid == AssociationId.Null;
            _containsReferencesToNonserverObjects = containsReferencesToNonserverObjects;
            if (parent != null)
            {
                _parentObjectOid = parent.OID_Long;
                _parentTypeName = parent.GetType().FullName;
                _serverObjectOid = parent.ServerParentOID_Long;

                if (IsResourceObject)
                {
                    _parentTypeOfObject = (_parent.OID_Long < 952L
                        || _parent.OID_Long <= _session.ObjectCache.HighestResourceId)
                        && _parent.OID_Long > 0
                            ? Globals.TypeOfObject.StaticServerObject
                            : Globals.TypeOfObject.ServerOrNonserverObject;

                    _session.ObjectCache.AddStaticCollection(this);
                }
                else
                {
                    _parentTypeOfObject = Globals.TypeOfObject.ServerOrNonserverObject;
                    _session.ObjectCache.AddCollection(this);
                }
            }
        }

        #endregion Constructor and Destructor

        /// <summary>
        /// Appends one value created from a notification, without a transaction, rollback entry or
        /// event. A notification whose OID is already some record's id is ignored, so a repeated
        /// notification does not duplicate the element. When the helper returns
        /// CollectionHelper.ObjectNotFound, nothing is added.
        /// </summary>
        internal void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            lock (SessionInstance.LockObject)
            {
                if (_list.Any(elem => elem.RecordId_Long == notificationCreate.OID_Long))
                { return; }

                var resultObject =
                    CollectionHelper.RemoteCreateRecordValue(1, ValueType, this, notificationCreate, _session);
                {
                    if (resultObject != CollectionHelper.ObjectNotFound)
                    {
                        var record = new CollectionRecordList<T>((T) resultObject, this, notificationCreate.OID_Long, _containsReferencesToNonserverObjects);
                        _list.Add(record);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first record whose value is an ObjectBase with the given OID, or whose
        /// record id equals it; &amp;&amp; binds tighter than ||, so either test suffices. The
        /// removed record is detached from the subobject cache. A non-positive OID, or no match,
        /// returns false and changes nothing.
        /// </summary>
        internal bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            lock (SessionInstance.LockObject)
            {
                if (nDeleteSubObjectOid > 0)
                {
                    var existing = _list.Select(val => new { val, objVal = val.Value as ObjectBase }).
                        Where(a => a.objVal != null && a.objVal.OID_Long == nDeleteSubObjectOid || a.val.RecordId_Long == nDeleteSubObjectOid)
                        .Select(a => a.val)
                        .FirstOrDefault();

                    if (existing != null)
                    {
                        _list.Remove(existing);
                        existing.RemoveFromSubObjectCacheAndSetParentNull();
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The version is stored before the element is looked up, so it updates even when the
        /// element is not found. KeyTo is taken as a position before removal: when it lies after
        /// the current index it is decreased by one. For example, an item at 1 with KeyTo 4 in a
        /// list of 5 moves to 3. A target past the end is clamped to the last index and logged,
        /// except for RotationSymetricInterpolationPoint. The method returns the final index, or -1
        /// when the element is not found.
        /// </summary>
        internal int ProcessMoveNotification(NotificationMoveSubObject notificationMove)
        {
            lock (SessionInstance.LockObject)
            {
                _nVersionNumber = notificationMove.Version;

                var obj = this.FindObject(notificationMove.OID_Long);
                if (obj != null)
                {
                    var record = obj as CollectionRecordList<T>;
                    T val = record != null ? record.Value : (T) obj;

                    var nCurrentIndex = IndexOf(val);
                    var nNewIndex = notificationMove.KeyTo;
                    if (nNewIndex > nCurrentIndex)
                    {
                        nNewIndex--;
                    }
                    var count = _list.Count;
                    if (nNewIndex > count - 1)
                    {
                        if (!(obj is RotationSymetricInterpolationPoint))
                            Logger.DoLog(Logger.LogLevel.Warn, "Found list element Move that has invalid nNewIndex: " + nNewIndex + " Type: " + obj.GetType());
                        nNewIndex = count - 1;
                    }

                    if (nCurrentIndex != nNewIndex)
                    {
                        MoveInternal(nCurrentIndex, nNewIndex);
                    }

                    return nNewIndex;
                }
            }

            return -1;
        }

        /// <summary>
        /// Both OIDs must resolve, or nothing happens. When the first hit is a record, the second
        /// is cast to a record as well, and the two values are exchanged by their current indexes
        /// without any rollback entry.
        /// </summary>
        internal void ProcessSwapNotification(NotificationSwapSubObject notificationSwap)
        {
            lock (SessionInstance.LockObject)
            {
                _nVersionNumber = notificationSwap.Version;

                var obj = this.FindObject(notificationSwap.OID_Long);
                var obj2 = this.FindObject(notificationSwap.OID2_Long);

                if (obj != null && obj2 != null)
                {
                    var first1 = obj as CollectionRecordList<T>;
                    if (first1 != null)
                    {
                        SwapInternal(IndexOf(first1.Value), IndexOf(((CollectionRecordList<T>) obj2).Value));
                    }
                    else
                    {
                        SwapInternal(IndexOf((T) obj), IndexOf((T) obj2));
                    }
                }
            }
        }

        /// <summary>
        /// Finds records by OID, but not when T's name contains "KeyValuePair". For each packet in
        /// turn, the first whose OldValue equals the record's value replaces the whole record with
        /// NewValue and the packet's record id. The method then returns, so at most one record
        /// changes per notification.
        /// </summary>
        internal void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            lock (SessionInstance.LockObject)
            {
                for (var nCounter = 0; nCounter < _list.Count; ++nCounter)
                {
                    var record = _list[nCounter];
                    if (record.OID_Long == notificationUpdate.OID_Long && !ValueType.Name.Contains("KeyValuePair"))
                    {
                        foreach (var packet in notificationUpdate.Packets)
                        {
                            var val = record.Value;

                            if (val.Equals(packet.OldValue))
                            {
                                _list[nCounter] = new CollectionRecordList<T>((T) packet.NewValue, this, packet.RecordId_Long, _containsReferencesToNonserverObjects);
                                return;
                            }
                        }
                    }
                }
            }
        }

        #region InternalFindObject

        /// <summary>
        /// Asks each record in list order and returns the first non-null hit, or null when no
        /// record matches.
        /// </summary>
        public IObject InternalFindObject(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
                IObject resultObject = null;
                foreach (var record in _list)
                {
                    resultObject = record.InternalFindObject(nOid);
                    if (resultObject != null)
                    {
                        break;
                    }
                }
                return resultObject;
            }
        }

        #endregion InternalFindObject

        #region InternalFindObjectDeep

        /// <summary>
        /// The same first-hit search as InternalFindObject, but it asks each record for its deep
        /// lookup.
        /// </summary>
        public IObject InternalFindObjectDeep(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
                IObject resultObject = null;
                foreach (var record in _list)
                {
                    resultObject = record.InternalFindObjectDeep(nOid);
                    if (resultObject != null)
                    {
                        break;
                    }
                }
                return resultObject;
            }
        }

        #endregion InternalFindObjectDeep

        #region InternalFindServerObject

        /// <summary>
        /// Returns the first record's match for the server object id, in list order, or null.
        /// </summary>
        public IObject InternalFindServerObject(long nServerObjectId)
        {
            lock (SessionInstance.LockObject)
            {
                IObject resultObject = null;
                foreach (var record in _list)
                {
                    resultObject = record.InternalFindServerObject(nServerObjectId);
                    if (resultObject != null)
                    {
                        break;
                    }
                }
                return resultObject;
            }
        }

        #endregion InternalFindServerObject

        #region InternalGetChildServerObjects

        /// <summary>
        /// The level is increased once for the list itself, so the records see one level deeper
        /// than the caller passed. For example, a caller passing 2 makes every record receive 3.
        /// Results are written into the caller's dictionary.
        /// </summary>
        public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                  Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            lock (SessionInstance.LockObject)
            {
                nHierarchyLevel++;
                foreach (var record in _list)
                {
                    record.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
        }

        #endregion InternalGetChildServerObjects

        #region InternalGetChildSubObjects

        /// <summary>
        /// Appends each record's sub-objects to the caller's list, in record order.
        /// </summary>
        public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            lock (SessionInstance.LockObject)
            {
                foreach (var record in _list)
                {
                    record.InternalGetChildSubObjects(childObjects);
                }
            }
        }

        #endregion InternalGetChildSubObjects
        #region InternalIsReferencedInHierarchy

        /// <summary>
        /// The int overloads widen the OID to long and forward to the long versions.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Select is lazy, so Any stops asking records after the first one reports a reference.
        /// </summary>
        public bool InternalIsReferencedInHierarchy(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
                return
                    _list
                        .Select(item => item.InternalIsReferencedInHierarchy(nOid))
                        .Any(bIsReferenced => bIsReferenced);
            }
        }
        #endregion InternalIsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool IsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Public entry point that forwards to the locked internal check.
        /// </summary>
        public bool IsReferencedInHierarchy(long nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }

        #region Move
        /// <summary>
        /// Order matters: Moving fires first, then the rollback entry is logged and the list is
        /// changed, then the transaction commits. Moved fires only after the scope closes. If
        /// MoveInternal throws on a bad index, the scope is disposed without Commit and Moved is
        /// not raised. The indexes mean the element's position before and after the move; see
        /// MoveInternal.
        /// </summary>
        public void Move(int nKeyFrom, int nKeyTo)
        {
            lock (SessionInstance.LockObject)
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListMoving?.Invoke(sender, args); }, this, new ListChangeArgs(nKeyFrom, nKeyTo));
                    _rollbackManager.MoveVectorItems(this, nKeyFrom, nKeyTo, PropertyId.Undefined);
                    MoveInternal(nKeyFrom, nKeyTo);
                    transactionScope.Commit();
                }
                MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListMoved?.Invoke(sender, args); }, this, new ListChangeArgs(nKeyFrom, nKeyTo));
            }
        }
        #endregion Move
        #region RemoveInternal

        /// <summary>
        /// Used by the Insert branch of Undo. It removes the stored element equal to item,
        /// detaching its record, with no transaction, rollback entry or event.
        /// </summary>
        internal bool RemoveInternal(T item)
        {
            lock (SessionInstance.LockObject)
            {
                var actual = GetActualValue(item);
                var index = GetListInternal().IndexOf(actual);
                var record = _list[index];

                var result = _list.Remove(record);
                record.RemoveFromSubObjectCacheAndSetParentNull();
                return result;
            }
        }

        #endregion RemoveInternal
        #region SyncInternal

        /// <summary>
        /// Rebuilds the list so its order matches newItems. Records whose value is no longer
        /// present are detached first. Values that already exist reuse their record, keeping its
        /// record id, and new values get record id -1. A value that appears twice in newItems finds
        /// the same first record both times. No rollback entries or events are produced.
        /// </summary>
        internal void SyncInternal(List<T> newItems)
        {
            lock (SessionInstance.LockObject)
            {
                var finalList = new List<CollectionRecordList<T>>();

                foreach (var record in _list)
                {
                    if (!newItems.Contains(record.Value))
                    {
                        record.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                }
                foreach (var newValue in newItems)
                {
                    var nPosition = GetListInternal().IndexOf(newValue);
                    if (nPosition != -1)
                    {
                        var record = _list[nPosition];
                        finalList.Add(record);
                    }
                    else
                    {
                        finalList.Add(new CollectionRecordList<T>(newValue, this, -1, _containsReferencesToNonserverObjects));
                    }
                }

                _list.Clear();
                _list.AddRange(finalList);
            }
        }

        #endregion SyncInternal

        /// <summary>
        /// Like SyncInternal, but the dictionary values supply each element and its record id.
        /// Removal uses reference identity for MarshalByRefObject values and Equals for all others.
        /// A reused record whose id differs is updated in place. The final order is the
        /// dictionary's enumeration order, not the order of its int keys.
        /// </summary>
        internal void SyncInternalSimple(Dictionary<int, KeyValuePair<T,long>> newItems)
        {
            lock (SessionInstance.LockObject)
            {
                var finalList = new List<CollectionRecordList<T>>();

                foreach (var record in _list)
                {
                    if(record.Value is MarshalByRefObject)
                    {
                        if(!newItems.Values.Any(ni => ReferenceEquals(ni.Key, record.Value)))
                        {
                            record.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                    } else if (
                        !newItems.Values.Any(ni => Equals(ni.Key, record.Value))
                        )
                    {
                        record.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                }
                foreach (var newValue in newItems)
                {
                    var nPosition = GetListInternal().IndexOf(newValue.Value.Key);
                    if (nPosition != -1)
                    {
                        var record = _list[nPosition];
                        if(record.RecordId_Long != newValue.Value.Value)
                        {
                            record.UpdateRecordId(newValue.Value.Value);
                        }
                        finalList.Add(record);
                    }
                    else
                    {
                        finalList.Add(new CollectionRecordList<T>(newValue.Value.Key, this, newValue.Value.Value, _containsReferencesToNonserverObjects));
                    }
                }

                _list.Clear();
                _list.AddRange(finalList);
            }
        }


        #region IList<T> Members 

        /// <summary>
        /// Read-only resource lists read without the lock, and other lists lock. An out-of-range
        /// index throws from the inner List. The setter always throws, so replacing an element
        /// means removing it and inserting the new one.
        /// </summary>
        public T this[int index]
        {
            get
            {
                if (IsReadOnly || IsResourceObject)
                {
                    return _list[index].Value;
                }
                lock (SessionInstance.LockObject)
                {
                    return _list[index].Value;
                }
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Implemented as Add followed by Move within one outer transaction. It therefore logs two
        /// rollback entries and raises the Adding/Added and Moving/Moved event pairs. For example,
        /// Insert(1, x) on 3 items appends at 3 and then calls Move(3, 1). An index equal to the
        /// old count leaves the item at the end, and a larger index makes MoveInternal throw.
        /// </summary>
        public void Insert(int index, T item)
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }
            lock (SessionInstance.LockObject)
            {
                using (var transactionScope = new TransactionScope(_session))
                {
                    Add(item);
                    var currentItemPositionInList = _list.Count - 1;
                    Move(currentItemPositionInList, index);
                    transactionScope.Commit();
                }
            }
        }

        #region Remove
        /// <summary>
        /// The value is first mapped to its stored instance. The rollback entry keeps the index,
        /// value and record id, which the Delete branch of Undo uses to re-add the element at the
        /// same position with the same id.
        /// </summary>
        public bool Remove(T item)
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }
            lock (SessionInstance.LockObject)
            {
                var result = false;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListRemoving?.Invoke(sender, args); }, this, new ListChangeArgs(item));
                    var actual = GetActualValue(item);
                    var index = GetListInternal().IndexOf(actual);
                    // An item that is not present is skipped silently. The method then returns
                    // false, and both Removing and Removed are still raised.
                    if (index >= 0 && index < _list.Count)
                    {
                        var record = _list[index];
                        _rollbackManager.RemoveFromVector(this, index, record.Value, record.RecordId_Long);
                        result = _list.Remove(record);
                        record.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    transactionScope.Commit();
                }
                MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListRemoved?.Invoke(sender, args); }, this, new ListChangeArgs(item));
                return result;
            }
        }
        #endregion Remove

        #region RemoveAt
        /// <summary>
        /// Finds the value at the index by walking a snapshot, then removes it by value through
        /// Remove. With equal duplicates, the first equal element is the one removed. An index
        /// outside the list finds nothing and returns silently.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }
            lock (SessionInstance.LockObject)
            {
                var item = default(T);
                var i = 0;
                var valueFound = false;
                foreach (var val in this)
                {
                    if (index == i)
                    {
                        item = val;
                        valueFound = true;
                        break;
                    }
                    i++;
                }
                if (valueFound)
                {
                    Remove(item);
                }
            }
        }
        #endregion RemoveAt
        #region Swap

        /// <summary>
        /// Follows the same event, rollback and transaction order as Move. An invalid index throws
        /// from the inner List inside SwapInternal, before Commit, and Swapped is then not raised.
        /// </summary>
        public void Swap(int nKey1, int nKey2)
        {
            lock (SessionInstance.LockObject)
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListSwapping?.Invoke(sender, args); }, this, new ListChangeArgs(nKey1, nKey2));
                    _rollbackManager.SwapVectorItems(this, nKey1, nKey2, PropertyId.Undefined);
                    SwapInternal(nKey1, nKey2);
                    transactionScope.Commit();
                }
                MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListSwapped?.Invoke(sender, args); }, this, new ListChangeArgs(nKey1, nKey2));
            }
        }
        #endregion Swap

        #endregion



        /// <summary>
        /// A narrowing view of OID_Long, kept for callers of the int API.
        /// </summary>
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID
        {
            get { return (int)OID_Long; }
        }
        /// <summary>
        /// Assigned from Session.ProxySymbolicId when the list is constructed, not from the
        /// parent's OID.
        /// </summary>
        public long OID_Long { get; } = Session.ProxySymbolicId;
        /// <summary>
        /// Obtains all items contained in the <see cref="ListProxy{T}"/>.
        /// </summary>
        public T[] Values
        {
            // Each read builds a new array, so changes to it do not affect the list.
            get { return GetListInternal().ToArray(); }
        }
        /// <summary>
        /// Assigned only in the constructors.
        /// </summary>
        public bool IsSet
        {
            get;
        }
        public Session SessionInstance
        {
            get { return _session; }
        }




        /// <summary>
        /// Both indexes must lie in [0, Count), or an ArgumentException is thrown. nKeyTo is the
        /// element's final index: [a,b,c,d] with (0,2) first removes a to give [b,c,d], then
        /// inserts it at 2 to give [b,c,a,d]. Equal indexes only log. No rollback entry or event is
        /// produced.
        /// </summary>
        private void MoveInternal(int nKeyFrom, int nKeyTo)
        {
            lock (SessionInstance.LockObject)
            {
                var count = _list.Count;
                if (nKeyFrom >= count) throw new ArgumentException("From index must not be greater or equal to collection count", "nKeyFrom");
                if (nKeyTo >= count) throw new ArgumentException("To index must not be greater or equal than collection count", "nKeyFrom");
                if (nKeyFrom < 0) throw new ArgumentException("From index must not be less than 0", "nKeyFrom");
                if (nKeyTo < 0) throw new ArgumentException("To index must not be less than 0", "nKeyFrom");

                if (nKeyFrom == nKeyTo)
                {
                    Logger.DoLog("MoveInternal({0}, {1}, do nothing since there is nothing to move.", nKeyFrom, nKeyTo);
                    return;
                }
                Logger.DoLog("MoveInternal({0}, {1}, moving", nKeyFrom, nKeyTo);
                var record = _list[nKeyFrom];
                _list.RemoveAt(nKeyFrom);
                _list.Insert(nKeyTo, record);
            }
        }

        /// <summary>
        /// Exchanges whole records, so each value keeps its record id. Out-of-range indexes throw
        /// from the inner List.
        /// </summary>
        private void SwapInternal(int nKey1, int nKey2)
        {
            lock (SessionInstance.LockObject)
            {
                var record1 = _list[nKey1];
                _list[nKey1] = _list[nKey2];
                _list[nKey2] = record1;
            }
        }

        #region IDeserializationCallback Members
        /// <summary>
        /// The serialized fields supply the ids used here. A resource list re-registers as a static
        /// collection and looks its parent up by the classification saved at construction. Other
        /// lists re-register through AddCollection and use GetObject. If no initializing session is
        /// available, nothing is registered, and the missing parent is only logged.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            _session = Session.InitializingSessionForDeserialization;
            if (_session != null)
            {
                _rollbackManager = _session.RollbackManager;
                if (IsResourceObject)
                {
                    _session.ObjectCache.AddStaticCollection(this);
                    if (_parentTypeOfObject == Globals.TypeOfObject.StaticServerObject)
                    {
                        _parent = _session.ObjectCache.GetStaticObject(_parentObjectOid);
                    }
                    else
                    {
                        _parent = _session.ObjectCache.GetObjectIncludingCollections(_parentObjectOid) ??
                                  _session.ObjectCache.GetStaticNonServerReference(_parentObjectOid, _parentTypeName);
                    }
                }
                else
                {
                    _session.ObjectCache.AddCollection(this);
                    _parent = _session.ObjectCache.GetObject(_parentObjectOid, false);
                }
            }
            if (_parent == null)
            {
                Logger.DoLog("ListProxy.OnDeserialization() could not set the parent Object for " + this);
            }
        }
        #endregion


        #region IList<T> Members
        /// <summary>
        /// Read-only resource lists skip the lock, and other lists read the count under it.
        /// </summary>
        public int Count
        {
            get
            {
                if (IsReadOnly || IsResourceObject)
                {
                    return _list.Count;
                }
                lock (SessionInstance.LockObject)
                {
                    return _list.Count;
                }
            }
        }
        /// <summary>
        /// The same flag as IsResourceObject, so all resource lists reject Add, Insert, Remove,
        /// RemoveAt and Clear.
        /// </summary>
        public bool IsReadOnly
        {
            get { return IsResourceObject; }
        }
        /// <summary>
        /// An IObject item from a different session is rejected unless it is a resource object.
        /// Items that are not IObject skip this check. The record id is -1 unless a ListAdding
        /// handler returns one. The rollback entry stores the pre-add Count as the index and then
        /// the item with its record id. The Insert branch of Undo reads these as GetAt(0) and
        /// GetAt(1).
        /// </summary>
        public void Add(T item)
        {
            IObject obj = item as IObject;

            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }
            if (obj?.SessionInstance != null && _session != null
                && !ReferenceEquals(obj.SessionInstance, _session) && !obj.IsResourceObject)
            {
                throw new
                    ArgumentException("The child object " + obj + " must belong to the same Session as this parent List object: " + this);
            }
            lock (SessionInstance.LockObject)
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    long nNewrecordId = -1;

                    if (ListAdding != null)
                    {
                        nNewrecordId = MethodWrapper.TryInvokeFunction((ListProxy<T> sender, ListChangeArgs args) => ListAdding(sender, args), this, new ListChangeArgs(item));
                    }

                    _rollbackManager.BeginSetProperty(this, UndoType.Insert);
                    _rollbackManager.SetProperty(_list.Count, PropertyId.Undefined, -1);
                    _rollbackManager.SetProperty(item, PropertyId.Undefined, nNewrecordId);
                    _list.Add(new CollectionRecordList<T>(item, this, nNewrecordId, _containsReferencesToNonserverObjects));
                    _rollbackManager.EndSetProperty();
                    transactionScope.Commit();
                }
                MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListAdded?.Invoke(sender, args); }, this, new ListChangeArgs(item));
            }
        }

        /// <summary>
        /// One rollback entry per element is logged, from the last index down to 0. Each keeps its
        /// original index and record id for the Delete branch of Undo. ClearInternal then detaches
        /// every record. Clearing and Cleared fire even when the list is already empty.
        /// </summary>
        public void Clear()
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }
            lock (SessionInstance.LockObject)
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListClearing?.Invoke(sender, args); }, this, new ListChangeArgs());
                    for (var nCounter = _list.Count - 1; nCounter >= 0; nCounter--)
                    {
                        _rollbackManager.RemoveFromVector(this, nCounter, _list[nCounter].Value, _list[nCounter].RecordId_Long);
                    }
                    ClearInternal();
                    transactionScope.Commit();
                }
                MethodWrapper.TryInvokeAction((ListProxy<T> sender, ListChangeArgs args) => { ListCleared?.Invoke(sender, args); }, this, new ListChangeArgs());
            }
        }

        /// <summary>
        /// Compares by default equality against a snapshot, after mapping the item to its stored
        /// instance.
        /// </summary>
        public bool Contains(T item)
        {
            lock (SessionInstance.LockObject)
            {
                return GetListInternal().Contains(GetActualValue(item));
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool ContainsCollectionRecord(T item, int nRecordId)
        {
            return ContainsCollectionRecord(item, Convert.ToInt64(nRecordId));
        }

        /// <summary>
        /// Checks only the first element equal to item. For example, if it sits at index 2 with
        /// record id 17, then (item, 17) is true and (item, 18) is false, even if a later equal
        /// element has id 18.
        /// </summary>
        public bool ContainsCollectionRecord(T item, long nRecordId)
        {
            var nKey = IndexOf(item);
            if (nKey >= 0)
            {
                var record = GetCollectionRecord(nKey);
                return record != null && record.RecordId_Long == nRecordId;
            }

            return false;
        }

        /// <summary>
        /// Both CopyTo variants throw. Copy the list through Values or enumeration instead.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// The public Find* methods forward to the Internal* searches, which take the lock.
        /// </summary>
        public IObject FindObject(long nOid)
        {
            return InternalFindObject(nOid);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        public IObject FindObjectDeep(long nOid)
        {
            return InternalFindObjectDeep(nOid);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindServerObject(int nOid)
        {
            return FindServerObject((long)nOid);
        }

        public IObject FindServerObject(long nOid)
        {
            return InternalFindServerObject(nOid);
        }

        /// <summary>
        /// The public child-collection methods forward to their internal counterparts, which take
        /// the lock.
        /// </summary>
        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                          Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        public void GetChildSubObjects(List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        /// <summary>
        /// Returns null for an out-of-range index instead of throwing.
        /// </summary>
        public CollectionRecordList<T> GetCollectionRecord(int nIndex)
        {
            lock (SessionInstance.LockObject)
            {
                if (nIndex >= 0 && nIndex < _list.Count)
                {
                    return _list[nIndex];
                }
                return null;
            }
        }

        /// <summary>
        /// Enumerates a snapshot copy, so changing the list during iteration neither throws nor
        /// affects the loop.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return GetEnumeratorInternal();
        }

        /// <summary>
        /// Returns -1 when no stored element equals item.
        /// </summary>
        public int IndexOf(T item)
        {
            lock (SessionInstance.LockObject)
            {
                return GetListInternal().IndexOf(GetActualValue(item));
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        #endregion
        #region ClearInternal
        /// <summary>
        /// Detaches every record before emptying the list. It logs no rollback entry, raises no
        /// event and opens no transaction, unlike Clear.
        /// </summary>
        internal void ClearInternal()
        {
            lock (SessionInstance.LockObject)
            {
                foreach (var record in _list)
                {
                    record.RemoveFromSubObjectCacheAndSetParentNull();
                }
                _list.Clear();
            }
        }
        #endregion ClearInternal



        #region ToString
        /// <summary>
        /// Formatting errors are swallowed, so the result may be empty but never throws.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe(@"ListProxy<{0}>[OID:{1}] containing {2} entries. ParentOID: {3}, ParentType: {4}, ServerParentOID: {5}",
                    ValueType.Name, OID_Long, _list.Count, _parentObjectOid, _parentTypeName, _serverObjectOid);
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
        #endregion ToString
        #region AddInternal
        /// <summary>
        /// Appends without a transaction, rollback entry or event. It is used by the Delete branch
        /// of Undo to restore an element with its original record id.
        /// </summary>
        internal void AddInternal(T item, long nRecordId = -1)
        {
            lock (SessionInstance.LockObject)
            {
                _list.Add(new CollectionRecordList<T>(item, this, nRecordId, _containsReferencesToNonserverObjects));
            }
        }
        #endregion AddInternal



        #region Implementation of IUndo
        /// <summary>
        /// Slot 0 always holds an index. Slot 1 holds the value (Insert, Delete) or the other index
        /// (Move, Swap). Each branch uses the internal helpers, so undoing logs no new rollback
        /// entries and raises no events. Insert is undone by removing the value. Delete appends and
        /// then moves into place: restoring index 1 into 3 items appends at 3, and MoveInternal(3,
        /// 1) puts it back.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var index = (int) operation.GetAt(0).Value;
            var undoProperty = operation.GetAt(1);
            var undoType = operation.OperationType;

            switch(undoType)
            {
                case UndoType.Modify:
                    break;
                case UndoType.Insert:
                    var undoValue = undoProperty.Value;
                    Logger.DoLog(@"List [" + AssociationId + @"] OID [" + OID_Long + @"]  Deleting Value ] [" +
                        (undoValue != null ? undoValue.ToString() : null) + @"]", "Undo");
                    RemoveInternal((T)undoValue);
                    break;
                case UndoType.Delete:
                    var value = undoProperty.Value;
                    var nRecordId = undoProperty.CollectionRecordId;
                    Logger.DoLog(@"List [" + AssociationId + @"] OID [" + OID_Long + @"]  Adding Value ] [" + undoProperty.Value + @"]", "Undo");
                    AddInternal((T) value, nRecordId);
                    var nLastIndex = Count - 1;
                    if (index < nLastIndex)
                    {
                        MoveInternal(nLastIndex, index);
                    }
                    break;
                case UndoType.Move:
                    var nOtherIndex = (int)undoProperty.Value;
                    Logger.DoLog(@"List [" + AssociationId + @"] OID [" + OID_Long + @"]  Move(" + nOtherIndex + "," + index + ")", "Undo");
                    MoveInternal(nOtherIndex, index);
                    break;
                case UndoType.Swap:
                    var nOtherIndex2 = (int)undoProperty.Value;
                    Logger.DoLog(@"List [" + AssociationId + @"] OID [" + OID_Long + @"]  Swap(" + nOtherIndex2 + "," + index + ")", "Undo");
                    SwapInternal(nOtherIndex2, index);
                    break;
            }
        }

        #endregion
        #region Implementation of IListProxy


        /// <summary>
        /// Left at its default by the constructor that takes no association id.
        /// </summary>
        public AssociationId AssociationId { get; }

        /// <summary>
        /// Exposes the typed record lookup through the non-generic interface, with the same null
        /// result for a bad index.
        /// </summary>
        ICollectionRecord IListProxy.GetCollectionRecord(int nIndex)
        {
            return GetCollectionRecord(nIndex);
        }

        #endregion

        /// <summary>
        /// Can be null when the list was built without a parent or the parent was not found after
        /// deserialization.
        /// </summary>
        public IObject Parent
        {
            get
            {
                return _parent;
            }
        }

        /// <summary>
        /// Null when there is no parent.
        /// </summary>
        public IObject ServerParent
        {
            get
            {
                return Parent?.ServerParent;
            }
        }
        /// <summary>
        /// A narrowing view of ServerParentOID_Long, kept for callers of the int API.
        /// </summary>
        [Obsolete("Please use the new ServerParentOID_Long property instead.")]
        public int ServerParentOID
        {
            get { return (int)ServerParentOID_Long; }
        }
        /// <summary>
        /// The parent's server OID captured at construction. It is 0 when the parent was null.
        /// </summary>
        public long ServerParentOID_Long
        {
            get { return _serverObjectOid; }
        }
        /// <summary>
        /// Null when the server parent is missing or is not a NamedObjectBase.
        /// </summary>
        public NamedObjectBase ServerParentNamed
        {
            get { return ServerParent as NamedObjectBase; }
        }

        /// <summary>
        /// The list reports no object type and an empty type name of its own.
        /// </summary>
        public ObjectType ObjectType
        {
            get { return ObjectType.Null; }
        }
        public string ObjectTypeName
        {
            get { return string.Empty; }
        }
        public bool IsResourceObject
        {
            get;
        }
        public bool IsNamedObject
        {
            get { return false; }
        }
        /// <summary>
        /// True whenever Parent is null, including a failed parent lookup after deserialization.
        /// </summary>
        public bool IsDetached
        {
            get { return Parent == null; }
        }
        public bool Remodeled
        {
            get { return false; }
        }


        #region Implementation of IList
        /// <summary>
        /// Forwards to the typed indexer. Its setter also throws.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                lock (SessionInstance.LockObject)
                {
                    return this[index];
                }
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #region Add
        /// <summary>
        /// Casts to T, so a value of the wrong type throws InvalidCastException. After the append,
        /// the returned Count - 1 is the new element's index.
        /// </summary>
        int IList.Add(object value)
        {
            lock (SessionInstance.LockObject)
            {
                Add((T)value);
                return _list.Count - 1;
            }
        }
        #endregion Add
        #region Contains
        /// <summary>
        /// The object overloads cast to T and forward to the typed members, throwing on a wrong
        /// type.
        /// </summary>
        public bool Contains(object item)
        {
            lock (SessionInstance.LockObject)
            {
                return Contains((T) item);
            }
        }

        #endregion Contains
        #region IndexOf
        public int IndexOf(object value)
        {
            lock (SessionInstance.LockObject)
            {
                return IndexOf((T) value);
            }
        }

        #endregion IndexOf
        #region Insert
        public void Insert(int index, object value)
        {
            lock (SessionInstance.LockObject)
            {
                Insert(index, (T) value);
            }
        }

        #endregion Insert
        #region Remove
        public void Remove(object item)
        {
            lock (SessionInstance.LockObject)
            {
                Remove((T) item);
            }
        }

        #endregion Remove

        /// <summary>
        /// Depends on the parent's resource flag, not on this list's IsReadOnly.
        /// </summary>
        public bool IsFixedSize
        {
            get
            {
                var parent = Parent;
                return parent != null && parent.IsResourceObject;
            }
        }

        /// <summary>
        /// Reports false even though members lock SessionInstance.LockObject internally. SyncRoot
        /// returns the list itself, so code that needs to coordinate with that internal locking has
        /// to lock LockObject.
        /// </summary>
        public bool IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }
        void ICollection.CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }
        #endregion


        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An <see cref="IEnumerator{T}"/> that can be used to iterate through the collection.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumeratorInternal();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An <see cref="IEnumerator{T}"/> that can be used to iterate through the collection.</returns>
        private IEnumerator<T> GetEnumeratorInternal()
        {
            // Enumerates the snapshot that GetListInternal returns.
            return GetListInternal().GetEnumerator();
        }

        #endregion


        /// <summary>
        /// Copies the values into a new List&lt;T&gt;. Resource lists copy without the lock, and
        /// other lists copy under it. Callers may change the copy freely.
        /// </summary>
        private List<T> GetListInternal()
        {
            if (IsReadOnly || IsResourceObject)
            {
                var list = new List<T>(_list.Count);
                list.AddRange(_list.Select(kvp => kvp.Value));
                return list;
            }
            lock (SessionInstance.LockObject)
            {
                var list = new List<T>(_list.Count);
                list.AddRange(_list.Select(kvp => kvp.Value));
                return list;
            }
        }



    }
}
