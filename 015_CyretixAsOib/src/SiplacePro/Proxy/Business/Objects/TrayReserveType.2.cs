/*
 * Builds proxy objects for tray reserve types from a remote service: one constructor creates a new
 * object in a folder, and the others load one by OID or by path, or wrap data already received.
 * Each remote call runs in the same retry loop. While the session's service is neither alive nor
 * initializing, ForceCheckAlive gets the retry counter by reference. Otherwise the call is made,
 * the session is marked alive and the loop breaks. Communication and socket errors go to
 * HandleCommunicationError with the counter; any other exception is logged and rethrown.
 * LoadObjects takes objects from the session cache first and fetches only the remaining ids in one
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.Net.Sockets;
using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ServiceObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
	{
		///<summary>
		/// Creates a new tray reserve type in the given folder.
		///</summary>
		///<param name="folder">The folder that holds the new object.</param>
		///<param name="strName">The name of the new object.</param>
		///<param name="session">The session to use.</param>
		public TrayReserveType(Folder folder, string strName, Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			{
				// Commit is reached whenever the retry loop exits without an exception escaping
				// it. That happens either by the break after loading or by the counter reaching
				// MaxNumberOfRetryAttempts.
				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					// LockObject is held for the whole retry loop, so other code locking the same
					// object cannot run while LoadData fills this instance.
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The loop only ends by break, by a rethrown exception, or when
								// the counter, changed only through the helper calls, reaches the
								// session's limit.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								}
								else
								{
									// The server creates the object under the folder's OID with
									// the given name and returns its data, which LoadData copies
									// into this proxy.
									LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
									// Marking the service alive after a successful call lets later
									// calls skip the alive check.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}

		internal TrayReserveType(long nOid, Session session) : base(session)
		{
			this.Load(nOid);
		}

		internal TrayReserveType(string strPath, Session session) : base(session)
		{
			this.Load(strPath);
		}

		internal TrayReserveType(ContractsData.Business.Objects.TrayReserveType data, Session session) : base(session)
		{
			this.LoadData(data);
		}

		internal TrayReserveType(ContractsData.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			// The cast throws InvalidCastException if data is some other NamedObjectBase subtype.
			this.LoadData((ContractsData.Business.Objects.TrayReserveType)data);
		}

		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			// Capacity is the full request size, since every id may end up in the result.
			Dictionary<long, NamedObjectBase> serverObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, ContractsData.Business.Objects.TrayReserveType> data = null;

			// try load cached objects
			int numberOfRetryAttempts = 0;
			foreach (long oid in idsOfObjects)
			{
				// The "as" cast yields null both for cache misses and for cached objects of
				// another type, so those ids are requested from the server.
				TrayReserveType curServerObject = session.ObjectCache.GetServerObject(oid) as TrayReserveType;

				if (curServerObject != null)
				{
					serverObjects.Add(oid, curServerObject);
				}
			}
			// remove cached ids
			foreach (KeyValuePair<long, NamedObjectBase> idInCache in serverObjects)
			{
				// This removes ids from the caller's own list. For ids [5, 7, 9] with 7 cached,
				// the list becomes [5, 9] and 7 is returned from the cache.
				idsOfObjects.Remove(idInCache.Key);
			}
			// If every id was cached, no server call is made.
			if (idsOfObjects.Count == 0)
			{
				return serverObjects;
			}

			// load
			numberOfRetryAttempts = 0;
			while (numberOfRetryAttempts < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref numberOfRetryAttempts);
					}
					else
					{
						// All uncached ids are fetched in a single LoadMultiple call keyed by OID.
						data = SessionManager.GetChannel<ServiceObjects.ITrayReserveType>("ITrayReserveType", session).LoadMultiple(idsOfObjects);
						session.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException communicationException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, session);
				}
				catch (SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, session);
				}
				catch (Exception e)
				{
					Logger.DoLog("TrayReserveType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}

			// data stays null if no attempt succeeded, and then only the cached objects are
			// returned.
			if (data != null)
			{
				foreach (KeyValuePair<long, ContractsData.Business.Objects.TrayReserveType> kvp in data)
				{
					// Null entries are skipped, so an id the server had no data for is simply
					// absent from the result. For example, a request for [5, 9] that returns data
					// only for 5 yields a result without 9.
					if (kvp.Value != null)
					{
						TrayReserveType curServerObject = new TrayReserveType(kvp.Value, session);
						serverObjects.Add(kvp.Key, curServerObject);
					}
				}
			}
			return serverObjects;
		}

		private void Load(long nOid)
		{
			int numberOfRetryAttempts = 0;
			lock (LockObject)
			{
				while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
						}
						else
						{
							// Loads by numeric OID. The string overload below is the same loop
							// using LoadNi with a path.
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayReserveType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		private void Load(string strPath)
		{
			int numberOfRetryAttempts = 0;
			lock (LockObject)
			{
				while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
						}
						else
						{
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayReserveType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		internal override void LoadDataFromBase(ContractsData.Architecture.BaseClasses.ObjectBase data)
		{
			// The "as" cast makes this method ignore data of any other type instead of throwing.
			ContractsData.Business.Objects.TrayReserveType dataSpecific = data as ContractsData.Business.Objects.TrayReserveType;

			if (dataSpecific != null)
			{
				this.LoadData(dataSpecific);
			}
		}
	}
}
