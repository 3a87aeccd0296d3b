/*
 * Keeps a client-side copy of one stop-edge configuration object whose authoritative state lives
 * on a remote service, and forwards every change to that service. Constructors, property
 * accessors, Reload and OnUpdatedAssociation reach the service through GetChannel, which asks
 * SessionManager for an IStopEdge channel of the current session on each call. Most of them run
 * inside a retry loop guarded by LockObject. Data contracts returned by the service all pass
 * through LoadData, which assigns the OID, registers the instance in the session's object cache
 * and reconciles the StopperInfos collection. Edits to that collection reach the service through
 * the five list-change handlers wired to the ListProxy, while incoming update, create and delete
 * notifications are applied to the local copy without a service call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using SProc = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	///   Instances of this class model the configuration of the stop edges of the placing area in a curved rail geometry machine (e.g., SIPLACE TX).<BR/> At least one StopEdge instance must exist to model the position of the stopper at X = 0 (the standard default case). StopEdge instances only need to be created if more than one stopper with a unique X coordinate is implemented.
	/// </summary>
	[Serializable]
	public sealed class StopEdge : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Local copy of SubID. It is filled by LoadData, by update notifications and by Undo, and
		/// is only assigned in the setter after the service accepted the new value.
		/// </summary>
		private int _fieldSubID;
		/// <summary>
		/// Collection proxy for the stopper positions. It stays null until LoadData, the
		/// notification constructor or the association constructor creates it, which is why the
		/// search and traversal methods below check it for null.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo> _fieldStopperInfos;

		#region Constructor

		#region Overloads

		/// <summary>
		///   Creates a new instance of class <see cref="StopEdge"/> without the Session parameter. Uses the default Session stored in the TransactionScope. If no Session is found, an exception is thrown. 
		/// </summary>
		/// <param name="nSubID">Initial property value of <see cref="SubID"/>.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StopEdge(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StopEdge(int? nSubID)
		{
			// The debug check spares the string work of building the log call when debug logging
			// is off.
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge(nSubID)");

			// The transaction scope encloses the whole retry loop, so the create is committed only
			// after the loop finishes; an exception rethrown inside leaves the scope without
			// reaching Commit.
			using(TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// Retry counter shared by reference with the ReliableChannelHelper calls; only
				// those calls advance it, so the loop ends on success, on a rethrown exception, or
				// when they push it up to MaxNumberOfRetryAttempts.
				int iRetry = 0;
				lock(LockObject)
				{
					while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead and no initialization is running,
							// no call is attempted; ForceCheckAlive probes the connection and
							// updates iRetry instead, and the loop tries again.
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
							}
							else
							{
								// The initial data contract carries only SubID when one was given;
								// with a null nSubID the contract's own default is sent and the
								// service decides the value.
								Contracts.Data.Business.Objects.StopEdge data = new Contracts.Data.Business.Objects.StopEdge();
					
								if(nSubID.HasValue)
									data.SubID = nSubID.Value;
					
								// The service creates the object from the initial data and returns
								// the full data contract, which LoadData turns into this
								// instance's OID, SubID and stopper list.
								LoadData(GetChannel().CreateWithInitialData(data));
								// A successful round trip marks the service alive again, so the
								// next proxy call skips the ForceCheckAlive path.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							// Communication and socket failures are handed to the helper with the
							// retry counter instead of escaping, so a transient network error
							// leads to another pass of the loop.
							ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
						}
						catch(System.Exception e)
						{
							// Any other exception is logged and rethrown unchanged; it ends the
							// retry loop and skips the transaction commit.
							Logger.DoLog("StopEdge(int? nSubID): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}
		//Create Constructor with Custom Session parameter


		/// <summary>
		///   Creates a new instance of class <see cref="StopEdge"/> in the given Session. 
		/// </summary>
		/// <param name="nSubID">Initial property value of <see cref="SubID"/>.</param>
		/// <param name="session">To be used when an object is created on an SPI adapter different from the default one.</param>
		public StopEdge(int? nSubID, Session session) : base(session)
		{
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge(nSubID)");

			// Same create sequence as the overload above, but SessionInstance comes from the
			// session passed to the base constructor, so the object is created on that session's
			// adapter.
			using(TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				int iRetry = 0;
				lock(LockObject)
				{
					while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
							}
							else
							{
								Contracts.Data.Business.Objects.StopEdge data = new Contracts.Data.Business.Objects.StopEdge();
					
								if(nSubID.HasValue)
									data.SubID = nSubID.Value;
					
								LoadData(GetChannel().CreateWithInitialData(data));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
						}
						catch(System.Exception e)
						{
							Logger.DoLog("StopEdge(int? nSubID, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		#endregion Overloads

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Deserialization restores the object into the session that is currently being
			// initialized for deserialization, because a serialized instance carries no live
			// session link.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static non-server cache, keyed by their long OID,
			// so later lookups in this session find the deserialized instance.
			if((_session != null) && (IsResourceObject))
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are rebuilt last, after the session is set and the cache entry exists.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		///   Creates a new instance of class <see cref="StopEdge"/> without the Session parameter. Uses the default Session stored in the TransactionScope. If no Session is found, an exception is thrown. 
		/// </summary>
		/// <remarks>
		///   It is recommended using overloaded constructors with a Session parameter and not this constructor (unless a fragment of code should work with 2 different strategies synchronously). Reasons: Without a session parameter you can not control in which session every create is performed.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StopEdge(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StopEdge()
		{
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge()");

			// Unlike the SubID overloads, this parameterless create runs the retry loop without
			// its own TransactionScope.
			int iRetry = 0;
			lock(LockObject)
			{
				while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
						}
						else
						{
							// Create takes no initial data, so every property, SubID included,
							// gets the value the service assigns; LoadData then copies the
							// returned contract into this instance.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
					}
					catch(System.Exception e)
					{
						Logger.DoLog("StopEdge(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		//Create Constructor with Custom Session parameter


		/// <summary>
		///   Creates a new instance of class <see cref="StopEdge"/> in the given Session. 
		/// </summary>
		/// <param name="session">To be used when an object is created on an SPI adapter different from the default one.</param>
		public StopEdge(Session session) : base(session)
		{
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge()");

			int iRetry = 0;
			lock(LockObject)
			{
				while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
					}
					catch(System.Exception e)
					{
						Logger.DoLog("StopEdge(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		#endregion Constructor

		#region Methods

		#region Public

        #region Public - Load/initialize from data contract

        /// <exclude/>
		internal StopEdge(Contracts.Data.Business.Objects.StopEdge data, IObject parent, Session session) : base(session)
		{
			// Used when the data contract has been delivered as part of a parent; the instance is
			// attached first so that LoadData and the sub-object cache registration see the
			// parent.
			SetParent( parent, true, true ); // MoveToServer = true, SetModified = true
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <exclude/>
		internal StopEdge(Contracts.Data.Business.Objects.StopEdge data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			// The association id variant attaches without moving to the server and records which
			// association of the parent holds this instance.
			SetParent( parent, false, true ); // MoveToServer = false, SetModified = true
			LoadData(data);

			// _aid is sent to the service by OnUpdatedAssociation, so it must match the parent
			// association this instance was created under.
			_aid				= aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <exclude/>
		internal StopEdge(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent( parent, false, true ); // MoveToServer = false, SetModified = true
			// Built from a create notification, so no service call is made here; the object type
			// is set before any update packet is applied.
			UpdateObjectType(ObjectType.StopEdge);

			// Property values that came with the create notification are applied through the same
			// path as a later update notification.
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			// The collection proxy is created here because LoadData is not called on this path;
			// without it StopperInfos would stay null and the list-change handlers would never be
			// wired.
			_fieldStopperInfos								= new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo>(SessionInstance, this, AssociationId.StopEdge_m_spStopperInfos, false, false);
			_fieldStopperInfos.ListAdding                  += new ListChangeEvent(OnStopperInfosAdding);
			_fieldStopperInfos.ListRemoving                += new ListChangeEvent(OnStopperInfosRemoving);
			_fieldStopperInfos.ListClearing                += new ListChangeEvent(OnStopperInfosClearing);
			_fieldStopperInfos.ListSwapping                += new ListChangeEvent(OnStopperInfosSwapping);
			_fieldStopperInfos.ListMoving                  += new ListChangeEvent(OnStopperInfosMoving);
            // IsLoaded is set before the cache registration so the instance counts as loaded once
            // other code can find it.
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <exclude/>
		internal StopEdge(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent( parent, false, true ); // MoveToServer = false, SetModified = true
			// Creates an empty instance bound to a parent association, with no data contract and
			// no service call.
			UpdateObjectType(ObjectType.StopEdge);

			_fieldStopperInfos								= new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo>(SessionInstance, this, AssociationId.StopEdge_m_spStopperInfos, false, false);
			_fieldStopperInfos.ListAdding                  += new ListChangeEvent(OnStopperInfosAdding);
			_fieldStopperInfos.ListRemoving                += new ListChangeEvent(OnStopperInfosRemoving);
			_fieldStopperInfos.ListClearing                += new ListChangeEvent(OnStopperInfosClearing);
			_fieldStopperInfos.ListSwapping                += new ListChangeEvent(OnStopperInfosSwapping);
			_fieldStopperInfos.ListMoving                  += new ListChangeEvent(OnStopperInfosMoving);

			// _aid is stored after the collection setup so OnUpdatedAssociation can report the
			// association this instance belongs to.
			_aid				= aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The base class hands over the general contract type; a contract of any other
			// concrete type fails the cast and is silently ignored.
			Contracts.Data.Business.Objects.StopEdge actualData = data as Contracts.Data.Business.Objects.StopEdge;

			if (actualData != null)
				LoadData(actualData);
		}

		internal void LoadData(Contracts.Data.Business.Objects.StopEdge data)
		{
			lock(LockObject)
			{
				#region Early abort if already loaded resource object

				// A resource object that is already loaded keeps its state; LoadData returns
				// before touching any field, so Reload has no local effect on such an instance.
				if( this.IsLoaded && this.IsResourceObject )
					return;

				#endregion Early abort if already loaded resource object

				Logger.DoLog("Loading StopEdge with OID: {0}", data.OID_Long);
				// IsLoaded stays false while fields and the collection are being replaced and is
				// set back to true only at the end of the method.
				IsLoaded = false;
				#region Load own properties

				// A negative OID is replaced by its mapped value when MapOids holds it as a key,
				// for example an entry mapping -5 to 1234 makes this instance take 1234; a
				// negative OID without an entry is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid(data.OID_Long); // Assign OID to this instance
				base.LoadData(data);

				// The instance is registered in the non-server cache under the OID just assigned,
				// so it must come after SetOid.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                

					// SubID is overwritten directly here, without a service call or rollback
					// entry, because the value comes from the service.
					_fieldSubID                    = data.SubID;
				// The null check tells a first load, which builds the collection, from a reload,
				// which reconciles the existing collection so that instance identity is kept.
				if(_fieldStopperInfos == null)
				{
					// For a resource object the proxy is built without an association id and
					// without change handlers, so edits to its list are not forwarded by the
					// handlers in this class.
					if (IsResourceObject)
					{
						_fieldStopperInfos	= new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo>(SessionInstance, this, false, false);
					}
					else
					{
						// For an ordinary object each add, remove, clear, swap and move on the
						// list is forwarded to the service through the handlers below.
						_fieldStopperInfos									= new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo>(SessionInstance, this, AssociationId.StopEdge_m_spStopperInfos, false, false);
						_fieldStopperInfos.ListAdding                      += new ListChangeEvent(OnStopperInfosAdding);
						_fieldStopperInfos.ListRemoving                    += new ListChangeEvent(OnStopperInfosRemoving);
						_fieldStopperInfos.ListClearing                    += new ListChangeEvent(OnStopperInfosClearing);
						_fieldStopperInfos.ListSwapping                    += new ListChangeEvent(OnStopperInfosSwapping);
						_fieldStopperInfos.ListMoving                      += new ListChangeEvent(OnStopperInfosMoving);
					}
					// A null list in the contract leaves the new collection empty.
					if(data.StopperInfos != null)
					{
						foreach(Contracts.Data.Business.Objects.StopperInfo childData in data.StopperInfos)
						{
							// GetOrCreateNonserver may return an instance that already exists for
							// this child data rather than a new one.
							StopperInfo instance = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StopperInfo, StopperInfo>(SessionInstance, childData, _fieldStopperInfos, AssociationId.StopEdge_m_spStopperInfos, false); 
							// AddInternal is used so that filling the list from service data does
							// not raise the ListAdding event and send the same items back to the
							// service; -1 is the position argument.
							_fieldStopperInfos.AddInternal(instance, -1); 
						}
					}

				}
				else if(data.StopperInfos != null)
				{
					//compare old list and new list
					//keep existing objects that are still referenced
					//paranoid check: in case one order instance is in the list multiple times, we're OK
					Dictionary<long,StopperInfo> references = CollectionHelper.GetNewIndexesAndObjects(_fieldStopperInfos, data.StopperInfos);

					//create new list 
					List<StopperInfo> list = new List<StopperInfo>(data.StopperInfos.Count);

					//fill new list with still referenced and new created instances 
					int index = 0;
					// The loop walks the new data in order and keeps the position in index, which
					// is the key used to look up instances kept from the old list.
					foreach (Contracts.Data.Business.Objects.StopperInfo childData in data.StopperInfos)
					{
						StopperInfo instance = null;
						// When references holds an instance for this position, for example
						// position 0, that instance is reused and reloaded with the first
						// element's data; a position without an entry goes through
						// GetOrCreateNonserver.
						if(references.ContainsKey(index))
						{
							instance = references[index];
							// Reloading the kept instance updates it in place, so callers holding
							// a reference to it see the new values.
							instance.LoadData(childData);
						}
						else
						{
							instance = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StopperInfo, StopperInfo>(SessionInstance, childData, _fieldStopperInfos, AssociationId.StopEdge_m_spStopperInfos, false); 
						}
						list.Add(instance);
						index++;
					}
					//set new data structure
					_fieldStopperInfos.SyncInternal(list);
				}
				else
				{
					//data.StopperInfos == null, so the collection must be empty now
					_fieldStopperInfos.ClearInternal();
				}

				#endregion Load own properties

				// Resource objects are also put into the static non-server cache once their data
				// is loaded.
				if( this.IsResourceObject )
					this.SessionInstance.ObjectCache.AddStaticNonServer( this.OID_Long, this );


				// The object type is set after loading, then OnLoadDataComplete receives the same
				// contract before the instance is marked loaded.
				UpdateObjectType(ObjectType.StopEdge);
				OnLoadDataComplete(data);
                IsLoaded = true;
			}
		}

		#endregion Public - Load/initialize from data contract

		/// <summary>
		///   Reloads data from server for this object and recursively for all object instances that are children of this object.
		/// </summary>
		public override void Reload()
		{
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge.Reload()");

			int iRetry = 0;
			lock(LockObject)
			{
				while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
						}
						else
						{
							// The service returns the full current contract, looked up by OID,
							// parent id and server object id, and LoadData applies it through the
							// same path as a create.
							Contracts.Data.Business.Objects.StopEdge data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
					}
					catch(System.Exception e)
					{
						Logger.DoLog("StopEdge.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		#region Properties

		#region StopperInfos

		/// <summary>
		/// Runs before an item is added to StopperInfos; the item must already exist with its own
		/// OID, because only that OID is sent to the service.
		/// </summary>
		private long OnStopperInfosAdding(object sender, ListChangeArgs args)
		{
			// All five handlers return -1 in every case.
			long oidToReturn = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// The session of the item is checked before the lock is taken and before any
				// service call.
				ValidateObjectSessionInstances(args.Item);

				lock(LockObject)
				{
					// The cast to StopperInfo throws for an item of any other type, which leaves
					// the transaction uncommitted.
					GetChannel().StopperInfosAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((StopperInfo)args.Item).OID_Long);
				}
				transaction.Commit();
			}

			return oidToReturn;
		}

		private long OnStopperInfosRemoving(object sender, ListChangeArgs args)
		{
			long oidToReturn = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// The position is taken from the current list, so this handler relies on
					// running while the item being removed is still in StopperInfos.
					GetChannel().StopperInfosRemove_Long(OID_Long, ParentId_Long, ServerObjectId, StopperInfos.IndexOf((StopperInfo)args.Item));
				}
				transaction.Commit();
			}

			return oidToReturn;
		}

		private long OnStopperInfosClearing(object sender, ListChangeArgs args)
		{
			long oidToReturn = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().StopperInfosClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				transaction.Commit();
			}

			return oidToReturn;
		}

		private long OnStopperInfosSwapping(object sender, ListChangeArgs args)
		{
			long oidToReturn = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Value1 and Value2 are passed on unchanged as the two positions to swap.
					GetChannel().StopperInfosSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				transaction.Commit();
			}

			return oidToReturn;
		}

		private long OnStopperInfosMoving(object sender, ListChangeArgs args)
		{
			long oidToReturn = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Value1 and Value2 are passed on unchanged as the source and target of the
					// move.
					GetChannel().StopperInfosMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				transaction.Commit();
			}

			return oidToReturn;
		}

		[
			DefaultValue(0),
			Documentation(@"For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only."),
			Model(true),
			PropertyStereoType(PropertyType.Primitive),
		]
		public int SubID
		{
			get
			{
				return _fieldSubID;
			}
			set
			{
				// Setting the value already held returns at once, with no service call,
				// transaction or rollback entry.
				if (_fieldSubID.Equals(value))
					return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int iRetry = 0;
					lock (LockObject)
					{
						while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
								}
								else
								{
									// The service is updated before the local field; when this
									// call throws, _fieldSubID and the rollback record stay as
									// they were.
									GetChannel().set_SubID_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									// The old value is handed to RollbackManager before it is
									// overwritten, so IUndo.Undo can restore it later.
									RollbackManager.Set(_fieldSubID, PropertyId.StopEdge_SubID, this);

									_fieldSubID = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
							}
							catch(System.Exception e)
							{
								Logger.DoLog("StopEdge:int SubID: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

		[
			Documentation(@"Contains the positions of all stop edges in the placing areaNote: At least one stopper at position 0.0 must always be in the collection."),
			TypeConverter(typeof(ExpandableObjectConverter)),
			Model(true),
			CollectionType("StopperInfo", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.StopperInfoCollection_Token1),
			PropertyStereoType(PropertyType.Collection),
		]
		public ListProxy<StopperInfo> StopperInfos
		{
			get
			{
				return _fieldStopperInfos;
			}
		}

		[
			Model(false),
		]
		public double DefaultPositionX
		{
			get
			{
				// The value is never cached; each read asks the service, and 0 is returned when
				// SessionInstance is null or when the loop ends without a successful call.
				double result = 0;

				int iRetry = 0;
				// Only the getter checks for a null session; the setter uses SessionInstance
				// without that check.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
								}
								else
								{
									result = GetChannel().get_DefaultPositionX_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
							}
							catch(System.Exception e)
							{
								Logger.DoLog("StopEdge:double DefaultPositionX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int iRetry = 0;
					lock (LockObject)
					{
						while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
								}
								else
								{
									// The value is passed straight to the service with no local
									// field, equality check or rollback record, unlike SubID.
									GetChannel().set_DefaultPositionX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
							}
							catch(System.Exception e)
							{
								Logger.DoLog("StopEdge:double DefaultPositionX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

		#endregion Properties

		/// <exclude/>
		protected override void OnUpdatedAssociation()
		{
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge.OnUpdatedAssociation()");

			int iRetry = 0;
			lock(LockObject)
			{
				while(iRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
						}
						else
						{
							// Tells the service that the association stored in _aid has changed,
							// sending it as an int together with the ids of this object and its
							// parent.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetry, e, SessionInstance);
					}
					catch(System.Exception e)
					{
						Logger.DoLog("StopEdge.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		#endregion

		#region GetChannel

		/// <summary>
		/// A channel is requested on every call under the fixed name "IStopEdge" for the current
		/// session, so a session change takes effect on the next call.
		/// </summary>
		private Contracts.Service.Business.Objects.IStopEdge GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IStopEdge>("IStopEdge", SessionInstance);
		}

		/// <summary>
		/// IProxy callers get the same channel object that this class uses for its own calls.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}


		#endregion GetChannel

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only notifications addressed to the StopperInfos association go to the collection
			// proxy; any other association id goes to the custom hook.
			if (notificationCreate.AID_Int == (int)AssociationId.StopEdge_m_spStopperInfos)
			{
				_fieldStopperInfos.ProcessCreateNotification(notificationCreate);
			}
			else
			{
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The collection is asked first; when it reports the sub-object as handled, the custom
			// hook is never called.
			if (_fieldStopperInfos.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid); //maybe it's in the collection proxy of an associated object!
		}

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// Each packet carries its own version, so packets in one notification are applied
				// one by one with their own versions.
				int newVersion = packet.Version;

				switch ((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.StopEdge_SubID:
						// NewValue must hold a boxed int, because the cast unboxes it;
						// SetVersionAndUpdate writes straight into _fieldSubID by reference,
						// bypassing the setter's service call.
						SetVersionAndUpdate<int>(PropertyId.StopEdge_SubID, newVersion, ref _fieldSubID, (int)packet.NewValue); 
						break;
					default:
						// Property ids other than SubID are handed to the custom hook packet by
						// packet.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int OID is widened to long without loss and the long overload does the work.
			return FindObject( (long) nOid );
		}

		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
				// The public search methods wrap their Internal counterparts only to add logging;
				// exceptions are logged and rethrown, and the result is logged in finally whether
				// or not it was found.
				result = InternalFindObject(nOid);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(result != null)
					Logger.DoLog("StopEdge[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				else
					Logger.DoLog("StopEdge[{1}].FindObject({0}) did not find Object", nOid, OID_Long);

			}
			return result;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep( (long) nOid );
		}

		public override IObject FindObjectDeep(long nOid)
		{
			IObject result = null;
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge[{1}]:FindObjectDeep({0})", nOid, OID_Long);

			try
			{
				result = InternalFindObjectDeep(nOid);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(result != null)
					Logger.DoLog("StopEdge[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				else
					Logger.DoLog("StopEdge[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);

			}
			return result;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes first because the finally block below reads
			// dictServerObjects.Count for its log entry.
			if(dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("StopEdge[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if(childObjects == null)
				throw new ArgumentNullException("childObjects"); 

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

			try
			{
				result = InternalFindServerObject(nServerObjectId);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(result != null)
					Logger.DoLog("StopEdge[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				else
					Logger.DoLog("StopEdge[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);

			}
			return result;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy( (long) nOid );
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool result = false;
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting StopEdge[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("StopEdge[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
			return result;
		}

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the undo operation is read.
			UndoProperty theUndoInfo = operation[0];
			PropertyId propertyid = theUndoInfo.Id;
			object property = theUndoInfo.Value;

			// SubID is the only property restored here; any other property id goes to
			// OnCustomUndo.
			if(PropertyId.StopEdge_SubID == propertyid)
			{

				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyid.ToString() + "] Value ] [" + _fieldSubID.ToString() + "] Orig Value = [" + (null != property ? property.ToString() : null) + "].", "Undo");

				// The restored value is written straight into the field, so undo makes no service
				// call and records no new rollback entry.
				object local = _fieldSubID;
				_fieldSubID = (int)property;
				property = local;
				return;
			}
		
			property = OnCustomUndo(propertyid, property);
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject( (long) nOid );
		}

		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Check own OID

				if(OID_Long == nOid)
					return this;

				// Check owned object references

				IObject result = null;
                // Search order is this object, the collection proxy by its own OID, then the
                // collection's contents, and last the custom hook; the first match wins.
                if (_fieldStopperInfos != null)
                {
                    if (_fieldStopperInfos.OID_Long == nOid)
                    {
                        return _fieldStopperInfos;
                    }

                    // The cast to InternalIObject reaches the internal search of the collection,
                    // which is not part of the public ListProxy surface.
                    result = ((InternalIObject)_fieldStopperInfos).InternalFindObject(nOid);
                    if (result != null)
                        return result;

                }

				// Check implementation (custom) code

				result = OnInternalFindObject(nOid);
				return result;
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep( (long) nOid );
		}

		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject result = null;

				// Check own OID

				if(OID_Long == nOid)
					return this;

				// Check owned object references
                if (_fieldStopperInfos != null)
                {
                    // Matches the collection proxy itself before searching inside it, just as
                    // InternalFindObject does.
                    if (_fieldStopperInfos.OID_Long == nOid)
                    {
                        return _fieldStopperInfos;
                    }

                    result = ((InternalIObject)_fieldStopperInfos).InternalFindObjectDeep(nOid);
                    if (result != null)
                        return result;
                }

				// Check implementation (custom) code

				result = OnInternalFindObjectDeep(nOid);
				return result;
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject( (long) nServerObjectId );
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject result = null;

				// Check owned object references

				if (_fieldStopperInfos != null)
				{
					// This object's own OID is not compared here; only the collection and the
					// custom hook are searched for the server object id.
					result = ((InternalIObject)_fieldStopperInfos).InternalFindServerObject(nServerObjectId);
					if(result != null)
						return result;
				}

				// Check implementation (custom) code

				result = OnInternalFindServerObject(nServerObjectId);
				return result;
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The incremented level is local to this call, so children are reported one level
				// deeper while the caller's value is left as it was.
				nHierarchyLevel++;

				// Call each relevant child object and let it add its children

				if((_fieldStopperInfos != null) && (_fieldStopperInfos.IsResourceObject == false))
					((InternalIObject)_fieldStopperInfos).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				// Let deriving classes add if they want to

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			// This object is added before its children, so the list is in parent-first order; a
			// resource or named collection is left out of the walk.
			try
			{
				// Add self

				childObjects.Add(this);

				// Call each relevant child object and let it add its children

				if((_fieldStopperInfos != null) && (_fieldStopperInfos.IsResourceObject == false) && (_fieldStopperInfos.IsNamedObject == false))
					((InternalIObject)_fieldStopperInfos).InternalGetChildSubObjects(childObjects);

				// Let deriving classes add if they want to

				OnInternalGetChildSubObjects(childObjects);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy( (long) nOid );
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Check own OID

				if(OID_Long == nOid)
					return true;

				// Check owned object references
				if (_fieldStopperInfos != null)
				{
					// Reports true for the collection proxy's own OID as well as for this object
					// and anything found inside the collection.
					if (_fieldStopperInfos.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldStopperInfos).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				// Check implementation (custom) code

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(System.Exception e)
			{
				Logger.DoLog("StopEdge.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion Private

		#region Custom

		#endregion Custom

		#endregion Methods
	}
}
