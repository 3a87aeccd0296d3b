/*
 * Represents one proxy object whose data lives on a remote service, holding a dictionary from
 * ComponentShape to ValidPlacementOption. The public constructors and Reload fetch data through a
 * service channel inside a retry loop and pass it to LoadData, which holds LockObject while it
 * fills or reconciles the dictionary and registers the object in the session's object cache.
 * Changes made through the dictionary raise Adding, Removing and Clearing events, which this class
 * forwards to the channel inside a TransactionScope. Server notifications, undo and the Find and
 * GetChild walks visit this object, then the dictionary, then an overridable hook.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Each overridden lookup, notification and undo path ends in an On... or OnCustom... hook, so
	/// any behaviour not handled for ValidPlacementOptions falls through to those hooks.
	/// </summary>
	[Serializable]
	public sealed class AdditionalOperationInformation : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, IUndo
	{
	    #region Internal interface
	    #region Event handling
	    /// <summary>
	    /// Runs once the whole serialized graph has been rebuilt, so the session and the parent
	    /// links can be restored only after every object exists.
	    /// </summary>
	    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
	    {
            // Binds the object to the session that the deserializing code published through
            // Session.InitializingSessionForDeserialization; _session may still be null after
            // this, which the next check allows for.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Resource objects are put back into the static cache under their OID, as LoadData
                // does, so that later lookups by OID find this instance.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
	    }
	    #endregion /Event handling

		#region Collection fields defintion
				/// <summary>
				/// Created by a constructor or by the first LoadData, and stays null until then;
				/// every lookup method checks it for null before use.
				/// </summary>
				private Architecture.Collections.DictionaryProxy<ComponentShape, ValidPlacementOption> _fieldValidPlacementOptions;
		#endregion /Collection fields defintion
        #endregion /Internal interface
        #region Lifecycle management

        /// <summary>
        /// Uses the default SessionInstance because no session is passed in, then asks the service
        /// to create a new object and loads the returned data.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdditionalOperationInformation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdditionalOperationInformation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation()");
            }
                                    // retryCounter is passed by reference to the helper calls, so
                                    // they decide how many passes remain; the loop runs only while
                                    // it is below SessionInstance.MaxNumberOfRetryAttempts.
                                    int retryCounter = 0;
                                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                    {
                                        try
                                        {
                                            // The channel is called only while the service is
                                            // believed alive or the session is still initializing;
                                            // otherwise a liveness check runs first and may
                                            // advance retryCounter.
                                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                            {
                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                            }
                                            else
                                            {
        		                        		            // Create runs on the service and its result goes
        		                        		            // straight into LoadData, which sets the OID and
        		                        		            // fills ValidPlacementOptions.
        		                        		            LoadData(GetChannel().Create());
        		                        				            // A successful call marks the service alive again,
        		                        				            // so later calls skip the liveness check.
        		                        				            SessionInstance.IsServiceAlive = true;
                                                return;
                                            }
                                        }
                                        catch (System.ServiceModel.CommunicationException e)
                                        {
                                            // Communication and socket errors are retried through
                                            // the helper rather than thrown here.
                                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                                        }
                                        catch (System.Net.Sockets.SocketException e)
                                        {
                                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                                        }
                                        catch (Exception e)
                                        {
                                            // Any other exception is logged and rethrown at once,
                                            // without a retry.
                                            Logger.DoLog("AdditionalOperationInformation(): Got exception!", Logger.LogLevel.Error, e);
                                            throw;
                                        }
                                    }
		}

		/// <summary>
		/// Same create-and-load retry loop as the parameterless constructor, but against the given
		/// session.
		/// </summary>
		public AdditionalOperationInformation(Architecture.Objects.Session session) : base(session)
		{
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation(ProxyArch.Session session)");
            }
                                    int retryCounter = 0;
                                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                    {
                                        try
                                        {
                                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                            {
                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                            }
                                            else
                                            {
        		                        		            LoadData(GetChannel().Create());
        		                        				            SessionInstance.IsServiceAlive = true;
                                                return;
                                            }
                                        }
                                        catch (System.ServiceModel.CommunicationException e)
                                        {
                                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                                        }
                                        catch (System.Net.Sockets.SocketException e)
                                        {
                                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                                        }
                                        catch (Exception e)
                                        {
                                            Logger.DoLog("AdditionalOperationInformation(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                            throw;
                                        }
                                    }
		}
		
		internal AdditionalOperationInformation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation data, IObject parent, Architecture.Objects.Session session) : base(session)
		{
		    // The parent must be set before LoadData, because the dictionary created inside
		    // LoadData takes this object as its owner.
		    SetParent(parent, false, true);
			
			// Loads data already received from the service, so no channel call or retry loop is
			// needed.
			LoadData(data);

			// Registered with the parent only after loading, once the OID is known.
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Same as the previous constructor, but also keeps the association id through which the
        /// parent refers to this object.
        /// </summary>
        internal AdditionalOperationInformation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation data, IObject parent, 
				AssociationId aid, Architecture.Objects.Session session) : base(session)
		{
            SetParent(parent, false, true);
			
			LoadData(data);

			// _aid is what OnUpdatedAssociation sends to the service; constructors that don't set
			// it leave the enum's default value.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a creation notification; the base constructor receives the
		/// notification, and any update data it carries is applied before the dictionary exists.
		/// </summary>
		internal AdditionalOperationInformation(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : base(session, notificationCreate)
		{
		    SetParent(parent, false, true);
			UpdateObjectType(ObjectType.AdditionalOperationInformation);

			if (notificationCreate.NotificationUpdate != null)
            {
                // ProcessUpdateNotification in this class hands every packet to
                // OnCustomProcessUpdateNotification, so this step does not touch
                // ValidPlacementOptions.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
		        // A one-element flag list with false is passed to the dictionary proxy; the same
		        // single flag is used wherever this class creates the dictionary.
		        var partFlags = new List<bool> { false };
		        // The dictionary starts empty, is tied to this object's association id, and gets
		        // the three handlers so later edits are sent to the service.
		        _fieldValidPlacementOptions = new DictionaryProxy<ComponentShape, ValidPlacementOption>(
					SessionInstance, this, 
					AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false, partFlags
				);
				((DictionaryProxy<ComponentShape, ValidPlacementOption>)_fieldValidPlacementOptions).DictionaryAdding += 
				    OnValidPlacementOptionsAdding;
				((DictionaryProxy<ComponentShape, ValidPlacementOption>)_fieldValidPlacementOptions).DictionaryRemoving += 
				    OnValidPlacementOptionsRemoving;
				((DictionaryProxy<ComponentShape, ValidPlacementOption>)_fieldValidPlacementOptions).DictionaryClearing += 
				    OnValidPlacementOptionsClearing;
	
            // No LoadData call happens on this path, so IsLoaded is set here directly.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
           
		/// <summary>
		/// Creates an empty, already-loaded object under a parent without contacting the service;
		/// the collection is built the same way as in the notification constructor.
		/// </summary>
		internal AdditionalOperationInformation(IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
		{
		    SetParent(parent, false, true);
			UpdateObjectType(ObjectType.AdditionalOperationInformation);

		        var partFlags = new List<bool> { false };
		        _fieldValidPlacementOptions = new DictionaryProxy<ComponentShape, ValidPlacementOption>(
					SessionInstance, this, 
					AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false, partFlags
				);
				((DictionaryProxy<ComponentShape, ValidPlacementOption>)_fieldValidPlacementOptions).DictionaryAdding += 
				    OnValidPlacementOptionsAdding;
				((DictionaryProxy<ComponentShape, ValidPlacementOption>)_fieldValidPlacementOptions).DictionaryRemoving += 
				    OnValidPlacementOptionsRemoving;
				((DictionaryProxy<ComponentShape, ValidPlacementOption>)_fieldValidPlacementOptions).DictionaryClearing += 
				    OnValidPlacementOptionsClearing;
	
			_aid = aid;
	
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }


		/// <summary>
		/// Only data of the AdditionalOperationInformation contract type is loaded; any other
		/// ObjectBase is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
			if (data is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation)
			{
				LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation) data);
			}
	    }
        /// <summary>
        /// Fills a new object or reconciles an existing one against fresh service data, all under
        /// LockObject so that concurrent loads cannot interleave their dictionary changes.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation data)
        {
            lock(LockObject)
            {
                Logger.DoLog("Loading AdditionalOperationInformation with OID: {0}", data.OID);
    
            //exit if loaded and is a resource
                if (IsLoaded && IsResourceObject)
                    return;
    
                // IsLoaded stays false for the rest of the load and is set back to true only at
                // the end.
                IsLoaded = false;
    
                // Negative OIDs are looked up in SessionInstance.MapOids; for example, with
                // data.OID = -5 and MapOids mapping -5 to 1234, the object takes OID 1234.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // The mapped id is written back into data as well, so base.LoadData and
                        // the steps below see the same OID.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
    
                // The OID is set before base.LoadData and before the cache call below, which
                // stores the object under that OID.
                SetOid(data.OID);
                
                base.LoadData(data);
    
                // Runs on every load, first or reload, with the current OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
    
                // A null dictionary marks the first load; a non-null one means the data is being
                // reloaded and goes to the else branch.
                if (_fieldValidPlacementOptions == null)
                {
                	var partFlags = new List<bool> { false };
                	// Resource objects get a dictionary with no association id and no handlers, so
                	// changes to it make no channel calls from this object.
                	if (IsResourceObject) 
                	{
                		_fieldValidPlacementOptions = new DictionaryProxy<ComponentShape, ValidPlacementOption>(SessionInstance, this, false, partFlags);
                	}
                	else
                	{
	                    _fieldValidPlacementOptions = new DictionaryProxy<ComponentShape, ValidPlacementOption>(
							SessionInstance, this, 
							AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false, partFlags
						);
	                    _fieldValidPlacementOptions.DictionaryAdding += OnValidPlacementOptionsAdding;
	                    _fieldValidPlacementOptions.DictionaryRemoving += OnValidPlacementOptionsRemoving;
	                    _fieldValidPlacementOptions.DictionaryClearing += OnValidPlacementOptionsClearing;
	                }
    
                    // A null ValidPlacementOptions in the data leaves the new dictionary empty.
                    if (data.ValidPlacementOptions != null)
                    {
                        foreach (var dict in data.ValidPlacementOptions)
                        {
                            var key = dict.Key;
                            // Keys are server objects and are obtained or created by the session
                            // helper from the key's contract data.
                            var keyInstance = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, key);
                            
                            var value = dict.Value;
                            // Values are sub-objects created with the dictionary as their parent
                            // and the same association id.
                            var valueInstance = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ValidPlacementOption, ValidPlacementOption>(SessionInstance, value, _fieldValidPlacementOptions, AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false);
    
                            // Entries go in through AddInternal with -1 passed through as given,
                            // not through the public add path that the handlers are attached to.
                            _fieldValidPlacementOptions.AddInternal(keyInstance, valueInstance, -1);
                        }
                    }
                }
                else //data is reloaded
                {
                    // On reload, the helper receives the current dictionary by ref together with
                    // the incoming entries; its result is taken before any new entry is added.
                    if (data.ValidPlacementOptions != null)
                    {
                        var itemsToBeRemoved =
                            Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Objects.ComponentShape, Contracts.Data.Business.Objects.ValidPlacementOption, ComponentShape, ValidPlacementOption>
                            (ref _fieldValidPlacementOptions, data.ValidPlacementOptions);
    
                        foreach (var dict in data.ValidPlacementOptions)
                        {
                            var key = dict.Key;
                            var keyInstance = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, key);
                            
                            var value = dict.Value;
                            var valueInstance = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ValidPlacementOption, ValidPlacementOption>(SessionInstance, value, _fieldValidPlacementOptions, AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false);
    
                            // Only keys not already present are added; for a key already in the
                            // dictionary the current value is kept and the new value instance is
                            // not stored. With current keys {A, B} and incoming {B, C}, only C is
                            // added here.
                            if (!_fieldValidPlacementOptions.ContainsKey(keyInstance))
                            {
                                _fieldValidPlacementOptions.AddInternal(keyInstance, valueInstance, -1);
                            }
                        }
                        // Removal comes after the additions and uses exactly the list that
                        // GetItemsToBeRemoved returned.
                        foreach (var item in itemsToBeRemoved)
                        {
                            _fieldValidPlacementOptions.RemoveInternal(item);
                        }
                    }
                    else 
                    {
                        // A reload whose data has no dictionary empties the local one.
                        _fieldValidPlacementOptions.ClearInternal();
                    }
                }
    
                if (IsResourceObject)
                {
                    // Resource objects are also put into the static cache, as OnDeserialization
                    // does.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
    
                UpdateObjectType(ObjectType.AdditionalOperationInformation);
                // The completion hook runs before IsLoaded is set, so code inside it still sees
                // the object as not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
		
		/// <summary>
		/// Fetches fresh data by OID, ParentId and ServerObjectId inside the same retry loop as the
		/// constructors; LoadData then reconciles the dictionary, or returns early for a loaded
		/// resource object.
		/// </summary>
		public override void Reload()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation.Reload()");
            }
                                    int retryCounter = 0;
                                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                    {
                                        try
                                        {
                                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                            {
                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                            }
                                            else
                                            {
        		                        		            var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
        						                    LoadData(data);
        		                        				            SessionInstance.IsServiceAlive = true;
                                                return;
                                            }
                                        }
                                        catch (System.ServiceModel.CommunicationException e)
                                        {
                                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                                        }
                                        catch (System.Net.Sockets.SocketException e)
                                        {
                                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                                        }
                                        catch (Exception e)
                                        {
                                            Logger.DoLog("AdditionalOperationInformation.Reload(): Got exception!", Logger.LogLevel.Error, e);
                                            throw;
                                        }
                                    }
		}

		#endregion /Lifecycle management

		#region Collection Events
		/// <summary>
		/// Sends one new entry to the service as a pair of OIDs inside a TransactionScope; the
		/// return value is -1 on every path.
		/// </summary>
		private int OnValidPlacementOptionsAdding(Object sender, DictionaryChangeArgs args)
        {
            int retval = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Both key and value are checked against this session before their OIDs are sent.
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
    
                GetChannel().ValidPlacementOptionsAdd(OID,ParentId,ServerObjectId, ((ComponentShape) args.Key).OID, ((ValidPlacementOption) args.Value).OID);
                                        // If the channel call throws, Commit is skipped and the
                                        // exception leaves the handler while the scope is
                                        // disposed.
                                        transaction.Commit();
            }
            return retval;
        }
        
        /// <summary>
        /// Only the key's OID is sent, since the service removes the entry by key.
        /// </summary>
        private int OnValidPlacementOptionsRemoving(Object sender, DictionaryChangeArgs args)
        {
            int retval = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().ValidPlacementOptionsRemove(OID,ParentId,ServerObjectId, ((ComponentShape) args.Key).OID);
                                        transaction.Commit();
            }
            return retval;
        }
        
        /// <summary>
        /// Clears the whole dictionary on the service with one call that takes no item ids.
        /// </summary>
        private int OnValidPlacementOptionsClearing(Object sender, DictionaryChangeArgs args)
        {
            int retval = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().ValidPlacementOptionsClear(OID, ParentId, ServerObjectId);
                                        transaction.Commit();
            }
            return retval;
        }
		#endregion

		#region Properties

		#region Collection

		/// <summary>
		/// Returns the backing field as is, so it is null until a constructor or LoadData has
		/// created the dictionary.
		/// </summary>
		[Documentation("The collection contains all head operation mode restrictions for the whole recipe.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ComponentShape", CollectionTypeAttribute.PartType.Key,  1, ObjectStereotype.ServerObject)]
		[CollectionType("ValidPlacementOption", CollectionTypeAttribute.PartType.Value,  1, ObjectStereotype.Object)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<ComponentShape, ValidPlacementOption> ValidPlacementOptions
		{
			get
			{
				return _fieldValidPlacementOptions;
			}
		}

		#endregion /Collection



		#endregion /Properties

		#region Modify associations

		/// <summary>
		/// Tells the service, with the usual retry loop, that the association recorded in _aid has
		/// changed; ServerObjectId is passed both as the first id and as the third.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation.OnUpdatedAssociation()");
			}
			int retryCounter = 0;
			while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
					}
					else
					{
						// The association id is sent as its integer value.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);
	
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("AdditionalOperationInformation.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}








		#endregion /Modify associations

		#region Proxy methods

		/// <summary>
		/// The channel is looked up by interface name through SessionManager for SessionInstance on
		/// every call, so no channel is kept in a field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAdditionalOperationInformation GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAdditionalOperationInformation>("IAdditionalOperationInformation", SessionInstance);
		}

		object Architecture.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same channel that this class uses for its own service calls.
			return GetChannel();
		}

		#endregion /Proxy methods

		#region Update server object

		#region Collections

		#endregion

		#endregion /Update server object

		#region Dynamic updates

		#region Notification processing

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The notification's integer AID is cast to AssociationId; only the
			// ValidPlacementOptions association is handled here, and every other id goes to the
			// custom hook.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			switch (aid)
			{
				case AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions:
                    _fieldValidPlacementOptions.ProcessCreateNotification(notificationCreate);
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
			// The dictionary is asked first; the custom hook runs only if the dictionary did not
			// handle the deleted OID, and either answer is returned.
			if (_fieldValidPlacementOptions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
				return true;
			}
			else
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet is routed by property id; no property has its own case here, so every
			// packet reaches OnCustomProcessUpdateNotification.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
                int nVersion = notificationUpdatePacket.Version;
				PropertyId propId = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                switch (propId)
                {
                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
			}
		}

		#endregion /Notification processing

		#endregion /Dynamic updates

		#region Find

		/// <summary>
		/// Wraps InternalFindObject with logging; the finally block logs whether an object was
		/// found, and when an exception is thrown fObject is still null, so it logs "did not find"
		/// before the rethrow.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject fObject = null;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				fObject = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (fObject != null)
				{
					Logger.DoLog("AdditionalOperationInformation[{2}].FindObject({0}) found object type: {1}", nOid, fObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("AdditionalOperationInformation[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
            return fObject;
		}

		/// <summary>
		/// Same logging wrapper around InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
            IObject fObject = null;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				fObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (fObject != null)
				{
					Logger.DoLog("AdditionalOperationInformation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, fObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("AdditionalOperationInformation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
            return fObject;		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before logging because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
				// The finally log reports the dictionary's total count, which includes entries the
				// caller put in before this call.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("AdditionalOperationInformation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Checked up front because InternalGetChildSubObjects adds to the list straight away.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// Same logging wrapper around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject fObject = null;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				fObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (fObject != null)
				{
					Logger.DoLog("AdditionalOperationInformation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, fObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("AdditionalOperationInformation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
            return fObject;		}
		
		/// <summary>
		/// Same logging wrapper around InternalIsReferencedInHierarchy, logging the result in
		/// finally.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
            bool bResult = false;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				bResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("AdditionalOperationInformation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
			}
			return bResult;		}

		#endregion /Find

		#region Undo

		void IUndo.Undo(UndoOperation operation)
		{

			// Only the first property of the operation is read; any further entries in it are not
			// touched here.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			switch (propertyId)
			{
				default:
				{
					// With no property-specific cases, every property id is undone by
					// OnCustomUndo, whose return value replaces the stored one.
					value = OnCustomUndo(propertyId, value);
					break;
				}
			}

			// The returned value is written back into the undo entry so the operation can be used
			// again in the other direction.
			undoProperty.Value = value;
		}

		#endregion

		#region Internal methods

		#region FindObject(int, bool)

		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// Search order is this object, then the dictionary's contents, then the dictionary
				// itself, then OnInternalFindObject; the first match wins.
				if (OID == nOid)
				{
					return this;
				}

				IObject res = null;
	
				#region Search children objects
                // Collection ValidPlacementOptions 
                if (_fieldValidPlacementOptions != null)
                {
                    res = ((InternalIObject)_fieldValidPlacementOptions).InternalFindObject(nOid);
                    if (res != null)
                    {
                        return res;
                    }

                    // The dictionary itself can be the target, matched by its own OID after its
                    // contents have been searched.
                    if (((IObject)_fieldValidPlacementOptions).OID == nOid)
                    {
                        return _fieldValidPlacementOptions;
                    }
                }
                #endregion

				res = OnInternalFindObject(nOid);
				return res;
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion /FindObject(int, bool)

		#region FindObjectDeep(int)

		/// <summary>
		/// Find an object based on its OID. First scanning value properties and then child objects.
		/// </summary>
		/// <param name="nOid">
		/// The object Id to be found
		/// </param>
		/// <returns>
		/// An object with the specified OID.
		/// </returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Same order as InternalFindObject, but the dictionary is searched with its deep
			// variant.
			try
			{
				IObject res = null;

				if (OID == nOid)
				{
					return this;
				}
				#region Search children objects
                    // Collection ValidPlacementOptions 
                    if (_fieldValidPlacementOptions != null)
                    {
                        res = ((InternalIObject)_fieldValidPlacementOptions).InternalFindObjectDeep(nOid);
                        if (res != null)
                        {
                            return res;
                        }

                        if (((IObject)_fieldValidPlacementOptions).OID == nOid)
                        {
                            return _fieldValidPlacementOptions;
                        }
                    }
				#endregion

				res = OnInternalFindObjectDeep(nOid);
				return res;
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion /FindObjectDeep(int)
		#region Find ServerObject

		/// <summary>
		/// Unlike the OID searches, this object's own id is not compared; only the dictionary and
		/// then the hook are asked.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
                IObject res = null;

				#region Search children objects
                // Collection ValidPlacementOptions 
                if (_fieldValidPlacementOptions != null)
                {
                    res = ((InternalIObject)_fieldValidPlacementOptions).InternalFindServerObject(nServerObjectId);
                    if (res != null)
                    {
                        return res;
                    }
                }
				#endregion /Search children objects

                res = OnInternalFindServerObject(nServerObjectId);
				return res;
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion /Find ServerObject

		#region GetChildServerObjects

		/// <summary>
		/// Fills a dictionary of ServerObjectBase with all references in the hierarchy from this object down.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// The objects currently in the cache will be included if this value is false.
		/// <param name="nHierarchyLevel"></param>
		/// <param name="dictServerObjects"></param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
                // The level is raised before the dictionary is asked, so a call made with 0 passes
                // 1 to its children and to the hook.
                nHierarchyLevel++;
				#region Search children objects
	        	// Collection ValidPlacementOptions
                if (_fieldValidPlacementOptions != null)
                {
	                // A dictionary flagged as a resource object is skipped, so its server objects
	                // are not collected.
	                if (!((IObject)_fieldValidPlacementOptions).IsResourceObject)
	                {
	                    ((InternalIObject)_fieldValidPlacementOptions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
	                }
	            }

				#endregion /Search children objects

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion /GetChildServerObjects

		#region GetChildSubObjects

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added first, so the list is in parent-before-children order.
				childObjects.Add(this);

				#region Search children objects
                // Collection ValidPlacementOptions
                if (_fieldValidPlacementOptions != null)
                {
                    // The dictionary's sub-objects are added only when the dictionary is neither a
                    // resource object nor a named object.
                    if (!((IObject)_fieldValidPlacementOptions).IsResourceObject && !((IObject)_fieldValidPlacementOptions).IsNamedObject)
                    {
                        ((InternalIObject)_fieldValidPlacementOptions).InternalGetChildSubObjects(childObjects);
                    }
                }

				#endregion /Search children objects

                OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion /GetChildSubObjects
		#region IsReferencedInHierarchy

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Same order as InternalFindObject: this object, the dictionary's contents, the
				// dictionary itself, then OnInternalIsReferencedInHierarchy.
				if (OID == nOid)
				{
					return true;
				}

				#region Search children objects
                // Collection ValidPlacementOptions
                if (_fieldValidPlacementOptions != null)
                {
                    if (((InternalIObject)_fieldValidPlacementOptions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (((IObject)_fieldValidPlacementOptions).OID == nOid)
                    {
                        return true;
                    }
                }
				#endregion /Search children objects

                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdditionalOperationInformation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion /IsReferencedInHierarchy

		#endregion /Internal methods
	}
}
