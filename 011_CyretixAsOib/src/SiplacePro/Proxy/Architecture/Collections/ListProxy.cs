/*
 * Keeps an ordered, session-bound list of values, each wrapped in a CollectionRecordList record
 * that carries a record id, and exposes it through the generic and non-generic list interfaces.
 * Public mutators such as Add, Insert, Remove, RemoveAt, Clear, Move and Swap raise before and
 * after events, record undo steps with the session's RollbackManager, and then change the backing
 * list. The internal Process*Notification and Sync* methods apply remote changes directly, without
 * raising events or recording undo steps. Undo replays inverse steps through the same event-free
 * *Internal helpers. Nearly every member synchronises on the session's LockObject, and after
 * binary deserialization the session, rollback manager and parent are re-resolved through the
 * session's object cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// Marked serializable, but the change events, session and rollback manager are excluded, so a
    /// deserialized instance relies on OnDeserialization to get a session and rollback manager
    /// before it can be changed.
    /// </summary>
    [Serializable]
    public class ListProxy<T> : IList<T>, InternalIObject, IObject, IUndo, IListProxy, IList, ICollection, IDeserializationCallback
    {
        /// <summary>
        /// ListChangeEvent returns an int: the value returned by ListAdding handlers becomes the
        /// new item's record id in Add. With several subscribers, only the last handler's return
        /// value is used, as with any multicast delegate.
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

        /// <summary>
        /// Cached element type; ToString, ProcessCreateNotification and ProcessUpdateNotification
        /// all use it.
        /// </summary>
        private static readonly Type ValueType = typeof(T);

        /// <summary>
        /// Backing store in list order. Values, the enumerators, IndexOf and Contains all work on a
        /// fresh copy of these records' values taken under the session lock.
        /// </summary>
        private readonly List<CollectionRecordList<T>> _list = new List<CollectionRecordList<T>>();
        /// <summary>
        /// Passed unchanged to every CollectionRecordList this list creates.
        /// </summary>
        private readonly bool _containsReferencesToNonserverObjects;
        /// <summary>
        /// Set to the version carried by the last move or swap notification applied.
        /// </summary>
        private int _nVersionNumber;
        /// <summary>
        /// Together with _parentTypeName and _parentTypeOfObject, this lets OnDeserialization look
        /// the parent up again in the new session's cache and replace _parent.
        /// </summary>
        private readonly int _parentObjectOid;
        private readonly string _parentTypeName;
        private readonly Globals.TypeOfObject _parentTypeOfObject;
        /// <summary>
        /// Copied from the parent's ServerParentOID at construction and keeps its default value of
        /// 0 when the list is built without a parent.
        /// </summary>
        private readonly int _serverObjectOid;
        private IObject _parent;

        /// <summary>
        /// Taken from Session.ProxySymbolicId each time an instance is built; it is unrelated to
        /// the parent's OID.
        /// </summary>
        public int OID { get; } = Session.ProxySymbolicId;
        /// <summary>
        /// The three-argument constructor leaves this as AssociationId.Null; only the constructor
        /// that takes an aid sets it.
        /// </summary>
        public AssociationId AssociationId { get; } = AssociationId.Null;

        [NonSerialized]
        private RollbackManager _rollbackManager;
        [NonSerialized]
        private Session _session;

        /// <summary>
        /// Always builds a resource list, so IsReadOnly is true and Add, Insert, Remove, RemoveAt
        /// and Clear throw. When a parent is given, the list is registered as a static collection.
        /// A null parent leaves it detached and unregistered, with the parent fields at their
        /// defaults.
        /// </summary>
        internal ListProxy(Session session,
            IObject parent,
            bool containsReferencesToNonserverObjects,
            bool isSet = false)
        {
            IsSet = isSet;
            _session = session;
            _rollbackManager = _session.RollbackManager;
            _parent = parent;
            IsResourceObject = true;
            _containsReferencesToNonserverObjects = containsReferencesToNonserverObjects;
            if (parent != null)
            {
                _parentObjectOid = parent.OID;
                _parentTypeName = parent.GetType().FullName;
                _serverObjectOid = parent.ServerParentOID;
                _session.ObjectCache.AddStaticCollection(this);
                // For example, with HighestResourceId 850, a parent OID of 900 is a
                // StaticNonserverReference, and so is any OID of 0 or below. OIDs 500 and 840 are
                // StaticServerObject: 500 is below 827, and 840 does not exceed 850.
                _parentTypeOfObject = (_parent.OID >= 827 && _parent.OID > _session.ObjectCache.HighestResourceId) ||
                                      _parent.OID <= 0
                    ? Globals.TypeOfObject.StaticNonserverReference
                    : Globals.TypeOfObject.StaticServerObject;
            }
        }
        /// <summary>
        /// A Null aid gives the same read-only, static behaviour as the other constructor. Any
        /// other aid makes the list editable, classes the parent as ServerOrNonserverObject and
        /// registers the list with AddCollection rather than AddStaticCollection.
        /// </summary>
        internal ListProxy(Session session, IObject parent, AssociationId aid,
            bool containsReferencesToNonserverObjects,
            bool isSet = false)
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
                _parentObjectOid = parent.OID;
                _parentTypeName = parent.GetType().FullName;
                _serverObjectOid = parent.ServerParentOID;

                if (IsResourceObject)
                {
                    _parentTypeOfObject = (_parent.OID >= 827 && _parent.OID > _session.ObjectCache.HighestResourceId) ||
                                          _parent.OID <= 0
                        ? Globals.TypeOfObject.StaticNonserverReference
                        : Globals.TypeOfObject.StaticServerObject;

                    _session.ObjectCache.AddStaticCollection(this);
                }
                else
                {
                    _parentTypeOfObject = Globals.TypeOfObject.ServerOrNonserverObject;
                    _session.ObjectCache.AddCollection(this);
                }
            }
        }

        public bool IsSet { get; }
        public Session SessionInstance => _session;
        /// <summary>
        /// Returns a new array on every call, so later changes to the list do not show up in it.
        /// </summary>
        public T[] Values => GetListInternal().ToArray();

        /// <summary>
        /// The getter lets List&lt;T&gt; throw ArgumentOutOfRangeException for a bad index. The
        /// setter always throws, so elements can only be replaced by removing and adding.
        /// </summary>
        public T this[int index]
        {
            get
            {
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
        public int Count
        {
            get
            {
                lock (SessionInstance.LockObject)
                {
                    return _list.Count;
                }
            }
        }
        /// <summary>
        /// Indicates whether Add, Clear, Insert, Remove, RemoveAt methods can be called
        /// </summary>
        public bool IsReadOnly => IsResourceObject;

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
        /// <summary>
        /// Depends on the parent's resource flag, not on this list's own IsResourceObject, and is
        /// false for a detached list.
        /// </summary>
        public bool IsFixedSize => Parent?.IsResourceObject == true;
        public bool IsSynchronized => false;
        /// <summary>
        /// The class's own methods lock SessionInstance.LockObject, not this object.
        /// </summary>
        object ICollection.SyncRoot => this;

        public IObject Parent => _parent;
        public IObject ServerParent => Parent?.ServerParent;
        public int ServerParentOID => _serverObjectOid;
        public NamedObjectBase ServerParentNamed => ServerParent as NamedObjectBase;
        public ObjectType ObjectType => ObjectType.Null;
        public string ObjectTypeName => string.Empty;
        public bool IsResourceObject { get; }
        public bool IsNamedObject => false;
        public bool IsDetached => Parent == null;
        public bool Remodeled => false;

        /// <summary>
        /// Steps run in a fixed order: read-only check, session check, then, under the lock and
        /// inside a transaction scope, ListAdding, the rollback record, the append, ListAdded and
        /// Commit. The rollback step must be written before the append because it stores the
        /// pre-append Count as the item's index.
        /// </summary>
        public void Add(T item)
        {
            var obj = item as IObject;

            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }
            // Only IObject items are checked. A foreign-session item is rejected only if both
            // sessions are known and the item is not a resource object. Plain values such as
            // strings or numbers skip this check.
            if (obj?.SessionInstance != null && _session != null &&
                !ReferenceEquals(obj.SessionInstance, _session) && !obj.IsResourceObject)
            {
                throw new ArgumentException("The child object " + obj + " must belong to the same Session as this parent List object: " + this);
            }

            lock (SessionInstance.LockObject)
            {
                using (var tran = new TransactionScope(SessionInstance))
                {
                    // -1 marks a record with no id; it stays -1 when nobody handles ListAdding.
                    var nCollectionRecordId = -1;
                    if (ListAdding != null)
                    {
                        nCollectionRecordId = ListAdding(this, new ListChangeArgs(item));
                    }

                    _rollbackManager.BeginSetProperty(this, UndoType.Insert);
                    // Entry 0 of the undo operation is the index the item will occupy. For
                    // example, with 3 records it stores 3, and Undo of an Insert reads entry 1
                    // (the item) back to remove it.
                    _rollbackManager.SetProperty(_list.Count,
                        PropertyId.Undefined,
                        -1);
                    _rollbackManager.SetProperty(item,
                        PropertyId.Undefined,
                        nCollectionRecordId);

                    _list.Add(new CollectionRecordList<T>(item, this, nCollectionRecordId, _containsReferencesToNonserverObjects));
                    _rollbackManager.EndSetProperty();
                    ListAdded?.Invoke(this, new ListChangeArgs(item));

                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// Assumes Add appended at the end, so the new item's index is Count - 1. The lock is
        /// re-entered inside Add, which the Monitor-based lock statement allows.
        /// </summary>
        int IList.Add(object value)
        {
            lock (SessionInstance.LockObject)
            {
                Add((T)value);
                return _list.Count - 1;
            }
        }
        /// <summary>
        /// Records one rollback removal per record, walking from the last index to the first. It
        /// then empties the list through ClearInternal, which also detaches every record. No
        /// transaction scope is opened here, unlike Add.
        /// </summary>
        public void Clear()
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }

            lock (SessionInstance.LockObject)
            {
                ListClearing?.Invoke(this, new ListChangeArgs());

                for (var i = _list.Count - 1; i >= 0; i--)
                    _rollbackManager.RemoveFromVector(this, i, _list[i].Value, _list[i].RecordId);

                ClearInternal();

                ListCleared?.Invoke(this, new ListChangeArgs());
            }
        }
        /// <summary>
        /// GetActualValue first swaps the argument for the stored equal instance, if there is one;
        /// List.Contains then compares with the element type's default equality.
        /// </summary>
        public bool Contains(T item)
        {
            lock (SessionInstance.LockObject)
            {
                return GetListInternal().Contains(GetActualValue(item));
            }
        }
        public bool Contains(object item)
        {
            lock (SessionInstance.LockObject)
            {
                return Contains((T)item);
            }
        }

        /// <summary>
        /// Looks only at the first index holding an equal value. With two equal values whose record
        /// ids are 5 and 9, asking for id 9 returns false.
        /// </summary>
        public bool ContainsCollectionRecord(T item, int nRecordId)
        {
            var nIndex = IndexOf(item);
            if (nIndex >= 0)
            {
                var record = GetCollectionRecord(nIndex);
                if (record != null && record.RecordId == nRecordId)
                    return true;
            }
            return false;
        }

        void ICollection.CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }
        public void CopyTo(T[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        public IObject FindObject(int nOid)
        {
            return InternalFindObject(nOid);
        }
        public IObject FindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(nOid);
        }
        public IObject FindServerObject(int nOid)
        {
            return InternalFindServerObject(nOid);
        }
        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        public void GetChildSubObjects(List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        ICollectionRecord IListProxy.GetCollectionRecord(int nIndex)
        {
            return GetCollectionRecord(nIndex);
        }
        /// <summary>
        /// Returns null for any index outside 0..Count-1, for example -1 or Count, instead of
        /// throwing like the indexer.
        /// </summary>
        public CollectionRecordList<T> GetCollectionRecord(int nIndex)
        {
            lock (SessionInstance.LockObject)
            {
                if (nIndex >= 0 && nIndex < _list.Count)
                    return _list[nIndex];
            }
            return null;
        }
        /// <summary>
        /// Enumerates a snapshot, so changing the list while iterating neither throws nor affects
        /// the loop; RemoveAt depends on this.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return GetEnumeratorInternal();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumeratorInternal();
        }
        private IEnumerator<T> GetEnumeratorInternal()
        {
            return GetListInternal().GetEnumerator();
        }
        private List<T> GetListInternal()
        {
            lock (SessionInstance.LockObject)
            {
                // The copy is made under the session lock so that it reflects one consistent state
                // of _list.
                var list = new List<T>(_list.Count);
                list.AddRange(_list.Select(kvp => kvp.Value));
                return list;
            }
        }

        /// <summary>
        /// Returns the first index whose value equals the item, or -1 if none does.
        /// </summary>
        public int IndexOf(T item)
        {
            lock (SessionInstance.LockObject)
            {
                return GetListInternal().IndexOf(GetActualValue(item));
            }
        }
        public int IndexOf(object value)
        {
            lock (SessionInstance.LockObject)
            {
                return IndexOf((T)value);
            }
        }
        /// <summary>
        /// Implemented as Add followed by Move, so it raises the add events and then the move
        /// events. For example, Insert(1, x) on [a, b, c] gives [a, b, c, x] and then [a, x, b, c].
        /// An index greater than the old Count makes MoveInternal throw after the item has already
        /// been appended, before the transaction commits.
        /// </summary>
        public void Insert(int index, T item)
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }

            lock (SessionInstance.LockObject)
            {
                using (var tran = new TransactionScope(_session))
                {
                    Add(item);
                    var nKeyFrom = _list.Count - 1;
                    Move(nKeyFrom, index);

                    tran.Commit();
                }
            }
        }
        public void Insert(int index, object value)
        {
            lock (SessionInstance.LockObject)
            {
                Insert(index, (T)value);
            }
        }

        /// <summary>
        /// Asks each record in list order and returns the first non-null result. The result is null
        /// for an empty list or when nothing matches.
        /// </summary>
        public IObject InternalFindObject(int nOid)
        {
            lock (SessionInstance.LockObject)
            {
                IObject foundObject = null;
                foreach (var item in _list)
                {
                    foundObject = item.InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        break;
                    }
                }
                return foundObject;
            }
        }

        public IObject InternalFindObjectDeep(int nOid)
        {
            lock (SessionInstance.LockObject)
            {
                IObject foundObject = null;
                foreach (var item in _list)
                {
                    foundObject = item.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        break;
                    }
                }
                return foundObject;
            }
        }

        public IObject InternalFindServerObject(int nServerObjectId)
        {
            lock (SessionInstance.LockObject)
            {
                IObject foundObject = null;
                foreach (var item in _list)
                {
                    foundObject = item.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        break;
                    }
                }
                return foundObject;
            }
        }

        /// <summary>
        /// The increment applies only to this call's copy of the level, so every record is reported
        /// one level below the caller's level.
        /// </summary>
        public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            lock (SessionInstance.LockObject)
            {
                ++nHierarchyLevel;
                foreach (var item in _list)
                {
                    item.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
        }

        public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            lock (SessionInstance.LockObject)
            {
                foreach (var item in _list)
                {
                    item.InternalGetChildSubObjects(childObjects);
                }
            }
        }
        /// <summary>
        /// Any stops at the first record that reports a reference, so the remaining records are not
        /// asked.
        /// </summary>
        public bool InternalIsReferencedInHierarchy(int nOid)
        {
            lock (SessionInstance.LockObject)
            {
                return _list
                    .Select(item => item.InternalIsReferencedInHierarchy(nOid))
                    .Any(bIsReferenced => bIsReferenced);
            }
        }
        public bool IsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }
        /// <summary>
        /// ListMoving is raised and the rollback step is recorded before MoveInternal validates the
        /// indices, so a bad index throws after both. There is no read-only check here.
        /// </summary>
        public void Move(int nKeyFrom, int nKeyTo)
        {
            lock (SessionInstance.LockObject)
            {
                ListMoving?.Invoke(this, new ListChangeArgs(nKeyFrom, nKeyTo));
                _rollbackManager.MoveVectorItems(this, nKeyFrom, nKeyTo, PropertyId.Undefined);
                MoveInternal(nKeyFrom, nKeyTo);
                ListMoved?.Invoke(this, new ListChangeArgs(nKeyFrom, nKeyTo));
            }
        }

        /// <summary>
        /// ListRemoving and ListRemoved are raised even when no equal value is stored; in that case
        /// nothing changes and false is returned. Otherwise the first equal record is recorded for
        /// rollback with its index, value and record id, then removed and detached.
        /// </summary>
        public bool Remove(T item)
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }
            lock (SessionInstance.LockObject)
            {
                ListRemoving?.Invoke(this, new ListChangeArgs(item));
                var actualValue = GetActualValue(item);
                var index = GetListInternal().IndexOf(actualValue);

                // if index is not found
                var remove = false;
                // IndexOf returns -1 when the value is absent. The upper bound holds because the
                // snapshot and _list are read under the same lock.
                if (index >= 0 && index < _list.Count)
                {
                    var kvp = _list[index];

                    _rollbackManager.RemoveFromVector(this, index, kvp.Value, kvp.RecordId);
                    remove = _list.Remove(kvp);

                    // Call on the value type to indicate the item was removed from
                    // the collection.
                    kvp.RemoveFromSubObjectCacheAndSetParentNull();
                }
                ListRemoved?.Invoke(this, new ListChangeArgs(item));
                return remove;
            }
        }

        public void Remove(object item)
        {
            lock (SessionInstance.LockObject)
            {
                Remove((T)item);
            }
        }
        /// <summary>
        /// Finds the value at the index and then removes it by value, so the first equal entry is
        /// the one removed: for [a, b, a], RemoveAt(2) removes index 0. An index outside the list
        /// finds nothing, and the call returns without doing anything.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }
            lock (SessionInstance.LockObject)
            {
                var removeValue = default(T);
                var listIndex = 0;
                var checkForEquality = false;

                foreach (var item in this)
                {
                    if (index == listIndex)
                    {
                        removeValue = item;
                        checkForEquality = true;
                        break;
                    }
                    listIndex++;
                }
                if (checkForEquality)
                {
                    Remove(removeValue);
                }
            }
        }

        /// <summary>
        /// Follows the same order as Move: event, rollback step, change, event. A bad index makes
        /// SwapInternal throw from the List&lt;T&gt; indexer after ListSwapping and the rollback
        /// step.
        /// </summary>
        public void Swap(int nKey1, int nKey2)
        {
            lock (SessionInstance.LockObject)
            {
                ListSwapping?.Invoke(this, new ListChangeArgs(nKey1, nKey2));
                _rollbackManager.SwapVectorItems(this, nKey1, nKey2, PropertyId.Undefined);
                SwapInternal(nKey1, nKey2);
                ListSwapped?.Invoke(this, new ListChangeArgs(nKey1, nKey2));
            }
        }
        /// <summary>
        /// Any exception while formatting is swallowed, and whatever the builder already holds,
        /// possibly nothing, is returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ListProxy<{0}>[OID:{1}] containing {2} entries. " +
                                    "ParentOID: {3}, ParentType: {4}, ServerParentOID: {5}",
                    ValueType.Name, OID, _list.Count, _parentObjectOid, _parentTypeName, _serverObjectOid);
            }
            catch
            {
            }

            return sb.ToString();
        }

        /// <summary>
        /// Appends with an explicit record id and skips the read-only check, events and rollback.
        /// Undo uses it to restore a deleted item.
        /// </summary>
        internal void AddInternal(T item, int nRecordId)
        {
            lock (SessionInstance.LockObject)
            {
                _list.Add(new CollectionRecordList<T>(item, this, nRecordId, _containsReferencesToNonserverObjects));
            }
        }

        /// <summary>
        /// Internal Call to clear
        /// No change events are raised in here.
        /// </summary>
        internal void ClearInternal()
        {
            lock (SessionInstance.LockObject)
            {
                foreach (var item in _list)
                {
                    item.RemoveFromSubObjectCacheAndSetParentNull();
                }
                _list.Clear();
            }
        }

        /// <summary>
        /// Drops a notification whose OID already matches a stored record id, so an item already
        /// loaded by a list fetch is not added twice. A value equal to
        /// CollectionHelper.ObjectNotFound adds nothing; any other value is appended at the end
        /// with the notification's OID as its record id.
        /// </summary>
        internal void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            lock (SessionInstance.LockObject)
            {
                // We need to check whether the create notification is already processed.
                // Reason is that the GetList() is done after the onNewResponse has been
                // done. This might cause the list to be filled with the right values,
                // but also a notification will be processed to add remote values and
                // is being handled.
                if (_list.Any(elem => elem.RecordId == notificationCreate.OID))
                {
                    return;
                }

                // Get value object, and cache it
                var value = CollectionHelper.RemoteCreateRecordValue(
                    CollectionHelper.CollectionCreateRecordValues.Add, ValueType, this, notificationCreate, _session);
                if (!ReferenceEquals(value, CollectionHelper.ObjectNotFound))
                {
                    var valueToAdd = (T)value;
                    var collectionRecord =
                        new CollectionRecordList<T>(valueToAdd, this, notificationCreate.OID, _containsReferencesToNonserverObjects);
                    _list.Add(collectionRecord);
                }
            }
        }

        /// <summary>
        /// Removes only the first record whose value is an ObjectBase with that OID, or whose
        /// record id equals it. The record is detached and true is returned. An OID of 0 or below,
        /// or no match, returns false.
        /// </summary>
        internal bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            lock (SessionInstance.LockObject)
            {
                // does not work for lists of simple types, but does not matter, because
                // we don't have to check oid for strings, enums or system objects because
                // they will always be 0
                if (nDeleteSubObjectOid > 0)
                {
                    var item = (from val in _list
                                select new { val, objVal = val.Value as ObjectBase }
                                    into b
                                where (b.objVal != null && b.objVal.OID == nDeleteSubObjectOid) ||
                                      b.val.RecordId == nDeleteSubObjectOid
                                select b.val).FirstOrDefault();

                    // Remove it from the collection 
                    if (item != null)
                    {
                        _list.Remove(item);
                        item.RemoveFromSubObjectCacheAndSetParentNull();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applies a remote move without events or rollback and returns the index the item ends up
        /// at, or -1 when FindObject finds nothing. FindObject may return either the record or the
        /// value itself, which is why both cases are unwrapped.
        /// </summary>
        internal int ProcessMoveNotification(NotificationMoveSubObject notificationMove)
        {
            lock (SessionInstance.LockObject)
            {
                _nVersionNumber = notificationMove.Version;
                var foundObject = FindObject(notificationMove.OID);
                if (foundObject != null)
                {
                    var record = foundObject as CollectionRecordList<T>;
                    T actualValue;
                    if (record != null)
                    {
                        actualValue = record.Value;
                    }
                    else
                    {
                        actualValue = (T)foundObject;
                    }

                    // when deciding where to move to we have to take into account that the item
                    // we request to be moved will first be removed before it is inserted at its new
                    // index
                    // this is the reason why we need to decrement nNewIndex when oldIndex is smaller
                    var nOldIndex = IndexOf(actualValue);
                    var nNewIndex = notificationMove.KeyTo;
                    if (nNewIndex > nOldIndex)
                    {
                        // For example, in [a, b, c, d], moving a from index 0 with KeyTo 3 gives
                        // nNewIndex 2: removing a leaves [b, c, d], and inserting at 2 gives [b,
                        // c, a, d].
                        nNewIndex--;
                    }

                    // An index past the end is clamped to the last slot. With 4 items and KeyTo
                    // 10, the value 9 becomes 3. The warning is skipped for
                    // RotationSymetricInterpolationPoint values.
                    var nHighestPossibleIndex = _list.Count;
                    if (nNewIndex > nHighestPossibleIndex - 1)
                    {
                        if (!(foundObject is RotationSymetricInterpolationPoint))
                        {
                            Logger.DoLog(Logger.LogLevel.Warn,
                                "Found list element Move that has invalid nNewIndex: " +
                                nNewIndex + " Type: " + foundObject.GetType());
                        }
                        nNewIndex = nHighestPossibleIndex - 1;
                    }

                    if (nOldIndex != nNewIndex)
                    {
                        MoveInternal(nOldIndex, nNewIndex);
                    }

                    // No need to notify since this is something that will only arrive from the remote
                    // server, if this does trigger a new notification, then we would cause an infinite
                    // loop.

                    return nNewIndex;
                }
            }
            return -1;
        }

        /// <summary>
        /// Swaps only when both OIDs are found. If the first result is a record, the second is cast
        /// to a record as well; otherwise both are cast to T.
        /// </summary>
        internal void ProcessSwapNotification(NotificationSwapSubObject notificationSwap)
        {
            lock (SessionInstance.LockObject)
            {
                _nVersionNumber = notificationSwap.Version;
                var obj1 = FindObject(notificationSwap.OID);
                var obj2 = FindObject(notificationSwap.OID2);
                if (obj1 != null && obj2 != null)
                {
                    var record = obj1 as CollectionRecordList<T>;
                    if (record != null)
                    {
                        SwapInternal((IndexOf(record.Value)), (IndexOf(((CollectionRecordList<T>)obj2).Value)));
                    }
                    else
                    {
                        SwapInternal((IndexOf((T)obj1)), (IndexOf((T)obj2)));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list in newItems order. A value that is already present keeps its existing
        /// record and record id; a new value gets a record with id -1. Records whose values are
        /// absent from newItems are detached first. The lookups in the second loop still see the
        /// old _list, because it is cleared only afterwards.
        /// </summary>
        internal void SyncInternal(List<T> newItems)
        {
            lock (SessionInstance.LockObject)
            {
                var records = new List<CollectionRecordList<T>>();

                // loop through all current records and determine which items are removed
                foreach (var kvp in _list)
                {
                    if (!newItems.Contains(kvp.Value))
                        kvp.RemoveFromSubObjectCacheAndSetParentNull();
                }

                foreach (var newItem in newItems)
                {
                    var index = GetListInternal().IndexOf(newItem);
                    if (index != -1)
                    {
                        var kvp = _list[index];
                        records.Add(kvp);
                    }
                    else
                    {
                        records.Add(new CollectionRecordList<T>(newItem, this, -1, _containsReferencesToNonserverObjects));
                    }
                }

                _list.Clear();
                _list.AddRange(records);
            }
        }
        /// <summary>
        /// Each dictionary entry pairs a value with its record id, and the list is rebuilt in the
        /// dictionary's enumeration order. A matched record keeps its instance, but its record id
        /// is updated when it differs; for example, a stored id of -1 becomes the incoming 42.
        /// </summary>
        internal void SyncInternalSimple(Dictionary<int, KeyValuePair<T, int>> newItems)
        {
            lock (SessionInstance.LockObject)
            {
                var records = new List<CollectionRecordList<T>>();

                // loop through all current records and determine which items are removed
                foreach (var kvp in _list)
                {
                    // check if we are dealing with something that is marshalled by reference
                    // if so, then we need to compare reference to determine equality
                    // otherwise our equality operators should work fine
                    if (kvp.Value is MarshalByRefObject)
                    {
                        if (!(newItems.Values.Any(ni => (object)ni.Key == (object)kvp.Value)))
                        {
                            kvp.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                    }
                    else
                    {
                        if (!(newItems.Values.Any(ni => Equals(ni.Key, kvp.Value))))
                        {
                            kvp.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                    }
                }

                foreach (var nwitem in newItems)
                {
                    var index = GetListInternal().IndexOf(nwitem.Value.Key);
                    if (index != -1)
                    {
                        var kvp = _list[index];
                        if (kvp.RecordId != nwitem.Value.Value)
                        {
                            kvp.UpdateRecordId(nwitem.Value.Value);
                        }
                        records.Add(kvp);
                    }
                    else
                    {
                        records.Add(new CollectionRecordList<T>(nwitem.Value.Key, this, nwitem.Value.Value, _containsReferencesToNonserverObjects));
                    }
                }

                _list.Clear();
                _list.AddRange(records);
            }
        }

        /// <summary>
        /// Only records whose OID matches the notification are considered, and element types whose
        /// name contains KeyValuePair are skipped. The first record whose value equals a packet's
        /// OldValue is replaced by a new record holding NewValue and the packet's record id, and
        /// the method returns, so at most one record changes per notification.
        /// </summary>
        internal void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            lock (SessionInstance.LockObject)
            {
                for (var i = 0; i < _list.Count; i++)
                {
                    var kvp = _list[i];

                    if (kvp.OID != notificationUpdate.OID)
                        continue;

                    if (ValueType.Name.Contains("KeyValuePair"))
                        continue;

                    foreach (var packet in notificationUpdate.Packets)
                    {
                        var val = kvp.Value;
                        if (val.Equals(packet.OldValue))
                        {
                            _list[i] = new CollectionRecordList<T>((T)packet.NewValue, this, packet.RecordId, _containsReferencesToNonserverObjects);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The value must be present: for an absent value the index is -1, and _list[-1] throws
        /// ArgumentOutOfRangeException. No events or rollback are involved; Undo uses it to reverse
        /// an Insert.
        /// </summary>
        internal bool RemoveInternal(T item)
        {
            lock (SessionInstance.LockObject)
            {
                var actualValue = GetActualValue(item);
                var index = GetListInternal().IndexOf(actualValue);

                var listItem = _list[index];
                var retval = _list.Remove(listItem);
                listItem.RemoveFromSubObjectCacheAndSetParentNull();

                return retval;
            }
        }

        /// <summary>
        /// nKeyTo is an index in the final list, because the record is removed before it is
        /// reinserted. For example, Move(0, 2) on [a, b, c, d] gives [b, c, a, d]. Both indices
        /// must lie in 0..Count-1, otherwise an ArgumentException is thrown.
        /// </summary>
        private void MoveInternal(int nKeyFrom, int nKeyTo)
        {
            lock (SessionInstance.LockObject)
            {
                var nCount = _list.Count;
                if (nKeyFrom >= nCount)
                    throw new ArgumentException("From index must not be greater or equal to collection count", nameof(nKeyFrom));
                if (nKeyTo >= nCount)
                    throw new ArgumentException("To index must not be greater or equal than " +
                                                "collection count", nameof(nKeyTo));
                if (nKeyFrom < 0)
                    throw new ArgumentException("From index must not be less than 0", nameof(nKeyFrom));
                if (nKeyTo < 0)
                    throw new ArgumentException("To index must not be less than 0", nameof(nKeyTo));

                // fire no events so we can call this from notifications!
                if (nKeyFrom == nKeyTo)
                {
                    Logger.DoLog("MoveInternal({0}, {1}, do nothing since there is nothing to move.", nKeyFrom, nKeyTo);
                    return;
                }

                Logger.DoLog("MoveInternal({0}, {1}, moving", nKeyFrom, nKeyTo);
                var kvp = _list[nKeyFrom];
                _list.RemoveAt(nKeyFrom);
                _list.Insert(nKeyTo, kvp);
            }
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // If no session is being set up for deserialization, nothing is registered,
            // _rollbackManager stays null and _parent keeps its deserialized value.
            _session = Session.InitializingSessionForDeserialization;
            if (_session != null)
            {
                _rollbackManager = _session.RollbackManager;
                if (IsResourceObject)
                {
                    _session.ObjectCache.AddStaticCollection(this);

                    // A static server parent is fetched as a static object. Any other static
                    // parent is looked up by OID, falling back to a static nonserver reference
                    // built from the saved OID and type name.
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
        /// <summary>
        /// Entry 0 of the operation always holds an index; entry 1 holds the value (for Insert and
        /// Delete) or a second index (for Swap and Move). No events are raised. The operation does
        /// not take the session lock itself; each helper it calls does.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var undoIndex = operation.GetAt(0);
            var indexPositionValue = (int)undoIndex.Value;

            var undoProperty = operation.GetAt(1);
            switch (operation.OperationType)
            {
                case UndoType.Insert:
                    var insertedValue = undoProperty.Value;
                    Logger.DoLog("List [" + AssociationId + "] OID [" + OID + "]" + "  Deleting Value ] [" + insertedValue + "]", "Undo");
                    // Removes by value, so with duplicates the first equal entry is removed.
                    RemoveInternal((T)insertedValue);
                    break;
                case UndoType.Delete:
                    T removedValue = (T)undoProperty.Value;
                    var itemId = undoProperty.CollectionRecordId;
                    Logger.DoLog("List [" + AssociationId + "] OID [" + OID + "]" + "  Adding Value ] [" + undoProperty.Value + "]", "Undo");
                    // For example, if b was deleted from index 1 of [a, b, c], the list [a, c]
                    // becomes [a, c, b], and since 1 < 2 the item is moved back to give [a, b, c].
                    // Its original record id is restored.
                    AddInternal(removedValue, itemId);
                    var endListIndex = Count - 1;
                    if (indexPositionValue < endListIndex)
                    {
                        MoveInternal(endListIndex, indexPositionValue);
                    }

                    break;
                case UndoType.Swap:
                    var indexSwapIndex = (int)undoProperty.Value;
                    Logger.DoLog("List [" + AssociationId + "] OID [" + OID + "]" + "  Swap(" + indexSwapIndex + "," +
                                 indexPositionValue + ")", "Undo");
                    // Swapping the same two indices again restores the earlier order.
                    SwapInternal(indexSwapIndex, indexPositionValue);
                    break;
                case UndoType.Move:
                    var indexMove = (int)undoProperty.Value;
                    Logger.DoLog("List [" + AssociationId + "] OID [" + OID + "]" + "  Move(" + indexMove + "," + indexPositionValue + ")", "Undo");
                    // Moves the item from the index in entry 1 back to the index in entry 0.
                    MoveInternal(indexMove, indexPositionValue);
                    break;
            }
        }
        /// <summary>
        /// Does no index validation of its own; a bad index throws from the List&lt;T&gt; indexer,
        /// and equal indices leave the list unchanged.
        /// </summary>
        private void SwapInternal(int nKey1, int nKey2)
        {
            lock (SessionInstance.LockObject)
            {
                var temp = _list[nKey1];
                _list[nKey1] = _list[nKey2];
                _list[nKey2] = temp;
            }
        }

        // If a value exists, return that value, otherwise return the value parameter
        // In case of references, they evaluate the same, but are not the same instance, where as in simple types
        // they are the same instance. Since we are only after the instance of the value, we should use the correct.
        protected T GetActualValue(T value)
        {
            lock (SessionInstance.LockObject)
            {
                var ret = value;
                foreach (var kvp in _list)
                {
                    // Uses the stored value's Equals, so the first equal stored instance wins.
                    // This is a full scan, and callers such as IndexOf, Contains and Remove then
                    // scan a snapshot again.
                    if (kvp.Value.Equals(value))
                    {
                        ret = kvp.Value;
                        break;
                    }
                }
                return ret;
            }
        }
    }
}
