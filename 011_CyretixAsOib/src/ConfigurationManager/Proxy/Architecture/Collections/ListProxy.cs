/*
 * Keeps an ordered, lock-guarded list of child items that belong to a parent object identified by
 * its OID, and exposes it through the generic and non-generic list interfaces and IVector. The
 * public mutators (Add, Remove, Clear, Swap, Move, Insert) each open a scope from TransactionCache
 * and read the parent's Version. While holding the lock, they raise a before-event, apply the
 * change, then raise an after-event. The internal counterparts change the list with no events and
 * no scope, and SyncInternal replaces the whole content and drops vanished items from the session
 * object cache. Items that are Isa95Base get this collection set as their parent when they enter
 * the list, and reads hand out copies or snapshots rather than the live list.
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
    public class ListProxy<T> : MarshalByRefObject, IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable, IVector, IList, ICollection
    {
        #region Private members

        /// <summary>
        /// OID of the parent object
        /// </summary>
        internal readonly int m_nParentOID;

        /// <summary>
        /// List that contains all objects currently in use
        /// </summary>
        private readonly List<T> m_list = new List<T>();

        /// <summary>
        /// Every read and write of m_list takes this lock, and ICollection.SyncRoot exposes it, so
        /// outside code that locks SyncRoot excludes all members here. Monitor locks are reentrant,
        /// which lets members such as Insert, SyncInternal and ClearInternal call other locking
        /// members while already holding it.
        /// </summary>
        private readonly object m_lockObject = new object();

        /// <summary>
        /// Only the public Add path (and Insert and the non-generic Add overloads that route
        /// through it) checks this flag; the internal add methods ignore it.
        /// </summary>
        private readonly bool m_bAllowAdd;

        #endregion

        #region Constructors

        internal ListProxy(Isa95Base parent, bool bAllowAdd)
        {
            m_nParentOID = parent.OID;
            m_bAllowAdd = bAllowAdd;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Returns a fresh array copy, so later list changes do not show up in it.
        /// </summary>
        public T[] Values
        {
            get
            {
                lock (m_lockObject)
                {
                    return m_list.ToArray();
                }
            }
        }

        /// <summary>
        /// The parent is looked up again in the current session's object cache on every access
        /// instead of being held as a reference. The public mutators read Parent.Version, so they
        /// need this to resolve to an object.
        /// </summary>
        public PersistBase Parent
        {
            get
            {
                if (m_nParentOID != 0)
                {
                    var parentObject = Session.CurrentSession.ObjectCache.GetPersistBase(m_nParentOID, false);
                    return parentObject;
                }

                return null;
            }
        }


        #endregion

        #region GlobalSynchronized (Internal methods)

        /// <summary>
        /// The first pass removes from the session object cache every current item that is not
        /// equal to any entry of newItems. The second pass rebuilds the list in newItems order.
        /// Where an equal item is already present, it keeps the existing instance instead of the
        /// incoming one, and only items not found get this collection set as their parent. Example:
        /// current [a, b], newItems [b2, c] with b2 equal to b gives a removed from the cache, the
        /// list becomes [b, c], and only c is reparented. Duplicates in newItems are kept as
        /// duplicates.
        /// </summary>
        internal void SyncInternal(List<T> newItems)
        {
            var oldItems = new List<T>();
            lock (m_lockObject)
            {
                // Delete
                foreach (var item in m_list)
                {
                    if (!newItems.Contains(item))
                    {
                        Session.CurrentSession.ObjectCache.RemovePersistBase(item as PersistBase, false);
                    }
                }

                for (var idx = 0; idx < newItems.Count; idx++)
                {
                    // IndexOf takes the lock again, which the reentrant lock allows; the search
                    // runs against the old content because m_list is not cleared until after the
                    // loop.
                    var oldItemIndex = IndexOf(newItems[idx]);
                    if (oldItemIndex != -1)
                    {
                        var oldItem = m_list[oldItemIndex];
                        oldItems.Add(oldItem);
                    }
                    else
                    {
                        oldItems.Add(newItems[idx]);
                        Isa95Base isa95Base = newItems[idx] as Isa95Base;
                        isa95Base?.SetParentCollection(this);
                    }
                }

                // The list is replaced in one step at the end, so the lookups in the loop above
                // never see a half-rebuilt list.
                m_list.Clear();
                m_list.AddRange(oldItems);
            }
        }

        /// <summary>
        /// Works on a snapshot, and items that are not Isa95Base are skipped. The result can
        /// therefore be shorter than Count, and its positions need not match list indexes.
        /// </summary>
        internal List<int> GetOIDs()
        {
            var cloneList = this.GetClonedSnapShot();
            var idList = new List<int>(cloneList.Count);
            foreach (var item in cloneList)
            {
                Isa95Base isa95Base = item as Isa95Base;
                if (isa95Base != null) idList.Add(isa95Base.OID);
            }

            return idList;
        }

        /// <summary>
        /// Both indexes must be in range; no events are raised and no transaction scope is opened.
        /// </summary>
        internal void SwapInternal(int nKey1, int nKey2)
        {
            lock (m_lockObject)
            {
                var obj = m_list[nKey1];
                m_list[nKey1] = m_list[nKey2];
                m_list[nKey2] = obj;
            }
        }

        /// <summary>
        /// nCount is read before the removal, so a target equal to the old count means "append at
        /// the end". Example: [a, b, c] with Move(0, 3) removes a, sees 3 == 3 and appends, giving
        /// [b, c, a]. Move(2, 0) on the same list gives [c, a, b]. Any other target is an index
        /// into the shortened list.
        /// </summary>
        internal void MoveInternal(int nKeyFrom, int nKeyTo)
        {
            lock (m_lockObject)
            {
                var nCount = m_list.Count;

                var obj = m_list[nKeyFrom];
                m_list.RemoveAt(nKeyFrom);

                if (nKeyTo == nCount)
                {
                    m_list.Add(obj);
                }
                else
                {
                    m_list.Insert(nKeyTo, obj);
                }
            }
        }

        internal void AddInternal(T item)
        {
            lock (m_lockObject)
            {
                m_list.Add(item);
                (item as Isa95Base)?.SetParentCollection(this);
            }
        }

        /// <summary>
        /// Skips the item when an equal one is already present; equality is that of T, so no
        /// duplicate is added and the existing item's parent is left unchanged.
        /// </summary>
        internal void AddInternalCheckExisting(T item)
        {
            lock (m_lockObject)
            {
                if (!m_list.Contains(item))
                {
                    m_list.Add(item);
                    (item as Isa95Base)?.SetParentCollection(this);
                }
            }
        }

        internal bool RemoveInternal(T item)
        {
            lock (m_lockObject)
            {
                //Remove item, return if it was present
                return m_list.Remove(item);
            }
        }

        /// <summary>
        /// indexBeforeRemove is -1 and the result is false when the item is absent.
        /// </summary>
        internal bool RemoveInternal(T item, out int indexBeforeRemove)
        {
            lock (m_lockObject)
            {
                indexBeforeRemove = m_list.IndexOf(item);
                return m_list.Remove(item);
            }
        }

        /// <summary>
        /// The OIDs and the variants are taken under the same lock before clearing, so both
        /// describe exactly the content that is removed. No events are raised, and the object cache
        /// is not touched.
        /// </summary>
        internal List<CMVariant> ClearInternal(out List<int> listRemovedObjectOIDs)
        {
            lock (m_lockObject)
            {
                var variants = new List<CMVariant>(m_list.Count);
                
                listRemovedObjectOIDs = GetOIDs();
                variants.AddRange(m_list.Select(listEntry => new CMVariant(listEntry)));

                m_list.Clear();

                return variants;
            }
        }

        /// <summary>
        /// Wraps each item of a snapshot in a CMVariant, keeping list order.
        /// </summary>
        internal List<CMVariant> ToCMVariantList()
        {
            var cloneList = this.GetClonedSnapShot();

            var variants = new List<CMVariant>(cloneList.Count);
            foreach (var variant in cloneList)
            {
                variants.Add(new CMVariant(variant));
            }

            return variants;

        }

        #endregion

        #region Get ClonedList (clone operation not implemented, must clone each object manually)

        /// <summary>
        /// Copying under the lock gives callers a list they can iterate or index without holding
        /// the lock and without being affected by later changes.
        /// </summary>
        private List<T> GetClonedSnapShot()
        {
            lock (m_lockObject)
            {
                //new List(other list) does a memory allocation and gets the elements, does not return a reference
                return new List<T>(m_list);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Enumerates a snapshot, so changing the collection during a foreach neither throws nor
        /// affects the loop, and the loop reflects the content at the moment it started.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            var newList = GetClonedSnapShot();
            var enumerator = newList.GetEnumerator();
            return enumerator;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        //---------------like IList

        public void Swap(int nKey1, int nKey2)
        {
            // The version is read once and put into both event arguments, so the Swapping and
            // Swapped handlers see the same parent version. Event handlers run on the calling
            // thread while the lock is held, and the scope is completed only if both events and
            // the swap return without throwing.
            lock (m_lockObject)
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    var version = Parent.Version;
                    //ListChange Event (only due to remote requests)
                    ListSwapping?.Invoke(this, new ListChangeArgs(nKey1, nKey2, version));

                    SwapInternal(nKey1, nKey2);

                    //ListChange Event (only due to remote requests)
                    ListSwapped?.Invoke(this, new ListChangeArgs(nKey1, nKey2, version));

                    scope.Complete();
                }
            }
        }

        /// <summary>
        /// Same sequence as Swap: read the version, raise ListMoving, move, raise ListMoved, then
        /// complete the scope. See MoveInternal for how the target index is read.
        /// </summary>
        public void Move(int nKeyFrom, int nKeyTo)
        {
            lock (m_lockObject)
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    var version = Parent.Version;
                    //ListChange Event (only due to remote requests)
                    ListMoving?.Invoke(this, new ListChangeArgs(nKeyFrom, nKeyTo, version));

                    MoveInternal(nKeyFrom, nKeyTo);

                    //ListChange Event (only due to remote requests)
                    ListMoved?.Invoke(this, new ListChangeArgs(nKeyFrom, nKeyTo, version));

                    scope.Complete();
                }
            }
        }

        #endregion

        #region Public events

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

        #endregion

        #region Implementation of interface IList< T >


        /// <summary>
        /// Zugriff auf ein Element über den Index in dieser Liste
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T this[int index]
        {
            // Reads are supported; writes through this indexer or the IList and IVector indexers
            // all end in NotSupportedException.
            get
            {
                lock (m_lockObject)
                {
                    return m_list[index];
                }
            }

            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Index des gewünschten Wertes bestimmen
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(T item)
        {
            lock (m_lockObject)
            {
                return m_list.IndexOf(item);
            }
        }

        #endregion

        #region Implementation of interface IList< T >

        /// <summary>
        /// Inserts only when no equal item is already present, so a duplicate is ignored silently
        /// rather than moved to the index.
        /// </summary>
        internal void InsertInternalCheckExisting(int index, T item)
        {
            lock (m_lockObject)
            {
                if (!m_list.Contains(item))
                {
                    m_list.Insert(index, item);
                    (item as Isa95Base)?.SetParentCollection(this);
                }
            }
        }

        /// <summary>
        /// Eine Element an einem Index einfügen
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void Insert(int index, T item)
        {
            // Insert is built from Add followed by Move, so it raises the Adding/Added and then
            // the Moving/Moved events rather than an insert event of its own. Example: [a, b] with
            // Insert(1, x) becomes [a, b, x], then Move(2, 1) gives [a, x, b]. Both steps share
            // the outer lock and run inside this outer scope.
            if (!m_bAllowAdd)
            {
                throw new NotSupportedException(
                    "Please use the method of the parent object CreateNewXXAndAddToCollection() and then move to requested index.");
            }

            lock (m_lockObject)
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    Add(item);
                    var currentIndex = m_list.Count - 1;
                    Move(currentIndex, index);

                    scope.Complete();
                }
            }
        }

        /// <summary>
        /// Element an einem Index entfernen
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // Finds the item at the index by walking a snapshot through the enumerator, then
            // removes it through Remove so the remove events and the transaction scope apply. An
            // index outside the list finds nothing, and the call returns without removing anything
            // or throwing.
            lock (m_lockObject)
            {
                T item = default(T);

                var itemCounter = 0;
                var bItemFound = false;
                foreach (var iter in this)
                {
                    if (index == itemCounter)
                    {
                        item = iter;
                        bItemFound = true;
                        break;
                    }

                    itemCounter++;
                }

                if (bItemFound)
                {
                    Remove(item);
                }
            }
        }

        #endregion

        #region Implementation of interface ICollection< T >

        /// <summary>
        /// Anzahl der Elemente
        /// </summary>
        public int Count
        {
            get
            {
                lock (m_lockObject)
                {
                    return m_list.Count;
                }
            }
        }

        /// <summary>
        /// Schreibzugriff vorhanden?
        /// </summary>
        public bool IsReadOnly
        {
            // Returns false even though the indexer setter always throws and Add and Insert can be
            // refused by m_bAllowAdd.
            get { return false; }
        }

        /// <summary>
        /// Element am Ende der Liste einfügen
        /// </summary>
        /// <param name="item"></param>
        public void Add(T item)
        {
            if (!m_bAllowAdd)
            {
                throw new NotSupportedException("Please use the method of the parent object CreateNewXXAndAddToCollection()");
            }

            // The version is captured before the item is added and is used in both the Adding and
            // Added event arguments.
            lock (m_lockObject)
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    var version = Parent.Version;
                    //ListChange Event (only due to remote requests)
                    ListAdding?.Invoke(this, new ListChangeArgs(new CMVariant(item), version));

                    m_list.Add(item);
                    (item as Isa95Base)?.SetParentCollection(this);

                    //ListChange Event (only due to remote requests)
                    ListAdded?.Invoke(this, new ListChangeArgs(new CMVariant(item), version));

                    scope.Complete();
                }
            }
        }

        /// <summary>
        /// Liste löschen
        /// </summary>
        public void Clear()
        {
            lock (m_lockObject)
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    // Unlike ClearInternal, this raises events but does not collect the removed
                    // OIDs.
                    var version = Parent.Version;
                    //ListChange Event (only due to remote requests)
                    ListClearing?.Invoke(this, new ListChangeArgs(version));

                    m_list.Clear();

                    //ListChange Event (only due to remote requests)
                    ListCleared?.Invoke(this, new ListChangeArgs(version));

                    scope.Complete();
                }
            }
        }

        /// <summary>
        /// Enthält diese Collection das Element?
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(T item)
        {
            lock (m_lockObject)
            {
                return m_list.Contains(item);
            }
        }

        /// <summary>
        /// Kopieren der Liste ab dem Index/Position arrayIndex im Array
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(T[] array, int arrayIndex)
        {
            lock (m_lockObject)
            {
                m_list.CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Element entfernen
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Remove(T item)
        {
            // Both events are raised whether or not the item was present; only the return value
            // says if anything was removed.
            lock (m_lockObject)
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    var version = Parent.Version;
                    //ListChange Event (only due to remote requests)
                    ListRemoving?.Invoke(this, new ListChangeArgs(new CMVariant(item), version));

                    //Remove item, return if it was present
                    var result = m_list.Remove(item);

                    //ListChange Event (only due to remote requests)
                    ListRemoved?.Invoke(this, new ListChangeArgs(new CMVariant(item), version));

                    scope.Complete();

                    return result;
                }
            }
        }


        #endregion

        #region Implementation of IList

        /// <summary>
        /// Add a value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        int IList.Add(object value)
        {
            // The lock is held across Add and the Count read, so the returned index is that of the
            // item just appended, with no other thread's add in between.
            lock (m_lockObject)
            {
                Add((T)value);
                return m_list.Count - 1;
            }
        }

        /// <summary>
        /// Indexed Access
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        object IList.this[int index]
        {
            get { return this[index]; }
            // The cast runs before the strongly typed setter, so a value of the wrong type gives
            // an InvalidCastException instead of NotSupportedException.
            set { this[index] = (T)value; }
        }

        /// <summary>
        /// Check if has still fixed size
        /// </summary>
        public bool IsFixedSize
        {
            get { return false; }
        }

        /// <summary>
        /// Check for existance
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(object item)
        {
            // Like the other object overloads, this casts to T, so an argument of another type
            // throws InvalidCastException instead of returning false.
            return Contains((T)item);
        }

        /// <summary>
        /// Get Index of a value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(object value)
        {
            return IndexOf((T)value);
        }

        /// <summary>
        /// Inser a value at a specific index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, object value)
        {
            Insert(index, (T)value);
        }

        /// <summary>
        /// Remove an object by value
        /// </summary>
        /// <param name="item"></param>
        public void Remove(object item)
        {
            Remove((T)item);
        }

        #endregion

        #region Implementation of ICollection

        /// <summary>
        /// Copy to an array starting at an index
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        void ICollection.CopyTo(Array array, int index)
        {
            // Copies under the lock; element type checks on the target array are done by the
            // List's own ICollection.CopyTo.
            lock (m_lockObject)
            {
                ((ICollection)m_list).CopyTo(array, index);
            }
        }

        /// <summary>
        /// How many items?
        /// </summary>
        int ICollection.Count => Count;

        /// <summary>
        /// Is the collection synchronized?
        /// </summary>
        bool ICollection.IsSynchronized => IsSynchronized;

        /// <summary>
        /// Reports true because each member takes m_lockObject. A sequence of calls, such as a
        /// Count followed by an indexer read, is only consistent if the caller locks SyncRoot
        /// around it.
        /// </summary>
        public bool IsSynchronized => true;

        object ICollection.SyncRoot => m_lockObject;

        #endregion


        #region Implementation of IVector


        IEnumerator IVector.GetEnumerator()
        {
            return GetEnumerator();
        }

        object IVector.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (T)value; }
        }

        /// <summary>
        /// Same as the IList overload: it adds through the checked Add path and returns the new
        /// last index under the lock.
        /// </summary>
        int IVector.Add(object value)
        {
            lock (m_lockObject)
            {
                Add((T)value);
                return m_list.Count - 1;
            }
        }

        #endregion
    }
}
