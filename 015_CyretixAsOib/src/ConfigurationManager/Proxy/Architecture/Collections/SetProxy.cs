/*
 * Keeps an unordered set of T as the keys of a dictionary and ties it to a persisted parent object
 * through the parent's OID. Reads and copies run under the current session's lock object. Public
 * Add, Remove and Clear each run inside a new transaction scope and raise a before-event and an
 * after-event that carry the parent's version. The internal methods change the contents without
 * scopes or events. Enumeration and the variant export work on a copy of the dictionary taken
 * under the lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Common.Interfaces;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    [Serializable]
    public class SetProxy<T> : MarshalByRefObject, ICollection, IEnumerable, ICollection<T>, IEnumerable<T>, ISet
    {
        #region private variables

        /// <summary>
        /// Only the keys hold members of the set; every stored value is default(T).
        /// </summary>
        private readonly Dictionary<T, T> _items = new Dictionary<T, T>();

        /// <summary>
        /// Holds the parent's OID, not the parent itself, so Parent looks the object up in the
        /// session cache on each access.
        /// </summary>
        internal readonly int ParentOID;

        #endregion

        #region Events

        #region Set

        /// <summary>
        /// Raised with this set as sender; the Adding, Removing and Clearing events fire before the
        /// change and the others fire after it.
        /// </summary>
        public event SetChangeEvent SetAdding;
        public event SetChangeEvent SetAdded;
        public event SetChangeEvent SetRemoving;
        public event SetChangeEvent SetRemoved;
        public event SetChangeEvent SetClearing;
        public event SetChangeEvent SetCleared;

        #endregion

        #endregion

        #region Properties

        private Object LockObject { get; set; }

        #endregion

        /// <summary>
        /// Captures only parent.OID, so the set keeps no reference to the parent.
        /// </summary>
        internal SetProxy(PersistBase parent)
        {
            ParentOID = parent.OID;
        }

        public T this[int ItemIndex]
        {
            get
            {
                using (new Log4NetRuntimeContextScope("this[int ItemIndex]"))
                {
                    lock (Session.CurrentSession.LockObject)
                    {
                        // A negative or too-large index matches no position in the loop below and
                        // ends at default(T).
                        if (ItemIndex < _items.Keys.Count)
                        {
                            IEnumerator<T> en = _items.Keys.GetEnumerator();
                            en.Reset();

                            // Walks the keys in dictionary order to the requested position; with
                            // keys {a, b, c}, index 1 stops on the second MoveNext and returns b.
                            for (var i = 0; i < _items.Keys.Count; i++)
                            {
                                en.MoveNext();

                                if (i == ItemIndex)
                                    return en.Current;
                            }
                        }

                        return default(T);
                    }
                }
            }
        }

        #region IEnumerable<T> Members

        public bool Add(T item)
        {
            using (new Log4NetRuntimeContextScope("Add"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    using (var scope = TransactionCache.CreateNewScope())
                    {
                        // The version is read once, so both events report the same value even if a
                        // handler changes the parent.
                        int version = Parent.Version;

                        // A duplicate returns false before any event is raised or the scope is
                        // completed, so a rejected add notifies nobody.
                        if (_items.ContainsKey(item))
                            return false;
                        if (SetAdding != null)
                            SetAdding(this, new SetChangeArgs(item, version));

                        AddInternal(item);

                        if (SetAdded != null)
                            SetAdded(this, new SetChangeArgs(item, version));

                        // Reached only if no handler threw; an exception leaves the scope disposed
                        // without completion.
                        scope.Complete();
                        return true;
                    }
                }
            }
        }


        /// <summary>
        /// Dictionary.Add throws on a key that is already present, so callers must rule out
        /// duplicates first.
        /// </summary>
        internal void AddInternal(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                _items.Add(item, default(T));
            }
        }

        /// <summary>
        /// Returns false when the item is absent.
        /// </summary>
        internal bool RemoveInternal(T item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return _items.Remove(item);
            }
        }

        /// <summary>
        /// The copy lets callers iterate without holding the lock and without being invalidated by
        /// later changes to _items.
        /// </summary>
        private Dictionary<T, T> GetClonedSnapShot()
        {
            lock (Session.CurrentSession.LockObject)
            {
                return new Dictionary<T, T>(_items);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            using (new Log4NetRuntimeContextScope("GetEnumerator"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    // The enumerator runs over a snapshot of the keys taken under the lock, so a
                    // change during iteration does not affect it.
                    return GetClonedSnapShot().Keys.GetEnumerator();
                }
            }
        }

        /// <summary>
        /// Uses the same snapshot as the generic enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            using (new Log4NetRuntimeContextScope("GetEnumerator"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    return GetClonedSnapShot().Keys.GetEnumerator();
                }
            }
        }

        #endregion

        #region ISet Members

        public bool Add(object key)
        {
            // Throws InvalidCastException if key is not a T.
            return Add((T) key);
        }

        public bool AddAll(ICollection coll)
        {
            var changed = false;
            // The |= does not short-circuit, so every element is offered to Add, each in its own
            // scope; with {a} and input [a, b], the result is false | true = true.
            foreach (T t in coll)
                changed |= Add(t);

            return changed;
        }

        public bool Contains(object element)
        {
            return Contains((T) element);
        }

        public bool ContainsAll(ICollection coll)
        {
            using (new Log4NetRuntimeContextScope("ContainsAll"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    var res = true;
                    // The &= does not short-circuit, so every element is checked; an empty
                    // collection yields true.
                    foreach (T t in coll)
                        res &= _items.ContainsKey(t);

                    return res;
                }
            }
        }

        public void Clear()
        {
            using (new Log4NetRuntimeContextScope("Clear"))
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    int version = Parent.Version;

                    // Both clear events fire even when the set is already empty.
                    if (SetClearing != null)
                        SetClearing(this, new SetChangeArgs(version));

                    ClearInternal();

                    if (SetCleared != null)
                        SetCleared(this, new SetChangeArgs(version));

                    scope.Complete();
                }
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
            // Works from a snapshot, so the lock is released before each CMVariant is built.
            Dictionary<T, T>.KeyCollection keys = GetClonedSnapShot().Keys;

            var lst = new List<CMVariant>(keys.Count);

            foreach (T item in keys)
            {
                lst.Add(new CMVariant(item));
            }

            return lst.ToArray();
        }


        public bool RemoveAll(ICollection coll)
        {
            using (new Log4NetRuntimeContextScope("RemoveAll"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    var changed = false;
                    // The session lock is held across all removals; each element is cast to T by
                    // Remove(object).
                    foreach (Object t in coll)
                        changed |= Remove(t);
                    return changed;
                }
            }
        }

        public bool Remove(object obj)
        {
            return Remove((T) obj);
        }

        public bool IsEmpty
        {
            // Goes through Count, so the check takes the session lock.
            get { return Count == 0; }
        }

        #endregion

        #region ICollection Members

        public int Count
        {
            get
            {
                using (new Log4NetRuntimeContextScope("Count"))
                {
                    lock (Session.CurrentSession.LockObject)
                    {
                        return _items.Count;
                    }
                }
            }
        }

        public void CopyTo(Array array, int index)
        {
            using (new Log4NetRuntimeContextScope("CopyTo(Array array, int index)"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    ((ICollection) _items.Keys).CopyTo(array, index);
                }
            }
        }

        public bool IsSynchronized
        {
            // Reports true because every member that reads _items directly takes the session lock.
            get { return true; }
        }

        public object SyncRoot
        {
            // Returns the same object this class locks on, so outside code can lock it to keep
            // several calls consistent.
            get { return Session.CurrentSession.LockObject; }
        }

        #endregion

        #region ICollection<T> Members

        void ICollection<T>.Add(T item)
        {
            // Discards the bool from Add, so a duplicate is silently ignored.
            Add(item);
        }

        public bool Contains(T item)
        {
            using (new Log4NetRuntimeContextScope("Contains"))
            {
                // Dictionary.ContainsKey throws on a null key, so null is answered with false here
                // first.
                if (item == null)
                    return false;

                lock (Session.CurrentSession.LockObject)
                {
                    return _items.ContainsKey(item);
                }
            }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            using (new Log4NetRuntimeContextScope("CopyTo(T[] array, int arrayIndex)"))
            {
                lock (Session.CurrentSession.LockObject)
                {
                    _items.Keys.CopyTo(array, arrayIndex);
                }
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(T item)
        {
            using (new Log4NetRuntimeContextScope("Remove"))
            {
                using (var scope = TransactionCache.CreateNewScope())
                {
                    int version = Parent.Version;

                    // Both remove events fire whether or not the item is present; only the return
                    // value shows whether anything was removed.
                    if (SetRemoving != null)
                        SetRemoving(this, new SetChangeArgs(item, version));

                    bool retVal = RemoveInternal(item);

                    if (SetRemoved != null)
                        SetRemoved(this, new SetChangeArgs(item, version));

                    scope.Complete();

                    return retVal;
                }
            }
        }

        public T[] Values
        {
            get
            {
                using (new Log4NetRuntimeContextScope("Values"))
                {
                    lock (Session.CurrentSession.LockObject)
                    {
                        // Returns a new array, so callers may change it without affecting the set.
                        return _items.Keys.ToArray();
                    }
                }
            }
        }

        /// <summary>
        ///     Returns the parent of this SetProxy.
        /// </summary>
        public PersistBase Parent
        {
            get
            {
                using (new Log4NetRuntimeContextScope("Parent"))
                {
                    // An OID of 0 means no parent and yields null without touching the object
                    // cache.
                    return ParentOID == 0
                        ? null
                        : Session.CurrentSession.ObjectCache.GetPersistBase(ParentOID, false);
                }
            }
        }

        #endregion
    }
}
