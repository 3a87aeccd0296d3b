/*
 * Defines the event arguments for set changes and an unordered set of items that belongs to a
 * parent object identified by OID. The set is backed by a dictionary whose keys are the members.
 * Reads and the internal changes take the session-wide lock, and enumeration and Values work on
 * copies. The public Add, Remove and Clear open a transaction scope, read the parent's version and
 * raise a before event. They then change the set through the internal method, raise an after event
 * and complete the scope. AddAll and RemoveAll repeat the single-item calls.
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
    /// <summary>
    /// Carries the changed item and the parent's version read before the change. The version-only
    /// constructor, used for clearing, leaves Object null.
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

    [Serializable]
    public class SetProxy<T> : MarshalByRefObject, ICollection, ICollection<T>, ISet
    {
        internal readonly int ParentOID;

        #region SetEvents

        public event SetChangeEvent SetAdding;

        public event SetChangeEvent SetAdded;

        public event SetChangeEvent SetRemoving;

        public event SetChangeEvent SetRemoved;

        public event SetChangeEvent SetClearing;

        public event SetChangeEvent SetCleared;

        private object LockObject { get; set; }

        #endregion SetEvents

        /// <summary>
        /// Only the keys matter, and every value is default(T). Membership follows T's Equals and
        /// GetHashCode.
        /// </summary>
        private readonly Dictionary<T, T> _items = new Dictionary<T, T>();

        internal SetProxy(PersistBase parent)
        {
            ParentOID = parent.OID;
        }

        /// <summary>
        /// Use this funtion only in controller maintenance.
        /// It is not threadsafe since the item retrieved can be removed
        /// from the setProxy before the function ends and returns the 
        /// object.
        /// </summary>
        /// <param name="ItemIndex"></param>
        /// <returns></returns>
        public T this[int ItemIndex]
        {
            get
            {
                lock (Session.CurrentSession.LockObject)
                {
                    // Walks the key enumerator up to the position, so the order is the
                    // dictionary's enumeration order. A negative index passes the check, never
                    // matches i and falls through to default(T), as does an index at or past
                    // Count.
                    if (ItemIndex < _items.Keys.Count)
                    {
                        IEnumerator<T> Enumerator = _items.Keys.GetEnumerator();
                        Enumerator.Reset();
                        for (int i = 0; i < _items.Keys.Count; i++)
                        {
                            Enumerator.MoveNext();
                            if (i == ItemIndex)
                            {
                                return Enumerator.Current;
                            }
                        }
                    }
                    return default(T);
                }
            }
        }

        #region Set Methods

        /// <summary>
        /// Adding an item to the set. 
        /// </summary>
        /// <param name="item"></param>
        public bool Add(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    int iStaVersion = Parent.Version;

                    //if already there - return false;
                    //don't overwrite old entry

                    if (_items.ContainsKey(item))
                    {
                        return false;
                    }


                    SetAdding?.Invoke(this, new SetChangeArgs(item, iStaVersion));

                    AddInternal(item);

                    SetAdded?.Invoke(this, new SetChangeArgs(item, iStaVersion));

                    scope.Complete();
                    return true;
                }
            }
        }

        internal void AddInternal(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                // Dictionary.Add throws ArgumentException for a key that is already present, so
                // direct callers must ensure the item is absent.
                _items.Add(item, default(T));
            }
        }

        internal bool RemoveInternal(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                // Returns false when the item is not a member.
                return _items.Remove(item);
            }
        }

        private Dictionary<T, T> GetClonedSnapShot()
        {
            lock (Session.CurrentSession.LockObject)
            {
                return new Dictionary<T, T>(_items);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            lock (Session.CurrentSession.LockObject)
            {
                // The enumerator runs over a snapshot of the keys taken under the lock, so a
                // change during iteration does not affect it.
                return GetClonedSnapShot().Keys.GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            lock (Session.CurrentSession.LockObject)
            {
                return GetClonedSnapShot().Keys.GetEnumerator();
            }
        }

        public bool Add(object key)
        {
            // A value that is not a T throws InvalidCastException.
            return Add((T)key);
        }

        public bool AddAll(ICollection coll)
        {
            var returnValue = false;
            foreach (T obj in coll)
            {
                // True when at least one item was newly added. Example: with {A}, AddAll([A,B])
                // gives false | true = true. Each item gets its own scope and events.
                returnValue |= Add(obj);
            }
            return returnValue;
        }

        public bool Contains(object element)
        {
            return Contains((T)element);
        }

        public bool ContainsAll(ICollection coll)
        {
            lock (Session.CurrentSession.LockObject)
            {
                var returnValue = true;
                foreach (T obj in coll)
                {
                    // The &= keeps looping past a miss, and an empty collection yields true.
                    returnValue &= _items.ContainsKey(obj);
                }
                return returnValue;
            }
        }

        public void Clear()
        {
            using (var scope = TransactionCache.CreateNewScope())
            {
                int staVersion = Parent.Version;

                // Both events are raised even when the set is already empty.
                SetClearing?.Invoke(this, new SetChangeArgs(staVersion));

                ClearInternal();

                SetCleared?.Invoke(this, new SetChangeArgs(staVersion));
                scope.Complete();
            }
        }

        internal void ClearInternal()
        {
            lock (Session.CurrentSession.LockObject)
            {
                _items.Clear();
            }
        }

        internal CMVariant[] ToCMVariantArray()
        {
            // Converts a copy of the keys, so the set can change while the CMVariants are built.
            var clonedSnapShot = GetClonedSnapShot().Keys;

            var cmVariantList = new List<CMVariant>(clonedSnapShot.Count);

            foreach (var item in clonedSnapShot)
            {
                cmVariantList.Add(new CMVariant(item));
            }
            return cmVariantList.ToArray();
        }

        public bool RemoveAll(ICollection coll)
        {
            lock (Session.CurrentSession.LockObject)
            {
                var returnValue = false;
                foreach (T obj in coll)
                {
                    // The lock is held for the whole loop, and each Remove re-enters it. The
                    // result is true if any item was removed.
                    returnValue |= Remove(obj);
                }
                return returnValue;
            }
        }

        public bool Remove(object obj)
        {
            return Remove((T)obj);
        }

        #endregion Set Methods

        public bool IsEmpty => Count == 0;

        #region ICollection Members

        public int Count
        {
            get
            {
                lock (Session.CurrentSession.LockObject)
                {
                    return _items.Count;
                }
            }
        }

        public void CopyTo(Array array, int index)
        {
            lock (Session.CurrentSession.LockObject)
            {
                ((ICollection)_items.Keys).CopyTo(array, index);
            }
        }

        public bool IsSynchronized
        {
            get { return true; }
        }

        public object SyncRoot
        {
            get { return Session.CurrentSession.LockObject; }
        }

        void ICollection<T>.Add(T item)
        {
            Add(item);
        }

        public bool Contains(T item)
        {
            // A null check comes first because Dictionary.ContainsKey throws ArgumentNullException
            // on a null key.
            if (item == null)
            {
                return false;
            }
            lock (Session.CurrentSession.LockObject)
            {
                return _items.ContainsKey(item);
            }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            lock (Session.CurrentSession.LockObject)
            {
                _items.Keys.CopyTo(array, arrayIndex);
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(T item)
        {
            using (var scope = TransactionCache.CreateNewScope())
            {
                int staVersion = Parent.Version;

                // The events are raised whether or not the item is a member; the returned value
                // tells whether it was removed.
                SetRemoving?.Invoke(this, new SetChangeArgs(item, staVersion));

                var returnValue = RemoveInternal(item);

                SetRemoved?.Invoke(this, new SetChangeArgs(item, staVersion));
                scope.Complete();
                return returnValue;

            }
        }

        #endregion ICollection Members

        public T[] Values
        {
            get
            {
                lock (Session.CurrentSession.LockObject)
                {
                    // A copy of the keys in enumeration order, safe to keep after the lock is
                    // released.
                    return _items.Keys.ToArray();
                }
            }
        }

        /// <summary>
        /// Resolved through the object cache on each access; an OID of 0 gives null.
        /// </summary>
        public PersistBase Parent => ParentOID != 0 ? Session.CurrentSession.ObjectCache.GetPersistBase(ParentOID, false) : null;
    }
}
