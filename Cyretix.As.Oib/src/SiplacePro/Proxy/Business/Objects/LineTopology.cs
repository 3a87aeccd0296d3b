/*
 * Keeps a client-side proxy of a production line's topology in step with a remote service, and
 * holds the line's sections in an observable list. Server data comes in through LoadData. That
 * data arrives from the public constructors, which ask the service to create the object, from
 * Reload, or from the internal constructors that a parent uses when it already has the data.
 * LoadData maps temporary negative OIDs, registers the object in the session cache, and then
 * builds or syncs the list. Edits to the list raise events, and their handlers forward each change
 * to the service inside a session transaction, while the notification methods apply server-side
 * changes back. Every remote call goes through one retry loop under LockObject. The Find and
 * GetChild methods walk this object, then its list, then custom hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel;

using LineSection_Base = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// <para>Description:
	/// The topology of the production line, made up of its line sections.
	/// </para>
	/// </summary>
	[Serializable]
	 public sealed class LineTopology: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Holds the line sections, and is null until a constructor or the first LoadData creates
		/// it. For non-resource objects it is built with the LineSections association id and with
		/// handlers on its five change events, so list edits reach the service. For resource
		/// objects it is built without either.
		/// </summary>
		private ListProxy<LineSection> _fieldLineSections;

		/// <summary>
		/// called when the factory is finished with deserializing the object
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set first because _session is read right after. Resource objects
			// are then re-registered in the static cache under their OID, and parent links are
			// restored last.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// The default connstructor will always work with one adapter connection only. If you want to connect to different instances of a Siplace SpiAutomation adapter you must use the LineTopology(ProxyArch.Session session) constructor.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineTopology(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LineTopology()
		{
			// With no session argument the object uses whichever SessionInstance the base class
			// provides. The loop below is the retry pattern repeated for every remote call in this
			// class. If the service is neither alive nor initializing, ForceCheckAlive gets the
			// attempt counter by ref; otherwise the call is made, the service is marked alive and
			// the loop is left. Communication and socket errors go to HandleCommunicationError
			// with the same counter; any other exception is logged and rethrown.
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology()");

			int nRetryAttempts = 0;

			 lock(LockObject)
			 {
				 // The loop ends only by return, by a rethrow, or once the counter reaches
				 // MaxNumberOfRetryAttempts. The counter changes only through the helpers' ref
				 // parameter. In that last case the constructor finishes without having loaded any
				 // data.
				 while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				 {
					 try
					 {
						 if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						 {
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);	
						 }
						 else
						 {
							 // Create asks the service for a new topology, and LoadData fills this
							 // proxy from the returned contract object, including its OID and line
							 // sections.
							 LoadData(GetChannel().Create());
							 SessionInstance.IsServiceAlive = true;
							 return; //get out of while loop
						 }
					 }
					 catch(CommunicationException ex)
					 {
						 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);		
					 }
					 catch(System.Net.Sockets.SocketException ex)
					 {
						 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
					 }
					 catch(Exception e)
					 {
						 Logger.DoLog("LineTopology(): Got exception!", Logger.LogLevel.Error, e);
						 throw;
					 }
				 }
				 
			 }
		}

		/// <summary>
		/// Default ctor in case of more than one adapter connection.
		/// </summary>
		/// <param name="session">SiplaceOib proxy session object in which this resource instance is to be created.</param>
		public LineTopology(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Runs the same retry-and-create sequence as the parameterless constructor, but bound
			// to the given session so several adapters can be used side by side.
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology(ProxyArch.Session session)");

			int nRetryAttempts = 0;

			 lock(LockObject)
			 {
				 while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				 {
					 try
					 {
						 if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						 {
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);	
						 }
						 else
						 {
							 LoadData(GetChannel().Create());
							 SessionInstance.IsServiceAlive = true;
							 return; //get out of while loop
						 }
					 }
					 catch(CommunicationException ex)
					 {
						 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);		
					 }
					 catch(System.Net.Sockets.SocketException ex)
					 {
						 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
					 }
					 catch(Exception e)
					 {
						 Logger.DoLog("LineTopology(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						 throw;
					 }
				 }
				 
			 }
		}

		internal LineTopology(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology data, IObject parent, Session session)
			: base(session)
		{
			 // Used when a parent already holds the contract data, so no remote call is made. The
			 // parent is set before loading so that the cache registration afterwards can use it.
			 SetParent(parent);

			 LoadData(data);
			 AddToServerObjectSubObjectCache(parent);
		}

		internal LineTopology(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			 SetParent(parent);

			 LoadData(data);
			 // The association id is stored after loading; OnUpdatedAssociation later sends it to
			 // the service.
			 _aid = aid;
			 AddToServerObjectSubObjectCache(parent);
		}

		internal LineTopology(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : 
			base(session, notificationCreate)
		{
			 SetParent(parent);

			 // Built from a create notification: the object type is fixed and any embedded update
			 // notification is applied. The list is created only afterwards, so _fieldLineSections
			 // is still null while that update is processed.
			 UpdateObjectType(ObjectType.LineTopology);

			if(notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			 _fieldLineSections = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSection>(this.SessionInstance, this, AssociationId.LineTopology_m_spLineSections, false, false);
			 _fieldLineSections.ListAdding += new ListChangeEvent(OnLineSectionsAdding);
			 _fieldLineSections.ListRemoving += new ListChangeEvent(OnLineSectionsRemoving);
			 _fieldLineSections.ListClearing += new ListChangeEvent(OnLineSectionsClearing);
			 _fieldLineSections.ListSwapping += new ListChangeEvent(OnLineSectionsSwapping);
			 _fieldLineSections.ListMoving += new ListChangeEvent(OnLineSectionsMoving);


			// No LoadData runs on this path, so IsLoaded is set here directly.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		internal LineTopology(IObject parent, AssociationId aid, Session session) : 
			base(session)
		{
			 // Creates an empty topology for the given association with no server data and no
			 // remote call. The list starts empty with its change handlers attached.
			 SetParent(parent);

			 UpdateObjectType(ObjectType.LineTopology);

			 _fieldLineSections = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSection>(this.SessionInstance, this, AssociationId.LineTopology_m_spLineSections, false, false);
			 _fieldLineSections.ListAdding += new ListChangeEvent(OnLineSectionsAdding);
			 _fieldLineSections.ListRemoving += new ListChangeEvent(OnLineSectionsRemoving);
			 _fieldLineSections.ListClearing += new ListChangeEvent(OnLineSectionsClearing);
			 _fieldLineSections.ListSwapping += new ListChangeEvent(OnLineSectionsSwapping);
			 _fieldLineSections.ListMoving += new ListChangeEvent(OnLineSectionsMoving);


			 _aid = aid;
			 IsLoaded = true;
			 AddToServerObjectSubObjectCache(parent);
		}

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type fails the as-cast and is ignored without error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology obj = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology;
			if( obj != null )
			{
				LoadData(obj);
			}
		}


		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology data)
		{
			lock(LockObject)
			{
				Logger.DoLog("Loading LineTopology with OID: {0}", data.OID_Long);

				// An already loaded resource object is never reloaded; every other object is
				// refreshed on each call. IsLoaded stays false until the end, so an exception
				// partway through leaves it false.
				if(IsLoaded && IsResourceObject)
					return;

				IsLoaded = false;

				// Negative OIDs belong to objects created in this session before the server
				// assigned ids. When the session has mapped one, the server OID replaces it in the
				// data itself. For example, data carrying -5 with MapOids[-5] = 1234 is loaded as
				// OID 1234. An unmapped negative OID is kept as it is.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid(data.OID_Long);

				base.LoadData(data);

				// The object is registered as newly created under the OID set above, so SetOid
				// must run before this.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// On the first load the list is created and then filled with one proxy per
				// incoming section, in incoming order. Each proxy is taken from the session or
				// created by GetOrCreateNonserver.
				if (_fieldLineSections == null)
				{
					if (IsResourceObject)
					{
						_fieldLineSections = new ListProxy<LineSection>(this.SessionInstance, this, false, false);
					}
					else
					{
						_fieldLineSections = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSection>(this.SessionInstance, this, AssociationId.LineTopology_m_spLineSections, false, false);
						 _fieldLineSections.ListAdding += new ListChangeEvent(OnLineSectionsAdding);
						 _fieldLineSections.ListRemoving += new ListChangeEvent(OnLineSectionsRemoving);
						 _fieldLineSections.ListClearing += new ListChangeEvent(OnLineSectionsClearing);
						 _fieldLineSections.ListSwapping += new ListChangeEvent(OnLineSectionsSwapping);
						 _fieldLineSections.ListMoving += new ListChangeEvent(OnLineSectionsMoving);
					}


					if (data.LineSections != null)
					{
						foreach (LineSection_Base element in data.LineSections)
						{
							LineSection newElement = ObjectInstanceHelper.GetOrCreateNonserver<LineSection_Base, LineSection>
								(SessionInstance, element, this._fieldLineSections, AssociationId.LineTopology_m_spLineSections);
							_fieldLineSections.AddInternal(newElement);
						}
					}
				}
				else
				{
					// When the incoming data has no section collection at all, the existing list
					// is cleared rather than left unchanged.
					if (data.LineSections != null)
					{
						// On later loads the helper returns, keyed by incoming position, the
						// existing proxies to reuse. Each position with an entry reloads that
						// proxy in place; every other position gets a proxy from
						// GetOrCreateNonserver. For example, with two incoming sections and an
						// entry only for index 0, index 0 reloads the existing proxy and index 1
						// is fetched or created. The list is then synced to both in incoming
						// order.
						Dictionary<long, LineSection> updatedIndexesAndObjects =
							CollectionHelper.GetNewIndexesAndObjects<LineSection_Base, LineSection>(_fieldLineSections, data.LineSections);

						List<LineSection> listObjects = new List<LineSection>(data.LineSections.Count);
						int nCount = 0;
						foreach (LineSection_Base element in data.LineSections)
						{
							LineSection newElement = null;
							if (updatedIndexesAndObjects.ContainsKey(nCount))
							{
								newElement = updatedIndexesAndObjects[nCount];
								newElement.LoadData(element);
							}
							else
							{
								newElement = ObjectInstanceHelper.GetOrCreateNonserver<LineSection_Base, LineSection>
									(SessionInstance, element, this._fieldLineSections, AssociationId.LineTopology_m_spLineSections);
							}
							listObjects.Add(newElement);
							nCount++;
						}
						this._fieldLineSections.SyncInternal(listObjects);
					}
					else
						this._fieldLineSections.ClearInternal();
				}

				// Resource objects also go into the static cache, as on deserialization.
				// OnLoadDataComplete runs before IsLoaded turns true.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.LineTopology);

				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}


		/// <summary>
		/// Overriding this function lets you easily reload the contents of this object from the backend.
		/// </summary>
		public override void Reload()
		{
			// Fetches fresh contract data for this OID, parent and server object through the same
			// retry loop, then applies it with LoadData. For an already loaded resource object
			// LoadData returns at once, so the fetched data is not applied.
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology.Reload()");

			int nRetryAttempts = 0;

			 lock(LockObject)
			 {
				 while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				 {
					 try
					 {
						 if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						 {
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);	
						 }
						 else
						 {
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							return; //get out of while loop
						 }
					 }
					 catch(CommunicationException ex)
					 {
						 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);		
					 }
					 catch(System.Net.Sockets.SocketException ex)
					 {
						 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
					 }
					 catch(Exception e)
					 {
						 Logger.DoLog("LineTopology.Reload(): Got exception!", Logger.LogLevel.Error, e);
						 throw;
					 }
				 }
				 
			 } 
		}


		#region LineSections observable collection methods.....

			/// <summary>
			/// The list handlers return -1 in every case. Each service call runs inside a session
			/// transaction that is committed only after the call returns. If the call throws, the
			/// scope is disposed uncommitted and the exception propagates to the list. Here the
			/// added section's session is checked first, and the service receives the section's
			/// OID, not a position.
			/// </summary>
			long OnLineSectionsAdding(object sender, ListChangeArgs args)
			{
				long nRet = -1;

				using(TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);

					lock(LockObject)
					{
						GetChannel().LineSectionsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((LineSection)args.Item).OID_Long);
					}

					transScope.Commit();
				}
				return nRet;
			}


			/// <summary>
			/// The service is told the item's position in the current list, so the item must still
			/// be present when this runs. IndexOf yields -1 for an item that is not in the list.
			/// </summary>
			long OnLineSectionsRemoving(object sender, ListChangeArgs args)
			{
				long nRet = -1;

				using(TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						GetChannel().LineSectionsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, LineSections.IndexOf((LineSection)args.Item));
					}

					transScope.Commit();
				}
				return nRet;
			}

			/// <summary>
			/// Clears all sections on the service side; no item data is needed.
			/// </summary>
			long OnLineSectionsClearing(object sender, ListChangeArgs args)
			{
				long nRet = -1;

				using(TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						GetChannel().LineSectionsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}

					transScope.Commit();
				}
				return nRet;
			}

			/// <summary>
			/// Value1 and Value2 from the event arguments are passed on unchanged as the two
			/// positions to swap.
			/// </summary>
			long OnLineSectionsSwapping(object sender, ListChangeArgs args)
			{
				long nRet = -1;

				using(TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						GetChannel().LineSectionsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}

					transScope.Commit();
				}
				return nRet;
			}

			/// <summary>
			/// Value1 and Value2 are passed to the service exactly as the list supplies them.
			/// </summary>
			long OnLineSectionsMoving(object sender, ListChangeArgs args)
			{
				long nRet = -1;

				using(TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						GetChannel().LineSectionsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}

					transScope.Commit();
				}
				return nRet;
			}
		#endregion
		#region Property Definitions.....

			/// <summary>
			/// <para>Description:
			/// Sections of a production line, which can be used for grouping line devices into a logical of physical section.
			/// </para>
			/// </summary>			
			[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
			[Model(true)]
			[CollectionType("LineSection", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.LineSectionCollection_Token1)]
			[PropertyStereoType(PropertyType.Collection)]
			[Documentation("Sections of a production line, which can be used for grouping line devices into a logical of physical section.")]
		public ListProxy<LineSection> LineSections
		{
			// Returns the live list itself, not a copy, so callers edit it directly. Edits go
			// through whatever handlers were attached when the list was built.
			get
			{
				return _fieldLineSections;
			}
		}


			/// <summary>
			/// <para>Description:
			/// First LineSection that has production=TRUE
			/// </para>
			/// </summary>
			[Model(false)]
		public LineSection FirstProductionLineSection
		{
			get
			{
				// Asked from the service on every read and never cached. The result is null when
				// there is no session, when the retries run out, or when the service returns null.
				// Otherwise the contract object is turned into a proxy with this topology as
				// parent.
				LineSection objRetVal = null;

				LineSection_Base objResult = null;
				int nRetryAttempts = 0;

				 if(SessionInstance != null)
				 {
					 lock(LockObject)
					 {
						 while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try
							 {
								 if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								 {
									 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);	
								 }
								 else
								 {
									 objResult = (LineSection_Base)GetChannel().get_FirstProductionLineSectionNi_Long(OID_Long, ParentId_Long, ServerObjectId);
									 SessionInstance.IsServiceAlive = true;
									 // Uses break rather than return, because the result still has
									 // to be wrapped after the loop.
									 break; //get out of while loop
								 }
							 }
							 catch(CommunicationException ex)
							 {
								 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);		
							 }
							 catch(System.Net.Sockets.SocketException ex)
							 {
								 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
							 }
							 catch(Exception e)
							 {
								 Logger.DoLog("LineTopology:ProxyBiz.LineSection FirstProductionLineSection: Got exception!", Logger.LogLevel.Error, e);
								 throw;
							 }
						 }
					 } 

				 }

				 if(objResult != null)
				 {
					 objRetVal = ObjectInstanceHelper.GetOrCreateNonserver<LineSection_Base, LineSection>
						 (SessionInstance, objResult, this, true);
				 }

				return objRetVal;
			}
		}

			/// <summary>
			/// <para>Description:
			/// Counts the number of devices
			/// </para>
			/// </summary>
			[Model(false)]
		public int DeviceCount
		{
			get
			{
				// Also a service call on every read. It returns 0 when there is no session or the
				// retries run out, which cannot be told apart from a line with no devices.
				int nRetValue = 0;
				int nRetryAttempts = 0;

				 if(SessionInstance != null)
				 {
					 lock(LockObject)
					 {
						 while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try
							 {
								 if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								 {
									 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);	
								 }
								 else
								 {
									 nRetValue = GetChannel().get_DeviceCount_Long(OID_Long, ParentId_Long, ServerObjectId);
									 SessionInstance.IsServiceAlive = true;
									 break; //get out of while loop
								 }
							 }
							 catch(CommunicationException ex)
							 {
								 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);		
							 }
							 catch(System.Net.Sockets.SocketException ex)
							 {
								 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
							 }
							 catch(Exception e)
							 {
								 Logger.DoLog("LineTopology:int DeviceCount: Got exception!", Logger.LogLevel.Error, e);
								 throw;
							 }
						 }
						 
					 } 
				 }

				return nRetValue;
			}
		}
		#endregion

		protected override void OnUpdatedAssociation()
		{
			// Reports to the service that the association stored in _aid changed, using the same
			// retry loop. In this file only the constructors taking an AssociationId set _aid.
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology.OnUpdatedAssociation()");

			int nRetryAttempts = 0;

			 lock(LockObject)
			 {
				 while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				 {
					 try
					 {
						 if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						 {
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);	
						 }
						 else
						 {
							 GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							 SessionInstance.IsServiceAlive = true;
							 return; //get out of while loop
						 }
					 }
					 catch(CommunicationException ex)
					 {
						 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);		
					 }
					 catch(System.Net.Sockets.SocketException ex)
					 {
						 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
					 }
					 catch(Exception e)
					 {
						 Logger.DoLog("LineTopology.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						 throw;
					 }
				 }
				 
			 } 
		}


 		private ILineTopology GetChannel()
		{
			// Requests a channel from SessionManager on each call, by interface name and session;
			// this object keeps no reference to it.
			return SessionManager.GetChannel<ILineTopology>("ILineTopology", SessionInstance);
		}

		#region Internal members...........
		object IProxy.GetProxy()
		{
			// Gives callers that only know IProxy the same channel that GetChannel returns.
			return GetChannel();
		}

				internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
				{
					// Create notifications for the line-section association are handed to the
					// list; all others go to the custom hook.
					switch(notificationCreate.AID_Int)
					{									
						case 690://LineTopology m_spLineSections
							_fieldLineSections.ProcessCreateNotification(notificationCreate);
							break;

						default:
							OnCustomProcessCreateNotification(notificationCreate);
							break;
					}
				}

				/// <summary>
				/// Returns true as soon as the list has handled the deletion; the custom hook is
				/// asked only when the list has not.
				/// </summary>
				internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
				{
					//first check the ObjectProxy properties
					if(_fieldLineSections.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
						return true;

					//then check the custom properties		
					return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
				}

				internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
				{
					// No property id has its own case, so every packet goes to the custom hook.
					// The version and id are read, but only the packet is passed on.
					foreach(NotificationUpdatePacket data in notificationUpdate.Packets)
					{
						int version = data.Version;
						int nAID = data.PropertyId_Int;

						switch (nAID)
						{
							default:
								OnCustomProcessUpdateNotification(data);
								break;
						}

					}
				}
		#endregion

		#region External members...........

			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overloads widen the OID to long and delegate, so int and long lookups behave
			// the same.
			return FindObject(Convert.ToInt64(nOid));
		}
		/// <param name="nOid">OID of the Object to search.</param>
		/// <returns>Returns the Object if it was found, otherwise null is returned.</returns>
		public override IObject FindObject(long nOid)
		{
			// Wraps InternalFindObject with logging: errors are logged and rethrown. The finally
			// block logs found or not found, and after an exception objRet is still null, so "did
			// not find" is logged.
			IObject objRet = null;

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
				objRet = InternalFindObject(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(objRet != null)
				{
					Logger.DoLog("LineTopology[{2}].FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LineTopology[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return objRet;
		}

			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep(Convert.ToInt64(nOid));
		}
		/// <param name="nOid">OID of the Object to search.</param>
		/// <returns>Returns the Object if it was found, otherwise null is returned.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			// Same logging wrapper as FindObject, around the deep search.
			IObject objRet = null;

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology[{1}]:FindObjectDeep({0})", nOid, OID_Long);

			try
			{
				objRet = InternalFindObjectDeep(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(objRet != null)
				{
					Logger.DoLog("LineTopology[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LineTopology[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return objRet;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check sits outside the try because the finally block reads
			// dictServerObjects.Count.
			if(dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("LineTopology[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Null is rejected up front, since InternalGetChildSubObjects adds to the list on its
			// first step.
			if(childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject(Convert.ToInt64(nServerObjectId));
		}
		/// <returns>Returns ServerObject or SubObject; if no object found null is returned.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Same logging wrapper, around the server-object search.
			IObject objRet = null;

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

			try
			{
				objRet = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(objRet != null)
				{
					Logger.DoLog("LineTopology[{2}].FindServerObject({0}) found object type: {1}", 
						nServerObjectId, objRet.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LineTopology[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return objRet;
		}


			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy(Convert.ToInt64(nOid));
		}
		/// <param name="nOid">OID of the Object to search.</param>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Logs the result in finally; if the search throws, false is logged before the
			// exception propagates.
			bool bRet = false;

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LineTopology[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

			try
			{
				bRet = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("LineTopology[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
			}

			return bRet;
		}
		#endregion
		#region proxyarch members...........
			void IUndo.Undo(UndoOperation operation)
			{
				// Only the first property of the operation is handled. Its value is replaced by
				// whatever OnCustomUndo returns for that property id.
				UndoProperty property = operation[0];
				PropertyId nID = property.Id;
				object val = property.Value;

				val = OnCustomUndo(nID, val);

				property.Value = val;
			}
		#endregion

		#region Client-Server internal functions.....


			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject(Convert.ToInt64(nOid));
		}
		/// <param name="nOid">OID to search for.</param>
		/// <returns>Returns the Object if it was found, otherwise null is returned.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Search order is this object, the list as an object, the list's contents, then
				// the custom hook; the first match wins.
				if(OID_Long == nOid)
				{
					return this;
				}
			
				IObject objRet = null;
 
				if (_fieldLineSections != null)
				{
					if (_fieldLineSections.OID_Long == nOid)
					{
						return _fieldLineSections;
					}
					objRet = ((InternalIObject)_fieldLineSections).InternalFindObject(nOid);
					if (objRet != null)
					{
						return objRet;
					}
				}
				objRet = OnInternalFindObject(nOid);
				return objRet;

			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep(Convert.ToInt64(nOid));
		}
		/// <param name="nOid">OID to search for.</param>
		/// <returns>Returns the Object if it was found, otherwise null is returned.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject objRet = null;
 
				// Same order as InternalFindObject, but the list is asked for its deep search.
				if(OID_Long == nOid)
				{
					return this;
				}
				
				if (_fieldLineSections != null)
				{
					if (_fieldLineSections.OID_Long == nOid)
					{
						return _fieldLineSections;
					}
					objRet = ((InternalIObject)_fieldLineSections).InternalFindObjectDeep(nOid);
					if (objRet != null)
					{
						return objRet;
					}
				}
				objRet = OnInternalFindObjectDeep(nOid);
				return objRet;

			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
		}
		/// <param name="nServerObjectId">OID to search for.</param>
		/// <returns>Returns ServerObject or SubObject; if no object found null is returned.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject objRet = null;
 
				// Unlike the other searches, this one never matches the topology's own OID; it
				// asks only the list and then the custom hook.
				if (_fieldLineSections != null)
				{
					objRet = ((InternalIObject)_fieldLineSections).InternalFindServerObject(nServerObjectId);
					if (objRet != null)
					{
						return objRet;
					}
				}
	
				objRet = OnInternalFindServerObject(nServerObjectId);

				return objRet;

			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once here, so the list and the hook record what they find
				// one level below the caller. For example, a call with 2 passes 3 to both. A list
				// that is a resource object is skipped.
				nHierarchyLevel ++;

				if (_fieldLineSections != null)
				{
					if (!_fieldLineSections.IsResourceObject)
					{
						((InternalIObject)_fieldLineSections).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{

			try
			{
				// This object is always added first, before its sections. A list that is a
				// resource or named object is not walked.
				childObjects.Add(this);

				if (_fieldLineSections != null)
				{
					if (!(_fieldLineSections.IsResourceObject) && !(_fieldLineSections.IsNamedObject))
					{
						((InternalIObject)_fieldLineSections).InternalGetChildSubObjects(childObjects);
					}
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
		}
		/// <param name="nOid">OID to search for.</param>
		/// <returns>Returns true if the object is referenced in the hierarchy tree, otherwise false is returned.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Returns true when the OID is this object, the list, anything the list reports as
				// referenced, or whatever the custom hook reports.
				if(OID_Long == nOid)
				{
					return true;
				}
			
				if (_fieldLineSections != null)
				{
					if (_fieldLineSections.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldLineSections).InternalIsReferencedInHierarchy(nOid) == true)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);

			}
			catch(Exception e)
			{
				Logger.DoLog("LineTopology.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

	}
}
