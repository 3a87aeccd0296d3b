/*
 * Client-side proxy for a grid map of package type designators (single characters at row and
 * column positions) held by a remote service; the map's own data lives on the server and this
 * object keeps only identity, parent link and cache registration. Each read or write goes over a
 * channel fetched from SessionManager and names the map by OID_Long, ParentId_Long and
 * ServerObjectId. Every remote member repeats one guarded retry loop under LockObject, which
 * checks that the service is alive, retries on communication and socket errors through
 * ReliableChannelHelper, and marks the session alive on success. Instances are built by creating
 * data on the server, by loading data a parent supplies, or from a create notification, and all
 * data loads run through LoadData. Search and hierarchy members check this object's own OID and
 * then hand off to the OnInternal and OnCustom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.IO;
	using System.Web;
	using System.Linq;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Collections.Generic;

	using ArchitectureProxies = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using IProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using ProxyObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using ProxyServicesData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using ProxyServicesComm = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using ProxyServicesNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;

	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	

	[Serializable]
    public sealed class GridPackageMap : ArchitectureProxies.BaseClasses.NonServerObjectBase, IDeserializationCallback , IProxyArch.IProxy , Architecture.Interfaces.IUndo 
    {
		public static readonly char NullReferenceDesignator;

		/// <summary>
		/// Asks the service to create a new map and loads the returned data; the session comes from
		/// the parameterless base constructor rather than from an argument.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageMap(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridPackageMap()
			: base (){

			using (new Log4NetRuntimeContextScope("GridPackageMap()"))
			{
				
				// The debug check keeps the message from being formatted when debug logging is
				// off.
				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting GridPackageMap()");
				}

				// Counts failed attempts; it is passed by ref to the helper methods so they can
				// advance it, and the loop below ends on success, on a rethrown exception, or when
				// it reaches the session's MaxNumberOfRetryAttempts.
				int nCommunicationRetry = 0;

				// Holding LockObject across the whole retry loop keeps other remote calls and
				// loads on this instance from interleaving with it.
				lock (LockObject)
				{
					while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try 
						{
							// While the session is marked dead and is not initializing, no remote
							// call is attempted; the helper checks liveness instead and the loop
							// starts over.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
								// Jumps back to the loop condition, so the retry limit is checked
								// again before the next attempt.
								continue;
							}

							// A fresh channel is requested on each attempt, and the created server
							// data is loaded before the session is marked alive.
							ProxyServicesData.GridPackageMap dataReceived = GetChannel().Create();
							LoadData(dataReceived);
							// A successful round trip marks the service alive again, so later
							// calls skip the liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException exCommunication)
						{
							// Communication failures do not leave the loop; the helper gets the
							// counter by ref and the while condition decides whether to try again.
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown at once, with no retry.
							Logger.DoLog("GridPackageMap(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

			}
		}
		/// <summary>
		/// Same creation and retry sequence as the parameterless constructor, but bound to the
		/// given session, so each adapter connection can have its own maps.
		/// </summary>
		public GridPackageMap(ProxyArch.Session session)
			: base (session){

			using (new Log4NetRuntimeContextScope("GridPackageMap(ProxyArch.Session session)"))
			{
				
				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting GridPackageMap(ProxyArch.Session session)");
				}

				int nCommunicationRetry = 0;

				lock (LockObject)
				{
					while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
								continue;
							}

							ProxyServicesData.GridPackageMap dataReceived = GetChannel().Create();
							LoadData(dataReceived);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException exCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GridPackageMap(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

			}
		}
		/// <summary>
		/// Used when a parent already holds this map's data: the parent is attached first, LoadData
		/// then sets the OID and properties, and the object joins the parent's sub-object cache
		/// only after its OID is known.
		/// </summary>
		internal GridPackageMap (ProxyServicesData.GridPackageMap data, IProxyArch.IObject parent, ProxyArch.Session session )
			: base (session){
			SetParent (parent, false, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Same as the previous constructor, and also stores the association id that
		/// OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal GridPackageMap (ProxyServicesData.GridPackageMap data, IProxyArch.IObject parent, AssociationId aid , ProxyArch.Session session )
			: base (session){
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds the map from a create notification without calling LoadData; the type is set
		/// directly, and any update that came with the notification is applied before the object
		/// counts as loaded.
		/// </summary>
		internal GridPackageMap(IProxyArch.IObject parent, ProxyServicesNotifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
			: base(session, notificationCreate){
			
			SetParent(parent, false, true);

			// Set the object type
			UpdateObjectType(ObjectType.GridPackageMap);
			// A create notification may carry no update; in that case only the type and parent are
			// set.
			if (notificationCreate.NotificationUpdate != null) 
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The object is marked loaded without any data having been fetched.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds an empty placeholder with only parent, type and association id; it is marked
		/// loaded without data, so later reads go to the service.
		/// </summary>
		internal GridPackageMap(IProxyArch.IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session){

			SetParent(parent, false, true);
			
			UpdateObjectType(ObjectType.GridPackageMap);
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// After binary deserialization the object is bound to the session held for
		/// deserialization, re-entered in the static non-server cache if it is a resource object,
		/// and then its parent links are restored, in that order.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender) 
			{			
				SetSessionInstance (ArchitectureProxies.Objects.Session.InitializingSessionForDeserialization);
				
				// The session can still be null here, so the cache step is guarded.
				if (_session!=null && IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}

				SetParentsAfterDeserialization();
			}

		/// <summary>
		/// Data of any other type fails the as-cast and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data){
			ProxyServicesData.GridPackageMap dataDerived = data as ProxyServicesData.GridPackageMap;
			if (dataDerived != null)
			{
				LoadData (dataDerived);
			}
		}
		/// <summary>
		/// Central load path that every data-based constructor and Reload goes through.
		/// </summary>
		internal void LoadData (ProxyServicesData.GridPackageMap data){
			lock (LockObject)
			{
				Logger.DoLog("Loading GridPackageMap with OID: {0}", data.OID_Long);

				// A resource object that is already loaded is never overwritten, so Reload leaves
				// such an object's properties unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				// IsLoaded stays false until the whole load below finishes, including the
				// OnLoadDataComplete hook.
				IsLoaded = false;

				// A negative OID is replaced through the session's MapOids table when an entry
				// exists; for example, with MapOids[-5] = 1200, data with OID -5 becomes OID 1200,
				// and the incoming data object itself is changed. A negative OID with no entry is
				// kept as it is.
				if(data.OID_Long < 0)
					if(SessionInstance.MapOids.ContainsKey(data.OID_Long))
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];


				// Set this objects OID property
				SetOid (data.OID_Long);
				// execute base layer Load Data method: Sets all the properties of the object to the new values
				base.LoadData (data);
				// Every loaded map is registered as newly created under its final OID; resource
				// objects are also added to the static non-server cache.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				if (IsResourceObject) 
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// Set the object type
				UpdateObjectType(ObjectType.GridPackageMap);
				// The hook runs while IsLoaded is still false, so it sees the object as still
				// loading.
				OnLoadDataComplete (data);
				IsLoaded = true;
			}
		}

		/// <summary>Reloads and replaces data of the instance</summary>
		public override void Reload(){

			// Fetches the current server data by OID, parent id and server object id, then runs it
			// through LoadData inside the same retry loop as the constructors.
			using(new Log4NetRuntimeContextScope("Reload")){
				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting GridPackageMap.Reload()");
				}

				int nCommunicationRetry = 0;

				lock (LockObject)
				{
					while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
								continue;
							}

							ProxyServicesData.GridPackageMap dataReceived = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

							LoadData(dataReceived);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException exCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GridPackageMap.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}

		}



		
		/// <summary>
		/// Each read is a remote call; the value is not cached on this object.
		/// </summary>
		[Model(false)]
		public int ColumnCount
		{
			get 
			{
				using(new Log4NetRuntimeContextScope("get_int ColumnCount"))
				{
					// Zero is what the getter returns when there is no session or when every
					// attempt fails.
					int result = Convert.ToInt32(0);
					int nCommunicationRetry = 0;

					// Without a session no call is made and the getter returns 0.
					if (SessionInstance == null)
						return result;
					
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								result = GetChannel().get_ColumnCount_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:int ColumnCount: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}	
					}
					// Still 0 if the retry limit was reached without a successful call.
					return result;
				}
			}
		}
		
		/// <summary>
		/// Read the same way as ColumnCount: one remote call per access, 0 without a session or
		/// after the retry limit is reached.
		/// </summary>
		[Model(false)]
		public int RowCount
		{
			get 
			{
				using(new Log4NetRuntimeContextScope("get_int RowCount"))
				{
					int result = Convert.ToInt32(0);
					int nCommunicationRetry = 0;

					if (SessionInstance == null)
						return result;
					
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								result = GetChannel().get_RowCount_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:int RowCount: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}	
					}
					return result;
				}
			}
		}
		
		/// <summary>
		/// Remote read on each access; returns 0 without a session or when no attempt succeeded.
		/// </summary>
		[Model(false)]
		public int CountTotalSpots
		{
			get 
			{
				using(new Log4NetRuntimeContextScope("get_int CountTotalSpots"))
				{
					int result = Convert.ToInt32(0);
					int nCommunicationRetry = 0;

					if (SessionInstance == null)
						return result;
					
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								result = GetChannel().get_CountTotalSpots_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:int CountTotalSpots: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}	
					}
					return result;
				}
			}
		}
		
		/// <summary>
		/// Remote read on each access with the same fallback of 0 as the other count properties.
		/// </summary>
		[Model(false)]
		public int CountTotalFilledSpots
		{
			get 
			{
				using(new Log4NetRuntimeContextScope("get_int CountTotalFilledSpots"))
				{
					int result = Convert.ToInt32(0);
					int nCommunicationRetry = 0;

					if (SessionInstance == null)
						return result;
					
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								result = GetChannel().get_CountTotalFilledSpots_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:int CountTotalFilledSpots: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}	
					}
					return result;
				}
			}
		}
		
		/// <summary>
		/// Each access makes a new remote call for the designator list.
		/// </summary>
		[Model(false)]
		public System.Collections.Generic.List<char> ListUsedPackageTypesDesignators
		{
			get 
			{
				using(new Log4NetRuntimeContextScope("get_List<char> ListUsedPackageTypesDesignators"))
				{
					// Stays null when there is no session or when the retry limit is reached.
					System.Collections.Generic.List<char> result = null;
					int nCommunicationRetry = 0;

					if (SessionInstance == null)
						return result;
					
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								result = GetChannel().get_ListUsedPackageTypesDesignators_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:List<char> ListUsedPackageTypesDesignators: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}	
					}
					return result;
				}
			}
		}
		
		/// <summary>
		/// Remote read on each access; null without a session or when no attempt succeeded.
		/// </summary>
		[Model(false)]
		public string UsedPackages
		{
			get 
			{
				using(new Log4NetRuntimeContextScope("get_string UsedPackages"))
				{
					string result = null;
					int nCommunicationRetry = 0;

					if (SessionInstance == null)
						return result;
					
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								result = GetChannel().get_UsedPackages_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:string UsedPackages: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}	
					}
					return result;
				}
			}
		}
		
		/// <summary>
		///  Clears all row and column information. No package type designators, no column and row titles.
		/// </summary>
		public void ResetMap (int lNewRowCount, int lNewColumnCount, bool bPreserveContent){

			// Unlike the getters, the retry loop has no catch-all inside it: any exception other
			// than a communication or socket error leaves the loop and the lock and is logged and
			// rethrown by the outer catch.
			using(new Log4NetRuntimeContextScope("ResetMap_Long"))
			{
				try {
					int nCommunicationRetry = 0;
					// The arguments are copied into locals that the remote call below uses on each
					// retry.
					int p_lNewRowCount = lNewRowCount;
					int p_lNewColumnCount = lNewColumnCount;
					bool p_bPreserveContent = bPreserveContent;
					lock (LockObject)
					{
						// If the retry limit is reached without a successful call, the method
						// returns normally and the map is not reset.
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								GetChannel().ResetMap_Long(OID_Long, ParentId_Long, ServerObjectId, p_lNewRowCount , p_lNewColumnCount , p_bPreserveContent );		
														
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
						}
					}
					
					
				}
				
				
				catch (Exception ex)
				{
					Logger.DoLog("GridPackageMap.ResetMap(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}
		
		/// <summary>
		///  Returns the package type designator of the given coordinate.
		/// </summary>
		public char GetPackageTypeDesignator (int lRow, int lColumn){

			// Reads one cell from the service; row and column go to the server without any range
			// check here.
			using(new Log4NetRuntimeContextScope("GetPackageTypeDesignator_Long"))
			{
				try {
					int nCommunicationRetry = 0;
					int p_lRow = lRow;
					int p_lColumn = lColumn;
					// Returned unchanged if the retry limit is reached without a successful call.
					char result = default(char);
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								result = GetChannel().GetPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, p_lRow , p_lColumn );		
														
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
						}
					}
					return result;
					
				}
				
				
				catch (Exception ex)
				{
					Logger.DoLog("GridPackageMap.GetPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}
		
		/// <summary>
		///  Assigns the given package type designator to given coordinate.
		/// </summary>
		public void SetPackageTypeDesignator (int lRow, int lColumn, char cDesignator){

			// Writes one cell on the service; returns without error if every attempt fails and the
			// retry limit is reached.
			using(new Log4NetRuntimeContextScope("SetPackageTypeDesignator_Long"))
			{
				try {
					int nCommunicationRetry = 0;
					int p_lRow = lRow;
					int p_lColumn = lColumn;
					char p_cDesignator = cDesignator;
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								GetChannel().SetPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, p_lRow , p_lColumn , p_cDesignator );		
														
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
						}
					}
					
					
				}
				
				
				catch (Exception ex)
				{
					Logger.DoLog("GridPackageMap.SetPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}
		
		/// <summary>
		///  Fills a rectangle with the given package type. Rectangle start and end coordinates are included.
		/// </summary>
		public void FillPackageTypeDesignator (int lStartRow, int lStartColumn, int lEndRow, int lEndColumn, char cDesignator){

			// All four bounds and the designator go to the server unchanged; the proxy does not
			// check their order or range.
			using(new Log4NetRuntimeContextScope("FillPackageTypeDesignator_Long"))
			{
				try {
					int nCommunicationRetry = 0;
					int p_lStartRow = lStartRow;
					int p_lStartColumn = lStartColumn;
					int p_lEndRow = lEndRow;
					int p_lEndColumn = lEndColumn;
					char p_cDesignator = cDesignator;
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								GetChannel().FillPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, p_lStartRow , p_lStartColumn , p_lEndRow , p_lEndColumn , p_cDesignator );		
														
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
						}
					}
					
					
				}
				
				
				catch (Exception ex)
				{
					Logger.DoLog("GridPackageMap.FillPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}
		
		/// <summary>
		///  Assigns the given designators to the whole map.<para> The size of the passed array must match the dimensions</para><para> of the map.</para>
		/// </summary>
		public void SetMap (char[][] aNewMap){

			// The jagged array is passed to the channel as it is; the proxy does not check its
			// size against RowCount or ColumnCount.
			using(new Log4NetRuntimeContextScope("SetMap_Long"))
			{
				try {
					int nCommunicationRetry = 0;
					char[][] p_aNewMap = aNewMap;
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								GetChannel().SetMap_Long(OID_Long, ParentId_Long, ServerObjectId, p_aNewMap );		
														
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
						}
					}
					
					
				}
				
				
				catch (Exception ex)
				{
					Logger.DoLog("GridPackageMap.SetMap(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}
		
		/// <summary>
		///  Returns the whole map as defined package type designators.<para></para><para> The returned array has the same dimensions as the map in row and column.</para>
		/// </summary>
		public char[][] GetMap (){

			// Returns null if the retry limit is reached without a successful call.
			using(new Log4NetRuntimeContextScope("GetMap_Long"))
			{
				try {
					int nCommunicationRetry = 0;
					char[][] result = null;
					lock (LockObject)
					{
						while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
									continue;
								}

								result = GetChannel().GetMap_Long(OID_Long, ParentId_Long, ServerObjectId);		
														
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exCommunication)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exSocket)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
							}
						}
					}
					return result;
					
				}
				
				
				catch (Exception ex)
				{
					Logger.DoLog("GridPackageMap.GetMap(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}
		

		/// <summary>
		/// Tells the service that the stored association id changed, using the same retry loop as
		/// the constructors, including their catch-all that logs and rethrows.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using(new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
            int nCommunicationRetry = 0;

				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting GridPackageMap.OnUpdatedAssociation()");
				}

				lock (LockObject)
				{
					while (nCommunicationRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationRetry);
								continue;
							}
		
							// The call passes ServerObjectId in both the first and the third
							// position, together with ParentId_Long and the association id cast to
							// int.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException exCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetry, exSocket, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GridPackageMap.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

			}
		}

		
		/// <summary>
		/// Looked up on every call rather than stored, so each retry attempt asks SessionManager
		/// for the channel again under the "IGridPackageMap" name.
		/// </summary>
		private ProxyServicesComm.IGridPackageMap GetChannel()
		{
			return ArchitectureProxies.Objects.SessionManager.GetChannel<ProxyServicesComm.IGridPackageMap>("IGridPackageMap", SessionInstance);
		}

		// I Proxy interface member
		object IProxyArch.IProxy.GetProxy()
		{
			// Gives callers the raw service channel for this session.
			return GetChannel();
		}
	
    	/// <summary>
    	/// Create notifications are handled entirely by the custom hook.
    	/// </summary>
    	internal override void ProcessCreateNotification(ProxyServicesNotifications.NotificationCreateSubObject notificationCreate)
    	{
    		this.OnCustomProcessCreateNotification(notificationCreate);
		}
		
    	/// <summary>
    	/// The hook's result is returned unchanged to the caller.
    	/// </summary>
    	internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    	{
    		return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    	}
    
    	/// <summary>
    	/// Each packet of the update is handed to the custom hook in the order the notification
    	/// lists them.
    	/// </summary>
    	internal override void ProcessUpdateNotification(ProxyServicesNotifications.NotificationUpdate notificationUpdate)
    	{
    		foreach (ProxyServicesNotifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
    		{
    			this.OnCustomProcessUpdateNotification(notificationUpdatePacket);
    		}
		}
		/// <summary>
		/// Widening int to long never loses a value, so this overload gives the same result as the
		/// long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Wraps InternalFindObject with logging; the finally block logs the outcome even when the
		/// search throws, and in that case it reports the object as not found.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled) 
			{
				Logger.DoLog("Starting GridPackageMap[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				result = InternalFindObject(nOid);
			} 
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				if (result != null) 
				{
					Logger.DoLog("GridPackageMap[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else 
				{
					Logger.DoLog("GridPackageMap[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return result;
		}
		/// <summary>
		/// Converts to long and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same logging wrapper as FindObject, around the deep search.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using(new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject result = null;
				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting GridPackageMap[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
		
				try 
				{
					result = InternalFindObjectDeep(nOid);
				} 
				catch (Exception ex) 
				{
					Logger.DoLog("GridPackageMap.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally 
				{
					if (result != null) 
					{
						Logger.DoLog("GridPackageMap[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
					}
					else 
					{
						Logger.DoLog("GridPackageMap[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}

				return result;
			}
		}
	
		/// <summary>
		/// A null dictionary is rejected before anything is logged or searched, so the finally
		/// block below can always read its Count.
		/// </summary>
		public override void GetChildServerObjects(
			bool bOnlyIncludeLoaded, 
			int nHierarchyLevel, 
			System.Collections.Generic.Dictionary<ArchitectureProxies.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new System.ArgumentNullException("dictServerObjects");
				}
		
				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting GridPackageMap[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
		
				try 
				{
					// The internal call raises the hierarchy level by one before the hook sees it;
					// for example, a call with level 0 reaches OnInternalGetChildServerObjects
					// with level 1.
					this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				} 
				catch (Exception ex) 
				{
					Logger.DoLog("GridPackageMap.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally 
				{
					// Logs the total number of entries in the dictionary, including any that were
					// already there before this call.
					Logger.DoLog("GridPackageMap[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}
	
		/// <summary>
		/// A null list is rejected before the search; on success the list holds this map first,
		/// followed by whatever the hook adds.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
		
			try 
			{
				this.InternalGetChildSubObjects(childObjects);
			} 
			catch (Exception ex) 
			{
				Logger.DoLog("GridPackageMap.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Converts to long and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Logging wrapper around InternalFindServerObject; the outcome is logged in finally even
		/// if the lookup throws.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled) 
			{
				Logger.DoLog("Starting GridPackageMap[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
		
			try 
			{
				result = InternalFindServerObject(nServerObjectId);
			} 
			catch (Exception ex) 
			{
				Logger.DoLog("GridPackageMap.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				if (result != null) 
				{
					Logger.DoLog("GridPackageMap[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				}
				else 
				{
					Logger.DoLog("GridPackageMap[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		
			return result;
		}
		/// <summary>
		/// Converts to long and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Logs the result in finally, so a failed check is logged as false before the exception
		/// goes on.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool result = false;
				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting GridPackageMap[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
		
				try 
				{
					result = this.InternalIsReferencedInHierarchy(nOid);
				} 
				catch (Exception ex) 
				{
					Logger.DoLog("GridPackageMap.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally 
				{
					Logger.DoLog("GridPackageMap[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
				}
		
				return result;
			}
		}
		
		/// <summary>
		/// Only the first property of the operation is used; the custom hook may change the target
		/// value, and the result is written back into that same UndoProperty.
		/// </summary>
		void IProxyArch.IUndo.Undo(ArchitectureProxies.Rollback.UndoOperation operation)
		{
			ArchitectureProxies.Rollback.UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object targetValue = undoProperty.Value;
			targetValue = OnCustomUndo(propertyId, targetValue);
			undoProperty.Value = targetValue;
		}
	
		/// <summary>
		/// Converts to long and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// A match on this map's own OID returns the map itself without consulting the hook.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return this.OnInternalFindObject (nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Converts to long and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same self-match rule as InternalFindObject before the deep hook is asked.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return this.OnInternalFindObjectDeep (nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Converts to long and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// No self-match is done here; the server object lookup is left entirely to the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return this.OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	
		public override void InternalGetChildServerObjects(
			bool bOnlyIncludeLoaded, 
			int nHierarchyLevel, 
			System.Collections.Generic.Dictionary<ArchitectureProxies.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before the hook runs, so each nesting step adds one.
				nHierarchyLevel++;
				this.OnInternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This map is added before its children, so a caller's list is ordered parent
				// first.
				childObjects.Add(this);
				this.OnInternalGetChildSubObjects (childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Converts to long and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Returns true when the OID is this map's own; otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return true;
				}
				return this.OnInternalIsReferencedInHierarchy (nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
    }
}
