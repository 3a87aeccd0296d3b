/*
 * Keeps a client-side LineSection (a name, a description and an ordered list of LineSlot objects)
 * in step with a remote service reached through the ILineSection channel. Constructors and setters
 * send changes to the server first and only then update local fields, inside a TransactionScope
 * and a shared retry loop that checks the session's service-alive flag. Data coming back from the
 * server, whether from creation, Reload or a parent, goes through LoadData, which sets the OID,
 * registers the object in the session cache and builds or resyncs the slot list. Server
 * notifications, rollback through IUndo and the Find/GetChild walks all work on the same three
 * fields, and the list's change events forward each local list edit to the server.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Arrays;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using ProxyObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Expressions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Expressions;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Detailed documentation for LineSection                          
	///                                                                 
	/// LineSection                          
	/// 
	/// </summary>
	[Serializable]
	public sealed partial class LineSection 
		: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
		 		 ,IDeserializationCallback
		 ,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
		 ,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region [---Property Fields---]
		/// <summary>
		/// Created lazily by LoadData or by the notification and association constructors; several
		/// search methods check it for null because it stays null until one of those has run.
		/// </summary>
		private ListProxy<LineSlot> _fieldLineSlots;
		/// <summary>
		/// Starts as an empty string so that the Equals check in the Name setter has a non-null
		/// receiver before any data is loaded.
		/// </summary>
		private string _fieldName = "";
		private string _fieldDescription = "";

		#endregion

		#region Constructors
		/// <exclude />
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LineSection(System.String strName, System.String strDescription)
		{	
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection(strName,strDescription)");
			}
			// Every server call in this constructor belongs to one transaction; Commit runs only
			// after the retry loop ends without an exception.
			using (ProxyArch.Objects.TransactionScope scope =
				   new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// cRetry is passed by ref to the helper methods, so the loop ends on break, on a
				// rethrown exception, or when those helpers have pushed cRetry up to
				// MaxNumberOfRetryAttempts.
				int cRetry=0; while(cRetry < SessionInstance.MaxNumberOfRetryAttempts) {
				try
				{

					// While the session is marked dead and is not initializing, no server call is
					// made; the alive check runs instead and the loop starts again with whatever
					// cRetry the helper left.
					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.
							ForceCheckAlive(SessionInstance, ref cRetry);
						continue;
					}

					// The data object that is sent starts with its own defaults; a null argument
					// leaves the matching field at that default rather than sending null.
					Contracts.Data.Business.Objects.LineSection data = 
						new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection();
					if (strName != null) data.Name = strName;
					if (strDescription != null) data.Description = strDescription;

					
					
					// The server returns the created object's data, and LoadData takes its OID and
					// fields from that reply rather than from the arguments.
					LoadData(GetChannel().CreateWithInitialData(data));

					// A successful round trip marks the service alive again, so later calls in the
					// session skip the alive check.
					SessionInstance.IsServiceAlive = true;
					
					break;

				}
				catch ( System.ServiceModel.CommunicationException soex )
				{
					// Communication and socket failures are not rethrown here; the helper decides
					// from cRetry whether the loop tries again.
					ProxyArch.Objects.ReliableChannelHelper.
						HandleCommunicationError(ref cRetry, soex, SessionInstance);
				}
				catch ( System.Net.Sockets.SocketException soex )
				{
					ProxyArch.Objects.ReliableChannelHelper.
						HandleCommunicationError(ref cRetry, soex, SessionInstance);
				}
				catch(Exception e)
				{
					// Any other exception is logged and rethrown unchanged, which leaves the loop,
					// skips Commit and disposes the scope.
					Logger.DoLog("LineSection(string strName,string strDescription): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
				

				}scope.Commit();
			}
		}
		
		/// <exclude />
		public LineSection(System.String strName, System.String strDescription,ProxyArch.Objects.Session session) : base(session)
		{	
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection(strName,strDescription)");
			}
			using (ProxyArch.Objects.TransactionScope scope =
				   new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
			// Same retry pattern as the obsolete constructor, but SessionInstance comes from the
			// session passed to the base constructor.
			int cRetry=0; while(cRetry < SessionInstance.MaxNumberOfRetryAttempts) {
			try
			{

				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				{
					ProxyArch.Objects.ReliableChannelHelper.
						ForceCheckAlive(SessionInstance, ref cRetry);
					continue;
				}

				Contracts.Data.Business.Objects.LineSection data = 
					new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection();
				if (strName != null) data.Name = strName;
				if (strDescription != null) data.Description = strDescription;

				
				
				LoadData(GetChannel().CreateWithInitialData(data));

				SessionInstance.IsServiceAlive = true;
				
				break;

			}
			catch ( System.ServiceModel.CommunicationException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch ( System.Net.Sockets.SocketException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineSection(string strName,string strDescription, ProxyArch.Session session): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			

			}scope.Commit();
		}
		}
		
		/// <exclude />
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
	
			// Deserialized objects have no session yet, so they are attached to the session the
			// framework marks as the one being deserialized into before the cache or parents are
			// touched.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
				// Only resource objects are put into the static cache here; ordinary objects are
				// registered when their data is loaded.
				if (_session != null && IsResourceObject) //It's a static object
				{
					_session.ObjectCache.AddStaticNonServer(this.OID, this);
				}
			// Parent links are restored last, after the session is set and the cache entry exists.
			SetParentsAfterDeserialization();
		}
		
		/// <exclude />
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LineSection()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection()");
			}
																																		// Unlike the named-argument constructors, this loop
																																		// is not wrapped in a TransactionScope; Create sends
																																		// no initial data.
																																		int cRetry=0; while(cRetry < SessionInstance.MaxNumberOfRetryAttempts) {
			try
			{

				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				{
					ProxyArch.Objects.ReliableChannelHelper.
						ForceCheckAlive(SessionInstance, ref cRetry);
					continue;
				}
				
				LoadData(GetChannel().Create());

				SessionInstance.IsServiceAlive = true;
				
				break;

			}
			catch ( System.ServiceModel.CommunicationException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch ( System.Net.Sockets.SocketException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineSection(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			

			}
		}


		/// <exclude />
		public LineSection(ProxyArch.Objects.Session session) : base(session)
		{
			// Session-bound form of the parameterless constructor: creates a blank object on the
			// server and loads the returned data.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection()");
			}
																																		int cRetry=0; while(cRetry < SessionInstance.MaxNumberOfRetryAttempts) {
			try
			{

				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				{
					ProxyArch.Objects.ReliableChannelHelper.
						ForceCheckAlive(SessionInstance, ref cRetry);
					continue;
				}
				
				LoadData(GetChannel().Create());

				SessionInstance.IsServiceAlive = true;
				
				break;

			}
			catch ( System.ServiceModel.CommunicationException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch ( System.Net.Sockets.SocketException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineSection(ProxyArch.Session session): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			

			}
		}

		/// <exclude />
		internal LineSection(Contracts.Data.Business.Objects.LineSection data, IObject parent, Architecture.Objects.Session session):base(session)
		{
			// Used when a parent builds this object from data it already holds; no server call is
			// made and the object is registered under that parent.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <exclude />
		internal LineSection(Contracts.Data.Business.Objects.LineSection data, IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is kept so that OnUpdatedAssociation can report which of the
			// parent's associations this object fills.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
			
		}

		/// <exclude />
		internal LineSection(IObject parent, NotificationCreateSubObject notificationCreate,ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			// Built from a server create notification rather than from a data object, so LoadData
			// is not run and the slot list has to be created and wired here.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.LineSection);
			// Property values carried with the notification are applied straight to the fields
			// through ProcessUpdateNotification, without any server call.
			if(notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			

				{
					// The list is tied to the LineSlots association and the five handlers are
					// attached, so later local edits to it are sent to the server.
					_fieldLineSlots = new ListProxy<LineSlot>(SessionInstance, this, ProxyTypes.AssociationId.LineSection_m_spLineSlots, false, false);
				_fieldLineSlots.ListAdding += new ListChangeEvent(this.OnLineSlotsAdding);
				_fieldLineSlots.ListRemoving += new ListChangeEvent(this.OnLineSlotsRemoving);
				_fieldLineSlots.ListClearing += new ListChangeEvent(this.OnLineSlotsClearing);
				_fieldLineSlots.ListSwapping += new ListChangeEvent(this.OnLineSlotsSwapping);
				_fieldLineSlots.ListMoving += new ListChangeEvent(this.OnLineSlotsMoving);
				}

			// Marked loaded by hand because LoadData, which normally sets the flag, is not called
			// on this path.
			IsLoaded=true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <exclude />
		internal LineSection(IObject parent, ProxyTypes.AssociationId aid,ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			// Builds an empty, already loaded object for a given association of the parent, with
			// no data and no server call.
			UpdateObjectType(ProxyTypes.ObjectType.LineSection);
			

				{
					_fieldLineSlots = new ListProxy<LineSlot>(SessionInstance, this, ProxyTypes.AssociationId.LineSection_m_spLineSlots, false, false);
				_fieldLineSlots.ListAdding += new ListChangeEvent(this.OnLineSlotsAdding);
				_fieldLineSlots.ListRemoving += new ListChangeEvent(this.OnLineSlotsRemoving);
				_fieldLineSlots.ListClearing += new ListChangeEvent(this.OnLineSlotsClearing);
				_fieldLineSlots.ListSwapping += new ListChangeEvent(this.OnLineSlotsSwapping);
				_fieldLineSlots.ListMoving += new ListChangeEvent(this.OnLineSlotsMoving);
				}

			_aid = aid;
			IsLoaded=true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Serialization/Deserialization/ObjectChange

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The base class hands over a general data object; anything that is not LineSection
			// data is ignored without error.
			Contracts.Data.Business.Objects.LineSection tempData = data as Contracts.Data.Business.Objects.LineSection;
			if (tempData != null) LoadData(tempData);
			
		}

		internal void LoadData(Contracts.Data.Business.Objects.LineSection data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never reloaded, so shared static
				// instances keep their first state.
				if (IsLoaded && IsResourceObject) return;

				Logger.DoLog("Loading LineSection with OID: {0}",
							 data.OID);

				// Cleared for the whole load and set again only at the end, so other code can see
				// that loading is in progress.
				IsLoaded = false;
				// Negative OIDs are temporary ids; if the session has recorded a mapping, the real
				// id replaces it, e.g. data.OID -3 mapped to 1042 makes SetOid(1042), and the
				// cache entry uses 1042.
				if(data.OID < 0)
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID))
						data.OID = SessionInstance.MapOids[data.OID];
				}
				// The OID is set before base.LoadData and before the cache add, so both see the
				// final id.
				SetOid(data.OID);
				base.LoadData(data);
				// Every loaded object is added to the session's cache under its OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);

				_fieldName = data.Name;
				_fieldDescription = data.Description;

				// A null list means this is the first load: the list is built and filled in server
				// order; otherwise the existing list is resynced.
				if (_fieldLineSlots == null) //Create
				{
					// Resource objects get a list with no association and no change handlers, so
					// edits to it are not sent to the server.
					if (IsResourceObject)
					{
						_fieldLineSlots = new ListProxy<LineSlot>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldLineSlots = new ListProxy<LineSlot>(SessionInstance, this, ProxyTypes.AssociationId.LineSection_m_spLineSlots, false, false);
						_fieldLineSlots.ListAdding += new ListChangeEvent(this.OnLineSlotsAdding);
						_fieldLineSlots.ListRemoving += new ListChangeEvent(this.OnLineSlotsRemoving);
						_fieldLineSlots.ListClearing += new ListChangeEvent(this.OnLineSlotsClearing);
						_fieldLineSlots.ListSwapping += new ListChangeEvent(this.OnLineSlotsSwapping);
						_fieldLineSlots.ListMoving += new ListChangeEvent(this.OnLineSlotsMoving);
					}
					// A null LineSlots in the data leaves the new list empty.
					if (data.LineSlots != null)
					{
					foreach (Contracts.Data.Business.Objects.LineSlot tempData in data.LineSlots)
					{
						LineSlot newObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineSlot, 
							LineSlot>(SessionInstance, tempData, _fieldLineSlots, ProxyTypes.AssociationId.LineSection_m_spLineSlots, false);
						// An index of -1 is passed for every item while filling in server order;
						// AddInternal is used instead of the public add, so the Adding handler
						// does not send the item back to the server.
						_fieldLineSlots.AddInternal(newObject, -1);
					}
					}


				}
				else//Resync
				{
					// On resync, a null LineSlots empties the local list through ClearInternal,
					// again without raising a server call.
					if (data.LineSlots != null)
					{
					// The code treats the dictionary keys as positions in data.LineSlots that
					// already have a proxy in the local list.
					Dictionary<int, LineSlot> newObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.LineSlot, LineSlot>(_fieldLineSlots, data.LineSlots);
					// The new order is built in a separate list so the local list is replaced in
					// one SyncInternal step after all items are resolved.
					List<LineSlot> newObjectsInOrder = new List<LineSlot>(data.LineSlots.Count);
					int i = 0;
					foreach (Contracts.Data.Business.Objects.LineSlot tempData in data.LineSlots)
					{
						LineSlot newObject = null;
						// For a position with an existing proxy, that proxy is kept and refreshed
						// with the new data; any other position gets a fetched or newly created
						// proxy.
						if (newObjects.ContainsKey(i))
						{
							newObject = newObjects[i];
							newObject.LoadData(tempData);
						}
							else
							{
								// Positions without a matching existing proxy go through the same
								// helper used on first load.
								newObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineSlot, 
							LineSlot>(SessionInstance, tempData, _fieldLineSlots, ProxyTypes.AssociationId.LineSection_m_spLineSlots, false);
						}
					newObjectsInOrder.Add(newObject);
					i++;
				}
				// Example: incoming slots [s1, s2, s3] where only position 1 is in the dictionary
				// give newObjectsInOrder [new, reloaded existing, new], and SyncInternal makes the
				// list match that order.
				_fieldLineSlots.SyncInternal(newObjectsInOrder);
				}
				else
				{
					_fieldLineSlots.ClearInternal();
				}
				}

				// Resource objects are also put in the static cache so later lookups can reuse
				// this instance.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
				}

				// The type is set on every load, including resyncs, before the completion hook
				// runs.
				UpdateObjectType(ProxyTypes.ObjectType.LineSection);
				OnLoadDataComplete(data);

				// Set only after the list and the cache are up to date, so a failure earlier in
				// the method leaves the object marked not loaded.
				IsLoaded = true;
			}
		}


		#endregion

		#region [---IIDataObject Methods---]

		/// <exclude />
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection.Reload()");
			}
			
			
			int cRetry=0; while(cRetry < SessionInstance.MaxNumberOfRetryAttempts) {
			try
			{

				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				{
					ProxyArch.Objects.ReliableChannelHelper.
						ForceCheckAlive(SessionInstance, ref cRetry);
					continue;
				}
				// The server is asked for this object's current data by OID, parent id and server
				// object id; the reply goes through LoadData, which resyncs the existing list.
				Contracts.Data.Business.Objects.LineSection tempData = GetChannel().Reload(OID, ParentId, ServerObjectId); LoadData(tempData);
				

				SessionInstance.IsServiceAlive = true;
				
				break;

			}
			catch ( System.ServiceModel.CommunicationException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch ( System.Net.Sockets.SocketException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineSection.Reload(): Got exception!",
							 Logger.LogLevel.Error, e);
				throw;
			}
			

			}
		}

		#endregion



		#region [---Collection Wrapper Event Handler Functions---]

		/// <summary>
		/// Runs before the list adds an item; the server add happens first, so if it throws the
		/// exception leaves this handler and the add fails.
		/// </summary>
		private int OnLineSlotsAdding(object sender, ListChangeArgs args)
		{
			// Every handler here returns -1; the value goes back to the ListProxy that raised the
			// event.
			int overrideIndex = -1;
			using (ProxyArch.Objects.TransactionScope scope =
				   new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Checks the session of the added item against this object's session before
				// anything is sent to the server.
				ValidateObjectSessionInstances(args.Item);
				// Only the slot's OID is sent, so the slot must already exist with a valid OID
				// when it is added.
				GetChannel().LineSlotsAdd(OID, ParentId, ServerObjectId, (args.Item as LineSlot).OID);
				scope.Commit();
			}
			return overrideIndex;
		}

		private int OnLineSlotsRemoving(object sender, ListChangeArgs args)
		{

			int overrideIndex = -1;
			using (ProxyArch.Objects.TransactionScope scope =
				   new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// The index is read while the item is still in the list, since this runs before
				// the removal.
				GetChannel().LineSlotsRemove(OID, ParentId, ServerObjectId, LineSlots.IndexOf(args.Item as LineSlot));
				scope.Commit();
			}
			return overrideIndex;
		}

		private int OnLineSlotsClearing(object sender, ListChangeArgs args)
		{

			int overrideIndex = -1;
			using (ProxyArch.Objects.TransactionScope scope =
				   new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// One server call clears all slots; no per-item removal is sent.
				GetChannel().LineSlotsClear(OID, ParentId, ServerObjectId);
				scope.Commit();
			}
			return overrideIndex;
		}

		private int OnLineSlotsSwapping(object sender, ListChangeArgs args)
		{

			int overrideIndex = -1;
			using (ProxyArch.Objects.TransactionScope scope =
				   new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are passed to the server unchanged as the two operands of the
				// swap.
				GetChannel().LineSlotsSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				scope.Commit();
			}
			return overrideIndex;
		}

		private int OnLineSlotsMoving(object sender, ListChangeArgs args)
		{

			int overrideIndex = -1;
			using (ProxyArch.Objects.TransactionScope scope =
				   new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are passed unchanged as the two operands of the move; their
				// meaning is defined by the list that raises the event.
				GetChannel().LineSlotsMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				scope.Commit();
			}
			return overrideIndex;
		}

		#endregion

		#region [---Primitives---]





		#region [---Property Name---]
		/// <summary>
		/// <para>Documentation: Name of the section</para>
		/// </summary>
		[RangeValue(125)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Name of the section")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.String Name
		{
			get
			{
				return _fieldName;
			}
			set
			{
				// Setting the current value again returns at once, with no server call, no
				// transaction and no rollback entry.
				if(_fieldName.Equals(value))
					return;
					
				// The server call, the rollback record and the field change run inside one
				// transaction, and Commit runs only after the loop.
				using (ProxyArch.Objects.TransactionScope scope =
					   new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				int cRetry=0; while(cRetry < SessionInstance.MaxNumberOfRetryAttempts) {
				try
				{

					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.
							ForceCheckAlive(SessionInstance, ref cRetry);
						continue;
					}
					// The server is updated before the local field; if this call throws,
					// _fieldName and the rollback log stay as they were.
					GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
						// The old value is recorded before it is overwritten, so IUndo.Undo can
						// later put it back under LineSection_Name.
						RollbackManager.Set(_fieldName, ProxyTypes.PropertyId.LineSection_Name, this);
						_fieldName = value;
					

					SessionInstance.IsServiceAlive = true;
					
					break;

				}
				catch ( System.ServiceModel.CommunicationException soex )
				{
					ProxyArch.Objects.ReliableChannelHelper.
						HandleCommunicationError(ref cRetry, soex, SessionInstance);
				}
				catch ( System.Net.Sockets.SocketException soex )
				{
					ProxyArch.Objects.ReliableChannelHelper.
						HandleCommunicationError(ref cRetry, soex, SessionInstance);
				}
				catch(Exception e)
				{
					Logger.DoLog("LineSection:string Name: Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
				

				}scope.Commit();
					}
			}
		}
		#endregion



		#region [---Property Description---]
		/// <summary>
		/// <para>Documentation: Description of the section</para>
		/// </summary>
		[RangeValue(256)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Description of the section")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.String Description
		{
			get
			{
				return _fieldDescription;
			}
			set
			{
				// Same order as the Name setter: equal values return early, then server call,
				// rollback record and field assignment.
				if(_fieldDescription.Equals(value))
					return;
					
				using (ProxyArch.Objects.TransactionScope scope =
					   new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				int cRetry=0; while(cRetry < SessionInstance.MaxNumberOfRetryAttempts) {
				try
				{

					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.
							ForceCheckAlive(SessionInstance, ref cRetry);
						continue;
					}
					GetChannel().set_Description(OID, ParentId, ServerObjectId, value);
						// Records the previous description under LineSection_Description for
						// IUndo.Undo.
						RollbackManager.Set(_fieldDescription, ProxyTypes.PropertyId.LineSection_Description, this);
						_fieldDescription = value;
					

					SessionInstance.IsServiceAlive = true;
					
					break;

				}
				catch ( System.ServiceModel.CommunicationException soex )
				{
					ProxyArch.Objects.ReliableChannelHelper.
						HandleCommunicationError(ref cRetry, soex, SessionInstance);
				}
				catch ( System.Net.Sockets.SocketException soex )
				{
					ProxyArch.Objects.ReliableChannelHelper.
						HandleCommunicationError(ref cRetry, soex, SessionInstance);
				}
				catch(Exception e)
				{
					Logger.DoLog("LineSection:string Description: Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
				

				}scope.Commit();
					}
			}
		}
		#endregion


		#endregion


		#region [---Collections---]

		/// <summary>
		/// <para>Documentation: A list of all LineSlots</para>
		/// </summary>
		[Documentation("A list of all LineSlots")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[CollectionType("LineSlot", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public ListProxy<LineSlot> LineSlots
		{
			get
			{
				// The list has no setter; slots are changed through this list, and its events
				// forward each change to the server.
				return _fieldLineSlots;
			}
		}
		#endregion



		#region [---OnUpdatedAssociation---]
		/// <exclude />
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection.OnUpdatedAssociation()");
			}
				
			
			int cRetry=0; while(cRetry < SessionInstance.MaxNumberOfRetryAttempts) {
			try
			{

				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				{
					ProxyArch.Objects.ReliableChannelHelper.
						ForceCheckAlive(SessionInstance, ref cRetry);
					continue;
				}

				// The association id saved at construction is sent as an int, so the server learns
				// which association of the parent holds this object.
				GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid); 
				

				SessionInstance.IsServiceAlive = true;
				
				break;

			}
			catch ( System.ServiceModel.CommunicationException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch ( System.Net.Sockets.SocketException soex )
			{
				ProxyArch.Objects.ReliableChannelHelper.
					HandleCommunicationError(ref cRetry, soex, SessionInstance);
			}
			catch(Exception e)
			{
				Logger.DoLog("LineSection.OnUpdatedAssociation(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			

			}
		}
		#endregion

		/// <exclude />
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSection GetChannel()
		{
			// A channel is asked for on every call, keyed by the ILineSection contract name and
			// this object's session; every server call in the class goes through here.
			return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSection>("ILineSection", SessionInstance);
		}

		/// <exclude />
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same channel that GetChannel returns to code working through IProxy.
			return GetChannel();
		}

		#region [---Process Notification---]

		/// <exclude />
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
				
							// The notification's association id arrives as an int and is cast back
							// to the enum to pick the target collection.
							ProxyTypes.AssociationId aid = 
					(ProxyTypes.AssociationId)notificationCreate.AID_Int;
				
			switch (aid)
			{
				

				// Creations in the LineSlots association are handed to the list, which builds the
				// new slot itself.
				case ProxyTypes.AssociationId.LineSection_m_spLineSlots:
					{
						_fieldLineSlots.ProcessCreateNotification(notificationCreate);

					}
					break;


				// Any other association is left to the custom hook.
				default:
									OnCustomProcessCreateNotification(notificationCreate);
				break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
				
							
						// pass the delete subobject to the lists.

											if(_fieldLineSlots.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
							return true;
						

			// Reached only when the list did not handle the deleted OID; the custom hook then
			// decides the result.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet changes one property, so a notification can update Name and Description
			// together.
			foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The packet version goes with the value to SetVersionAndUpdate together with the
				// property id.
				int version = packet.Version;
				switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
				{
					case ProxyTypes.PropertyId.LineSection_Name:
						// The field is written by ref rather than through the setter, so a
						// server-side change is not sent back to the server and adds no rollback
						// entry.
						SetVersionAndUpdate<System.String>(ProxyTypes.PropertyId.LineSection_Name, version, ref _fieldName, (System.String)packet.NewValue);
						break;

					case ProxyTypes.PropertyId.LineSection_Description:
						SetVersionAndUpdate<System.String>(ProxyTypes.PropertyId.LineSection_Description, version, ref _fieldDescription, (System.String)packet.NewValue);
						break;

					default:
						// Properties not handled here go to the custom hook one packet at a time.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
			
		}
		#endregion

		#region [---FindObject Functions---]

		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// The start message depends on the debug setting, but the found or not-found message
			// in finally is logged whatever that setting is.
			ProxyArch.Interfaces.IObject found = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				found = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.FindObject(): Got exception!",
							 Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("LineSection[{2}].FindObject({0}) found object type: {1}", nOid, found.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LineSection[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return found;
		}

		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindObjectDeep (int nOid)
		{
			ProxyArch.Interfaces.IObject found = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				// The deep search runs the same steps as FindObject, but calls
				// InternalFindObjectDeep on the list.
				found = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.FindObjectDeep(): Got exception!",
							 Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("LineSection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LineSection[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return found;
		}
	 
		/// <exclude />
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before logging because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.GetChildServerObjects(): Got exception!",
											 Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("LineSection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID,dictServerObjects.Count);
			}
			
		}

		/// <exclude />
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) 
		{
			// A null list would fail inside InternalGetChildSubObjects, so it is rejected first
			// with the parameter's name.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.GetChildSubObjects(): Got exception!",
											 Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			ProxyArch.Interfaces.IObject found = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				// Searches only by server object id; unlike the OID searches, this object is not
				// compared with the id itself.
				found = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.FindServerObject(): Got exception!",
											 Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("LineSection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LineSection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return found;
		}

		/// <exclude />
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool found = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSection[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				// True if the OID is this object, anything in the slot list, the list itself, or
				// anything the custom hook reports.
				found = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.IsReferencedInHierarchy(): Got exception!",
											 Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("LineSection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid,found,OID);
			}
			return found;
		}

		#endregion

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is read; it names the property and holds the
			// value to restore.
			UndoProperty up = operation[0];
			ProxyTypes.PropertyId prop = up.Id;
			object val = up.Value;

			switch (prop)
			{
				
				// The stored value is written straight into the field with no server call, e.g.
				// Name "A" with stored "B" becomes "B".
				case ProxyTypes.PropertyId.LineSection_Name:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop +
					"] Value ] [" + _fieldName + "] Orig Value = [" + val + "].", "Undo");
					object oldName = _fieldName;
					_fieldName = (System.String)val;
					val = oldName;

					break;

				case ProxyTypes.PropertyId.LineSection_Description:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop +
					"] Value ] [" + _fieldDescription + "] Orig Value = [" + val + "].", "Undo");
					object oldDescription = _fieldDescription;
					_fieldDescription = (System.String)val;
					val = oldDescription;

					break;


				default:
					// Properties other than Name and Description are passed to the custom undo
					// hook.
					val = OnCustomUndo(prop, val);
					break;

			}
		}

		#region [--- Internal Getter Functions ---]
		/// <exclude />
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// The search order is this object, then items inside the list, then the list's own
				// OID, then the custom hook; the first match wins.
				if (OID == nOid) return this;
				ProxyArch.Interfaces.IObject found;

				if (this._fieldLineSlots != null)
				{
					// The list is searched before its own OID is compared, so a slot whose OID
					// equals the list's OID is returned instead of the list.
					found = ((ProxyArch.Interfaces.InternalIObject)this._fieldLineSlots).InternalFindObject(nOid);
					if (found != null) return found;
					if (((ProxyArch.Interfaces.IObject)_fieldLineSlots).OID == nOid) return _fieldLineSlots;
				}
				found = OnInternalFindObject(nOid);
				return found;
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.InternalFindObject(): Got exception!",
							 Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <exclude />
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject found = null;
				// Same order as InternalFindObject, but the list is asked for its deep search so
				// the walk goes into nested objects.
				if (OID == nOid) return this;
					

				if (this._fieldLineSlots != null)
				{
					found = ((ProxyArch.Interfaces.InternalIObject)this._fieldLineSlots).InternalFindObjectDeep (nOid);
					if (found != null) return found;
					if (((ProxyArch.Interfaces.IObject)_fieldLineSlots).OID == nOid) return _fieldLineSlots;
				}

				found = OnInternalFindObjectDeep(nOid);
				return found;
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.InternalFindObjectDeep(): Got exception!",
							 Logger.LogLevel.Error, e);
				throw;
			}
		}	
		
		/// <exclude />
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId) 
		{
			try
			{
				// Only the slot list and the custom hook are searched by server object id.
				ProxyArch.Interfaces.IObject found = null;

				if (this._fieldLineSlots != null)
				{
					found = ((ProxyArch.Interfaces.InternalIObject)this._fieldLineSlots).InternalFindServerObject(nServerObjectId);
					if (found != null) return found;
				}

				found = OnInternalFindServerObject(nServerObjectId);
				return found;
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.InternalFindServerObject(): Got exception!",
							 Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <exclude />
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before walking into the list, so when this method is entered
				// with level 0 its children are recorded at level 1.
				nHierarchyLevel++;
				// Resource lists are skipped, so shared static slots are never reported as child
				// server objects.
				if (this._fieldLineSlots != null && _fieldLineSlots.IsResourceObject==false)
				{
					((InternalIObject)_fieldLineSlots).
						InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The custom hook is called with the raised level too.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.InternalGetChildServerObjects(): Got exception!",
						Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <exclude />
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) 
		{
			try
			{
				// The object adds itself before its children, so the result lists parents ahead of
				// their sub-objects.
				childObjects.Add(this);
				// Lists that are resource objects or named objects are not walked, so their slots
				// are left out.
				if (this._fieldLineSlots != null && _fieldLineSlots.IsResourceObject == false && _fieldLineSlots.IsNamedObject == false)
				{
					((InternalIObject)_fieldLineSlots).
						InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.InternalGetChildSubObjects(): Got exception!",
											 Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <exclude />
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Same checks as InternalFindObject, returning true on the first match instead of
				// the object.
				if (OID == nOid) return true;
				if (this._fieldLineSlots != null)
				{
					if (((InternalIObject)_fieldLineSlots).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (((ProxyArch.Interfaces.IObject)_fieldLineSlots).OID == nOid)
							return true;
				}


				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LineSection.InternalIsReferencedInHierarchy(): Got exception!",
											 Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
}
