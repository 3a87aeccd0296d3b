/*
 * Acts as the client-side proxy for one alternative component shape description that owns an
 * ordered list of selection rules and mirrors it to a remote service contract. The public
 * constructors ask the service to create the object, while the internal ones wrap data, a create
 * notification or a proxy-only parent link, and none of the internal ones call the service.
 * LoadData sets the OID, remapping negative client OIDs through the session, registers the
 * instance in the session cache, and builds or resynchronizes the rules list. Edits to the list
 * raise events whose handlers forward each change to the service inside a transaction scope.
 * Server notifications are routed into the list. Search and child-collection calls visit this
 * object, then the list, then an overridable hook.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBO=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxySU=Cyretix.As.Oib.SiplacePro.Proxy.StringUtil;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>AlternativeComponentShapeDescription class</summary>
	[Serializable]
	public sealed class AlternativeComponentShapeDescription : NonServerObjectBase, IDeserializationCallback, IProxy , IUndo
	{
		/// <summary>
		/// Backing list for SelectionRules. It is null until LoadData or one of the notification or
		/// proxy-only constructors creates it, which is why every navigation method tests it for
		/// null. Non-resource instances subscribe all five list events so that edits reach the
		/// service. Resource instances get a list without an association id and with no handlers.
		/// </summary>
		private ListProxy<AlternativeComponentShapeSelectionRule> _fieldSelectionRules;

		//--------------------------------------------------------------
		// Serialisation FIX
		// Because we have two constructors we need to implement 'OnDeserialization'
		#region Serialisation FIX
    
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Binds the deserialized instance to the session that is marked for deserialization;
			// the cache registration below reads _session, so this must come first.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are put back in the static non-server cache, the same
			// condition LoadData uses at its end.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
        
			// Serialisation FIX
			SetParentsAfterDeserialization();
		}
		#endregion Serialisation FIX

		#region Construction/Initialization
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeDescription(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AlternativeComponentShapeDescription() 
		{
			// Let us see when we are called here.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription()");
			}
            
			// retryAttempts is passed by ref to ReliableChannelHelper, so the helpers can move it
			// toward MaxNumberOfRetryAttempts. If the loop runs out, the constructor returns
			// normally without LoadData having run, and the rules list stays null.
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the session knows the service is down and is not initializing, a
					// liveness check is forced and the loop restarts instead of calling Create.
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						continue;
					}
					// Create asks the service for a new object, and loading the returned data
					// gives this proxy its OID and its rules list.
					LoadData(GetChannel().Create());
					// A successful call marks the service alive, so later calls skip the forced
					// liveness check.
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ce)
				{
					// Communication and socket failures go to the helper with the counter by ref,
					// and the loop tries again.
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
				}
				catch (Exception e)
				{
					// Any other exception is logged and rethrown, which ends the retry loop at
					// once.
					Logger.DoLog("AlternativeComponentShapeDescription(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
        
		/// <summary>
		/// Same create-and-load retry loop as the parameterless constructor, run on the session
		/// handed to the base constructor.
		/// </summary>
		public AlternativeComponentShapeDescription(ProxyArch.Objects.Session session) : base(session)
		{
			// Let us see when we are called here.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription(ProxyArch.Session session)");
			}
            
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("AlternativeComponentShapeDescription(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Wraps data already received from the service under an existing parent. No channel call
		/// is made, and the object is then cached under that parent.
		/// </summary>
		internal AlternativeComponentShapeDescription(Contracts.Data.Business.Objects.AlternativeComponentShapeDescription data, IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
		    
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Like the constructor above, but it also records the association id under which the
		/// parent holds this object. OnUpdatedAssociation later sends that id to the service as an
		/// int.
		/// </summary>
		internal AlternativeComponentShapeDescription(Contracts.Data.Business.Objects.AlternativeComponentShapeDescription data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);
			_aid = aid;
		    
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a server create notification rather than from full data, so LoadData is not
		/// called. Rules arrive later through ProcessCreateNotification into the empty list created
		/// here.
		/// </summary>
		internal AlternativeComponentShapeDescription(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.AlternativeComponentShapeDescription);

			// A create notification may carry no update. Property values are only applied when one
			// is present.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			_fieldSelectionRules = new ListProxy<AlternativeComponentShapeSelectionRule>(SessionInstance, this, AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules, false, false);
			_fieldSelectionRules.ListAdding += OnSelectionRulesAdding;
			_fieldSelectionRules.ListRemoving += OnSelectionRulesRemoving;
			_fieldSelectionRules.ListClearing += OnSelectionRulesClearing;
			_fieldSelectionRules.ListSwapping += OnSelectionRulesSwapping;
			_fieldSelectionRules.ListMoving += OnSelectionRulesMoving;
			// Marked loaded even though LoadData did not run, so that a later LoadData on a
			// resource object returns early.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
        
#region Proxy only constructors used for proxy only objects

		/// <summary>
		/// Proxy-only object: nothing is sent to the service, the rules list starts empty with its
		/// handlers attached, and the given association id is kept for OnUpdatedAssociation.
		/// </summary>
		internal AlternativeComponentShapeDescription(IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);

			UpdateObjectType(Types.ObjectType.AlternativeComponentShapeDescription);
		    
			_fieldSelectionRules = new ListProxy<AlternativeComponentShapeSelectionRule>(SessionInstance, this, AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules, false, false);
			_fieldSelectionRules.ListAdding += OnSelectionRulesAdding;
			_fieldSelectionRules.ListRemoving += OnSelectionRulesRemoving;
			_fieldSelectionRules.ListClearing += OnSelectionRulesClearing;
			_fieldSelectionRules.ListSwapping += OnSelectionRulesSwapping;
			_fieldSelectionRules.ListMoving += OnSelectionRulesMoving;
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

#endregion
		#endregion Construction/Initialization

		#region Methods
		/// <summary>
		/// Data of any other contract type fails the cast and is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var alternativeComponentShapeDescription = data as Contracts.Data.Business.Objects.AlternativeComponentShapeDescription;
			if (alternativeComponentShapeDescription != null)
			{
				LoadData(alternativeComponentShapeDescription);
			}
		}

		/// <summary>
		/// Load data.
		/// </summary>
		/// <param name="data">Data.</param>
		internal void LoadData(Contracts.Data.Business.Objects.AlternativeComponentShapeDescription data)
		{
			// Held for the whole load so that concurrent loads cannot interleave the list rebuild
			// or the cache registration.
			lock (LockObject)
			{
				Logger.DoLog("Loading AlternativeComponentShapeDescription with OID: {0}", data.OID);
			    
				// A resource object loads only once. Later loads return before anything is
				// changed.
				if (IsLoaded && IsResourceObject)
					return;
			    
				// Cleared for the duration of the load and set again at the end. If a step throws,
				// the object stays marked as not loaded.
				IsLoaded = false;
			    
				// Negative OIDs are client-side ones. For example, if the session maps -5 to 1203,
				// data.OID is rewritten to 1203 before SetOid. An unmapped negative OID is kept as
				// it is. The incoming data object itself is changed.
				if (data.OID < 0)
				{
					// Map Client-Side Objects to Server-Side
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = (int)SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				base.LoadData(data);
				// Registered under the OID after any remapping.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				
				// First load: the list is created and filled straight from the data.
				if (_fieldSelectionRules == null)
				{
					if (IsResourceObject)
					{
						// The resource variant has no association id and no event handlers, so
						// changes to it are not forwarded to the service.
						_fieldSelectionRules = new ListProxy<AlternativeComponentShapeSelectionRule>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldSelectionRules = new ListProxy<AlternativeComponentShapeSelectionRule>(SessionInstance, this, AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules, false, false);
						_fieldSelectionRules.ListAdding += OnSelectionRulesAdding;
						_fieldSelectionRules.ListRemoving += OnSelectionRulesRemoving;
						_fieldSelectionRules.ListClearing += OnSelectionRulesClearing;
						_fieldSelectionRules.ListSwapping += OnSelectionRulesSwapping;
						_fieldSelectionRules.ListMoving += OnSelectionRulesMoving;
					}
					if (data.SelectionRules != null)
					{
						foreach (var dataSelectionRules in data.SelectionRules)
						{
							// GetOrCreateNonserver returns an object for each data item, and each
							// is handed to AddInternal one after another in data order.
							var r = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(SessionInstance, dataSelectionRules, _fieldSelectionRules, AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules, false);
							_fieldSelectionRules.AddInternal(r, -1);
						}
					}
				}
				else
				{
				    // Later loads keep existing rule objects where possible and reorder the list
				    // to match the data.
				    if (data.SelectionRules != null)
				    {
				        // The returned map is keyed by position in data.SelectionRules. For
				        // example, with three data items and keys {0, 2}, positions 0 and 2 reuse
				        // and reload the mapped objects, position 1 goes through
				        // GetOrCreateNonserver, and a three-item list in data order is passed to
				        // SyncInternal.
				        var dictIndexesForDataNewItems = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(_fieldSelectionRules, data.SelectionRules);
				        var listOrderedNewAndExistingItems = new List<AlternativeComponentShapeSelectionRule>(data.SelectionRules.Count);
				        var index = 0;
				        foreach (var dataSelectionRules in data.SelectionRules)
				        {
				            AlternativeComponentShapeSelectionRule obj;
				            if (dictIndexesForDataNewItems.ContainsKey(index))
				            {
				                obj = dictIndexesForDataNewItems[index];
				                obj.LoadData(dataSelectionRules);
				            }
				            else
				            {
				                obj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(SessionInstance, dataSelectionRules, _fieldSelectionRules, AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules, false);
				            }
				            listOrderedNewAndExistingItems.Add(obj);
				            index++;
				        }
				        // SyncInternal receives the complete ordered list built above.
				        _fieldSelectionRules.SyncInternal(listOrderedNewAndExistingItems);
				    }
				    else
				    {
				        // On a later load, missing rule data empties the list. On the first load
				        // it just leaves the new list empty.
				        _fieldSelectionRules.ClearInternal();
				    }
				}
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				UpdateObjectType(Types.ObjectType.AlternativeComponentShapeDescription);
				
				// The completion hook runs after every field is set, and before IsLoaded is set to
				// true.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches current data by OID, parent and server object id with the same retry loop, then
		/// loads it. Since the list already exists, LoadData takes the resynchronize branch. For a
		/// loaded resource object, LoadData returns without change.
		/// </summary>
		public override void Reload()
		{
			// Let us see when we are called here.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription.Reload()");
			}
            
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						continue;
					}
					var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("AlternativeComponentShapeDescription.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion Methods

		#region Association handlers
		/// <summary>
		/// Runs when an item is added to the list. It checks that the item belongs to this session,
		/// then sends its OID to the service. The constant -1 is returned to the list.
		/// </summary>
		int OnSelectionRulesAdding(object sender, ListChangeArgs args) 
		{
			const int nRet = -1;
            
			// Commit is reached only if the channel call returns. An exception leaves the scope
			// uncommitted when it is disposed.
			using (var _ = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
                
				GetChannel().SelectionRulesAdd(OID, ParentId, ServerObjectId, ((AlternativeComponentShapeSelectionRule)args.Item).OID);
				_.Commit();
			}
            
			return nRet;
		}

		int OnSelectionRulesRemoving(object sender, ListChangeArgs args)
		{
			const int nRet = -1;
            
			using (var _ = new TransactionScope(SessionInstance))
			{
				// The service is given the item's position as found by IndexOf at the moment the
				// removing event fires, not the item's OID.
				GetChannel().SelectionRulesRemove(OID, ParentId, ServerObjectId, SelectionRules.IndexOf((AlternativeComponentShapeSelectionRule)args.Item));
				_.Commit();
			}
            
			return nRet;
		}

		int OnSelectionRulesClearing(object sender, ListChangeArgs args)
		{
			const int nRet = -1;
            
			using (var _ = new TransactionScope(SessionInstance))
			{
				// Clearing is sent as one call, not as one removal per item.
				GetChannel().SelectionRulesClear(OID, ParentId, ServerObjectId);
				_.Commit();
			}
            
			return nRet;
		}

		int OnSelectionRulesSwapping(object sender, ListChangeArgs args)
		{
			const int nRet = -1;
            
			using (var _ = new TransactionScope(SessionInstance))
			{
				// Both positions from the event arguments are passed through unchanged.
				GetChannel().SelectionRulesSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				_.Commit();
			}
            
			return nRet;
		}

		int OnSelectionRulesMoving(object sender, ListChangeArgs args)
		{
			const int nRet = -1;
            
			using (var _ = new TransactionScope(SessionInstance))
			{
				// Moves are forwarded with the two values from the event arguments in the same
				// order.
				GetChannel().SelectionRulesMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				_.Commit();
			}
            
			return nRet;
		}
		#endregion Association handlers

		#region Object properties
		/// <summary>Contains all selection rules for the component shape. Before adding rules the AlternativeComponentShapeDescription itself has to be added to the AlternativeComponentShape descriptions of the component.</summary>
		[Architecture.Attributes.Documentation(@"Contains all selection rules for the component shape. Before adding rules the AlternativeComponentShapeDescription itself has to be added to the AlternativeComponentShape descriptions of the component.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.CollectionType("AlternativeComponentShapeSelectionRule", Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.Object )]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)] 
		public ListProxy<AlternativeComponentShapeSelectionRule> SelectionRules
		{
			// Can be null if no load or list-creating constructor has completed, for example after
			// the public constructor's retries run out.
			get { return _fieldSelectionRules; }
		}
		#endregion Object properties

		/// <summary>Used to notify the server when the containment association has changed.</summary>
		protected override void OnUpdatedAssociation()
		{
			// Let us see when we are called here.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription.OnUpdatedAssociation()");
			}
            
			// Reports the stored association id to the service as an int, using the same
			// liveness-check and retry loop as the constructors.
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						continue;
					}
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("AlternativeComponentShapeDescription.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		#region Proxy contract GetChannel
		Contracts.Service.Business.Objects.IAlternativeComponentShapeDescription GetChannel()
		{
			// The channel is looked up by contract name on the session for each call. Every
			// service call in this class goes through here.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IAlternativeComponentShapeDescription>("IAlternativeComponentShapeDescription", SessionInstance);
		}
		#endregion Proxy contract GetChannel

		#region IProxy Members
		object IProxy.GetProxy()
		{
			// Gives callers of the proxy interface the same channel this class uses.
			return GetChannel();
		}
		#endregion

		#region Interanl/Private methods
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Create notifications are routed by association id. The selection-rules association
			// goes to the list, and any other id goes to the custom hook.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			switch (aid)
			{
				case AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules:
					_fieldSelectionRules.ProcessCreateNotification(notificationCreate);
					break;
				default:
				{
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The list gets the first chance to claim the deleted OID. The custom hook is asked
			// only when the list reports false.
			if (_fieldSelectionRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>Process update notification from server.</summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet of the update is handed to OnCustomProcessUpdateNotification in the
			// order received.
			foreach (var packet in notificationUpdate.Packets)
			{
				int unused = packet.Version;
				var eProp = (PropertyId) packet.PropertyId_Int;

				switch (eProp)
				{
				}
				OnCustomProcessUpdateNotification(packet);
			}
		}
		#endregion

		#region Object Navigation
		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block also runs after an
		/// exception, when objectFound is still null, so a "did not find" entry follows the error
		/// log.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				objectFound = InternalFindObject(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("AlternativeComponentShapeDescription[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("AlternativeComponentShapeDescription[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}

			return objectFound;
		}

		/// <summary>Find a child object or one of their child objects by OID.</summary>
		public override IObject FindObjectDeep(int nOid)
		{
			// Logging wrapper around InternalFindObjectDeep, with the same logging order as
			// FindObject.
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				objectFound = InternalFindObjectDeep(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("AlternativeComponentShapeDescription[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("AlternativeComponentShapeDescription[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}

			return objectFound;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Results accumulate in the caller's dictionary. The closing log reports its total
			// count, including entries that were there before the call.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("AlternativeComponentShapeDescription[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Collects this object and its sub-objects into the caller's list, logging and
			// rethrowing any failure.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same found or not-found
		/// logging as FindObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				objectFound = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("AlternativeComponentShapeDescription[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("AlternativeComponentShapeDescription[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}

			return objectFound;
		}

		/// <summary>
		/// Logging wrapper that reports the boolean from InternalIsReferencedInHierarchy, even when
		/// it stays false because of an exception.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool isReferenced = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDescription[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				isReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("AlternativeComponentShapeDescription[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID);
			}
			return isReferenced;
		}
		#endregion Object Navigation

		#region Proxy/Session methods
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read. Its value passes through
			// OnCustomUndo and is written back into the operation.
			UndoProperty prop = operation[0];
			PropertyId propertyId = prop.Id;
			object value = prop.Value;
			switch (propertyId)
			{
			}
			value = OnCustomUndo(propertyId, value);
			prop.Value = value;
		}
		#endregion

		#region Object Navigation Internals
		/// <summary>
		/// Search order: this object, then items in the rules list, then the list itself, then the
		/// OnInternalFindObject hook. The first match wins.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}

				IObject iObject = null;
				if (_fieldSelectionRules != null)
				{
					iObject = ((InternalIObject)_fieldSelectionRules).InternalFindObject(nOid);
					if (iObject != null)
					{
						return iObject;
					}
                    
					if (((IObject)_fieldSelectionRules).OID == nOid)
					{
						return _fieldSelectionRules;
					}
				}
				iObject = OnInternalFindObject(nOid);
				return iObject;
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>Find a child object or one of their child objects by OID.</summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Same order as InternalFindObject, but the list is asked for a deep search, so rules'
			// own children are included.
			try
			{
				if (OID == nOid)
				{
					return this;
				}
            
				IObject iObject = null;

				if (_fieldSelectionRules != null)
				{
					iObject = ((InternalIObject)_fieldSelectionRules).InternalFindObjectDeep(nOid);
					if (iObject != null)
					{
						return iObject;
					}
                    
					if (((IObject)_fieldSelectionRules).OID == nOid)
					{
						return _fieldSelectionRules;
					}
				}

				iObject = OnInternalFindObjectDeep(nOid);
				return iObject;
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
        
		/// <summary>
		/// Unlike the OID searches, this object itself is never compared. Only the list and then
		/// the hook are searched.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject iObject = null;

				if (_fieldSelectionRules != null)
				{
					iObject = ((InternalIObject)_fieldSelectionRules).InternalFindServerObject(nServerObjectId);
					if (iObject != null)
					{
						return iObject;
					}
				}
            
				iObject = OnInternalFindServerObject(nServerObjectId);
				return iObject;
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before it is passed on, so children are recorded one level
				// deeper. A call with 0 passes 1 to the list and the hook. A resource list is
				// skipped.
				nHierarchyLevel++;
				if (_fieldSelectionRules != null && !((IObject)_fieldSelectionRules).IsResourceObject)
				{
					((InternalIObject)_fieldSelectionRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel, dictServerObjects);	

			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
        
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so it precedes them in the output. The
				// list is descended into only when it is neither a resource nor a named object.
				childObjects.Add(this);
				if (_fieldSelectionRules != null && !((IObject)_fieldSelectionRules).IsResourceObject && !((IObject)_fieldSelectionRules).IsNamedObject)
				{
					((InternalIObject)_fieldSelectionRules).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);

			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
        
		/// <summary>
		/// Follows the InternalFindObject order but returns true on the first match instead of the
		/// object.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
            
				if (_fieldSelectionRules != null)
				{
					if (((InternalIObject)_fieldSelectionRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
                    
					if (((IObject)_fieldSelectionRules).OID == nOid)
					{
						return true;
					}
				}
            
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDescription.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion //Object Methods Internals
	}
}
