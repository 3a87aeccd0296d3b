/*
 * Client-side proxy for a table insert whose parent may be a station location. Each property read,
 * property write and action sends the object's OID, parent id and server object id over a
 * per-session service channel. On communication or socket errors it retries through
 * ReliableChannelHelper until the session's retry limit is reached. Writes run inside a
 * TransactionScope that is committed after the call, and two of them then run a business-rule step
 * that reloads dependent objects. Instances are built from contract data, from a create
 * notification, or by a server Create call, and are registered in session or parent caches. The
 * lookup and hierarchy-walk methods check this object itself and then defer to the On... hooks.
 */
using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TypeConverters;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyCom = Cyretix.As.Oib.Common.Proxy;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ConData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ConBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ConService = Cyretix.As.Oib.SiplacePro.Contracts.Service;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Class : TableInsert

	/// <summary>
	/// Proxy representation of a Siemens.SiplaceL.Objects.Business.TableInsert object.
	/// </summary>
	/// <remarks>
	/// Class documentation from the server model definition:<br/>
	/// tablepositions in stations can loaded from right an left and from unknown site
	/// 
	/// 
	/// </remarks>
	[Serializable()]
	public sealed class TableInsert : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region Logic from ServerModel
	/// <summary>
	/// Business-rule step run after AssignTable commits. The new table is not inspected; the call
	/// only triggers BusinessRuleReload.
	/// </summary>
	void OnAssignTableBusinessRuleCheck(ProxyBiz.Table newVal)
		  {
			  BusinessRuleReload();
		  }
	/// <summary>
	/// Business-rule step run after the TableInsertType setter commits. Changing the insert type
	/// affects the owning station location, so that location is refreshed here.
	/// </summary>
	void OnBusinessRuleCheckSetTableInsertType()
		  {
				StationLocation parent = Parent as StationLocation;
				// Nothing is reloaded when the parent is null or is not a StationLocation.
				if (parent != null)
				{
					 parent.Reload();
					 // Registers the parent with the session so it is reloaded again if the
					 // transaction is rolled back, keeping it consistent with the server state.
					 SessionInstance.RequiresReloadOnRollback(parent);
				}
		  }


	/// <summary>
	/// Runs after binary deserialization. It reattaches the object to a session, re-registers it in
	/// the cache and restores parent links, in that order.
	/// </summary>
	void IDeserializationCallback.OnDeserialization(object sender)
	{
		// The session must be set first, because the cache registration below goes through
		// _session.
		SetSessionInstance(Session.InitializingSessionForDeserialization);
		// Only resource objects are put into the static non-server cache; other deserialized
		// instances stay out of it.
		if (_session != null && IsResourceObject)
		{
			_session.ObjectCache.AddStaticNonServer(OID, this);
		}
		SetParentsAfterDeserialization();
	}
		#endregion

	#region Constructors / Destructors / Initializers

		/// <summary>
		/// Asks the server to create a new table insert and loads the returned data. The retry loop
		/// below is the same one used by the session constructor.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TableInsert(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TableInsert()
		{
			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert()");

			// Counts failed attempts. The helpers receive it by reference so they can advance it,
			// and the loop stops once it reaches the session maximum; if that happens, no data is
			// loaded.
			int nRetries = 0;
			while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
					{
						// When the service is known to be down and the session is not still
						// initializing, the liveness check runs and the loop restarts instead of
						// calling the channel.
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						// Create returns contract data that LoadData turns into this proxy's
						// state. Marking the service alive only after success means a failed call
						// leaves the flag untouched.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				catch(CommunicationException commEx)
					{
						// Communication and socket errors are handed to the helper with the retry
						// count and then retried; every other exception type is logged and
						// rethrown at once, without retry.
						ReliableChannelHelper.HandleCommunicationError(
							ref nRetries, commEx,  SessionInstance);
						continue;
					}
				catch(SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nRetries, socketEx,  SessionInstance);
						continue;
					}
				catch(Exception ex)
					{
						ProxyCom.Logging.Logger.DoLog("TableInsert(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
			}
		}

		/// <param name="session">Session context for the current object instance</param>
		public TableInsert(ProxyArch.Objects.Session session) : base(session)
		{
			// Same server-side create and retry flow as the parameterless constructor, but bound
			// to the given session instead of the default one.
			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert(ProxyArch.Session session)");

			int nRetries = 0;
			while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				catch(CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nRetries, commEx,  SessionInstance);
						continue;
					}
				catch(SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nRetries, socketEx,  SessionInstance);
						continue;
					}
				catch(Exception ex)
					{
						ProxyCom.Logging.Logger.DoLog("TableInsert(ProxyArch.Session session): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
			}
		}

	/// <summary>
	/// Builds the proxy from contract data that already exists, for example data returned inside a
	/// parent's response. No server call is made here.
	/// </summary>
	internal TableInsert(ConBizObjects.TableInsert data, IObject parent, ProxyArch.Objects.Session session)
			: base( session)
	{
		// The parent is set before LoadData so that parent-dependent state is in place while the
		// data is loaded and cached.
		SetParent(parent, false, true);
		LoadData(data);
		// Registered with the parent's server-object sub-object cache last, after the OID has been
		// set by LoadData.
		this.AddToServerObjectSubObjectCache(parent);
	}


	/// <summary>
	/// Same as the previous constructor, but also records the association id that
	/// OnUpdatedAssociation later sends to the server.
	/// </summary>
	internal TableInsert(ConBizObjects.TableInsert data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			: base( session)
	{
		SetParent(parent, false, true);
		LoadData(data);
		_aid = aid;
		this.AddToServerObjectSubObjectCache(parent);
	}


	/// <summary>
	/// Builds the proxy from a server create notification rather than from loaded data. The state
	/// comes from the embedded update notification, if there is one.
	/// </summary>
	internal TableInsert(IObject parent, ConData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) 
			: base(session, notificationCreate)
	{
		SetParent(parent, false, true);
		// The object type is set explicitly here because LoadData, which normally sets it, is not
		// called on this path.
		UpdateObjectType(ObjectType.TableInsert);
		if (notificationCreate.NotificationUpdate != null)
		{
			ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		}
		// Marked loaded even when the notification had no update part, so an instance with default
		// property state counts as loaded.
		IsLoaded = true;
		this.AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Creates an instance with no data payload, tied only to a parent and an association id, and
	/// marks it loaded at once.
	/// </summary>
	internal TableInsert(IObject parent, AssociationId aid, ProxyArch.Objects.Session session) 
			: base( session)
	{
		SetParent(parent, false, true);
		UpdateObjectType(ObjectType.TableInsert);
		_aid = aid;
		IsLoaded = true;
		this.AddToServerObjectSubObjectCache(parent);
	}



		/// <summary>
		/// Entry point for loading from base contract data. Input of any other contract type is
		/// ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(ConData.Architecture.BaseClasses.ObjectBase data)
		{
			ConBizObjects.TableInsert myData = data as ConBizObjects.TableInsert;
			if (myData != null)
			{
				LoadData(myData);
			}
		}

		#endregion


		#region Accessor methods

		/// <summary>
		/// Copies contract data into this proxy under the object's lock and registers it in the
		/// session caches. OIDs are remapped through the session first when needed.
		/// </summary>
		internal void LoadData(ConBizObjects.TableInsert data)
		{
			// The lock is taken with Monitor so the finally block below releases it on every exit,
			// including the early return for resource objects.
			object lockObj = LockObject;
			Monitor.Enter(lockObj);
			try
			{
				ProxyCom.Logging.Logger.DoLog("Loading TableInsert with OID: {0}",data.OID);

				// Resource objects are loaded once; later loads of an already loaded resource
				// object are skipped.
				if (IsLoaded && IsResourceObject)
					return;

				// IsLoaded is cleared during the load and set again only at the end, so an
				// exception part-way through leaves the object marked not loaded.
				IsLoaded = false;

				// Negative OIDs are temporary ids. When the session has a mapping for one, the
				// incoming data is rewritten to the permanent id; for example, -5 mapped to 1234
				// makes both the data and this proxy use 1234. An unmapped negative id is kept as
				// is.
				if (data.OID < 0 )
				{
					if ( SessionInstance.MapOids.ContainsKey(data.OID) )
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);

				base.LoadData(data);
				// The cache entries are keyed by OID, so they must follow SetOid.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID, this);
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(ObjectType.TableInsert);

				// The completion hook runs before IsLoaded is set, so it still sees the object as
				// loading.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
			finally
			{
				Monitor.Exit(lockObj);
			}
		}

		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ObjectNotFoundException">UnknownOID</exception>
		public override void Reload()
		{
			// Fetches fresh data for this object from the server and reloads it through LoadData,
			// using the same retry flow as the constructors.
			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert.Reload()");

			int nRetries = 0;
			while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						ConData.Business.Objects.TableInsert dataObject = GetChannel().Reload(this.OID, this.ParentId,  this.ServerObjectId);
						LoadData(dataObject);
						SessionInstance.IsServiceAlive = true;
						return;
					}
			  		catch(CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nRetries, commEx,  SessionInstance);
						continue;
					}
			    	catch(SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nRetries, socketEx,  SessionInstance);
						continue;
					}
					catch(Exception ex)
					{
						ProxyCom.Logging.Logger.DoLog("TableInsert.Reload(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
			}
		}
		
		/// <summary>
		/// Sets the type of the table insert.
		/// Specifies the current insert type of the location.
		/// </summary>
		[DefaultValue(ProxyBizTypes.TableInsertTypeId.Undefined)]
		[Documentation("Sets the type of the table insert. Specifies the current insert type of the location.")]
		[Lookup("AllowedTableInsertsForCurrentTable")]
		[Model(false)]
		public ProxyBizTypes.TableInsertTypeId TableInsertType
		{
			// Reads the insert type from the server on each access; nothing is cached locally.
			get
			{
				// If every attempt fails with a communication or socket error, the loop ends and
				// this Undefined default is returned.
				ProxyBizTypes.TableInsertTypeId returnValue= ProxyBizTypes.TableInsertTypeId.Undefined;

				int nRetries = 0;
				while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								continue;
							}
							// The server returns a plain int, which is cast to the enum without
							// any range check.
							returnValue = (ProxyBizTypes.TableInsertTypeId) GetChannel().get_TableInsertType_Int(this.OID, this.ParentId,  this.ServerObjectId);
							SessionInstance.IsServiceAlive = true;
						}
			  		catch(CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nRetries, commEx,  SessionInstance);
							continue;
						}
			    	catch(SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nRetries, socketEx,  SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
							ProxyCom.Logging.Logger.DoLog("TableInsert:ProxyBizTypes.TableInsertTypeId TableInsertType: Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						// Reached only after a successful call; the continue statements in the
						// catch blocks skip it and start another attempt.
						break;
				}
				return returnValue;
			}
			set
			{
				// The server write runs inside a transaction that is committed after the retry
				// loop, including when all retries failed. Any other exception leaves the scope
				// without Commit.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					
					int nRetries = 0;
					while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}
								GetChannel().set_TableInsertType_Int(this.OID, this.ParentId,  this.ServerObjectId, (int) value);
								SessionInstance.IsServiceAlive = true;
							}
				   		catch(CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(
									ref nRetries, commEx,  SessionInstance);
								continue;
							}
				    	catch(SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(
									ref nRetries, socketEx,  SessionInstance);
								continue;
							}
							catch(Exception ex)
							{
								ProxyCom.Logging.Logger.DoLog("TableInsert:ProxyBizTypes.TableInsertTypeId TableInsertType: Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
							break;
					}
					scope.Commit();
				}
				// The parent reload runs after the scope closes, so it observes the committed
				// change.
				OnBusinessRuleCheckSetTableInsertType();
			}
		}

		/// <summary>
		/// Get/Set the table assigned to this station location.
		/// This method extends the Table property so it also includes a
		/// set method.
		/// </summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ObjectNotFoundException">UnknownOID</exception>
		[Documentation("Get/Set the table assigned to this station location. This method extends the Table property so it also includes a set method.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(false)]
		public ProxyBiz.Table Table
		{
			// Resolves the assigned table on each access. Server contract data is mapped to a
			// shared proxy instance through ObjectInstanceHelper.
			get
			{
				ProxyBiz.Table returnValue= null;

				int nRetries = 0;
				while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								continue;
							}
							ConBizObjects.Table myTable = GetChannel().get_TableNi(this.OID, this.ParentId,  this.ServerObjectId); 
							if (myTable != null)
							{
								// GetOrCreateServer returns an existing proxy for the table when
								// the session already has one, otherwise it creates one; null from
								// the server stays null.
								returnValue = ObjectInstanceHelper.GetOrCreateServer<ConBizObjects.Table, ProxyBiz.Table>(SessionInstance, myTable);
							}
							SessionInstance.IsServiceAlive = true;
						}
			   		catch(CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nRetries, commEx,  SessionInstance);
							continue;
						}
			    	catch(SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nRetries, socketEx,  SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
							ProxyCom.Logging.Logger.DoLog("TableInsert:ProxyBiz.Table Table: Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						break;
				}
				return returnValue;
			}
			set
			{
				// Reading the current value costs a server round trip but avoids a write when
				// nothing changes. Because && binds tighter than ||, the test means equal non-null
				// tables or both null.
				ProxyBiz.Table currentValue = this.Table;
				if (currentValue != null && currentValue.Equals(value) ||
					(currentValue == null && value == null))
				{
					return;
				}
				// Checks the session of the new table against this object before any write is
				// attempted.
				ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					
					int nRetries = 0;
					while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}
								// A non-null table is sent by OID through set_TableRef; clearing
								// goes through set_Table with an empty int?.
								if (value != null)
								{
									GetChannel().set_TableRef(this.OID, this.ParentId,  this.ServerObjectId, value.OID);
								}
								else
								{
									GetChannel().set_Table(this.OID, this.ParentId,  this.ServerObjectId, new int?());
								}
								SessionInstance.IsServiceAlive = true;
							}
				   		catch(CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(
									ref nRetries, commEx,  SessionInstance);
								continue;
							}
				    	catch(SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(
									ref nRetries, socketEx,  SessionInstance);
								continue;
							}
							catch(Exception ex)
							{
								ProxyCom.Logging.Logger.DoLog("TableInsert:ProxyBiz.Table Table: Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
							break;
					}
					scope.Commit();
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets a ProxyBiz.StaticTable
		/// from this ProxyBiz.TableInsert.
		/// </summary>
		public StaticTable GetStaticTable()
		{
			// Asks the server for the static table of this insert and wraps the result as a
			// non-server proxy whose parent is this object.
			try
			{
				ProxyBiz.StaticTable returnStaticTable = null;
				ConBizObjects.StaticTable returnBasicObject = null;
				// Communication and socket errors are retried inside the transaction. Any other
				// exception escapes to the outer catch, so the scope is left without Commit and
				// the error is logged and rethrown.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					
					int nRetries = 0;
					while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}
								returnBasicObject = GetChannel().GetStaticTable(this.OID, this.ParentId,  this.ServerObjectId); 
								SessionInstance.IsServiceAlive = true;
							}
			   		catch(CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nRetries, commEx,  SessionInstance);
							continue;
						}
			    	catch(SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nRetries, socketEx,  SessionInstance);
							continue;
						}
						break;
					}
				// Stays null when the server returned nothing or all retries failed; the
				// transaction is still committed in that case.
				if (returnBasicObject != null)
					{
						// This insert is passed as the parent of the wrapped static table; the
						// meaning of the boolean flag is defined by ObjectInstanceHelper.
						returnStaticTable = ObjectInstanceHelper.GetOrCreateNonserver<ConBizObjects.StaticTable, ProxyBiz.StaticTable>(SessionInstance, returnBasicObject, this, true);
					}
					scope.Commit();
				}
				return returnStaticTable;
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.GetStaticTable(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <remarks>
		/// Action documentation from the client model:<br/>
		/// Manually assigns a table to a TableInsert.
		/// </remarks>
		public void AssignTable(ProxyBiz.Table newVal)
		{		
			try
			{
				// A null table is sent as an empty int?, which the server call treats as no table;
				// otherwise the table's OID is sent.
				int? table = (newVal != null ? newVal.OID : new int?());
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					
					int nRetries = 0;
					while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}
								GetChannel().AssignTable(this.OID, this.ParentId,  this.ServerObjectId, table); 
								SessionInstance.IsServiceAlive = true;
							}
			   		catch(CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nRetries, commEx,  SessionInstance);
							continue;
						}
			    	catch(SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nRetries, socketEx,  SessionInstance);
							continue;
						}
						break;
					}
					scope.Commit();
				}
				// Runs only after a successful commit. An exception from the server call skips it
				// and goes to the logging catch below.
				OnAssignTableBusinessRuleCheck(newVal);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.AssignTable(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Notifies the server that this object's association changed, sending the association id
		/// stored by the association constructors as an int.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert.OnUpdatedAssociation()");

			int nRetries = 0;
			while ( nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int) this._aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
			  		catch(CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nRetries, commEx,  SessionInstance);
						continue;
					}
			    	catch(SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nRetries, socketEx,  SessionInstance);
						continue;
					}
					catch(Exception ex)
					{
						ProxyCom.Logging.Logger.DoLog("TableInsert.OnUpdatedAssociation(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
			}
		}
		#endregion

		#region Service channel
		/// <summary>
		/// Returns the session's channel registered under the name "ITableInsert". Every server
		/// call in this class goes through it.
		/// </summary>
		private ConService.Business.Objects.ITableInsert GetChannel()
		{
			return SessionManager.GetChannel<ConService.Business.Objects.ITableInsert>("ITableInsert", SessionInstance);
		}


		/// <summary>
		/// Exposes the raw service channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Events

		/// <summary>
		/// The create notification is forwarded unchanged to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(ConData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}


		/// <summary>
		/// Each packet of an update notification is passed in order to the custom hook, which
		/// applies the property change.
		/// </summary>
		internal override void ProcessUpdateNotification(ConData.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (ConData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				PropertyId propertyId = (PropertyId)packet.PropertyId_Int;
				OnCustomProcessUpdateNotification(packet);
			}
		}
		#endregion

		#region Find methods

		/// <summary>
		/// Public wrapper that adds logging around InternalFindObject. The finally block logs the
		/// result even when an exception is rethrown, reporting "did not find" in that case.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject returnValue = null;
			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert[{1}]:FindObject({0})", nOid, this.OID);
			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.FindObject(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                // Unlike the debug-gated start message, this result log is written on every call.
                if(returnValue != null)
                    ProxyCom.Logging.Logger.DoLog("TableInsert[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.OID);
                else
                    ProxyCom.Logging.Logger.DoLog("TableInsert[{1}].FindObject({0}) did not find Object", nOid, this.OID);
			}
			return returnValue;
		}

		public override IObject FindObjectDeep(int nOid)
		{
			IObject returnValue = null;
			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert[{1}]:FindObjectDeep({0})", nOid, this.OID);
			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.FindObjectDeep(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                if(returnValue != null)
                    ProxyCom.Logging.Logger.DoLog("TableInsert[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.OID);
                else
                    ProxyCom.Logging.Logger.DoLog("TableInsert[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
			}
			return returnValue;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before any logging or traversal is done.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.GetChildServerObjects(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged covers the whole dictionary, including entries the caller added
				// before this call.
				ProxyCom.Logging.Logger.DoLog("TableInsert[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			// Same logging-and-rethrow wrapper as the others, without start or result logs.
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.GetChildSubObjects(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Public wrapper around InternalFindServerObject that logs the start of the search and its
		/// result.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject returnValue = null;
			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.FindServerObject(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                if(returnValue != null)
                    ProxyCom.Logging.Logger.DoLog("TableInsert[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this.OID);
                else
                    ProxyCom.Logging.Logger.DoLog("TableInsert[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
			}
			return returnValue;
		}

		/// <summary>
		/// Public wrapper around InternalIsReferencedInHierarchy that logs the start of the check
		/// and its boolean result.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{ 
			bool bReturn = false;
			if (ProxyCom.Logging.Logger.IsDebugEnabled) ProxyCom.Logging.Logger.DoLog("Starting TableInsert[{1}]:IsReferencedInHierarchy({0})",nOid, this.OID);
			try
			{
				bReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.IsReferencedInHierarchy(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, this.OID);
			}
			return bReturn;
		}
		#endregion

		#region IUndo Members

		/// <summary>
		/// Applies an undo operation by reading only the first property entry, letting OnCustomUndo
		/// change its value, and writing that value back into the entry.
		/// </summary>
		void IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			ProxyArch.Rollback.UndoProperty uProperty = operation[0];
			PropertyId propertyId = (PropertyId)uProperty.Id;
			object _newValue = uProperty.Value;
			_newValue = OnCustomUndo(propertyId, _newValue);
			uProperty.Value = _newValue;
		}
		#endregion



		/// <exception cref="ObjectNotFoundException">UnknownOID</exception>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// A match on this object's own OID returns at once; otherwise the search is left
				// to the hook, which may return null.
				if (OID == nOid)	
				{
					return this;
				}
				IObject returnValue = null;
			
				returnValue = OnInternalFindObject(nOid);
			
				return returnValue;
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.InternalFindObject(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <exception cref="ObjectNotFoundException">UnknownOID</exception>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject returnValue = null;
				// Same self-check as InternalFindObject, followed by the deep-search hook.
				if (OID == nOid)	
				{
					return this;
				}
				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.InternalFindObjectDeep(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <exception cref="ObjectNotFoundException">UnknownOID</exception>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject returnValue = null;

				// No self-check is made here; matching by server object id is left entirely to the
				// hook.
				returnValue = OnInternalFindServerObject(nServerObjectId);

				return returnValue;
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.InternalFindServerObject(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <exception cref="ObjectNotFoundException">UnknownOID</exception>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before the hook runs, so the children are recorded one level
				// below the caller's level. For example, a call with level 0 reaches the hook as
				// 1.
				nHierarchyLevel ++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.InternalGetChildServerObjects(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <exception cref="ObjectNotFoundException">UnknownOID</exception>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so in the resulting list each parent
				// comes before its sub-objects.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.InternalGetChildSubObjects(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <exception cref="ObjectNotFoundException">UnknownOID</exception>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// An OID equal to this object's own counts as referenced without asking the hook.
				if (OID == nOid)
				{
					return true; 
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				ProxyCom.Logging.Logger.DoLog("TableInsert.InternalIsReferencedInHierarchy(): Got exception!", ProxyCom.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}

	#endregion
}
