/*
 * Keeps a client-side copy of one inventory object stored by a remote service, together with its
 * feeder-inventory child, an int-keyed comment dictionary and an ordered list of external links.
 * Every constructor, Load, Reload and the batch LoadObjects feed service data into LoadData, which
 * registers the object in the session cache and updates the three children in place. For
 * non-resource objects, local edits to comments and links go to the service through change
 * handlers. Server notifications come back through the Process*Notification methods, and the Find,
 * GetChild and IsReferenced walks visit the same children in a fixed order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Net.Sockets;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using ArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ContractsBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using ContractsBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using ServiceBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

	/// <summary>
	/// Serializable so the object and its children can be copied as a graph. The session is not
	/// restored from the stream; OnDeserialization attaches it again.
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class Inventory : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Composite child taken from the service data. LoadData reloads it in place or replaces
		/// it, a delete notification for its OID sets it to null, and it is null whenever the
		/// service data has no feeder inventory.
		/// </summary>
		private FeederInventory _fieldFeederInventory;
		/// <summary>
		/// Built once, on the first LoadData, and only synchronized after that. Each entry also
		/// keeps the service record id it came with, so a key whose record id changes counts as a
		/// new entry.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Ordered list of external links, built on the first LoadData and then synchronized by
		/// position on every later load.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;

		/// <summary>
		/// Exposes this instance under its NamedObjectBase type. The Model(false) attribute sets it
		/// apart from the Model(true) data properties further down.
		/// </summary>
		[Model(false)]
		public NamedObjectBase AsNamedObjectBase
		{
			get { return this; }
		}

		/// <summary>
		/// The session is set first so that the cache registration and the parent fix-up that
		/// follow have a session to work with.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are put back into the cache, as static entries keyed by their
			// long OID. Other objects stay out of the cache until something loads them again.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			// Runs last so the children can be linked back to this parent once the session is in
			// place.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// The parameterless overloads take SessionInstance from the base class's default
		/// constructor instead of from an argument. This one creates a new object in the session's
		/// temporary inventory folder. The transaction scope is opened before the lock and
		/// committed only after the retry loop ends; an exception that leaves the loop skips the
		/// Commit.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Inventory(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory()
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				// The lock is held for the whole retry loop, so no other load or edit on this
				// instance can run between attempts.
				lock (LockObject)
				{
					// retryCount changes only through the ref calls to ReliableChannelHelper, so
					// those helpers decide how many attempts are made. A successful call leaves
					// the loop through break.
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// If the service is known to be down and the session is not
							// initializing, this pass only probes the connection and does not call
							// the service. A later pass makes the real call once IsServiceAlive
							// has been set again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// The temporary folder is fetched inside the try, so a
								// communication failure while fetching it is retried like a
								// failure of the create call itself.
								long folderOid = SessionInstance.GetTempFolder(ObjectServerType.Inventory).OID_Long;
								LoadData(GetChannel().CreateFromFolder_Long(folderOid));
								// A successful call marks the service as alive, so later calls
								// skip the probe branch.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							// Communication and socket failures are counted and retried. Every
							// other exception falls through to the generic handler below.
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other error is logged with the overload's signature and
							// rethrown. This ends the loop at once and skips the Commit.
							Logger.DoLog("Inventory(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				// Commit comes after the lock is released, so it never runs while LockObject is
				// held.
				scope.Commit();
			}
		}

		/// <summary>
		/// Same as the temporary-folder overload, but the new object is created in the given
		/// folder. A null folder throws when its OID is read inside the try; that exception is not
		/// a communication error, so it is logged and rethrown without a retry.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use InventoryProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// Creates the object with a name and user text in the session's temporary inventory
		/// folder. Both strings go to the service unchanged.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Inventory(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(string strName, string strUserText)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								long folderOid = SessionInstance.GetTempFolder(ObjectServerType.Inventory).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// Creates the object with a name and user text in the given folder, using the same retry
		/// and transaction steps as the other create overloads.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Inventory(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder, string strName, string strUserText)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// Creates the object with a name only. It uses a separate service call from the
		/// name-and-user-text overloads, not that call with an empty user text.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Inventory(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder, string strName)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// base(session) binds SessionInstance before the transaction scope is opened. This makes
		/// the scope, the lock and the channel all use the given session, not a default one.
		/// </summary>
		public Inventory(Session session) : base(session)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								long folderOid = SessionInstance.GetTempFolder(ObjectServerType.Inventory).OID_Long;
								LoadData(GetChannel().CreateFromFolder_Long(folderOid));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// Session-bound form of the folder overload. The folder's OID is read on each attempt
		/// inside the try.
		/// </summary>
		public Inventory(Folder folder, Session session) : base(session)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// Session-bound form of the name-and-user-text overload. The new object goes into the
		/// temporary inventory folder of the given session.
		/// </summary>
		public Inventory(string strName, string strUserText, Session session) : base(session)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								long folderOid = SessionInstance.GetTempFolder(ObjectServerType.Inventory).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// Session-bound form that creates a named object with user text in the given folder.
		/// </summary>
		public Inventory(Folder folder, string strName, string strUserText, Session session) : base(session)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// Session-bound form that creates a named object in the given folder.
		/// </summary>
		public Inventory(Folder folder, string strName, Session session) : base(session)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>
		/// Loads an existing object by OID. No transaction scope is opened, because nothing is
		/// created on the service.
		/// </summary>
		internal Inventory(long nOid, Session session) : base(session)
		{
			Load(nOid);
		}

		/// <summary>
		/// Loads an existing object by path, with the same retry steps as the OID load.
		/// </summary>
		internal Inventory(string strPath, Session session) : base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Wraps data already received from the service without making any service call.
		/// LoadObjects uses this for batch results.
		/// </summary>
		internal Inventory(ContractsBiz.Inventory data, Session session) : base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// The cast throws InvalidCastException when data is a named object of any other contract
		/// type.
		/// </summary>
		internal Inventory(ContractsBase.NamedObjectBase data, Session session) : base(session)
		{
			LoadData((ContractsBiz.Inventory)data);
		}

		/// <summary>
		/// Batch load for many OIDs: objects already cached are reused, and the rest are fetched in
		/// one LoadMultiple call. The caller's list is changed, because cached ids are removed from
		/// it. Example: ids [1,2,3] with 2 cached leaves the list as [1,3] and requests only 1 and
		/// 3. The ids must be distinct, since Dictionary.Add throws on a repeated key.
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			Dictionary<long, NamedObjectBase> result = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, ContractsBiz.Inventory> loadedData = null;
			int retryCount = 0;

			// Only cache entries that really are Inventory instances count as hits. An entry of
			// another type under the same OID is fetched from the service instead.
			foreach (long oid in idsOfObjects)
			{
				Inventory cached = session.ObjectCache.GetServerObject(oid) as Inventory;
				if (cached != null)
				{
					result.Add(oid, cached);
				}
			}
			// The removal is a separate pass because the loop runs over result, not over the list
			// being changed.
			foreach (KeyValuePair<long, NamedObjectBase> entry in result)
			{
				idsOfObjects.Remove(entry.Key);
			}
			// When every id was found in the cache, no service call is made at all.
			if (idsOfObjects.Count == 0)
			{
				return result;
			}

			// Same retry pattern as the constructors, but without an instance lock, because no
			// instance exists yet.
			while (retryCount < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref retryCount);
					}
					else
					{
						// If the retries run out without success, loadedData stays null, and only
						// the cached objects are returned.
						loadedData = SessionManager.GetChannel<ServiceBiz.IInventory>("IInventory", session).LoadMultiple(idsOfObjects);
						session.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, session);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, session);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Inventory.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
					throw;
				}
			}

			if (loadedData != null)
			{
				foreach (KeyValuePair<long, ContractsBiz.Inventory> entry in loadedData)
				{
					// Entries the service returns as null are skipped. Example: if id 3 comes back
					// null, the result holds only ids 2 and 1.
					if (entry.Value != null)
					{
						Inventory inventory = new Inventory(entry.Value, session);
						result.Add(entry.Key, inventory);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Fetches by OID and reloads through LoadData. A successful attempt leaves the method
		/// through return, not break, so nothing runs after the loop.
		/// </summary>
		private void Load(long nOid)
		{
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Inventory.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Path-based form of Load, with the same retry and return behaviour.
		/// </summary>
		private void Load(string strPath)
		{
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Inventory.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Data that is not an inventory contract is ignored, and the current state is kept.
		/// </summary>
		internal override void LoadDataFromBase(ContractsBase.ObjectBase data)
		{
			ContractsBiz.Inventory inventoryData = data as ContractsBiz.Inventory;
			if (inventoryData != null)
			{
				LoadData(inventoryData);
			}
		}

		/// <summary>
		/// Applies service data to this proxy and its children while holding the lock. IsLoaded is
		/// false during the update and true only at the end, so an exception partway leaves the
		/// object marked as not loaded.
		/// </summary>
		internal void LoadData(ContractsBiz.Inventory data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading Inventory with OID: {0}", new object[] { data.OID_Long });
				// Once a resource object is loaded, it ignores all later data, so a reload does
				// not refresh it.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				IsLoaded = false;
				// A negative OID that the session has a mapping for is swapped for the mapped
				// value before it is stored. Example: OID -5 with MapOids[-5] = 1200 registers the
				// object under 1200. The incoming data object is changed as well.
				if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registration happens after SetOid and the base load, so the cache key is always
				// the mapped OID.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				if (data.FeederInventory != null)
				{
					// The existing child is reloaded in place only when both its OID and its
					// object type match the data. Any other data creates or fetches a new child
					// for this association.
					if (_fieldFeederInventory != null && _fieldFeederInventory.OID_Long == data.FeederInventory.OID_Long && (int)_fieldFeederInventory.ObjectType == data.FeederInventory.ObjectType_Int)
					{
						_fieldFeederInventory.LoadData(data.FeederInventory);
					}
					else
					{
						_fieldFeederInventory = ObjectInstanceHelper.GetOrCreateNonserver<ContractsBiz.FeederInventory, FeederInventory>(SessionInstance, data.FeederInventory, this, AssociationId.Inventory_m_spFeederInventory, false);
					}
				}
				else
				{
					// No feeder inventory in the data drops any child held so far.
					_fieldFeederInventory = null;
				}

				if (_fieldComments == null)
				{
					List<bool> keyFlags = new List<bool>();
					keyFlags.Add(false);
					// Resource objects get a collection without an association id and without
					// change handlers, so local edits to it never call the service.
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, keyFlags);
					}
					else
					{
						// Non-resource objects bind the collection to the comments association and
						// send each add, remove and clear to the service through the handlers
						// below.
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Inventory_m_spComments, false, keyFlags);
						_fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
					}
					// In Comments_CR_Long, each value pairs a record id (Key) with the comment
					// text (Value). The record id is stored with the entry.
					if (data.Comments_CR_Long != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<long, string>> comment in data.Comments_CR_Long)
						{
							_fieldComments.AddInternal(comment.Key, comment.Value.Value, comment.Value.Key);
						}
					}
				}
				else if (data.Comments_CR_Long != null)
				{
					// The helper returns the keys it marks for removal. Entries the loop below
					// re-adds are taken off that list, so they are not removed a second time.
					List<int> keysToRemove = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
					foreach (KeyValuePair<int, KeyValuePair<long, string>> comment in data.Comments_CR_Long)
					{
						int key = comment.Key;
						string text = comment.Value.Value;
						long recordId = comment.Value.Key;
						// An entry whose key and record id both already match is left unchanged.
						// Example: existing 2→(r11,"b") and incoming 2→(r12,"c") removes key 2 and
						// adds it again with r12.
						if (!_fieldComments.ContainsCollectionRecord(key, recordId))
						{
							if (_fieldComments.ContainsKey(key))
							{
								_fieldComments.RemoveInternal(key);
								keysToRemove.Remove(key);
							}
							_fieldComments.AddInternal(key, text, recordId);
						}
					}
					// After the loop, only the keys still marked are removed.
					foreach (int key in keysToRemove)
					{
						_fieldComments.RemoveInternal(key);
					}
				}
				else
				{
					// No comments in the data means the local dictionary is cleared, without any
					// service call.
					_fieldComments.ClearInternal();
				}

				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						// As with comments, a resource object's link list has no association id
						// and no handlers.
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Inventory_m_spExternalLinks, false, false);
						// The swap and move handlers let reordering on the client be repeated on
						// the service by index.
						_fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
					}
					if (data.ExternalLinks != null)
					{
						foreach (ContractsBiz.ExternalLink linkData in data.ExternalLinks)
						{
							ExternalLink link = ObjectInstanceHelper.GetOrCreateNonserver<ContractsBiz.ExternalLink, ExternalLink>(SessionInstance, linkData, _fieldExternalLinks, AssociationId.Inventory_m_spExternalLinks, false);
							// Links are added without a record id, which is marked by -1.
							_fieldExternalLinks.AddInternal(link, -1L);
						}
					}
				}
				else if (data.ExternalLinks != null)
				{
					// The helper maps positions in the incoming list to existing link proxies.
					// Example: three incoming links where positions 0 and 2 already have proxies
					// gives new proxies only at position 1.
					Dictionary<long, ExternalLink> existingLinks = CollectionHelper.GetNewIndexesAndObjects<ContractsBiz.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
					List<ExternalLink> syncedLinks = new List<ExternalLink>(data.ExternalLinks.Count);
					int index = 0;
					foreach (ContractsBiz.ExternalLink linkData in data.ExternalLinks)
					{
						ExternalLink link = null;
						// A matching link is reloaded in place, so references held by callers stay
						// valid.
						if (existingLinks.ContainsKey(index))
						{
							link = existingLinks[index];
							link.LoadData(linkData);
						}
						else
						{
							link = ObjectInstanceHelper.GetOrCreateNonserver<ContractsBiz.ExternalLink, ExternalLink>(SessionInstance, linkData, _fieldExternalLinks, AssociationId.Inventory_m_spExternalLinks, false);
						}
						syncedLinks.Add(link);
						index++;
					}
					// SyncInternal receives the complete ordered list, so the final order matches
					// the data exactly.
					_fieldExternalLinks.SyncInternal(syncedLinks);
				}
				else
				{
					// No links in the data clears the local list, without a service call.
					_fieldExternalLinks.ClearInternal();
				}

				// The hook and the loaded flag come last, so the hook sees the children fully
				// updated.
				UpdateObjectType(ProxyTypes.ObjectType.Inventory);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Makes a single attempt: there is no retry loop and no liveness probe, and any exception
		/// is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					ContractsBiz.Inventory data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		/// <summary>
		/// Fetches this object again by its own OID and applies the result through LoadData. A
		/// loaded resource object therefore stays as it is.
		/// </summary>
		public override void Reload()
		{
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							ContractsBiz.Inventory data = GetChannel().LoadNi_Long(OID_Long);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Inventory.Reload(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Sends a new comment to the service and returns the record id the service creates. The
		/// dictionary proxy can then store it with the entry.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			long result = -1L;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The key and value casts throw InvalidCastException if the change arguments
					// do not carry an int and a string.
					result = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
				}
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Removes the comment by key on the service. The returned -1 means no record id is
		/// produced.
		/// </summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			long result = -1L;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
				}
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Clears every comment of this object on the service. The dictionary proxy clears its own
		/// entries.
		/// </summary>
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			long result = -1L;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().CommentsClear_Long(OID_Long);
				}
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Adds a link on the service by the link's OID. The link's session is checked before the
		/// lock is taken, so a link from another session fails before any service call.
		/// </summary>
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			long result = -1L;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().ExternalLinksAdd_Long(OID_Long, new long?(((ExternalLink)args.Item).OID_Long));
				}
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Removes a link on the service by position. The position comes from the current list, so
		/// the item must still be in it when the handler runs.
		/// </summary>
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			long result = -1L;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
				}
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Clears every external link of this object on the service.
		/// </summary>
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			long result = -1L;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksClear_Long(OID_Long);
				}
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Value1 and Value2 are the two list positions passed to the service unchanged.
		/// </summary>
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			long result = -1L;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Value1 and Value2 are passed to the service unchanged for the move.
		/// </summary>
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			long result = -1L;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
				}
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Null when the last loaded data had no feeder inventory or a delete notification removed
		/// it.
		/// </summary>
		[Documentation("Contains the FeederInventory.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(ArchTypes.PropertyType.Composite)]
		public FeederInventory FeederInventory
		{
			get { return _fieldFeederInventory; }
		}

		/// <summary>
		/// Null until the first LoadData. After that it is the same instance for the object's whole
		/// life, since later loads only synchronize it.
		/// </summary>
		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(ArchTypes.PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			get { return _fieldComments; }
		}

		/// <summary>
		/// Null until the first LoadData, and then kept and synchronized, like Comments.
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(ArchTypes.PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get { return _fieldExternalLinks; }
		}

		/// <summary>
		/// Asks the session manager for the inventory service channel on every call, bound to this
		/// object's session.
		/// </summary>
		private ServiceBiz.IInventory GetChannel()
		{
			return SessionManager.GetChannel<ServiceBiz.IInventory>("IInventory", SessionInstance);
		}

		/// <summary>
		/// Gives callers outside the proxy the raw service channel that this object uses.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Applies a server notification about a new sub-object by association id. Ids this class
		/// does not handle go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.Inventory_m_spFeederInventory:
					// A new feeder inventory is taken only when there is none yet or it has no
					// OID. Otherwise the current child is kept.
					if (_fieldFeederInventory == null || _fieldFeederInventory.OID_Long == 0L)
					{
						_fieldFeederInventory = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederInventory>(SessionInstance, notificationCreate, this);
					}
					break;
				// These branches expect LoadData to have created the collections; a notification
				// that arrives first would find them null.
				case AssociationId.Inventory_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Inventory_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Checks the feeder inventory, then the comments, then the links, and finally the custom
		/// hook. The first one that handles the OID returns true.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldFeederInventory != null && _fieldFeederInventory.OID_Long == nDeleteSubObjectOid)
			{
				// The child is taken out of the named server parent, if there is one, before the
				// field is cleared.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldFeederInventory);
				}
				_fieldFeederInventory = null;
				return true;
			}
			// The collections are not checked for null, so this path also expects LoadData to have
			// run.
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Handles the packets in order. Only the feeder-inventory property is applied here; the
		/// version is passed along so the update can be checked against it.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				if (packet.PropertyId_Int == (int)PropertyId.Inventory_FeederInventory)
				{
					this.SetVersionAndUpdate<FeederInventory>(PropertyId.Inventory_FeederInventory, version, ref _fieldFeederInventory, (FeederInventory)packet.NewValue);
				}
				else
				{
					OnCustomProcessUpdateNotification(packet);
				}
			}
		}

		/// <summary>
		/// The int overloads widen to long and forward, so they behave exactly like the long
		/// versions.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
		/// exception is rethrown, and in that case it reports that nothing was found.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", new object[] { nOid, ToString() });
			}
			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.FindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, ToString() });
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] { nOid, ToString() });
				}
			}
			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging wrapper around the deep search, which also looks through child collections
		/// and their contents.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] { nOid, ToString() });
			}
			try
			{
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, ToString() });
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] { nOid, ToString() });
				}
			}
			return foundObject;
		}

		/// <summary>
		/// A null dictionary is rejected before any logging or walking. The final log line reports
		/// the dictionary's total count, which includes entries that were already there.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString() });
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count });
			}
		}

		/// <summary>
		/// Rejects a null list, then adds sub-objects through InternalGetChildSubObjects.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject with the same finally-based logging as
		/// FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] { nServerObjectId, ToString() });
			}
			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, foundObject.GetType().Name, ToString() });
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[] { nServerObjectId, ToString() });
				}
			}
			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Logging wrapper that reports the boolean result, even when the search throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool isReferenced = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] { nOid, ToString() });
			}
			try
			{
				isReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, isReferenced, ToString() });
			}
			return isReferenced;
		}

		/// <summary>
		/// Only the first property of the operation is used. Its value is passed through
		/// OnCustomUndo and written back into the undo property.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			value = OnCustomUndo(propertyId, value);
			undoProperty.Value = value;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Checks this object's own OID first, then asks the base-class sub-object search. It does
		/// not walk the three fields itself.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Depth-first search in a fixed order: self, feeder inventory, comments, links, then the
		/// hook. Each child's own OID is checked before its contents, and the first match is
		/// returned.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject foundObject = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				// Children that are null are skipped, so this works before the first load too.
				if (_fieldFeederInventory != null)
				{
					if (_fieldFeederInventory.OID_Long == nOid)
					{
						return _fieldFeederInventory;
					}
					foundObject = ((InternalIObject)_fieldFeederInventory).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the deep search, the children's own OIDs are not compared here; each child
		/// decides for itself whether it matches.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject foundObject = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldFeederInventory != null)
				{
					foundObject = ((InternalIObject)_fieldFeederInventory).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldComments != null)
				{
					foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		/// <summary>
		/// Children that are resource objects are not walked.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before any child is visited, so every direct child sees
				// the same value. Example: a call with level 0 gives each child level 1. The
				// caller's value is not changed.
				nHierarchyLevel++;
				if (_fieldFeederInventory != null && !_fieldFeederInventory.IsResourceObject)
				{
					((InternalIObject)_fieldFeederInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		/// <summary>
		/// Children that are resource objects or named objects are left out, so only plain
		/// sub-objects are collected.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldFeederInventory != null && !_fieldFeederInventory.IsResourceObject && !_fieldFeederInventory.IsNamedObject)
				{
					((InternalIObject)_fieldFeederInventory).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true if the OID belongs to this object, to any child field, or to anything below
		/// those children. The order is the same as the deep search, and the hook is asked last.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldFeederInventory != null)
				{
					if (_fieldFeederInventory.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldFeederInventory).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Inventory.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}
	}
}
