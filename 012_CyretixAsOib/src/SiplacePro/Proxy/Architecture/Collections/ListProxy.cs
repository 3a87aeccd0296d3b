/*
 * Keeps an ordered, session-bound list of values of type T, each wrapped in a
 * CollectionRecordList<T> that carries the value, this list as owner and a record id, and exposes
 * it through IList<T> and IList. Add, Remove, Clear, Move and Swap take the session lock, open a
 * TransactionScope, raise the matching -ing event, record the change with the session's
 * RollbackManager, change _list, commit, and then raise the -ed event; Insert and RemoveAt are
 * built on them. IUndo.Undo, the Process*Notification methods and the Sync* methods change _list
 * through quiet internal helpers that record nothing and raise no events. Reads work on copies
 * built by GetListInternal, and equality lookups first map the caller's value onto the stored
 * instance with GetActualValue. Parent identity is captured as plain fields at construction so
 * OnDeserialization can reattach the list to its parent through the session's object cache.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Serializable; the session, the rollback manager and the event handlers are excluded from
    /// serialization and are either restored in OnDeserialization or left empty.
    /// </summary>
    [Serializable]
    public class ListProxy<T> : Interfaces.InternalIObject,
                                IDeserializationCallback,
                                IListProxy,
                                IList<T>,
                                IList
    {
        /// <summary>
        /// Shared by each closed generic type; its Name appears in ToString, decides whether
        /// ProcessUpdateNotification skips KeyValuePair lists, and is passed to CollectionHelper
        /// when a created record's value is built.
        /// </summary>
        private static readonly Type ValueType = typeof(T);
        /// <summary>
        /// Backing store whose order is the list order; members read or change it under
        /// SessionInstance.LockObject.
        /// </summary>
        private readonly List<CollectionRecordList<T>> _list = new List<CollectionRecordList<T>>();
        /// <summary>
        /// Passed unchanged to each CollectionRecordList&lt;T&gt; this list creates.
        /// </summary>
        private readonly bool _containsReferencesToNonserverObjects;
        /// <summary>
        /// Set from the Version of the last move or swap notification applied.
        /// </summary>
        private int _nVersionNumber;
        /// <summary>
        /// Parent identity copied at construction so it survives serialization; OnDeserialization
        /// uses these values to look the parent up again. They keep their default values when the
        /// list has no parent.
        /// </summary>
        private readonly long _parentObjectOid;
        private readonly string _parentTypeName;
        /// <summary>
        /// Chooses which object cache lookup OnDeserialization uses to find the parent.
        /// </summary>
        private readonly Globals.TypeOfObject _parentTypeOfObject;
        private readonly long _serverObjectOid;
        /// <summary>
        /// Reassigned during deserialization whenever a session is available.
        /// </summary>
        private IObject _parent;
        /// <summary>
        /// Not serialized; OnDeserialization takes both the session and its rollback manager from
        /// the session being deserialized into.
        /// </summary>
        [NonSerialized]
        private RollbackManager _rollbackManager;
        [NonSerialized]
        private Session _session;
        /// <summary>
        /// Taken from Session.ProxySymbolicId when the instance is created, not from the parent.
        /// </summary>
        public long OID_Long { get; } = Session.ProxySymbolicId;
        /// <summary>
        /// Creates a resource list: IsResourceObject is set to true, so Add, Insert, Remove,
        /// RemoveAt and Clear throw. The session must not be null, because its RollbackManager is
        /// read at once. With a null parent only the session and flags are stored, so the list is
        /// detached and is not registered in the object cache.
        /// </summary>
        internal ListProxy(Session session, IObject parent, bool containsReferencesToNonserverObjects, bool isSet = false)
        {
            // Only stored and exposed; nothing in this class branches on it.
            IsSet = isSet;
            this._session = session;
            _rollbackManager = _session.RollbackManager;
            this._parent = parent;
            IsResourceObject = true;
            this._containsReferencesToNonserverObjects = containsReferencesToNonserverObjects;
            if (parent != null)
            {
                _parentObjectOid = parent.OID_Long;
                _parentTypeName = parent.GetType().FullName;
                _serverObjectOid = parent.ServerParentOID_Long;
                _session.ObjectCache.AddStaticCollection(this);

                // The parent counts as a static server object when its OID is positive and either
                // below 881 or not above the cache's HighestResourceId; otherwise it is a static
                // non-server object. With HighestResourceId 2000, an OID of 1500 is a server
                // object, while 0 or -5 is not.
                _parentTypeOfObject = (_parent.OID_Long < 881 
                    || _parent.OID_Long <= _session.ObjectCache.HighestResourceId) 
                    && _parent.OID_Long > 0 
                    ? Globals.TypeOfObject.StaticServerObject 
                    : Globals.TypeOfObject.StaticNonserverObject;
            }
        }

        /// <summary>
        /// The association id decides the kind of list. AssociationId.Null makes a read-only
        /// resource list registered as a static collection. Any other id makes a writable list that
        /// is registered with AddCollection and marked ServerOrNonserverObject.
        /// </summary>
        internal ListProxy(Session session, IObject parent, AssociationId aid, bool containsReferencesToNonserverObjects, bool isSet = false)
        {
            IsSet = isSet;
            this._session = session;
            _rollbackManager = _session.RollbackManager;
            this._parent = parent;
            AssociationId = aid;
            IsResourceObject = aid == AssociationId.Null;
            this._containsReferencesToNonserverObjects = containsReferencesToNonserverObjects;
            if (parent != null)
            {
                _parentObjectOid = parent.OID_Long;
                _parentTypeName = parent.GetType().FullName;
                _serverObjectOid = parent.ServerParentOID_Long;
                if (IsResourceObject)
                {
                    _parentTypeOfObject = (_parent.OID_Long < 881
                                          || _parent.OID_Long <= _session.ObjectCache.HighestResourceId)
                                          && _parent.OID_Long > 0
                                              ? Globals.TypeOfObject.StaticServerObject
                                              : Globals.TypeOfObject.StaticNonserverObject;

                    _session.ObjectCache.AddStaticCollection(this);
                }
                else
                {
                    _parentTypeOfObject = Globals.TypeOfObject.ServerOrNonserverObject;
                    _session.ObjectCache.AddCollection(this);
                }
            }
        }

        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID => (int)OID_Long;

        public bool IsSet { get; }

        /// <summary>
        /// Builds a new array on each call, so changing the array leaves the list untouched.
        /// </summary>
        public T[] Values => GetListInternal().ToArray();

        /// <summary>
        /// Reading an index outside 0..Count-1 throws from List&lt;T&gt;, whereas
        /// GetCollectionRecord returns null instead. Assignment always throws
        /// NotSupportedException.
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
        /// Resource lists are read-only: Add, Insert, Remove, RemoveAt and Clear check this flag
        /// and throw.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return IsResourceObject;
            }
        }

        /// <summary>
        /// Non-generic view of the same indexer; assignment throws here too.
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

        /// <summary>
        /// Depends on the parent rather than on this list: true only when a parent exists and is
        /// itself a resource object.
        /// </summary>
        public bool IsFixedSize => Parent?.IsResourceObject ?? false;

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The list object itself serves as the sync root, while the members lock
        /// SessionInstance.LockObject.
        /// </summary>
        object ICollection.SyncRoot
        {
            get
            {
                return this;
            }
        }

        public IObject Parent => this._parent;

        /// <summary>
        /// Resolved through the live parent on each call, so it is null for a detached list, even
        /// though ServerParentOID_Long keeps the value captured at construction.
        /// </summary>
        public IObject ServerParent => Parent?.ServerParent;

        [Obsolete("Please use the new ServerParentOID_Long property instead.")]
        public int ServerParentOID => (int) ServerParentOID_Long;

        public long ServerParentOID_Long => _serverObjectOid;

        public NamedObjectBase ServerParentNamed => ServerParent as NamedObjectBase;

        /// <summary>
        /// A list proxy has no object type, type name or named-object role of its own, so these
        /// members return fixed empty values.
        /// </summary>
        public ObjectType ObjectType
        {
            get
            {
                return ObjectType.Null;
            }
        }

        public string ObjectTypeName
        {
            get
            {
                return string.Empty;
            }
        }

        public bool IsResourceObject { get; }

        public bool IsNamedObject
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// True when there is no parent, either because none was passed to the constructor or
        /// because OnDeserialization could not find it.
        /// </summary>
        public bool IsDetached
        {
            get
            {
                return Parent == null;
            }
        }

        public AssociationId AssociationId { get; }

        public bool Remodeled => false;

        /// <summary>
        /// Appends item as a new record. IObject items from another session are rejected unless
        /// they are resource objects; items that are not IObject, or whose session is null, skip
        /// this check.
        /// </summary>
        public void Add(T item)
        {
            var objectItem = item as IObject;
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }

            if (objectItem?.SessionInstance != null && _session != null
                && ReferenceEquals(objectItem.SessionInstance, _session) == false && objectItem.IsResourceObject == false)
            {
                throw new ArgumentException(
                    $"The child object {item} must belong to the same Session as this parent List object: {this.ToString()}");
            }

            lock (SessionInstance.LockObject)
            {
                using (var transScope = new TransactionScope(SessionInstance))
                {
                    // The record id stays -1 unless a ListAdding handler supplies one; with
                    // several handlers, the multicast delegate yields the result of the last one.
                    long nRecordId = -1;
                    if (ListAdding != null)
                    {
                        nRecordId = MethodWrapper.TryInvokeFunction<ListProxy<T>, ListChangeArgs, long>(
                            (sender, args) => ListAdding(sender, args), this, new ListChangeArgs(item));
                    }

                    // The undo entry holds the index the item will occupy, which is the count
                    // before appending, followed by the item with its record id. For a list of 3
                    // the stored index is 3. IUndo.Undo reads these back as entry 0 and entry 1.
                    _rollbackManager.BeginSetProperty(this, UndoType.Insert);
                    _rollbackManager.SetProperty(_list.Count, PropertyId.Undefined);
                    _rollbackManager.SetProperty(item, PropertyId.Undefined, nRecordId);
                    _list.Add(new CollectionRecordList<T>(item, this, nRecordId, _containsReferencesToNonserverObjects));
                    _rollbackManager.EndSetProperty();

                    // Commit happens before ListAdded, so that event's handlers run after the
                    // transaction scope has been disposed, but still under the session lock.
                    transScope.Commit();
                }

                MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                    (sender, args) => ListAdded?.Invoke(sender, args), this, new ListChangeArgs(item));
            }
        }

        public void Clear()
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }

            lock (SessionInstance.LockObject)
            {
                using (var transScope = new TransactionScope(SessionInstance))
                {
                    MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                        (sender, args) => ListClearing?.Invoke(sender, args), this, new ListChangeArgs());

                    // Each element is recorded as a deletion with its index, value and record id,
                    // from the last index down to 0. For [A,B] the records are (1,B) then (0,A).
                    // ClearInternal then detaches every wrapper and empties the list.
                    for (var i = _list.Count - 1; i >= 0; i--)
                    {
                        _rollbackManager.RemoveFromVector(this, i, _list[i].Value, _list[i].RecordId_Long);
                    }

                    ClearInternal();

                    transScope.Commit();
                }

                MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                    (sender, args) => ListCleared?.Invoke(sender, args), this, new ListChangeArgs());
            }
        }

        /// <summary>
        /// Maps item onto the stored instance first, then searches a snapshot of the values with
        /// List&lt;T&gt;.Contains.
        /// </summary>
        public bool Contains(T item)
        {
            lock (SessionInstance.LockObject)
            {
                var realItem = GetActualValue(item);
                return GetListInternal()
                    .Contains(realItem);
            }
        }

        /// <summary>
        /// Casts to T, so a value of another type throws InvalidCastException.
        /// </summary>
        public bool Contains(object item)
        {
            lock (SessionInstance.LockObject)
            {
                return Contains((T) item);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool ContainsCollectionRecord(T item, int nRecordId)
        {
            return ContainsCollectionRecord(item, Convert.ToInt64(nRecordId));
        }

        /// <summary>
        /// Only the first element equal to item is checked. For [A(id 5), A(id 9)], asking for A
        /// with id 9 returns false, because IndexOf stops at the record with id 5.
        /// </summary>
        public bool ContainsCollectionRecord(T item, long nRecordId)
        {
            var index = IndexOf(item);
            if (index >= 0)
            {
                var aSetWrapper = GetCollectionRecord(index);
                if (aSetWrapper != null && aSetWrapper.RecordId_Long == nRecordId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Always throws NotSupportedException; Values gives an array copy.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObject(int nOid)
        {
            return FindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// The public finders delegate to their Internal* versions. Those ask each record in list
        /// order and return the first non-null result, or null when nothing matches or the list is
        /// empty.
        /// </summary>
        public IObject FindObject(long nOid)
        {
            return InternalFindObject(nOid);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        public IObject FindObjectDeep(long nOid)
        {
            return InternalFindObjectDeep(nOid);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindServerObject(int nOid)
        {
            return FindServerObject(Convert.ToInt64(nOid));
        }

        public IObject FindServerObject(long nOid)
        {
            return InternalFindServerObject(nOid);
        }

        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        public void GetChildSubObjects(List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        /// <summary>
        /// Unlike the indexer, an out-of-range index returns null instead of throwing.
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
        /// Enumerates a snapshot, so the list may change during enumeration without an
        /// InvalidOperationException, and the enumeration does not see those changes.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return GetEnumeratorInternal();
        }

        /// <summary>
        /// Maps item onto the stored instance and returns the first matching position in a
        /// snapshot, or -1 when there is none.
        /// </summary>
        public int IndexOf(T item)
        {
            lock (SessionInstance.LockObject)
            {
                var realItem = GetActualValue(item);

                return GetListInternal().IndexOf(realItem);
            }
        }

        public int IndexOf(object value)
        {
            lock (SessionInstance.LockObject)
            {
                return IndexOf((T) value);
            }
        }

        /// <summary>
        /// Runs Add and then a Move from the last index to index, inside one outer transaction
        /// scope, so the rollback holds an Insert entry and a Move entry. For [A,B], Insert(0,X)
        /// gives [A,B,X] and then Move(2,0) gives [X,A,B]. An index equal to the old Count leaves X
        /// last, and a larger index makes MoveInternal throw after ListAdded has already fired.
        /// </summary>
        public void Insert(int index, T item)
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }

            lock (SessionInstance.LockObject)
            {
                using (var transScope = new TransactionScope(_session))
                {
                    Add(item);
                    var nIndexOfLastItem = _list.Count - 1;
                    Move(nIndexOfLastItem, index);
                    transScope.Commit();
                }
            }
        }

        public void Insert(int index, object value)
        {
            lock (SessionInstance.LockObject)
            {
                Insert(index, (T) value);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }

        public IObject InternalFindObject(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
                IObject retVal = null;
                // Stops at the first record that returns a match.
                foreach (var subObject in _list)
                {
                    retVal = subObject.InternalFindObject(nOid);
                    if (retVal != null)
                    {
                        break;
                    }
                }

                return retVal;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        public IObject InternalFindObjectDeep(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
                IObject retVal = null;
                foreach (var subObject in _list)
                {
                    retVal = subObject.InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        break;
                    }
                }

                return retVal;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }

        public IObject InternalFindServerObject(long nServerObjectId)
        {
            lock (SessionInstance.LockObject)
            {
                IObject retVal = null;
                foreach (var subObject in _list)
                {
                    retVal = subObject.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        break;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Raises the level once for the whole list, so its records report their objects one level
        /// below the caller: passing 2 makes every record receive 3.
        /// </summary>
        public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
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

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Select is lazy, so Any stops querying records after the first one that reports a
        /// reference; an empty list returns false.
        /// </summary>
        public bool InternalIsReferencedInHierarchy(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
                return _list.Select(item => item.InternalIsReferencedInHierarchy(nOid))
                    .Any(bIsReferenced => bIsReferenced);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool IsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        public bool IsReferencedInHierarchy(long nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }

        /// <summary>
        /// Raises ListMoving, records the move with the rollback manager, and then moves. If
        /// MoveInternal throws on a bad index, Commit is never reached and ListMoved is not raised.
        /// </summary>
        public void Move(int nKeyFrom, int nKeyTo)
        {
            lock (SessionInstance.LockObject)
            {
                using (var transScope = new TransactionScope(SessionInstance))
                {
                    MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                        (sender, args) => ListMoving?.Invoke(sender, args), this, new ListChangeArgs(nKeyFrom, nKeyTo));

                    _rollbackManager.MoveVectorItems(this, nKeyFrom, nKeyTo);

                    MoveInternal(nKeyFrom, nKeyTo);

                    transScope.Commit();
                }

                MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                    (sender, args) => ListMoved?.Invoke(sender, args), this, new ListChangeArgs(nKeyFrom, nKeyTo));
            }
        }

        /// <summary>
        /// Removes the first element equal to item. ListRemoving and ListRemoved are raised whether
        /// or not the item is found, and the result is false when it is not.
        /// </summary>
        public bool Remove(T item)
        {
            if (IsReadOnly)
            {
                throw new Exception("This List object is read-only.");
            }

            lock (SessionInstance.LockObject)
            {
                var nRetVal = false;
                using (var transScope = new TransactionScope(SessionInstance))
                {
                    MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                        (sender, args) => ListRemoving?.Invoke(sender, args), this, new ListChangeArgs(item));

                    var realItem = GetActualValue(item);
                    var nIndex = GetListInternal().IndexOf(realItem);
                    if (nIndex >= 0 && nIndex < _list.Count)
                    {
                        var aSetWrapper = _list[nIndex];
                        // The deletion is recorded with the element's index, value and record id
                        // before removal, so undo can re-add it at the same place with the same
                        // record id.
                        _rollbackManager.RemoveFromVector(this, nIndex, aSetWrapper.Value, aSetWrapper.RecordId_Long);
                        nRetVal = _list.Remove(aSetWrapper);
                        // Detaching after removal clears the wrapper's parent and takes it out of
                        // the sub-object cache.
                        aSetWrapper.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    transScope.Commit();
                }

                MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                    (sender, args) => ListRemoved?.Invoke(sender, args), this, new ListChangeArgs(item));

                return nRetVal;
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
        /// Finds the value at index by enumerating a snapshot, then removes it through Remove, so
        /// the change is recorded and the events are raised. An index below 0, or at or above
        /// Count, matches nothing, and the list is left unchanged without an exception.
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
                var j = 0;
                var bSuccess = false;
                foreach (var retVal in this)
                {
                    if (index == j)
                    {
                        item = retVal;
                        bSuccess = true;
                        break;
                    }
                    j++;
                }

                if (bSuccess)
                {
                    Remove(item);
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as Move, recording SwapVectorItems first. For [A,B,C],
        /// Swap(0,2) gives [C,B,A]. An index out of range makes the List&lt;T&gt; indexer throw,
        /// which skips both Commit and ListSwapped.
        /// </summary>
        public void Swap(int nKey1, int nKey2)
        {
            lock (SessionInstance.LockObject)
            {
                using (var transScope = new TransactionScope(SessionInstance))
                {
                    MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                        (sender, args) => ListSwapping?.Invoke(sender, args), this, new ListChangeArgs(nKey1, nKey2));

                    _rollbackManager.SwapVectorItems(this, nKey1, nKey2);

                    SwapInternal(nKey1, nKey2);

                    transScope.Commit();
                }

                MethodWrapper.TryInvokeAction<ListProxy<T>, ListChangeArgs>(
                    (sender, args) => ListSwapped?.Invoke(sender, args), this, new ListChangeArgs(nKey1, nKey2));
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                // Any exception while formatting is caught, so the result may be empty or partial,
                // but the call does not fail on formatting.
                sb.AppendFormatSafe("ListProxy<{0}>[OID:{1}] containing {2} entries. ParentOID: {3}, ParentType: {4}, ServerParentOID: {5}", ValueType.Name, OID_Long, _list.Count, _parentObjectOid, _parentTypeName, _serverObjectOid);
            }
            catch
            {
            }

            return sb.ToString();
        }

        /// <summary>
        /// Appends without a rollback record, transaction scope or events; IUndo.Undo uses it to
        /// restore a deleted element with its old record id.
        /// </summary>
        internal void AddInternal(T item, long nRecordId)
        {
            lock (SessionInstance.LockObject)
            {
                _list.Add(new CollectionRecordList<T>(item, this, nRecordId, _containsReferencesToNonserverObjects));
            }
        }

        /// <summary>
        /// Detaches each wrapper before clearing, so no removed record keeps this list as its
        /// parent.
        /// </summary>
        internal void ClearInternal()
        {
            lock (SessionInstance.LockObject)
            {
                foreach (var wrapper in _list)
                {
                    wrapper.RemoveFromSubObjectCacheAndSetParentNull();
                }

                _list.Clear();
            }
        }

        /// <summary>
        /// Applies a remote create. A notification whose OID already matches a record id is
        /// ignored, so repeated notifications add the element only once. Otherwise CollectionHelper
        /// builds the value, and a new record keyed by the notification OID is appended at the end.
        /// If the helper returns ObjectNotFound, nothing is added.
        /// </summary>
        internal void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            lock (SessionInstance.LockObject)
            {
                if (_list.Any(elem => elem.RecordId_Long == notificationCreate.OID_Long))
                {
                    return;
                }

                var newValue = CollectionHelper.RemoteCreateRecordValue(1,
                    ValueType, this, notificationCreate, _session);
                if (newValue != CollectionHelper.ObjectNotFound)
                {
                    var aSetWrapper = new CollectionRecordList<T>((T) newValue, this, notificationCreate.OID_Long,
                        _containsReferencesToNonserverObjects);
                    _list.Add(aSetWrapper);
                }
            }
        }

        /// <summary>
        /// Removes and detaches the first record whose value is an ObjectBase with that OID, or
        /// whose record id equals it. A zero or negative id is ignored; like a missing match, it
        /// returns false.
        /// </summary>
        internal bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            lock (SessionInstance.LockObject)
            {
                if (nDeleteSubObjectOid > 0)
                {
                    var aSetWrapper = _list
                        .Select(val => new {val, objVal = val.Value as ObjectBase})
                        .Where(a => (a.objVal != null && a.objVal.OID_Long == nDeleteSubObjectOid)
                                    || a.val.RecordId_Long == nDeleteSubObjectOid)
                        .Select(a => a.val)
                        .FirstOrDefault();
                    if (aSetWrapper != null)
                    {
                        _list.Remove(aSetWrapper);
                        aSetWrapper.RemoveFromSubObjectCacheAndSetParentNull();
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Applies a remote move without undo recording. The moved object is found through the
        /// records and may be either a record wrapper or the value itself. The result is the final
        /// index, or -1 when the object is not in this list.
        /// </summary>
        internal int ProcessMoveNotification(NotificationMoveSubObject notificationMove)
        {
            lock (SessionInstance.LockObject)
            {
                _nVersionNumber = notificationMove.Version;
                var movedObject = FindObject(notificationMove.OID_Long);
                if (movedObject != null)
                {
                    T sourceItem;
                    if (movedObject is CollectionRecordList<T> wrapperObject)
                    {
                        sourceItem = wrapperObject.Value;
                    }
                    else
                    {
                        sourceItem = (T) movedObject;
                    }

                    var nKeyFrom = IndexOf(sourceItem);
                    var nKeyTo = notificationMove.KeyTo;
                    // For [A,B,C,D], moving A with KeyTo 3 gives nKeyTo 2 and the list [B,C,A,D].
                    // Moving D with KeyTo 1 keeps 1 and gives [A,D,B,C].
                    if (nKeyTo > nKeyFrom)
                        --nKeyTo; // we must decrease, because nKeyTo is the position AFTER which given item should be moved.
                    var nCount = _list.Count;
                    // A target past the end is clamped to the last index, so with 4 elements an
                    // nKeyTo of 6 becomes 3. A warning is logged unless the object is a
                    // RotationSymetricInterpolationPoint.
                    if (nKeyTo > nCount - 1)
                    {
                        if (!(movedObject is RotationSymetricInterpolationPoint))
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "Found list element Move that has invalid nNewIndex: " + nKeyTo + " Type: " + movedObject.GetType());
                        }
                        nKeyTo = nCount -1;
                    }
                    if (nKeyFrom != nKeyTo)
                    {
                        MoveInternal(nKeyFrom, nKeyTo);
                    }

                    return nKeyTo;
                }
            }

            return -1;
        }

        /// <summary>
        /// Both objects must be found, otherwise nothing changes. When the first is a record
        /// wrapper, the second is cast to a wrapper as well; otherwise both are cast to T. Their
        /// positions are swapped without undo recording.
        /// </summary>
        internal void ProcessSwapNotification(NotificationSwapSubObject notificationSwap)
        {
            lock (SessionInstance.LockObject)
            {
                _nVersionNumber = notificationSwap.Version;
                var swappedObject1 = FindObject(notificationSwap.OID_Long);
                var swappedObject2 = FindObject(notificationSwap.OID2_Long);
                if (swappedObject1 != null && swappedObject2 != null)
                {
                    var wrapperObject1 = swappedObject1 as CollectionRecordList<T>;
                    if (wrapperObject1 != null)
                    {
                        SwapInternal(IndexOf(wrapperObject1.Value), IndexOf(((CollectionRecordList<T>)swappedObject2).Value));
                    }
                    else
                    {
                        SwapInternal(IndexOf((T)swappedObject1), IndexOf((T)swappedObject2));
                    }
                }
            }
        }

        /// <summary>
        /// Finds the record whose OID equals the notification's. It replaces that record with a new
        /// one built from the first packet whose OldValue equals the current value, using that
        /// packet's NewValue and record id, and stops after this single replacement. Lists whose
        /// element type name contains KeyValuePair are never updated here.
        /// </summary>
        internal void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            lock (SessionInstance.LockObject)
            {
                for (var i = 0; i < _list.Count; ++i)
                {
                    var aSetWrapper = _list[i];
                    if (aSetWrapper.OID_Long == notificationUpdate.OID_Long
                        && !ValueType.Name.Contains("KeyValuePair"))
                    {
                        foreach (var packet in notificationUpdate.Packets)
                        {
                            var oldValue = aSetWrapper.Value;
                            if (oldValue.Equals(packet.OldValue))
                            {
                                _list[i] = new CollectionRecordList<T>((T) packet.NewValue, this, packet.RecordId_Long, _containsReferencesToNonserverObjects);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Quiet counterpart of Remove, used to undo an insert: it raises no events and records
        /// nothing. The item is expected to be present, because the index it finds is used
        /// directly.
        /// </summary>
        internal bool RemoveInternal(T item)
        {
            lock (SessionInstance.LockObject)
            {
                var realItem = GetActualValue(item);
                var nIndex = GetListInternal().IndexOf(realItem);
                var aSetWrapper = _list[nIndex];
                var nRetVal = _list.Remove(aSetWrapper);
                aSetWrapper.RemoveFromSubObjectCacheAndSetParentNull();
                return nRetVal;
            }
        }

        /// <summary>
        /// Makes the list equal to newItems, in that order. Wrappers whose value is no longer
        /// present are detached, values already present keep their wrapper and record id, and new
        /// values get a wrapper with record id -1. For [A,B] and newItems [C,A], B is detached and
        /// the result is a new C record followed by A's existing record.
        /// </summary>
        internal void SyncInternal(List<T> newItems)
        {
            lock (SessionInstance.LockObject)
            {
                var newAllowedWrapperList = new List<CollectionRecordList<T>>();

                foreach (var currentWrapper in _list)
                {
                    if (!newItems.Contains(currentWrapper.Value))
                    {
                        currentWrapper.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                }

                foreach (var newItem in newItems)
                {
                    var nIndex = GetListInternal().IndexOf(newItem);
                    if (nIndex != -1)
                    {
                        var aWrapper = _list[nIndex];
                        newAllowedWrapperList.Add(aWrapper);
                    }
                    else
                    {
                        newAllowedWrapperList.Add(new CollectionRecordList<T>(newItem, this, -1,
                            _containsReferencesToNonserverObjects));
                    }
                }

                _list.Clear();
                _list.AddRange(newAllowedWrapperList);
            }
        }

        /// <summary>
        /// Works like SyncInternal, but each entry carries the record id to use: existing wrappers
        /// get their id updated when it differs, and new wrappers are created with it. The order
        /// follows the dictionary's enumeration of its entries; the int keys are not used.
        /// </summary>
        internal void SyncInternalSimple(Dictionary<int, KeyValuePair<T, long>> newItems)
        {
            lock (SessionInstance.LockObject)
            {
                var newAllowedWrapperList = new List<CollectionRecordList<T>>();

                foreach (var currentWrapper in _list)
                {
                    // When deciding which wrappers to detach, MarshalByRefObject values are
                    // matched by reference and all other values with Equals.
                    if (currentWrapper.Value is System.MarshalByRefObject)
                    {
                        if (!newItems.Values.Any(ni => (object)ni.Key == (object)currentWrapper.Value))
                        {
                            currentWrapper.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                    }
                    else
                    {
                        if (!newItems.Values.Any(ni => Equals(ni.Key, currentWrapper.Value)))
                        {
                            currentWrapper.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                    }
                }

                foreach (var newItem in newItems)
                {
                    var nIndex = GetListInternal().IndexOf(newItem.Value.Key);
                    if (nIndex != -1)
                    {
                        var aWrapper = _list[nIndex];
                        if (aWrapper.RecordId_Long != newItem.Value.Value)
                        {
                            aWrapper.UpdateRecordId(newItem.Value.Value);
                        }
                        newAllowedWrapperList.Add(aWrapper);
                    }
                    else
                    {
                        newAllowedWrapperList.Add(
                            new CollectionRecordList<T>(newItem.Value.Key, this, newItem.Value.Value,
                                _containsReferencesToNonserverObjects));
                    }
                }

                _list.Clear();
                _list.AddRange(newAllowedWrapperList);
            }
        }

        /// <summary>
        /// Returns Count - 1 after Add, which is the index of the appended element; read-only lists
        /// throw before reaching that point.
        /// </summary>
        int IList.Add(object value)
        {
            lock (SessionInstance.LockObject)
            {
                Add((T)value);
                return _list.Count - 1;
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Exposes the typed record through the non-generic interface; the result is null when
        /// nIndex is out of range.
        /// </summary>
        ICollectionRecord IListProxy.GetCollectionRecord(int nIndex)
        {
            return GetCollectionRecord(nIndex);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumeratorInternal();
        }

        private IEnumerator<T> GetEnumeratorInternal()
        {
            return GetListInternal().GetEnumerator();
        }

        /// <summary>
        /// Builds a new List&lt;T&gt; of the values, in order, on each call; callers get a copy, so
        /// later changes to _list do not affect it.
        /// </summary>
        private List<T> GetListInternal()
        {
            lock (SessionInstance.LockObject)
            {
                // The list contains a single <T> per SetWrapper item
                var retVal = new List<T>(_list.Count);

                // We select all values of collection records and put them in a list.
                retVal.AddRange(_list.Select(kvp => kvp.Value));

                return retVal;
            }
        }

        /// <summary>
        /// Checks both indexes against 0..Count-1 and throws ArgumentException otherwise; equal
        /// indexes only log. The element is removed and reinserted, so the elements between the two
        /// positions shift by one: for [A,B,C,D], (0,2) gives [B,C,A,D] and (3,0) gives [D,A,B,C].
        /// </summary>
        private void MoveInternal(int nKeyFrom, int nKeyTo)
        {
            lock (SessionInstance.LockObject)
            {
                var nCount = _list.Count;
                if (nKeyFrom >= nCount)
                {
                    throw new ArgumentException("From index must not be greater or equal to collection count", "nKeyFrom");
                }
                if (nKeyTo >= nCount)
                {
                    throw new ArgumentException("To index must not be greater or equal than collection count", "nKeyFrom");
                }
                if (nKeyFrom < 0)
                {
                    throw new ArgumentException("From index must not be less than 0", "nKeyFrom");
                }
                if (nKeyTo < 0)
                {
                    throw new ArgumentException("To index must not be less than 0", "nKeyFrom");
                }

                if (nKeyFrom == nKeyTo)
                {
                    Logger.DoLog("MoveInternal({0}, {1}, do nothing since there is nothing to move.", nKeyFrom, nKeyTo);
                    return; // move not needed
                }
                Logger.DoLog("MoveInternal({0}, {1}, moving", nKeyFrom, nKeyTo);

                var aSetWrapper = _list[nKeyFrom];
                _list.RemoveAt(nKeyFrom);
                _list.Insert(nKeyTo, aSetWrapper);
            }
        }

        /// <summary>
        /// Rebinds the list to Session.InitializingSessionForDeserialization. A resource list
        /// registers as a static collection. If its parent was a static server object, it is found
        /// as a static object; otherwise it is searched among objects and collections, with a
        /// fallback to a static non-server reference built from OID and type name. Other lists
        /// register as collections and use GetObject. Without a session, the rollback manager stays
        /// unset and the deserialized parent field is kept.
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

        /// <summary>
        /// Exchanges the two records in place; the only index check is List&lt;T&gt;'s own range
        /// check.
        /// </summary>
        private void SwapInternal(int nKey1, int nKey2)
        {
            lock (SessionInstance.LockObject)
            {
                var oldValue = _list[nKey1];
                _list[nKey1] = _list[nKey2];
                _list[nKey2] = oldValue;
            }
        }

        /// <summary>
        /// Entry 0 of the operation holds the list index and entry 1 the value or, for swaps and
        /// moves, the other index, matching what Add records. Each case reverses one change through
        /// the quiet internal helpers, so undo is neither recorded again nor announced through
        /// events.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var index = (int) operation.GetAt(0).Value;
            var value = operation.GetAt(1);

            switch (operation.OperationType)
            {
                case UndoType.Insert:
                    var anItem = value.Value;
                    {
                        Logger.DoLog("List [" + AssociationId + "] OID [" + OID_Long + "]  Deleting Value ] [" + anItem + "]", "Undo");
                        RemoveInternal((T) anItem);
                    }

                    break;

                // Re-adds the value at the end with its old record id, then moves it back to its
                // index. For [A,C], undoing the deletion of B at 1 appends to get [A,C,B] and
                // moves 2 to 1, giving [A,B,C]. An index at or past the last position leaves the
                // value at the end.
                case UndoType.Delete:
                    var anObject = value.Value;
                    var nRecordId = value.CollectionRecordId;
                    {
                        Logger.DoLog("List [" + AssociationId + "] OID [" + OID_Long + "]  Adding Value ] [" + value.Value + "]", "Undo");
                        AddInternal((T) anObject, nRecordId);
                        var nIndexOfLast = Count - 1;
                        if (index < nIndexOfLast)
                        {
                            MoveInternal(nIndexOfLast, index);
                        }
                    }

                    break;

                // Swaps the two stored indexes back; a swap is its own inverse.
                case UndoType.Swap:
                    var nOldIndex = (int) value.Value;
                    {
                        Logger.DoLog("List [" + AssociationId + "] OID [" + OID_Long + "]  Swap(" + nOldIndex + ","
                                     + index + ")", "Undo");
                        SwapInternal(nOldIndex, index);
                    }

                    break;

                // Moves the element from the index in entry 1 to the index in entry 0.
                case UndoType.Move:
                    var nOldIndex1 = (int) value.Value;
                    {
                        Logger.DoLog("List [" + AssociationId + "] OID [" + OID_Long + "]  Move(" + nOldIndex1 + ","
                                     + index + ")", "Undo");
                        MoveInternal(nOldIndex1, index);
                    }

                    break;

                case UndoType.Modify:
                    // no modify for lists 
                    break;
            }
        }

        /// <summary>
        /// The handler fields of all these events are not serialized, so a deserialized list starts
        /// with no subscribers.
        /// </summary>
        [field:NonSerialized]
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
        /// Returns the stored element that equals value, testing with the stored element's Equals,
        /// or value itself when nothing matches, which includes the empty list.
        /// </summary>
        protected T GetActualValue(T value)
        {
            lock (SessionInstance.LockObject)
            {
                var actualValue = value;

                foreach (var setWrapper in _list)
                {
                    if (setWrapper.Value.Equals(value))
                    {
                        actualValue = setWrapper.Value;
                        break;
                    }
                }

                return actualValue;
            }
        }

        /// <summary>
        /// Its LockObject is the lock taken by the locked members throughout this class.
        /// </summary>
        public Session SessionInstance => _session;
    }
}
