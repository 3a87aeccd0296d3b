/*
 * Keeps a set of T as the keys of a dictionary whose values are never used, and every read or
 * write of that dictionary takes one lock object. Public Add, Remove and Clear each follow the
 * same steps. They open a scope from TransactionCache, read the parent's Version and raise a
 * before-event. They then change the items through the matching internal method, raise an
 * after-event with the same old version and complete the scope. The internal methods change the
 * items with no events and no scope. The parent is held only by its OID and is looked up again on
 * each access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
	/// <summary>
	/// The goal of the SetProxy class is to retain the data collection over proxy boundaries.
	/// </summary>
	/// <typeparam name="T">BusinessProxy object type used to fill the collection.</typeparam>
	[Serializable]
	public class SetProxy<T> :
        MarshalByRefObject, ICollection, ICollection<T>, ISet
	{

		#region Construction

		/// <summary>
		/// OID of the owning object; zero means the set has no parent and Parent returns null.
		/// </summary>
		internal readonly int m_nParentOID;

		internal SetProxy( PersistBase parent )
		{
			m_nParentOID = parent.OID;
		}

		#endregion


		#region Implementation

		/// <summary>
		/// Walks the key enumerator up to the index, so the order is the dictionary's key order.
		/// With three keys, index 2 returns after three MoveNext calls, while index 3 or a negative
		/// index returns default(T).
		/// </summary>
		public T this[ int ItemIndex ]
		{
			get
			{
				lock( m_lockObject )
				{
					if ( ItemIndex < m_Items.Keys.Count )
					{
						IEnumerator<T> Ie = (IEnumerator<T>) m_Items.Keys.GetEnumerator();
						Ie.Reset();
						for ( int i = 0 ; i < m_Items.Keys.Count ; ++i )
						{
							Ie.MoveNext();
							if ( i == ItemIndex )
							{
								return (T) Ie.Current;
							}
						}
					}
					return default( T );
				}
			}
		}

		public event SetChangeEvent SetAdding;
		public event SetChangeEvent SetAdded;
		public event SetChangeEvent SetRemoving;
		public event SetChangeEvent SetRemoved;
		public event SetChangeEvent SetClearing;
		public event SetChangeEvent SetCleared;

		/// <summary>
		/// Only the keys hold the members; each value is stored as default(T).
		/// </summary>
		private readonly Dictionary< T, T > m_Items =
			new Dictionary< T, T >();

		private readonly object m_lockObject = new object();

		/// <summary>
		/// An item already present returns false before any event is raised. Otherwise handlers see
		/// SetAdding before the item is stored and SetAdded after, both with the version read
		/// before the change.
		/// </summary>
		public bool Add( T item )
		{
			lock ( m_lockObject )
			{
				using ( TransactionScope objTransactionScope = TransactionCache.CreateNewScope() )
				{
					int nOldVersion = Parent.Version;
					if ( m_Items.ContainsKey( item ) )
					{
						return false;
					}
					if ( SetAdding != null )
					{
						SetAdding( this, new SetChangeArgs( item, nOldVersion ) );
					}
					AddInternal( item );
					if ( SetAdded != null )
					{
						SetAdded( this, new SetChangeArgs( item, nOldVersion ) );
					}
					objTransactionScope.Complete();
					return true;
				}
			}
		}

		/// <summary>
		/// Dictionary.Add throws on a duplicate key, so callers must check membership first, as Add
		/// does.
		/// </summary>
		internal void AddInternal( T item )
		{
			lock ( m_lockObject )
			{
				m_Items.Add( item, default( T ) );
			}
		}

		internal bool RemoveInternal( T item )
		{
			lock ( m_lockObject )
			{
				return m_Items.Remove( item );
			}
		}

		/// <summary>
		/// Copies the items so callers can iterate over or convert them after the lock is released.
		/// </summary>
		private Dictionary< T, T > GetClonedSnapShot()
		{
			lock ( m_lockObject )
			{
				return new Dictionary< T, T >( m_Items );
			}
		}

		/// <summary>
		/// The enumerator runs over a snapshot of the keys taken under the lock, so a change during
		/// iteration does not affect it.
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			lock ( m_lockObject )
			{
                return GetClonedSnapShot().Keys.GetEnumerator();
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			lock ( m_lockObject )
			{
				return GetClonedSnapShot().Keys.GetEnumerator();
			}
		}

		#endregion


		#region ICollection Members

		public bool Add( object key )
		{
			return Add( (T) key );
		}

		/// <summary>
		/// Each item goes through Add with its own events and scope. The result is true if at least
		/// one item was new, and an item that is not a T throws on the cast.
		/// </summary>
		public bool AddAll( ICollection coll )
		{
			bool bResult = false;
			foreach ( object obj in coll )
			{
				T typedObj = (T) obj;
				bResult |= Add( typedObj );
			}
			return bResult;
		}

		public bool Contains( object element )
		{
			return Contains( (T) element );
		}

		/// <summary>
		/// An empty collection yields true.
		/// </summary>
		public bool ContainsAll( ICollection coll )
		{
			lock ( m_lockObject )
			{
				bool bResult = true;
				foreach ( object obj in coll )
				{
					T typedObj = (T) obj;
					bResult &= m_Items.ContainsKey( typedObj );
				}
				return bResult;
			}
		}

		/// <summary>
		/// The clearing and cleared events carry no object, only the version read before the
		/// change.
		/// </summary>
		public void Clear()
		{
			using ( TransactionScope objTransactionScope = TransactionCache.CreateNewScope() )
			{
				int nOldVersion = Parent.Version;
				if ( SetClearing != null )
				{
					SetClearing( this, new SetChangeArgs( nOldVersion ) );
				}

				ClearInternal();

				if ( SetCleared != null )
				{
					SetCleared( this, new SetChangeArgs( nOldVersion ) );
				}
				objTransactionScope.Complete();
			}
		}

		internal void ClearInternal()
		{
			lock ( m_lockObject )
			{
				m_Items.Clear();
			}
		}

		/// <summary>
		/// Built from a snapshot, so the lock is not held while the variants are made.
		/// </summary>
		internal CMVariant[] ToCMVariantArray()
		{
			Dictionary< T, T >.KeyCollection keysCollection = GetClonedSnapShot().Keys;
			List< CMVariant > variantList = new List< CMVariant >( keysCollection.Count );
			foreach ( object obj in keysCollection )
			{
                variantList.Add(new CMVariant(obj));
			}
			return variantList.ToArray();
		}

		/// <summary>
		/// Holds the lock across the loop. The lock is reentrant, so each Remove can take it again.
		/// Returns true if any item was removed.
		/// </summary>
		public bool RemoveAll( ICollection coll )
		{
			lock ( m_lockObject )
			{
				bool bResult = false;
				foreach ( object obj in coll )
				{
					bResult |= Remove( obj );
				}
				return bResult;
			}
		}

		public bool Remove( Object obj )
		{
			return Remove( (T) obj );
		}

		public bool IsEmpty
		{
			get
			{
				return Count == 0;
			}
		}

		public int Count
		{
			get
			{
				lock ( m_lockObject )
				{
					return m_Items.Count;
				}
			}
		}

		public void CopyTo( Array array, int index )
		{
			lock ( m_lockObject )
			{
				( (ICollection) m_Items.Keys ).CopyTo( array, index );
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Callers that lock on this value exclude every internal operation, since it is the same
		/// lock object.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return m_lockObject;
			}
		}

		#endregion


		#region ICollectionOfT Members

		void ICollection<T>.Add( T item )
		{
			Add( item );
		}

		public bool Contains( T item )
		{
			lock ( m_lockObject )
			{
				return m_Items.ContainsKey( item );
			}
		}

		public void CopyTo( T[] array, int arrayIndex )
		{
			lock ( m_lockObject )
			{
                m_Items.Keys.CopyTo(array, arrayIndex);
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Both events are raised whether or not the item was present; the return value tells
		/// whether it was removed.
		/// </summary>
		public bool Remove( T item )
		{
			using ( TransactionScope objTransactionScope = TransactionCache.CreateNewScope() )
			{
				int nOldVersion = Parent.Version;
				if ( SetRemoving != null )
				{
					SetRemoving( this, new SetChangeArgs( item, nOldVersion ) );
				}

				bool bRetVal = RemoveInternal( item );

				if ( SetRemoved != null )
				{
					SetRemoved( this, new SetChangeArgs( item, nOldVersion ) );
				}
				objTransactionScope.Complete();
				return bRetVal;
			}
		}

		#endregion

		public T[] Values
		{
			get
			{
				lock ( m_lockObject )
				{
					return m_Items.Keys.ToArray();
				}
			}
		}

		/// <summary>
		/// Resolved through the current session's object cache on each read, so the result depends
		/// on the session active at call time.
		/// </summary>
		public PersistBase Parent
		{
			get
			{
				if ( m_nParentOID != 0 )
				{
					PersistBase myParent = Session.CurrentSession.ObjectCache.GetPersistBase( m_nParentOID, false );
					return myParent;
				}
				return null;
			}
		}
	}
}
