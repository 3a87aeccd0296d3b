using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Transactions;

namespace Cyretix.As.Oib.Common.Utilities.Transactions
{
    /// <summary>
    /// Base of the transactional collections. Outside a transaction (or when disabled) every access
    /// goes to the committed collection. Inside a transaction the first access locks the collection
    /// for that transaction, works on a copy of it and enlists; the copy becomes the committed
    /// collection when the transaction commits and is dropped when it rolls back.
    /// </summary>
    /// <typeparam name="C">The wrapped collection type.</typeparam>
    /// <typeparam name="T">The item type of the wrapped collection.</typeparam>
    [Serializable]
    public abstract class TransactionalCollection<C, T> : IEnumerable<T>, IEnlistmentNotification, ISerializable where C : IEnumerable<T>
    {
        #region members

        private readonly bool m_Enabled;

        private readonly TransactionalLock m_Lock = new TransactionalLock();

        /// <summary>
        /// The committed collection.
        /// </summary>
        private C m_Value;

        /// <summary>
        /// The copy the transaction that holds the lock works on.
        /// </summary>
        private C m_TemporaryValue;

        /// <summary>
        /// The transaction that holds the lock, or null.
        /// </summary>
        private Transaction m_CurrentTransaction;

        #endregion

        #region C'Tor

        protected TransactionalCollection(C collection) : this(collection, true) {}

        protected TransactionalCollection(C collection, bool bEnabled)
        {
            m_Value = collection;
            m_Enabled = bEnabled;
        }

        protected TransactionalCollection(SerializationInfo info, StreamingContext context)
        {
            m_Value = (C)info.GetValue("Value", typeof(C));
            m_Enabled = info.GetBoolean("Enabled");
        }

        #endregion C'Tor

        #region properties

        /// <summary>
        /// The collection the caller works on: the committed one outside a transaction, else the
        /// copy of the current transaction. Blocks while another transaction holds the collection.
        /// </summary>
        protected C Value
        {
            get
            {
                Transaction transaction = Transaction.Current;
                if (!m_Enabled || transaction == null)
                {
                    return m_Value;
                }

                m_Lock.Lock();
                lock (this)
                {
                    if (m_CurrentTransaction == null)
                    {
                        m_TemporaryValue = Clone(m_Value);
                        m_CurrentTransaction = transaction;
                        transaction.EnlistVolatile(this, EnlistmentOptions.None);
                    }
                    return m_TemporaryValue;
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// A deep copy of the collection, made by serialization.
        /// </summary>
        private static C Clone(C collection)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, collection);
                stream.Position = 0;
                return (C)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Ends the work of the current transaction, keeping its copy if <paramref name="commit"/>
        /// is set, and hands the collection on to the next waiting transaction.
        /// </summary>
        private void EndTransaction(bool commit, Enlistment enlistment)
        {
            lock (this)
            {
                if (commit)
                {
                    m_Value = m_TemporaryValue;
                }
                m_TemporaryValue = default(C);
                m_CurrentTransaction = null;
            }
            m_Lock.Unlock();
            enlistment.Done();
        }

        #endregion

        #region IEnlistmentNotification

        void IEnlistmentNotification.Prepare(PreparingEnlistment preparingEnlistment)
        {
            preparingEnlistment.Prepared();
        }

        void IEnlistmentNotification.Commit(Enlistment enlistment)
        {
            EndTransaction(true, enlistment);
        }

        void IEnlistmentNotification.Rollback(Enlistment enlistment)
        {
            EndTransaction(false, enlistment);
        }

        void IEnlistmentNotification.InDoubt(Enlistment enlistment)
        {
            EndTransaction(false, enlistment);
        }

        #endregion

        #region IEnumerable, ISerializable

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return Value.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Value.GetEnumerator();
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Value", m_Value);
            info.AddValue("Enabled", m_Enabled);
        }

        #endregion
    }
}
