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
    /// <summary>
    /// Event data for SetProxy changes. Object is null for clear events, and OldVersion is the
    /// parent version read before the change.
    /// </summary>
    [Serializable()]
    public class SetChangeArgs
    {
        public SetChangeArgs(int nOldVersion)
        {
            this.OldVersion = nOldVersion;
        }

        public SetChangeArgs(object obj, int nOldVersion)
        {
            this.Object = obj;
            this.OldVersion = nOldVersion;
        }

        public object Object { get; }

        public int OldVersion { get; }
    }

    /// <summary>
    /// Represents a collection of child objects.
    /// </summary>
    /// <typeparam name="T">The type of object in the list.</typeparam>
    [Serializable()]
    public class SetProxy<T> : MarshalByRefObject, ICollection, IEnumerable, ICollection<T>, ISet
    {
        #region Events

        public event SetChangeEvent SetAdding;

        public event SetChangeEvent SetAdded;

        public event SetChangeEvent SetRemoving;

        public event SetChangeEvent SetRemoved;

        public event SetChangeEvent SetClearing;

        public event SetChangeEvent SetCleared;

        #endregion Events

        #region fields

        /// <summary>
        /// Used as a set. Only the keys matter and values are always default(T), so membership
        /// follows T's equality and hash code.
        /// </summary>
        private readonly Dictionary<T, T> m_Items = new Dictionary<T, T>();

        private readonly object m_lockObject = new object();

        internal readonly int m_nParentOID;

        #endregion fields

        #region Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        internal SetProxy(PersistBase parent)
        {
            this.m_nParentOID = parent.OID;
        }

        #endregion Constructors

        /// <summary>
        /// Positional access walks the key enumeration, so it costs O(n) and the order is whatever
        /// the Dictionary yields. An index at or past Count returns default(T) instead of throwing,
        /// and so does a negative index because MoveNext never matches.
        /// </summary>
        public T this[int ItemIndex]
        {
            get
            {
                lock (this.m_lockObject)
                {
                    if (ItemIndex < m_Items.Keys.Count)
                    {
                        IEnumerator<T> nEnumerator = m_Items.Keys.GetEnumerator();
                        nEnumerator.Reset();
                        for (int i = 0; i < m_Items.Keys.Count; i++)
                        {
                            nEnumerator.MoveNext();
                            if (i == ItemIndex)
                            {
                                return nEnumerator.Current;
                            }
                        }
                    }
                    return default(T);
                }
            }
        }

        public bool Add(T item)
        {
            lock (this.m_lockObject)
            {
                using (var ts = TransactionCache.CreateNewScope())
                {
                    // The parent version is read before the duplicate check, so a null Parent
                    // throws a NullReferenceException even for a duplicate.
                    int nParentVersion = this.Parent.Version;

                    if (this.m_Items.ContainsKey(item))
                    {
                        // Returning here leaves the scope without Complete, so the transaction
                        // scope is disposed without committing and no events fire.
                        return false;
                    }

                    if (this.SetAdding != null)
                    {
                        this.SetAdding(this, new SetChangeArgs(item, nParentVersion));
                    }

                    this.AddInternal(item);

                    if (this.SetAdded != null)
                    {
                        this.SetAdded(this, new SetChangeArgs(item, nParentVersion));
                    }

                    //commit transaction
                    ts.Complete();

                    return true;
                }
            }
        }

        internal void AddInternal(T item)
        {
            lock (this.m_lockObject)
            {
                // Throws ArgumentException on a duplicate key. Add checks for duplicates first,
                // but direct internal callers must do the same.
                this.m_Items.Add(item, default(T));
            }
        }

        internal bool RemoveInternal(T item)
        {
            lock (this.m_lockObject)
            {
                return this.m_Items.Remove(item);
            }
        }

        private Dictionary<T, T> GetClonedSnapShot()
        {
            lock (this.m_lockObject)
            {
                return new Dictionary<T, T>(this.m_Items);
            }
        }

        #region IEnumerable<T> Members

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            // Returns an enumerator over a snapshot of the keys taken under the lock, so a change
            // made during enumeration does not affect it.
            lock (this.m_lockObject)
            {
                return GetClonedSnapShot().Keys.GetEnumerator();
            }
        }

        #endregion IEnumerable<T> Members

        #region IEnumerable Member

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            lock (this.m_lockObject)
            {
                return GetClonedSnapShot().Keys.GetEnumerator();
            }
        }

        #endregion IEnumerable Member

        #region ISet Members

        public bool Add(object key)
        {
            return this.Add((T)key);
        }

        /// <summary>
        /// Add all contained items.
        /// </summary>
        /// <param name="coll"></param>
        /// <returns></returns>
        public bool AddAll(ICollection coll)
        {
            bool nResult = false;
            foreach (T value in coll)
            {
                // Each item runs its own Add with its own transaction scope and events. The result
                // is true if any item was new.
                nResult |= this.Add(value);
            }
            return nResult;
        }

        public bool Contains(object element)
        {
            return this.Contains((T)element);
        }

        /// <summary>
        /// Determine if all items are contained.
        /// </summary>
        /// <param name="coll"></param>
        /// <returns></returns>
        public bool ContainsAll(ICollection coll)
        {
            lock (this.m_lockObject)
            {
                bool nResult = true;

                foreach (T value in coll)
                {
                    // Does not stop early. An empty coll returns true.
                    nResult &= this.m_Items.ContainsKey(value);
                }
                return nResult;
            }
        }

        /// <summary>
        /// Unlike Add, this does not hold m_lockObject across the events, so another thread can
        /// change the set between SetClearing and the clear.
        /// </summary>
        public void Clear()
        {
            using (var ts = TransactionCache.CreateNewScope())
            {
                int nParentVersion = this.Parent.Version;

                if (this.SetClearing != null)
                {
                    this.SetClearing(this, new SetChangeArgs(nParentVersion));
                }

                this.ClearInternal();

                if (this.SetCleared != null)
                {
                    this.SetCleared(this, new SetChangeArgs(nParentVersion));
                }

                //commit transaction
                ts.Complete();
            }
        }

        internal void ClearInternal()
        {
            lock (this.m_lockObject)
            {
                this.m_Items.Clear();
            }
        }

        /// <summary>
        /// Only supported for lists of objects.
        /// Convert the list of objects to a list of CMVariants.
        /// </summary>
        /// <returns>List of CMVariants - if hashtable does not contain entries, list will be empty.</returns>
        internal CMVariant[] ToCMVariantArray()
        {
            // Takes the keys of a snapshot, so conversion runs outside the lock.
            Dictionary<T, T>.KeyCollection copy = GetClonedSnapShot().Keys;
            List<CMVariant> newItems = new List<CMVariant>(copy.Count);
            foreach (T item in copy)
            {
                newItems.Add(new CMVariant(item));
            }
            return newItems.ToArray();
        }

        /// <summary>
        /// Remove all entries contained in coll.
        /// </summary>
        /// <param name="coll"></param>
        /// <returns>true when list changes.</returns>
        public bool RemoveAll(ICollection coll)
        {
            // Holds the lock across the loop. Remove does not take the lock itself, and
            // RemoveInternal re-enters it.
            lock (this.m_lockObject)
            {
                bool nResult = false;
                foreach (object obj in coll)
                {
                    nResult |= this.Remove(obj);
                }
                return nResult;
            }
        }

        public bool Remove(object obj)
        {
            return this.Remove((T)obj);
        }

        public bool IsEmpty
        {
            get
            {
                return Count == 0;
            }
        }

        #endregion ISet Members

        #region ICollection Member

        /// <summary>
        /// Gets the total number of entries in the list.
        /// </summary>
        public int Count
        {
            get
            {
                lock (this.m_lockObject)
                {
                    return this.m_Items.Count;
                }
            }
        }

        /// <summary>
        /// Copies the elements of the ICollection to an Array, starting at a particular Array index.
        /// </summary>
        /// <param name="array">The one-dimensional Array that is the destination of the elements copied from ICollection. The Array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in array at which copying begins.</param>
        public void CopyTo(Array array, int index)
        {
            lock (this.m_lockObject)
            {
                ((ICollection)this.m_Items.Keys).CopyTo(array, index);
            }
        }

        /// <summary>
        /// Gets a value indicating whether access to the list is synchronized (thread safe).
        /// </summary>
        public bool IsSynchronized
        {
            get { return true; }
        }

        /// <summary>
        /// Gets an object that can be used to synchronize access to the list.
        /// </summary>
        public object SyncRoot
        {
            get { return this.m_lockObject; }
        }

        #endregion ICollection Member

        #region ICollection<T> Member

        void ICollection<T>.Add(T item)
        {
            this.Add(item);
        }

        /// <summary>
        /// Determines whether the list contains a specific value.
        /// </summary>
        /// <param name="item">The object to locate in the list.</param>
        public bool Contains(T item)
        {
            lock (this.m_lockObject)
            {
                return this.m_Items.ContainsKey(item);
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
                this.m_Items.Keys.CopyTo(array, arrayIndex);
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
        /// Removes the first occurrence of a specific object from the list.
        /// </summary>
        /// <param name="item">The object to remove from the list.</param>
        public bool Remove(T item)
        {
            // Events fire even when the item is absent. There is no null-Parent check, so a
            // missing parent throws a NullReferenceException.
            using (var ts = TransactionCache.CreateNewScope())
            {
                int nParentVersion = this.Parent.Version;

                if (this.SetRemoving != null)
                {
                    this.SetRemoving(this, new SetChangeArgs(item, nParentVersion));
                }

                bool result = this.RemoveInternal(item);

                if (this.SetRemoved != null)
                {
                    this.SetRemoved(this, new SetChangeArgs(item, nParentVersion));
                }

                //commit transaction
                ts.Complete();

                return result;
            }
        }

        #endregion ICollection<T> Member

        #region ICollection Member

        public T[] Values
        {
            get
            {
                lock (this.m_lockObject)
                {
                    return this.m_Items.Keys.ToArray();
                }
            }
        }

        /// <summary>
        /// The parent PersistBase object this list is merely a property of.
        /// </summary>
        public PersistBase Parent
        {
            get
            {
                // Mirrors ListProxy: the parent is looked up by OID in the session cache, and an
                // OID of 0 gives null.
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

        #endregion ICollection Member
    }
}
