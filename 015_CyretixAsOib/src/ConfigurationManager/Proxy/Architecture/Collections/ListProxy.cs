/*
 * A list of child objects belonging to a parent object, identified by the parent's OID and
 * resolved through the current session's object cache. The public mutators (Add, Remove, Clear,
 * Swap, Move, Insert) check that the parent still exists and open a transaction scope. Each raises
 * a "before" and an "after" event carrying the parent's version read before the change, then edits
 * the list. The internal *Internal methods change the list directly, with no events, transaction,
 * parent check or add permission. Every access locks the session-wide LockObject, and added or
 * removed Isa95Base items get their parent collection set or cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    [Serializable]
    public class ListProxy<T> : MarshalByRefObject, IList<T>, IVector, IList
    {
        /// <summary>
        /// Backing store; every read or write of it happens under
        /// Session.CurrentSession.LockObject, which is also exposed as SyncRoot.
        /// </summary>
        private readonly List<T> _list = new List<T>();
        /// <summary>
        /// When false, Add and Insert throw NotSupportedException, so items can enter only through
        /// the internal methods.
        /// </summary>
        private readonly bool _allowAdd;

        /// <summary>
        /// Only the OID is kept, so Parent is looked up again on every use, and a parent that has
        /// left the cache reads as null.
        /// </summary>
        internal readonly int ParentOID;

        internal ListProxy(Isa95Base parent, bool bAllowAdd)
        {
            ParentOID = parent.OID;
            _allowAdd = bAllowAdd;
        }

        /// <summary>
        /// Returns a copy taken under the lock, so later list changes do not show in the returned
        /// array.
        /// </summary>
        public T[] Values
        {
            get
            {
                using (new Log4NetRuntimeContextScope("Values"))
                {
                    lock (Session.CurrentSession.LockObject)
                    {
                        return _list.ToArray();
                    }
                }
            }
        }

        public PersistBase Parent
        {
            get
            {
                using (new Log4NetRuntimeContextScope("Parent"))
                {
                    // An OID of 0 is treated as "no parent" without touching the cache. The
                    // mutators throw when this yields null.
                    return ParentOID == 0 ? null : Session.CurrentSession.ObjectCache.GetPersistBase(ParentOID, false);
                }
            }
        }

        /// <summary>
        /// Replaces the contents so that their order follows newItems, with equality as defined by
        /// Contains and IndexOf. For example, with old [a,b] and new [b,c], a is removed from the
        /// object cache. The b already held is kept, not the one from newItems. c is appended and
        /// gets this collection as its parent, giving [b,c]. No events are raised.
        /// </summary>
        internal void SyncInternal(List<T> newItems)
        {
            lock (Session.CurrentSession.LockObject)
            {
                List<T> newList = new List<T>();

                foreach (T oneOldRelationship in _list)
                {
                    T relationship = oneOldRelationship;
                    if (!newItems.Contains(relationship))
                    {
                        // Remove objects that are no longer part of the relationship
                        Session.CurrentSession.ObjectCache.RemovePersistBase(relationship as PersistBase, false);
                    }
                }

                for (int i = 0; i < newItems.Count; i++)
                {
                    // IndexOf takes the same lock again; Monitor locks are re-entrant, so this
                    // does not block.
                    int nIndex = IndexOf(newItems[i]);
                    if (nIndex != -1)
                    {
                        // The instance already in the list is reused, so references held elsewhere
                        // to it stay valid.
                        T toBeSynced = _list[nIndex];
                        newList.Add(toBeSynced);
                    }
                    else
                    {
                        // Add new objects                    
                        newList.Add(newItems[i]);
                        (newItems[i] as Isa95Base)?.SetParentCollection(this);
                    }
                }

                // The list is rebuilt in one step at the end, so the IndexOf lookups in the loop
                // above see the old contents throughout.
                _list.Clear();
                _list.AddRange(newList);
            }
        }

        /// <summary>
        /// Works on a snapshot, so the lock is not held while iterating. Items that are not
        /// Isa95Base are skipped, so the result can be shorter than Count.
        /// </summary>
        internal List<int> GetOIDs()
        {
            List<T> snapshot = GetClonedSnapShot();
            List<int> result = new List<int>(snapshot.Count);
            foreach (T oneInternalItem in snapshot)
            {
                if (oneInternalItem is Isa95Base item)
                {
                    result.Add(item.OID);
                }
            }
            return result;
        }

        internal void SwapInternal(int nKey1, int nKey2)
        {
            lock (Session.CurrentSession.LockObject)
            {
                T swap = _list[nKey1];
                _list[nKey1] = _list[nKey2];
                _list[nKey2] = swap;
            }
        }

        /// <summary>
        /// maxIndex is the count before removal. For [a,b,c], Move(0,3) removes a to give [b,c]. 3
        /// equals maxIndex, so a is appended: [b,c,a]. Inserting at 3 into a two-element list would
        /// throw, hence the special case. Move(0,2) gives the same result through Insert.
        /// </summary>
        internal void MoveInternal(int nKeyFrom, int nKeyTo)
        {
            lock (Session.CurrentSession.LockObject)
            {
                int maxIndex = _list.Count;
                T obj = _list[nKeyFrom];
                _list.RemoveAt(nKeyFrom);
                if (nKeyTo == maxIndex)
                {
                    _list.Add(obj);
                    return;
                }
                _list.Insert(nKeyTo, obj);
            }
        }

        internal void AddInternal(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                _list.Add(item);
                (item as Isa95Base)?.SetParentCollection(this);
            }
        }

        /// <summary>
        /// Adds only if no equal item is present, so repeated calls with the same item leave a
        /// single entry.
        /// </summary>
        internal void AddInternalCheckExisting(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (!_list.Contains(item))
                {
                    _list.Add(item);
                    (item as Isa95Base)?.SetParentCollection(this);
                }
            }
        }

        /// <summary>
        /// Clears the parent link even when the item is not in the list, then reports whether a
        /// removal happened.
        /// </summary>
        internal bool RemoveInternal(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (item is Isa95Base baseItem)
                {
                    // Set parent collection to null
                    baseItem.SetParentCollection(null);
                }

                return _list.Remove(item);
            }
        }

        internal bool RemoveInternal(T item, out int indexBeforeRemove)
        {
            lock (Session.CurrentSession.LockObject)
            {
                // Captured before removal so the caller learns the former position; it is -1 if
                // the item was absent.
                indexBeforeRemove = _list.IndexOf(item);
                if (item is Isa95Base baseItem)
                {
                    // Set parent collection to null
                    baseItem.SetParentCollection(null);
                }

                return _list.Remove(item);
            }
        }

        /// <summary>
        /// Event-free clear that returns what was removed. The variant list holds every item, while
        /// the OID list holds only the Isa95Base ones. Both are captured before the list is
        /// emptied.
        /// </summary>
        internal List<CMVariant> ClearInternal(out List<int> listRemovedObjectOIDs)
        {
            List<CMVariant> listRemovedObjects;
            lock (Session.CurrentSession.LockObject)
            {
                listRemovedObjects = new List<CMVariant>(_list.Count);
                // GetOIDs re-enters the already held lock, which the re-entrant Monitor allows.
                listRemovedObjectOIDs = GetOIDs();
                listRemovedObjects.AddRange(from listEntry in _list select new CMVariant(listEntry));

                foreach (T oneItem in _list)
                {
                    if (oneItem is Isa95Base isa95BaseItem)
                    {
                        // Set parent collection to null
                        isa95BaseItem.SetParentCollection(null);
                    }
                }

                _list.Clear();
            }
            return listRemovedObjects;
        }

        /// <summary>
        /// Wraps each item from a snapshot, so no lock is held while the CMVariants are built.
        /// </summary>
        internal List<CMVariant> ToCMVariantList()
        {
            List<T> snapShot = GetClonedSnapShot();
            List<CMVariant> result = new List<CMVariant>(snapShot.Count);
            foreach (T oneInternalItem in snapShot)
            {
                result.Add(new CMVariant(oneInternalItem));
            }
            return result;
        }

        private List<T> GetClonedSnapShot()
        {
            lock (Session.CurrentSession.LockObject)
            {
                return new List<T>(_list);
            }
        }

        /// <summary>
        /// Enumerates a copy, so callers may modify the collection while iterating without an
        /// invalid-enumerator exception, and the lock is not held during the loop.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return GetClonedSnapShot().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Swap(int nKey1, int nKey2)
        {
            using (new Log4NetRuntimeContextScope("Swap"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    if (Parent == null)
                    {
                        throw new Exception("This collection's parent object does not exist any more.");
                    }

                    // The changes count only if scope.Complete runs. An exception from a handler
                    // or from SwapInternal disposes the scope uncompleted, which rolls the
                    // transaction back.
                    using (TransactionScope scope = TransactionCache.CreateNewScope())
                    {
                        // Read once and passed to both events, so "before" and "after" handlers
                        // see the same pre-change version.
                        int oldVersion = Parent.Version;
                        ListSwapping?.Invoke(this, new ListChangeArgs(nKey1, nKey2, oldVersion));
                        SwapInternal(nKey1, nKey2);
                        ListSwapped?.Invoke(this, new ListChangeArgs(nKey1, nKey2, oldVersion));

                        scope.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as Swap, with MoveInternal's index rules: nKeyTo is an index into the list
        /// after the item has been taken out, and the old count means "append".
        /// </summary>
        public void Move(int nKeyFrom, int nKeyTo)
        {
            using (new Log4NetRuntimeContextScope("Move"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    if (Parent == null)
                    {
                        throw new Exception("This collection's parent object does not exist any more.");
                    }

                    using (TransactionScope scope = TransactionCache.CreateNewScope())
                    {
                        int oldVersion = Parent.Version;
                        ListMoving?.Invoke(this, new ListChangeArgs(nKeyFrom, nKeyTo, oldVersion));
                        MoveInternal(nKeyFrom, nKeyTo);
                        ListMoved?.Invoke(this, new ListChangeArgs(nKeyFrom, nKeyTo, oldVersion));

                        scope.Complete();
                    }
                }
            }
        }

        public event ListChangeEvent ListAdding;
        public event ListChangeEvent ListAdded;

        public event ListChangeEvent ListRemoving;
        public event ListChangeEvent ListRemoved;

        public event ListChangeEvent ListClearing;
        public event ListChangeEvent ListCleared;

        public event ListChangeEvent ListSwapping;
        public event ListChangeEvent ListSwapped;

        public event ListChangeEvent ListMoving;
        public event ListChangeEvent ListMoved;

        #region IList

        public T this[int index]
        {
            get
            {
                using (new Log4NetRuntimeContextScope("this[int index]"))
                {
                    lock (Session.CurrentSession.LockObject)
                    {
                        return _list[index];
                    }
                }
            }
            // Items cannot be replaced by index. The non-generic and IVector setters forward here,
            // so they throw too.
            set => throw new NotSupportedException();
        }

        public int IndexOf(T item)
        {
            using (new Log4NetRuntimeContextScope("IndexOf"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    return _list.IndexOf(item);
                }
            }
        }

        internal void InsertInternalCheckExisting(int index, T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (!_list.Contains(item))
                {
                    _list.Insert(index, item);
                    (item as Isa95Base)?.SetParentCollection(this);
                }
            }
        }

        /// <summary>
        /// Implemented as Add followed by Move, so handlers see an add event and then a move event,
        /// not an insert. For [a,b], Insert(0,x) first gives [a,b,x], then Move(2,0) gives [x,a,b].
        /// </summary>
        public void Insert(int index, T item)
        {
            using (new Log4NetRuntimeContextScope("Insert"))
            {
                if (!_allowAdd)
                {
                    throw new NotSupportedException("Please use the method of the parent object CreateNewXXAndAddToCollection() and then move to requested index.");
                }
                lock (Session.CurrentSession.LockObject)
                {
                    using (TransactionScope scope = TransactionCache.CreateNewScope())
                    {
                        Add(item);
                        // Safe to read after Add because the held re-entrant lock keeps other
                        // threads from changing the list in between.
                        int currentIndex = _list.Count - 1;

                        Move(currentIndex, index);
                        scope.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the item by counting through a snapshot, then removes it through Remove, so the
        /// usual events and transaction apply. An index outside the list leaves bFound false and
        /// does nothing.
        /// </summary>
        public void RemoveAt(int index)
        {
            using (new Log4NetRuntimeContextScope("RemoveAt"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    T itemToRemove = default;
                    int count = 0;
                    bool bFound = false;
                    foreach (T item in this)
                    {
                        if (index == count)
                        {
                            itemToRemove = item;
                            bFound = true;
                            break;
                        }

                        count++;
                    }

                    if (bFound)
                    {
                        Remove(itemToRemove);
                    }
                }
            }
        }

        #endregion IList

        #region ICollection

        public int Count
        {
            get
            {
                using (new Log4NetRuntimeContextScope("Count"))
                {
                    lock (Session.CurrentSession.LockObject)
                    {
                        return _list.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Reports writable even though the indexer setter throws and Add can throw when _allowAdd
        /// is false.
        /// </summary>
        public bool IsReadOnly => false;

        public void Add(T item)
        {
            using (new Log4NetRuntimeContextScope("Add"))
            {
                // Checked before taking the lock, so a disallowed add fails without opening a
                // transaction or raising events.
                if (!_allowAdd)
                {
                    throw new NotSupportedException("Please use the method of the parent object CreateNewXXAndAddToCollection()");
                }
                lock (Session.CurrentSession.LockObject)
                {
                    if (Parent == null)
                    {
                        throw new Exception("This collection's parent object does not exist any more.");
                    }

                    using (TransactionScope scope = TransactionCache.CreateNewScope())
                    {
                        int oldVersion = Parent.Version;
                        ListAdding?.Invoke(this, new ListChangeArgs(new CMVariant(item), oldVersion));
                        _list.Add(item);
                        (item as Isa95Base)?.SetParentCollection(this);
                        ListAdded?.Invoke(this, new ListChangeArgs(new CMVariant(item), oldVersion));

                        scope.Complete();
                    }
                }
            }
        }

        public void Clear()
        {
            using (new Log4NetRuntimeContextScope("Clear"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    if (Parent == null)
                    {
                        throw new Exception("This collection's parent object does not exist any more.");
                    }

                    using (TransactionScope scope = TransactionCache.CreateNewScope())
                    {
                        int oldVersion = Parent.Version;
                        ListClearing?.Invoke(this, new ListChangeArgs(oldVersion));
                        // Parent links are cleared while the items are still enumerable; after
                        // Clear there is nothing left to walk.
                        foreach (T oneItem in _list)
                        {
                            if (oneItem is Isa95Base isa95BaseItem)
                            {
                                // Set parent collection to null
                                isa95BaseItem.SetParentCollection(null);
                            }
                        }
                        _list.Clear();
                        ListCleared?.Invoke(this, new ListChangeArgs(oldVersion));

                        scope.Complete();
                    }
                }
            }
        }

        public bool Contains(T item)
        {
            using (new Log4NetRuntimeContextScope("Contains"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    return _list.Contains(item);
                }
            }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            using (new Log4NetRuntimeContextScope("CopyTo"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    _list.CopyTo(array, arrayIndex);
                }
            }
        }

        /// <summary>
        /// ListRemoving and ListRemoved fire whether or not the item was present; the return value
        /// tells the caller whether it was.
        /// </summary>
        public bool Remove(T item)
        {
            using (new Log4NetRuntimeContextScope("Remove"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    if (Parent == null)
                    {
                        throw new Exception("This collection's parent object does not exist any more.");
                    }

                    using (TransactionScope scope = TransactionCache.CreateNewScope())
                    {
                        int oldVersion = Parent.Version;
                        ListRemoving?.Invoke(this, new ListChangeArgs(new CMVariant(item), oldVersion));
                        bool bSuccess = _list.Remove(item);
                        if (item is Isa95Base isa95BaseItem)
                        {
                            // Set parent collection to null
                            isa95BaseItem.SetParentCollection(null);
                        }
                        ListRemoved?.Invoke(this, new ListChangeArgs(new CMVariant(item), oldVersion));

                        scope.Complete();
                        return bSuccess;
                    }
                }
            }
        }

        #endregion ICollection

        #region IList

        /// <summary>
        /// Returns the position of the new item as the last index, read while the lock taken here
        /// is still held.
        /// </summary>
        int IList.Add(object value)
        {
            using (new Log4NetRuntimeContextScope("Add"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    Add((T)value);
                    return _list.Count - 1;
                }
            }
        }

        object IList.this[int index]
        {
            get => this[index];
            set => this[index] = (T)value;
        }

        public bool IsFixedSize => false;

        public bool Contains(object item)
        {
            return Contains((T)item);
        }

        public int IndexOf(object value)
        {
            return IndexOf((T)value);
        }

        public void Insert(int index, object value)
        {
            Insert(index, (T)value);
        }

        public void Remove(object item)
        {
            Remove((T)item);
        }

        #endregion IList

        #region ICollcection

        /// <summary>
        /// True because every member locks the session object. Callers who lock SyncRoot therefore
        /// exclude all access to this list.
        /// </summary>
        public bool IsSynchronized => true;

        /// <summary>
        /// This is the session-wide lock object, not one per list, so holding it also blocks every
        /// other collection that locks it.
        /// </summary>
        object ICollection.SyncRoot => Session.CurrentSession.LockObject;

        void ICollection.CopyTo(Array array, int index)
        {
            using (new Log4NetRuntimeContextScope("CopyTo"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    ((ICollection)_list).CopyTo(array, index);
                }
            }
        }

        int ICollection.Count => Count;

        bool ICollection.IsSynchronized => IsSynchronized;

        #endregion ICollection

        #region IVector

        public object ParentObject => Parent;

        IEnumerator IVector.GetEnumerator()
        {
            return GetEnumerator();
        }

        object IVector.this[int index]
        {
            get => this[index];
            set => this[index] = (T)value;
        }

        /// <summary>
        /// Same as IList.Add: adds through Add and returns the last index under the held lock.
        /// </summary>
        int IVector.Add(object value)
        {
            using (new Log4NetRuntimeContextScope("Add"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    Add((T)value);
                    return _list.Count - 1;
                }
            }
        }

        #endregion IVector
    }

    /// <summary>
    /// Holds an object and the version it changed from. The single-argument constructor leaves
    /// Object null.
    /// </summary>
    [Serializable]
    public class SetChangeArgs
    {
        public SetChangeArgs(int nOldVersion)
        {
            OldVersion = nOldVersion;
        }

        public SetChangeArgs(object obj, int nOldVersion)
        {
            Object = obj;
            OldVersion = nOldVersion;
        }

        public object Object { get; }

        public int OldVersion { get; }
    }
}
