/*
 * Wraps a Stack<T> in the transactional base type and forwards the usual stack operations to the
 * base's Value property. Constructors build the stack empty, from a sequence or with a capacity,
 * and pass it to the base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.Common.Utilities.Transactions
{
    [Serializable]
    public class TransactionalStack<T> : TransactionalCollection<Stack<T>, T>, ICollection, IEnumerable
    {
        #region C'Tor

        /// <summary>
        /// Chains to the capacity constructor with 0, so the stack starts with no allocated slots.
        /// </summary>
        public TransactionalStack() : this(0) {}

        public TransactionalStack(bool bEnabled) : this(0, bEnabled) { }

        /// <summary>
        /// Items are pushed in enumeration order, so the last one ends up on top: [1, 2, 3] gives
        /// Pop() == 3.
        /// </summary>
        public TransactionalStack(IEnumerable<T> collection) : base(new Stack<T>(collection)) {}

        public TransactionalStack(IEnumerable<T> collection, bool bEnabled) : base(new Stack<T>(collection), bEnabled) {}

        public TransactionalStack(int capacity) : base(new Stack<T>(capacity)) {}
        
        public TransactionalStack(int capacity, bool bEnabled) : base(new Stack<T>(capacity), bEnabled) {}

        protected TransactionalStack(SerializationInfo info, StreamingContext context) : base(info, context) {}

        #endregion C'Tor

        #region Overloads

        public void Push(T item)
        {
            Value.Push(item);
        }

        public T Pop()
        {
            // Pop and Peek throw InvalidOperationException on an empty stack, so check Count
            // first.
            return Value.Pop();
        }
        
        public void Clear()
        {
            Value.Clear();
        }

        public bool Contains(T item)
        {
            return Value.Contains(item);
        }

        public int Count
        {
            get
            {
                return Value.Count;
            }
        }

        public T Peek()
        {
            return Value.Peek();
        }

        public T[] ToArray()
        {
            // Returns a copy ordered from top to bottom, the reverse of push order.
            return Value.ToArray();
        }

        public void TrimExcess()
        {
            Value.TrimExcess();
        }

        void ICollection.CopyTo(Array array, int arrayIndex)
        {
            #pragma warning disable 420
            ((ICollection)Value).CopyTo(array, arrayIndex);
            #pragma warning restore 420
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            Value.CopyTo(array, arrayIndex);
        }

        public bool IsSynchronized
        {
            get
            {
                // Always reports false. Unlike the dictionary wrappers, SyncRoot below returns
                // this wrapper rather than the inner stack's sync object, so locks on it do not
                // serialize with code locking the Stack<T>'s own SyncRoot.
                return false;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        public Stack<T>.Enumerator GetEnumerator()
        {
            // Struct enumerator walking from top to bottom; pushing or popping mid-loop makes
            // MoveNext throw InvalidOperationException.
            return Value.GetEnumerator();
        }

        #endregion Overloads
    }
}
