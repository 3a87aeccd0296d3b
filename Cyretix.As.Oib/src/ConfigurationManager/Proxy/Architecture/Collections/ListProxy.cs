/*
 * Keeps an ordered list of child items that belong to a parent object identified by OID, and
 * exposes it through IList<T>, IList and IVector. Every read and write takes the session-wide
 * lock, and enumeration runs over a copy taken under that lock. The public mutators first check
 * that the parent still resolves in the object cache, then open a transaction scope and raise a
 * before event carrying the parent's version. They then change the list, raise an after event and
 * complete the scope. The internal variants change the list without events or scopes, and the add
 * and remove paths keep an Isa95Base item's parent collection link in step with its membership.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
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
        /// Backing store, touched only under Session.CurrentSession.LockObject. Values, the
        /// enumerators and the snapshots hand out copies, so callers can keep using them after the
        /// lock is released.
        /// </summary>
        private readonly List<T> _list = new List<T>();
        /// <summary>
        /// When false, the public Add and Insert throw NotSupportedException. The internal add
        /// methods, Swap, Move, Remove and Clear are not affected by it.
        /// </summary>
        private readonly bool _allowAdd;

        /// <summary>
        /// Only the parent's OID is stored. Parent resolves it through the object cache on every
        /// access, and an OID of 0 makes Parent null.
        /// </summary>
        internal readonly int ParentOID;

        internal ListProxy(Isa95Base parent, bool bAllowAdd)
        {
            ParentOID = parent.OID;
            _allowAdd = bAllowAdd;
        }

        public T[] Values
        {
            get
            {
                // Returns an array copy, so later changes to the list do not show up in it.
                lock (Session.CurrentSession.LockObject)
                {
                    return _list.ToArray();
                }
            }
        }

        #region List Operations

        /// <summary>
        /// Do not use this method, it is for internal use only.
        /// Syncing of the list without creating actions and calling events
        /// The oids of already existing objects will be retained to avoid
        /// duplicating objects in local machine.objectcache and remote
        /// pcs object cache
        /// DO NOT USE THIS METHOD EXTERNALLY.
        /// </summary>
        /// <param name="newItems"></param>
        internal void SyncInternal(List<T> newItems)
        {
            // Containment uses T's equality, so an old item is kept when newItems holds an equal
            // object, even a different instance. Example: old [A,B] and new [B',C] with B' equal
            // to B: A is removed from the cache, and the result is [B (the existing instance), C],
            // with C linked to this list.
            lock (Session.CurrentSession.LockObject)
            {
                //prepare a list of the new items, while keeping the old items that still exist
                var clonedInitialItems = new List<T>();

                //removing Isa95 objects that don't exist anymore

                foreach (var listItem in _list)
                {
                    //if the old item is not in the new list, then it has been actually
                    //deleted. Remove it from the cache
                    if (newItems.Contains(listItem))
                        continue;
                    // An item that is not a PersistBase reaches this call as null through the as
                    // cast.
                    Session.CurrentSession.ObjectCache.RemovePersistBase(listItem as PersistBase, false);

                }

                //adding new items
                for (var counter = 0; counter < newItems.Count; counter++)
                {
                    // IndexOf takes the same lock again, which works because the monitor lock is
                    // re-entrant for the owning thread.
                    var index = IndexOf(newItems[counter]);
                    //if the current item is already in the list, 
                    //then the existing object is kept
                    if (index != -1)
                    {
                        // The existing instance is reused rather than newItems' copy, so
                        // references already held to it stay pointing at the listed object.
                        var item = _list[index];
                        clonedInitialItems.Add(item);
                    }
                    else
                    {
                        clonedInitialItems.Add(newItems[counter]);
                        //setting Isa95Base's parent collection to this list in case
                        //it doesnt exist
                        if (newItems[counter] is Isa95Base)
                            (newItems[counter] as Isa95Base).SetParentCollection(this);
                    }
                }

                //clearing current list
                _list.Clear();
                // The resulting order follows newItems, not the old order.
                _list.AddRange(clonedInitialItems);
            }
        }

        /// <summary>
        /// Returns the OIDs of the Isa95Base entries in list order. Other entries are skipped, so
        /// the result can be shorter than Count.
        /// </summary>
        internal List<int> GetOIDs()
        {
            // The list is copied under the lock, so the loop below runs without holding it.
            var clonedSnapShot = GetClonedSnapShot();
            var listRemovedObjectOIDs = new List<int>(clonedSnapShot.Count);

            foreach (var obj in clonedSnapShot)
            {
                var parentParticipatingObject = obj as Isa95Base;
                if (parentParticipatingObject != null)
                    listRemovedObjectOIDs.Add(parentParticipatingObject.OID);
            }
            return listRemovedObjectOIDs;
        }

        /// <summary>
        /// use only locally and never distribute this method. The user should now that moving 
        /// messages will be sent to the units by the commited transaciton. 
        /// Swapping of entries in locked objects
        /// </summary>
        /// <param name="nKey1"></param>
        /// <param name="nKey2"></param>
        internal void SwapInternal(int nKey1, int nKey2)
        {
            // Both indexes must be within 0..Count-1, or List<T> throws
            // ArgumentOutOfRangeException. No events are raised and no parent links change.
            lock (Session.CurrentSession.LockObject)
            {
                var tmpT = _list[nKey1];
                _list[nKey1] = _list[nKey2];
                _list[nKey2] = tmpT;
            }
        }

        /// <summary>
        /// Use only locally and never distribute this method. The user should now that moving 
        /// messages will be sent to the units by the commited transaciton. 
        /// Moving of Entries in locked objects
        /// </summary>
        /// <param name="nKeyFrom"></param>
        /// <param name="nKeyTo"></param>
        internal void MoveInternal(int nKeyFrom, int nKeyTo)
        {
            lock (Session.CurrentSession.LockObject)
            {
                // The count is taken before the removal, so nKeyTo equal to the original count
                // means append. Example: [A,B,C] with a move from 0 to 3 removes A to give [B,C];
                // 3 equals the count, so Add gives [B,C,A]. Insert(3) on the two-item list would
                // be out of range.
                var count = _list.Count;
                var itemMove = _list[nKeyFrom];
                _list.RemoveAt(nKeyFrom);
                if (nKeyTo == count)
                {
                    _list.Add(itemMove);
                }
                else
                {
                    _list.Insert(nKeyTo, itemMove);
                }
            }
        }

        /// <summary>
        /// Appends with no duplicate check and no events; an Isa95Base item is linked to this list.
        /// </summary>
        internal void AddInternal(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                _list.Add(item);
                if (item is Isa95Base)
                    (item as Isa95Base).SetParentCollection(this);
            }
        }

        internal void AddInternalCheckExisting(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                // An item equal to one already present is skipped entirely, including the parent
                // link.
                if (!_list.Contains(item))
                {
                    _list.Add(item);
                    if (item is Isa95Base)
                        (item as Isa95Base).SetParentCollection(this);
                }
            }
        }

        internal bool RemoveInternal(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (item is Isa95Base)
                    (item as Isa95Base).SetParentCollection(null);
                return _list.Remove(item);
            }
        }

        internal bool RemoveInternal(T item, out int indexBeforeRemove)
        {
            lock (Session.CurrentSession.LockObject)
            {
                // The index is captured before removal so the caller can report the position; it
                // is -1 when the item is absent.
                indexBeforeRemove = _list.IndexOf(item);
                if (item is Isa95Base)
                    (item as Isa95Base).SetParentCollection(null);
                return _list.Remove(item);
            }
        }

        /// <summary>
        /// Removes every entry without events. It returns the removed items wrapped as CMVariant in
        /// list order, and hands back their Isa95Base OIDs through the out parameter.
        /// </summary>
        internal List<CMVariant> ClearInternal(out List<int> listRemovedObjectOIDs)
        {
            List<CMVariant> listRemovedObjects;
            lock (Session.CurrentSession.LockObject)
            {
                listRemovedObjects = new List<CMVariant>(_list.Count);

                // The OIDs are collected before the clear; GetOIDs re-enters the lock on this
                // thread.
                listRemovedObjectOIDs = GetOIDs();
                listRemovedObjects.AddRange(_list.Select(listEntry => new CMVariant(listEntry)));
                //removing the setParentCollection to null to not 
                //accidentally updatge this list when certain live updates
                //come in during deletion

                foreach (var item in _list)
                {
                    if (item is Isa95Base)
                        (item as Isa95Base).SetParentCollection(null);
                }
                _list.Clear();
            }

            return listRemovedObjects;
        }

        /// <summary>
        /// Wraps each entry of a snapshot in a CMVariant, keeping list order.
        /// </summary>
        internal List<CMVariant> ToCMVariantList()
        {
            var clonedSnapShot = GetClonedSnapShot();
            var cmVariantList = new List<CMVariant>(clonedSnapShot.Count);

            foreach (var item in clonedSnapShot)
            {
                cmVariantList.Add(new CMVariant(item));
            }
            return cmVariantList;
        }

        private List<T> GetClonedSnapShot()
        {
            lock (Session.CurrentSession.LockObject)
            {
                // A shallow copy: the list is new, but the items are the same objects.
                return new List<T>(_list);
            }
        }

        #endregion List Operations

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates a copy, so changes made during iteration neither throw nor appear in it.
            return GetClonedSnapShot().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion IEnumerable<T> Members

        #region Generic Members

        public void Swap(int nKey1, int nKey2)
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }
                using (var scope = TransactionCache.CreateNewScope())
                {
                    // The version is read once before the change, so both events carry the same
                    // pre-change version.
                    int istaVersion = Parent.Version;
                    // If a handler or the swap throws, scope.Complete is skipped and the scope is
                    // disposed uncompleted.
                    ListSwapping?.Invoke(this, new ListChangeArgs(nKey1, nKey2, istaVersion));
                    {
                        SwapInternal(nKey1, nKey2);
                    }
                    ListSwapped?.Invoke(this, new ListChangeArgs(nKey1, nKey2, istaVersion));
                    scope.Complete();
                }
            }
        }

        public void Move(int nKeyFrom, int nKeyTo)
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }
                using (var scope = TransactionCache.CreateNewScope())
                {
                    int istaVersion = Parent.Version;

                    // Handlers see ListMoving before the list changes and ListMoved after it, both
                    // inside the same scope and with the same version.
                    ListMoving?.Invoke(this, new ListChangeArgs(nKeyFrom, nKeyTo, istaVersion));
                    {
                        MoveInternal(nKeyFrom, nKeyTo);
                    }
                    ListMoved?.Invoke(this, new ListChangeArgs(nKeyFrom, nKeyTo, istaVersion));
                    scope.Complete();
                }
            }
        }

        #endregion Generic Members

        #region ListEvents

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

        #endregion ListEvents

        #region IList<T> Members

        public T this[int index]
        {
            get
            {
                lock (Session.CurrentSession.LockObject)
                {
                    return _list[index];
                }
            }
            // Entries cannot be replaced by index. The IList and IVector indexer setters end here
            // and throw as well.
            set { throw new NotSupportedException(); }
        }

        public int IndexOf(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return _list.IndexOf(item);
            }
        }

        internal void InsertInternalCheckExisting(int index, T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (!_list.Contains(item))
                {
                    _list.Insert(index, item);
                    if (item is Isa95Base)
                        (item as Isa95Base).SetParentCollection(this);
                }
            }
        }

        public void Insert(int index, T item)
        {
            if (!_allowAdd)
            {
                // Insert is built on Add, so it is refused under the same flag.
                throw new NotSupportedException("Please use the method of the parent object CreateNewXXAndAddToCollection() and then move to requested index.");
            }
            lock (Session.CurrentSession.LockObject)
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    // Insert appends and then moves inside one outer scope, so handlers see
                    // ListAdding/ListAdded followed by ListMoving/ListMoved. Example: [A,B] with
                    // Insert(0,C) gives [A,B,C] and then Move(2,0) gives [C,A,B].
                    Add(item);
                    // The item just appended sits at the last index; the lock is still held, so no
                    // other thread can append in between.
                    int nOldIndex = _list.Count - 1;
                    Move(nOldIndex, index);
                    scope.Complete();
                }
            }
        }

        public void RemoveAt(int index)
        {
            lock (Session.CurrentSession.LockObject)
            {
                // Walks a snapshot to the requested position and then removes by value through
                // Remove. Remove drops the first equal entry and raises the remove events. An
                // index outside the list leaves it unchanged and raises nothing.
                var dstItem = default(T);
                int count = 0;
                bool found = false;
                foreach (T item in this)
                {
                    if (index == count)
                    {
                        dstItem = item;
                        found = true;
                        break;
                    }
                    ++count;
                }
                if (found)
                {
                    Remove(dstItem);
                }
            }
        }

        #endregion IList<T> Members

        #region ICollection<T> Members

        public int Count
        {
            get
            {
                lock (Session.CurrentSession.LockObject)
                {
                    return _list.Count;
                }
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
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
                using (var scope = TransactionCache.CreateNewScope())
                {

                    var iStaVersion = Parent.Version;
                    // The item is wrapped in a CMVariant for the event arguments, and the version
                    // is the one read before the add.
                    ListAdding?.Invoke(this, new ListChangeArgs(new CMVariant(item), iStaVersion));
                    _list.Add(item);
                    if (item is Isa95Base)
                        (item as Isa95Base).SetParentCollection(this);
                    ListAdded?.Invoke(this, new ListChangeArgs(new CMVariant(item), iStaVersion));
                    scope.Complete();
                }
            }
        }

        public void Clear()
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }

                using (var scope = TransactionCache.CreateNewScope())
                {
                    int staVersion = Parent.Version;

                    // ListClearing is raised while the items are still in the list and still
                    // linked.
                    ListClearing?.Invoke(this, new ListChangeArgs(staVersion));
                    //removing the setParentCollection to null to not 
                    //accidentally updatge this list when certain live updates
                    //come in during deletion
                    foreach (var item in _list)
                    {
                        if (item is Isa95Base)
                            (item as Isa95Base).SetParentCollection(null);
                    }
                    // ListCleared carries no items; handlers that need the removed entries must
                    // read them during ListClearing.
                    _list.Clear();
                    ListCleared?.Invoke(this, new ListChangeArgs(staVersion));
                    scope.Complete();
                }
            }
        }

        public bool Contains(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return _list.Contains(item);
            }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            lock (Session.CurrentSession.LockObject)
            {
                _list.CopyTo(array, arrayIndex);
            }
        }

        public bool Remove(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                if (Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }

                using (var scope = TransactionCache.CreateNewScope())
                {
                    int istaVersion = Parent.Version;

                    // The events are raised and the Isa95Base link is cleared whether or not the
                    // item was in the list; the returned value reports whether an entry was
                    // actually removed.
                    ListRemoving?.Invoke(this,
                        new ListChangeArgs(new CMVariant(item),
                            istaVersion));
                    var returnValue = _list.Remove(item);
                    //removing the setParentCollection to null to not 
                    //accidentally updatge this list when certain live updates
                    //come in during deletion
                    if (item is Isa95Base)
                        (item as Isa95Base).SetParentCollection(null);
                    ListRemoved?.Invoke(this,
                        new ListChangeArgs(new CMVariant(item),
                            istaVersion));
                    scope.Complete();
                    return returnValue;
                }
            }
        }

        #endregion ICollection<T> Members

        #region IList Members

        int IList.Add(object value)
        {
            lock (Session.CurrentSession.LockObject)
            {
                Add((T)value);
                // The lock is held across Add and this read, so Count - 1 is the index of the item
                // just appended.
                return _list.Count - 1;
            }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (T)value; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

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

        #endregion IList Members

        #region ICollection Members

        public bool IsSynchronized
        {
            get { return true; }
        }

        object ICollection.SyncRoot
        {
            // The session-wide lock is exposed, so outside code that locks on SyncRoot is
            // serialised with every member of this class.
            get { return Session.CurrentSession.LockObject; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            lock (Session.CurrentSession.LockObject)
            {
                ((ICollection)_list).CopyTo(array, index);
            }
        }

        int ICollection.Count
        {
            get { return Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return IsSynchronized; }
        }

        #endregion ICollection Members

        /// <summary>
        /// A lookup on each access. The mutators treat a null result as a parent that no longer
        /// exists and throw.
        /// </summary>
        public PersistBase Parent => ParentOID != 0 ? Session.CurrentSession.ObjectCache.GetPersistBase(ParentOID, false) : null;

        public object ParentObject => Parent;

        #region IVector

        IEnumerator IVector.GetEnumerator()
        {
            return GetEnumerator();
        }

        object IVector.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (T)value; }
        }

        int IVector.Add(object value)
        {
            lock (Session.CurrentSession.LockObject)
            {
                Add((T)value);
                // Same as IList.Add: the appended item's index, read while the lock is still held.
                return _list.Count - 1;
            }
        }

        #endregion IVector
    }
}
