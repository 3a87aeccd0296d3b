using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    /// <typeparam name="T">Type of list items.</typeparam>
    [Serializable()]
    public class ListProxy<T> : MarshalByRefObject, IList<T>, IVector, IList, ICollection
    {
        #region events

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

        #endregion events

        #region fields

        /// <summary>
        /// Backing store. Every read and write of it takes m_lockObject, and enumeration works on a
        /// copy, so callers never see it half changed.
        /// </summary>
        private readonly List<T> m_list = new List<T>();

        private readonly object m_lockObject = new object();

        private readonly bool m_bAllowAdd;

        /// <summary>
        /// Only the parent's OID is kept, not a reference. Parent looks it up in the session object
        /// cache each time, and an OID of 0 means no parent.
        /// </summary>
        internal readonly int m_nParentOID;

        #endregion fields

        #region Constructors
        /// <summary>
        /// Standard constructor.
        /// </summary>
        internal ListProxy(Isa95Base parent, bool bAllowAdd = false)
        {
            // Reads parent.OID straight away, so a null parent throws here.
            this.m_nParentOID = parent.OID;
            this.m_bAllowAdd = bAllowAdd;
        }

        #endregion Constructors

        #region Public Properties

        public T[] Values
        {
            get
            {
                lock (this.m_lockObject)
                {
                    return this.m_list.ToArray<T>();
                }
            }
        }

        /// <summary>
        /// The parent object this list is merely a property of.
        /// </summary>
        public PersistBase Parent
        {
            get
            {
                if (this.m_nParentOID != 0)
                {
                    return Session.CurrentSession.ObjectCache.GetPersistBase(this.m_nParentOID, false);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        /// <summary>
        /// Replaces the contents with newItems and keeps newItems' order. No change events are
        /// raised and no transaction is opened.
        /// </summary>
        internal void SyncInternal(List<T> newItems)
        {
            lock (this.m_lockObject)
            {
                List<T> addList = new List<T>();
                //remove non-existing
                foreach (T item in this.m_list)
                {
                    // Entries missing from newItems are dropped from the session object cache, but
                    // their parent collection is left as it is.
                    if (!newItems.Contains(item))
                    {
                        //do not raise any events here, as these objects seem to have been deleted and some clients will already be informed of these deletes
                        //or the objects might have been removed from one collection and added to another collection an raising events here might seriously fuck up some clients
                        Session.CurrentSession.ObjectCache.RemovePersistBase(item as PersistBase, false);
                    }
                }
                // Runs after the removal pass and before the list is cleared, so IndexOf still
                // sees the old contents.
                for (int i = 0; i < newItems.Count; i++)
                {
                    int index = this.IndexOf(newItems[i]);
                    // An entry already present is kept as the existing instance rather than the
                    // incoming one. References held elsewhere therefore stay valid, e.g. old [A,B]
                    // and new [B',C] with B' equal to B gives [B,C].
                    if (index != -1)
                    {
                        //already existing, keep the already existing object
                        Object existingRef = this.m_list[index];
                        addList.Add((T)existingRef);
                    }
                    else
                    {
                        addList.Add(newItems[i]);

                        //update parent collection
                        (newItems[i] as Isa95Base)?.SetParentCollection(this);
                    }
                }
                // The list is rebuilt only after addList is complete, so the lookups above never
                // see a partly rebuilt list.
                this.m_list.Clear();
                this.m_list.AddRange(addList);
            }
        }

        /// <summary>
        /// Only supported for lists of objects.
        /// Creates a list containing the OIDs of all objects in the list that are PersistBase objects.
        /// </summary>
        /// <returns>List of OIDs.</returns>
        internal List<int> GetOIDs()
        {
            // Works on a snapshot, so the lock is not held while OIDs are collected. Items that
            // are not Isa95Base are skipped, and the result can be shorter than Count.
            List<T> copy = GetClonedSnapShot();
            List<int> newOIDs = new List<int>(copy.Count);
            foreach (T item in copy)
            {
                Isa95Base pb = item as Isa95Base;
                if (pb != null)
                {
                    newOIDs.Add(pb.OID);
                }
            }
            return newOIDs;
        }

        /// <summary>
        /// Raises no events and opens no transaction. An index out of range throws before anything
        /// is written.
        /// </summary>
        internal void SwapInternal(int nKey1, int nKey2)
        {
            lock (this.m_lockObject)
            {
                T item1 = this.m_list[nKey1];
                this.m_list[nKey1] = this.m_list[nKey2];
                this.m_list[nKey2] = item1;
            }
        }

        internal void MoveInternal(int nKeyFrom, int nKeyTo)
        {
            lock (this.m_lockObject)
            {
                // order holds the count taken before the removal. A target equal to the old count
                // appends, which a plain Insert at that index would reject once the list is one
                // shorter, e.g. with 3 items a move from 0 to 3 appends.
                int order = this.m_list.Count;
                T item = this.m_list[nKeyFrom];
                this.m_list.RemoveAt(nKeyFrom);
                if (nKeyTo == order)
                {
                    this.m_list.Add(item);
                }
                else
                {
                    this.m_list.Insert(nKeyTo, item);
                }
            }
        }

        internal void AddInternal(T item)
        {
            lock (this.m_lockObject)
            {
                this.m_list.Add(item);
                (item as Isa95Base)?.SetParentCollection(this);
            }
        }

        /// <summary>
        /// Ignores an item that is already present, so a repeated notice does not create a
        /// duplicate.
        /// </summary>
        internal void AddInternalCheckExisting(T item)
        {
            lock (this.m_lockObject)
            {
                if (!this.m_list.Contains(item))
                {
                    this.m_list.Add(item);

                    (item as Isa95Base)?.SetParentCollection(this);
                }
            }
        }

        /// <summary>
        /// The parent collection is cleared even when the item is not in the list and Remove
        /// returns false.
        /// </summary>
        internal bool RemoveInternal(T item)
        {
            lock (this.m_lockObject)
            {
                Isa95Base isaItem = item as Isa95Base;

                if (isaItem != null)
                {
                    //the item no longer belongs to this list, so its parent collection is cleared
                    isaItem.SetParentCollection(null);
                }

                return this.m_list.Remove(item);
            }
        }

        internal bool RemoveInternal(T item, out int indexBeforeRemove)
        {
            lock (this.m_lockObject)
            {
                // The index is taken before removal. It is -1 when the item is absent.
                indexBeforeRemove = this.m_list.IndexOf(item);
                Isa95Base isaItem = item as Isa95Base;

                if (isaItem != null)
                {
                    //the item no longer belongs to this list, so its parent collection is cleared
                    isaItem.SetParentCollection(null);
                }

                return this.m_list.Remove(item);
            }
        }

        /// <summary>
        /// Returns the removed items as CMVariants and their OIDs through the out parameter. Both
        /// are taken before the clear. GetOIDs re-enters the same lock, which is allowed because
        /// Monitor locks are reentrant.
        /// </summary>
        internal List<CMVariant> ClearInternal(out List<int> listRemovedObjectOIDs)
        {
            lock (this.m_lockObject)
            {
                List<CMVariant> oldItems = new List<CMVariant>(this.m_list.Count);
                listRemovedObjectOIDs = this.GetOIDs();
                oldItems.AddRange(this.m_list.Select(listEntry => new CMVariant(listEntry)));
                foreach (T item in this.m_list)
                {
                    Isa95Base isaItem = item as Isa95Base;

                    if (isaItem != null)
                    {
                        //the item no longer belongs to this list, so its parent collection is cleared
                        isaItem.SetParentCollection(null);
                    }
                }
                this.m_list.Clear();
                return oldItems;
            }
        }

        /// <summary>
        /// Only supported for lists of objects.
        /// Convert the list of objects to a list of CMVariants.
        /// </summary>
        /// <returns>List of CMVariants.</returns>
        internal List<CMVariant> ToCMVariantList()
        {
            List<T> copy = GetClonedSnapShot();
            List<CMVariant> newItems = new List<CMVariant>(copy.Count);
            foreach (T item in copy)
            {
                newItems.Add(new CMVariant(item));
            }
            return newItems;
        }

        /// <summary>
        /// Shallow copy made under the lock. It lets callers enumerate without holding the lock,
        /// and later changes do not affect it.
        /// </summary>
        private List<T> GetClonedSnapShot()
        {
            lock (this.m_lockObject)
            {
                return new List<T>(this.m_list);
            }
        }

        #region IEnumerable<T> Members

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates a snapshot, so the list can be changed during a foreach without an
            // InvalidOperationException.
            return this.GetClonedSnapShot().GetEnumerator();
        }

        #endregion IEnumerable<T> Members

        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion IEnumerable Members

        /// <summary>
        /// Fires ListSwapping, swaps, then fires ListSwapped, all inside one transaction scope. If
        /// a handler throws, Complete is not reached and the scope is disposed without committing.
        /// </summary>
        public new void Swap(int nKey1, int nKey2)
        {
            lock (this.m_lockObject)
            {
                if (this.Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }

                using (var ts = TransactionCache.CreateNewScope())
                {
                    // The version is read once, so the before and after events carry the same
                    // parent version.
                    int nParentVersion = this.Parent.Version;
                    if (this.ListSwapping != null)
                    {
                        this.ListSwapping(this, new ListChangeArgs(nKey1, nKey2, nParentVersion));
                    }

                    this.SwapInternal(nKey1, nKey2);

                    if (this.ListSwapped != null)
                    {
                        this.ListSwapped(this, new ListChangeArgs(nKey1, nKey2, nParentVersion));
                    }

                    //commit transaction
                    ts.Complete();
                }
            }
        }

        /// <summary>
        /// The indices follow MoveInternal, where a target equal to Count appends.
        /// </summary>
        public new void Move(int nKeyFrom, int nKeyTo)
        {
            lock (this.m_lockObject)
            {
                if (this.Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }

                using (var ts = TransactionCache.CreateNewScope())
                {
                    int nParentVersion = this.Parent.Version;
                    if (this.ListMoving != null)
                    {
                        this.ListMoving(this, new ListChangeArgs(nKeyFrom, nKeyTo, nParentVersion));
                    }

                    this.MoveInternal(nKeyFrom, nKeyTo);

                    if (this.ListMoved != null)
                    {
                        this.ListMoved(this, new ListChangeArgs(nKeyFrom, nKeyTo, nParentVersion));
                    }

                    //commit transaction
                    ts.Complete();
                }
            }
        }

        #region IList<T> Members

        public T this[int index]
        {
            get
            {
                lock (this.m_lockObject)
                {
                    return this.m_list[index];
                }
            }
            set
            {
                // Direct assignment is not supported. Items change only through Add, Insert, Move
                // and Remove so that events fire.
                throw new NotSupportedException();
            }
        }

        public int IndexOf(T item)
        {
            lock (this.m_lockObject)
            {
                return this.m_list.IndexOf(item);
            }
        }

        internal void InsertInternalCheckExisting(int index, T item)
        {
            lock (this.m_lockObject)
            {
                if (!this.m_list.Contains(item))
                {
                    this.m_list.Insert(index, item);

                    (item as Isa95Base)?.SetParentCollection(this);
                }
            }
        }

        /// <summary>
        /// Implemented as Add then Move, both inside one outer transaction scope, so subscribers
        /// see an add event followed by a move event rather than an insert event.
        /// </summary>
        public void Insert(int index, T item)
        {
            if (!m_bAllowAdd)
            {
                throw new NotSupportedException("Please use the method of the parent object CreateNewXXAndAddToCollection() and then move to requested index.");
            }

            lock (this.m_lockObject)
            {
                using (var ts = TransactionCache.CreateNewScope())
                {
                    Add(item);
                    // Read after Add, so this is the index of the item just appended.
                    var lastIndex = this.m_list.Count-1;
                    Move(lastIndex, index);
                    ts.Complete();
                }
            }

            
        }

        /// <summary>
        /// Finds the item by position in a snapshot and then removes it by value, which goes
        /// through Remove and its events. An out-of-range index does nothing instead of throwing,
        /// and with duplicates the first equal item is removed.
        /// </summary>
        public void RemoveAt(int index)
        {
            lock (this.m_lockObject)
            {
                T listObj = default(T);
                int position = 0;
                bool bRemoveList = false;
                foreach (T obj in this)
                {
                    if (index == position)
                    {
                        listObj = obj;
                        bRemoveList = true;
                        break;
                    }
                    position++;
                }
                if (bRemoveList)
                {
                    this.Remove(listObj);
                }
            }
        }

        #endregion IList<T> Members

        #region ICollection<T> Members

        /// <summary>
        /// Gets the total number of entries in the list.
        /// </summary>
        public int Count
        {
            get
            {
                lock (this.m_lockObject)
                {
                    return this.m_list.Count;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the list is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Adds an object to the list.
        /// </summary>
        /// <param name="item">The object to Add to the list.</param>
        public void Add(T item)
        {
            // This check comes before the lock and the parent check, so a collection that does not
            // allow adding throws NotSupportedException even when its parent is gone.
            if (!m_bAllowAdd)
            {
                throw new NotSupportedException("Please use the method of the parent object CreateNewXXAndAddToCollection()");
            }

            lock (this.m_lockObject)
            {
                // Parent comes from the cache lookup. A null here means the parent object is no
                // longer cached, and nothing is changed.
                if (this.Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }

                using (var ts = TransactionCache.CreateNewScope())
                {
                    int nParentVersion = this.Parent.Version;
                    if (this.ListAdding != null)
                    {
                        this.ListAdding(this, new ListChangeArgs(new CMVariant(item), nParentVersion));
                    }

                    //Do not make an extra copy of the item. 
                    //However, the existing item is likely a clone as well, 
                    //and the new values are still not available in the persistence layer yet.
                    this.m_list.Add(item);

                    //update parent collection
                    (item as Isa95Base)?.SetParentCollection(this);

                    if (this.ListAdded != null)
                    {
                        this.ListAdded(this, new ListChangeArgs(new CMVariant(item), nParentVersion));
                    }

                    //commit transaction
                    ts.Complete();
                }
            }
        }

        /// <summary>
        /// Removes all items from the list.
        /// </summary>
        public void Clear()
        {
            lock (m_lockObject)
            {
                if (this.Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }

                using (var ts = TransactionCache.CreateNewScope())
                {
                    int nParentVersion = this.Parent.Version;
                    if (this.ListClearing != null)
                    {
                        this.ListClearing(this, new ListChangeArgs(nParentVersion));
                    }

                    //update child parent collections
                    foreach (T listItem in this.m_list)
                    {
                        Isa95Base isaObj = listItem as Isa95Base;

                        if (isaObj != null)
                        {
                            isaObj.SetParentCollection(null);
                        }
                    }

                    this.m_list.Clear();

                    if (this.ListCleared != null)
                    {
                        this.ListCleared(this, new ListChangeArgs(nParentVersion));
                    }

                    //commit transaction
                    ts.Complete();
                }
            }
        }

        /// <summary>
        /// Determines whether the list contains a specific value.
        /// </summary>
        /// <param name="item">The object to locate in the list.</param>
        public bool Contains(T item)
        {
            lock (this.m_lockObject)
            {
                return this.m_list.Contains(item);
            }
        }

        /// <summary>
        /// Copies the entire list to a compatible one-dimensional array, starting at the specified index of the target array.
        /// </summary>
        /// <param name="array">The one-dimensional Array that is the destination of the elements copied from list. The Array must have zero-based indexing.</param>
        /// <param name="arrayIndex">The zero-based index in list at which copying begins.</param>
        /// <exception cref="ArgumentNullException">array is a null reference (Nothing in Visual Basic). </exception>
        /// <exception cref="ArgumentOutOfRangeException">arrayIndex is less than 0.</exception>
        /// <exception cref="ArgumentException">The number of elements in the source ICollection is greater than the available space from arrayIndex to the end of the destination array.</exception>
        public void CopyTo(T[] array, int arrayIndex)
        {
            lock (this.m_lockObject)
            {
                this.m_list.CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the list.
        /// </summary>
        /// <param name="item">The object to remove from the list.</param>
        public bool Remove(T item)
        {
            lock (this.m_lockObject)
            {
                if (this.Parent == null)
                {
                    throw new Exception("This collection's parent object does not exist any more.");
                }

                using (var ts = TransactionCache.CreateNewScope())
                {
                    int nParentVersion = this.Parent.Version;
                    if (this.ListRemoving != null)
                    {
                        this.ListRemoving(this, new ListChangeArgs(new CMVariant(item), nParentVersion));
                    }

                    // The events fire even when the item was not present. Subscribers can see
                    // result=false only through the return value.
                    bool result = this.m_list.Remove(item);

                    Isa95Base isaItem = item as Isa95Base;

                    if (isaItem != null)
                    {
                        //the item no longer belongs to this list, so its parent collection is cleared
                        isaItem.SetParentCollection(null);
                    }

                    if (this.ListRemoved != null)
                    {
                        this.ListRemoved(this, new ListChangeArgs(new CMVariant(item), nParentVersion));
                    }

                    //commit transaction
                    ts.Complete();

                    return result;
                }
            }
        }

        #endregion ICollection<T> Members

        #region IList Members

        int IList.Add(object value)
        {
            lock (this.m_lockObject)
            {
                this.Add((T)value);
                // Assumes the new item is last. The lock is reentrant, so Add can run inside it.
                return this.m_list.Count - 1;
            }
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // Always throws NotSupportedException from the typed indexer.
                this[index] = (T)value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the list is fixed size.
        /// </summary>
        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool Contains(object item)
        {
            return this.Contains((T)item);
        }

        public int IndexOf(object value)
        {
            return this.IndexOf((T)value);
        }

        public void Insert(int index, object value)
        {
            this.Insert(index, (T)value);
        }

        public void Remove(object item)
        {
            this.Remove((T)item);
        }

        #endregion IList Members

        #region IList Members (cont'd...)

        /// <summary>
        /// Gets a value indicating whether access to the list is synchronized (thread safe).
        /// </summary>
        public bool IsSynchronized
        {
            // Reports true because each member takes m_lockObject. Sequences of calls still need
            // SyncRoot.
            get { return true; }
        }

        /// <summary>
        /// Gets an object that can be used to synchronize access to the list.
        /// </summary>
        object ICollection.SyncRoot
        {
            get { return this.m_lockObject; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            lock (this.m_lockObject)
            {
                ((ICollection)this.m_list).CopyTo(array, index);
            }
        }

        int ICollection.Count
        {
            get { return this.Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return this.IsSynchronized; }
        }

        #endregion IList Members (cont'd...)

        #region IVector

        public object ParentObject
        {
            get
            {
                return this.Parent;
            }
        }


        IEnumerator IVector.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        object IVector.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // Always throws NotSupportedException, as the typed setter does.
                this[index] = (T)value;
            }
        }

        int IVector.Add(object value)
        {
            lock (this.m_lockObject)
            {
                this.Add((T)value);
                return this.m_list.Count - 1;
            }
        }
        #endregion
    }
}
