using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using D = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.Linq;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This is the Station class.
	/// </summary>
	public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation, IRestrictionTargetBase
	{
		#region Constructors and Destructor

		#region public Constructors

		/// <summary>
		/// This constructor gets an existing station from the proxy.<br/>
		/// The objects name is the given resource ID.
		/// </summary>
		/// <param name="resourceId">The resource ID of the station
		/// from the proxy.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
		{
			// The obsolete constructors take no session, so SessionInstance comes from the base
			// default; the Obsolete text says this only works with one adapter.
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId)"))
			{
				// Commit runs only after the loop ends without throwing, so a non-communication
				// failure leaves the scope uncommitted when it is disposed.
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					// The lock covers the whole retry loop, so a second thread working on the same
					// LockObject waits through all retries, not just a single call.
					lock (LockObject)
					{
						// The loop ends either on success through break or when retryCount reaches
						// MaxNumberOfRetryAttempts. In the second case no exception is raised
						// here, so the constructor returns an object without data and still
						// commits.
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The temporary folder for the Station type is looked up on
									// each attempt, inside the try, so a connection error while
									// resolving it is retried like the create call.
									long oid = SessionInstance.GetTempFolder(ObjectServerType.Station).OID_Long;
									LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, oid));
									// Marking the service alive only after a successful round trip
									// lets the next attempt and later calls skip the alive check.
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								// Connection-level failures are counted and retried;
								// HandleCommunicationError owns the increment of retryCount, so
								// the loop body never raises it itself.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception is logged with the constructor signature and
								// rethrown unchanged, so it leaves the lock and skips Commit.
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// This constructor creates a new station in a folder
		/// within the proxy with a given resource ID as object-name.
		/// </summary>
		/// <param name="resourceId">The object name of the new station
		/// object in the proxy.</param>
		/// <param name="folder">The folder the new object
		/// is to be created in.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder)
		{
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// folder is dereferenced without a check; a null folder throws
									// NullReferenceException, which falls into the general catch
									// and is logged and rethrown, not retried.
									LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
        /// This constructor creates a new station within the proxy
        /// and in the TEMP folder.
        /// </summary>
        /// <param name="resourceId">The resource ID, which is the
        /// name of this object.</param>
        /// <param name="strName">The internal name of this object</param>
        /// <param name="strUserText">The Caption (UserText) of this object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, string strName, string strUserText)
		{
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									long oid = SessionInstance.GetTempFolder(ObjectServerType.Station).OID_Long;
									// strName and strUserText are passed to the service as they
									// are, without any check here for null or empty.
									LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, oid, strName, strUserText));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
        /// This constructor creates a new station within the proxy
        /// in the given folder.
        /// </summary>
        /// <param name="folder">The folder where the new object is to be created.</param>
        /// <param name="resourceId">The resource ID, which is the
        /// name of this object.</param>
        /// <param name="strName">The internal name of this object</param>
        /// <param name="strUserText">The Caption (UserText) of this object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText)
		{
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// Same as the temp-folder variant except that the target
									// folder comes from the caller.
									LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
        /// This constructor creates a new station within the proxy
        /// in the given folder.
        /// </summary>
        /// <param name="folder">The folder where the new object is to be created.</param>
        /// <param name="resourceId">The resource ID, which is the
        /// name of this object.</param>
        /// <param name="strName">The internal name of this object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName)
		{
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// Only a name is given; no caption is sent to the service.
									LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


        /// <summary>
        /// This constructor gets an existing station from the proxy.<br/>
        /// The objects name is the given resource ID.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="resourceId">The resource ID of the station
        /// from the proxy.</param>
        public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Session session) : base(session)
		{
			// From here on the session is passed to the base, so SessionInstance is the caller's
			// session rather than a default one.
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The temporary folder comes from the given session, so
									// stations made through different sessions land in their own
									// session's temp folder.
									long oid = SessionInstance.GetTempFolder(ObjectServerType.Station).OID_Long;
									LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, oid));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
        /// This constructor creates a new station in a folder
        /// within the proxy with a given resource ID as object-name.
        /// </summary>
        /// <param name="resourceId">The object name of the new station
        /// object in the proxy.</param>
        /// <param name="folder">The folder the new object
        /// is to be created in.</param>
        /// <param name="session"></param>
        public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
        /// This constructor creates a new station within the proxy
        /// and in the TEMP folder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="resourceId">The resource ID, which is the
        /// name of this object.</param>
        /// <param name="strName">The internal name of this object</param>
        /// <param name="strUserText">The Caption (UserText) of this object</param>
        public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, string strName, string strUserText, Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									long oid = SessionInstance.GetTempFolder(ObjectServerType.Station).OID_Long;
									LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, oid, strName, strUserText));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
        /// This constructor creates a new station within the proxy
        /// in the given folder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="folder">The folder where the new object is to be created.</param>
        /// <param name="resourceId">The resource ID, which is the
        /// name of this object.</param>
        /// <param name="strName">The internal name of this object</param>
        /// <param name="strUserText">The Caption (UserText) of this object</param>
        public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText, Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
        /// This constructor creates a new station within the proxy
        /// in the given folder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="folder">The folder where the new object is to be created.</param>
        /// <param name="resourceId">The resource ID, which is the
        /// name of this object.</param>
        /// <param name="strName">The internal name of this object</param>
        public Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			{
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Abort when there is no service connection available
								if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
									SessionInstance.IsServiceAlive = true;
									// get out of the while loop
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion public Constructors

		#region internal Constructors

		/// <summary>
		/// The internal constructors load existing objects. Only the oid path retries; loading by
		/// data does no service call at all.
		/// </summary>
		internal Station(long nOid, Session session) : base(session)
		{
			// Load takes the instance lock and retries; it is not wrapped in a TransactionScope,
			// unlike the public constructors.
			Load(nOid);
		}

		internal Station(string strPath, Session session) : base(session)
		{
			// This overload of Load is not part of this file.
			Load(strPath);
		}

        internal Station(D.Station data, Session session) : base(session)
		{
			// Builds a proxy from data already fetched, as LoadObjects does, so no server round
			// trip happens.
			LoadData(data);
		}

		internal Station(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			// A direct cast: data of any type other than D.Station throws InvalidCastException
			// here, and a null stays null and goes on to LoadData.
			LoadData((D.Station)data);
		}

		/// <summary>
		/// Splits the requested ids into those already in the session cache and those fetched in
		/// one LoadMultiple call. The caller's list is modified: cached ids are removed from it, so
		/// on return it holds only the ids that were sent to the server. Duplicate ids that are in
		/// the cache make Add throw, since the same key is added twice to alreadyLoaded.
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			// Sized for the worst case where every id ends up in the result, which avoids regrowth
			// while filling.
			Dictionary<long, NamedObjectBase> alreadyLoaded = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

			Dictionary<long, D.Station> loadedFromDb = null;
			int retryCount = 0;

			//Get the already loaded objects from the sessions cache
			foreach (var idOfObject in idsOfObjects)
			{
				// The cache entry is kept only if it is a Station; an object of another type under
				// the same id is treated as not cached and is requested from the server again.
				var dataFromCache = session.ObjectCache.GetServerObject(idOfObject) as Station;
				if (dataFromCache != null)
				{
					alreadyLoaded.Add(idOfObject, dataFromCache);
				}
			}

			//Remove the already loaded objects from the list with ids to load
			foreach (var kvp in alreadyLoaded)
			{
				// Removing after the first loop, not inside it, keeps the list unchanged while it
				// is being enumerated; removing during the foreach over idsOfObjects would throw.
				idsOfObjects.Remove(kvp.Key);
			}

			//If all objects are already in the cache there is nothing todo
			if (idsOfObjects.Count == 0)
			{
				// Returning here skips every service call, so a fully cached request works even
				// while the service is unreachable.
				return alreadyLoaded;
			}

			//Get the remaining objects from the server
			while (retryCount < (int)session.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Abort when there is no service connection available
					if (!(session.IsServiceAlive || session.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref retryCount);
					}
					else
					{
						// The channel is obtained by name from the session because there is no
						// instance whose GetChannel could be used.
						loadedFromDb = SessionManager.GetChannel<Contracts.Service.Business.Objects.IStation>("IStation", session).LoadMultiple(idsOfObjects);
						session.IsServiceAlive = true;
						// get out of the while loop
						break;
					}
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, session);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, session);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Station.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}

			//Extract for each loaded object a Proxy object
			if (loadedFromDb != null)
			{
				foreach (var kvp in loadedFromDb)
				{
					// Entries with a null value are dropped, so an id the server could not resolve
					// is simply absent from the result rather than mapped to null. Example: ids 5,
					// 7, 9 with 5 cached and the server returning 7 and 9 = null gives a result
					// holding 5 and 7.
					if (kvp.Value != null)
					{
						var proxyObject = new Station(kvp.Value, session);
						// A key that the server returns and that is also cached would make Add
						// throw; the removal above is what keeps the two sets apart.
						alreadyLoaded.Add(kvp.Key, proxyObject);
					}
				}
			}

			return alreadyLoaded;
		}

		#endregion internal Constructors

		#endregion Constructors and Destructor

		#region Methods

		#region private Methods

		/// <summary>
		/// Fetches an existing station by object id with the same retry and alive-check rules as
		/// the constructors. When the attempts run out, the object keeps no loaded data and no
		/// exception is raised.
		/// </summary>
		private void Load(long nOid)
		{
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Abort when there is no service connection available
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							// get out of the while loop
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
					}
					catch (SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						// The log text names an int parameter, while the method takes a long.
						Logger.DoLog("Station.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion private Methods

		#endregion Methods

		#region Fields

		/// <summary>
		/// Readonly Coupler instances: the reference never changes after construction, only the
		/// contents can change.
		/// </summary>
		private readonly Coupler _fieldHardwareConfigurationId = new Coupler();
		/// <summary>
		/// These fields are set when LoadData fills the object, and keep these initial values until
		/// then, such as for an object whose load gave up after all retries.
		/// </summary>
		private string _fieldSoftwareVersion = " ";
		private string _fieldIPName = "";
		private readonly Coupler _fieldStaticVisionSystemId = new Coupler();

		#endregion Fields
	}
}
