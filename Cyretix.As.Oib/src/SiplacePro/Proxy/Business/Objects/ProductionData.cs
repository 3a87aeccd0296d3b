using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using ObjectBaseOService = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// A projection of a proxy SIPLACE Pro object on the client side.
    /// </summary>
    [Serializable]
    public sealed class ProductionData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
        // ================================================================================
        #region Fields

        private DictionaryProxy<Identity, RecipeProductionInfo> _fieldRecipeInformation;

        #endregion Fields

        // ================================================================================
        #region IDeserializationCallback Methods

        void IDeserializationCallback.OnDeserialization (object sender)
        {
            // Deserialized objects are bound to the session that is currently deserializing, which
            // must be set before the cache registration and parent fix-up that follow.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer (OID_Long, this);
            }

            // Parent links are restored only after the whole graph is deserialized, because the
            // parents may not exist yet while fields are being read.
            SetParentsAfterDeserialization ();
        }
        
        #endregion IDeserializationCallback Methods
        
        // ================================================================================
        #region Constructors

		/// <summary>
		/// Constructs an object.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProductionData()
		{
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData()");

            // The retry counter is passed by reference to the helper methods, which advance it;
            // the loop ends when it reaches MaxNumberOfRetryAttempts, in which case the object is
            // left unloaded and no exception is thrown here.
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        // While the service is marked dead, no server call is made in this pass;
                        // only the alive check runs, and a later pass tries the load again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The ForceCheckAlive() method performs a check to ensure the
                            // server is still alive.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            LoadData (GetChannel().Create());
                            // A successful call marks the service alive again so other proxies in
                            // the session stop running the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
					}
					catch (System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
                    catch (Exception e)
                    {
                        // Only communication and socket errors are retried; any other exception is
                        // logged and passed on at once.
                        Logger.DoLog("ProductionData(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
				}
			}
		}
		
		/// <summary>
		/// Constructs an object.
		/// </summary>
        /// <param name="session">The session or main proxy instance for which the object shall be created or obtained.</param>
        public ProductionData(Session session)
			: base(session)
		{
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData(ProxyArch.Session session)");

            // Same retry pattern as the parameterless constructor, but bound to the given session
            // instead of the default one.
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The ForceCheckAlive() method performs a check to ensure the
                            // server is still alive.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
					}
					catch (System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
                    catch (Exception e)
                    {
                        Logger.DoLog("ProductionData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
				}
			}
		}
		
		/// <summary>
		/// Constructs an object.
		/// </summary>
		internal ProductionData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data, IObject parent, Session session)
            : base(session)
		{
            // The parent is set before loading because LoadData and the sub-object cache
            // registration work through the parent and session.
            SetParent (parent);

            LoadData (data);

            AddToServerObjectSubObjectCache (parent);
		}
		
		/// <summary>
		/// Constructs an object.
		/// </summary>
		internal ProductionData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data, IObject parent, AssociationId aid, Session session)
            : base(session)
		{
            SetParent (parent);

            LoadData (data);

            // The association id is set after LoadData, so it overrides anything the load
            // assigned.
            _aid = aid;
            AddToServerObjectSubObjectCache (parent);
		}
		
		/// <summary>
		/// Constructs an object.
		/// </summary>
        internal ProductionData(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent (parent);

            UpdateObjectType (ObjectType.ProductionData);

            // Update packets that arrive with the create notification are applied before the
            // dictionary is created, so they cannot touch recipe entries.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification (notificationCreate.NotificationUpdate);
            }

            // One flag with value false is passed to the dictionary; the other constructors and
            // LoadData pass the same single flag.
            List<bool> fieldRecipeInformationBits = new List<bool>();
            fieldRecipeInformationBits.Add(false);
            _fieldRecipeInformation = new DictionaryProxy<Identity, RecipeProductionInfo>(SessionInstance, this, AssociationId.ProductionData_m_spRecipeInformation, false, fieldRecipeInformationBits);
            _fieldRecipeInformation.DictionaryAdding += OnRecipeInformationAdding;
            _fieldRecipeInformation.DictionaryRemoving += OnRecipeInformationRemoving;
            _fieldRecipeInformation.DictionaryClearing += OnRecipeInformationClearing;

            // These objects are marked loaded without a server round trip; their data arrives
            // through notifications.
            IsLoaded = true;
            AddToServerObjectSubObjectCache (parent);
        }
        
		/// <summary>
		/// Constructs an object.
		/// </summary>
        internal ProductionData(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent (parent);

            UpdateObjectType (ObjectType.ProductionData);

            List<bool> fieldRecipeInformationBits = new List<bool>();
            fieldRecipeInformationBits.Add(false);
            _fieldRecipeInformation = new DictionaryProxy<Identity, RecipeProductionInfo>(SessionInstance, this, AssociationId.ProductionData_m_spRecipeInformation, false, fieldRecipeInformationBits);
            _fieldRecipeInformation.DictionaryAdding += OnRecipeInformationAdding;
            _fieldRecipeInformation.DictionaryRemoving += OnRecipeInformationRemoving;
            _fieldRecipeInformation.DictionaryClearing += OnRecipeInformationClearing;

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache (parent);
        }
        
		#endregion Constructors

        // ================================================================================
        #region Internal Methods

        internal override void LoadDataFromBase (ObjectBaseOService data)
        {
            // Data of any other contract type is ignored without error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData dataDerived = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData;
            
            if (dataDerived != null)
                LoadData (dataDerived);
        }

		/// <summary>
		/// Assign the data contract's data to the client.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data)
		{
            lock (LockObject)
            {
                Logger.DoLog ("Loading ProductionData with OID: {0}", data.OID_Long);

                // A resource object that has already been loaded is never reloaded; the call
                // returns before any field or cache is touched, so later server data for it is
                // ignored.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false for the whole reload and is set true again only at the very
                // end, so a failure part-way leaves the object marked as not loaded.
                IsLoaded = false;

                // Only map the OID of a newly created object otherwise an ObjectAlreadyExistsProxyError may be thrown.
                // New objects on the client side have an OID of -1.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // For newly created objects this OID is the temporary OID in -1 .. -
				SetOid(data.OID_Long);				

                // The OID must be final before the base load and the cache registration below,
                // because both use OID_Long; mapping it after would register the object under its
                // temporary negative OID.
                base.LoadData(data);
            
                // The object is registered as newly created before its dictionary is built, so
                // lookups by OID during the member processing below can already find it.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated (OID_Long, this);				
                
                // Start processing All Data Members
                if (_fieldRecipeInformation == null)
                {
                    List<bool> fieldRecipeInformationBits = new List<bool>();
                    fieldRecipeInformationBits.Add(false);
                    if (IsResourceObject)
                    {
                        // Resource objects get a dictionary with no association id and no change
                        // handlers, so adding or removing entries on them sends nothing to the
                        // server.
                        _fieldRecipeInformation = new DictionaryProxy<Identity, RecipeProductionInfo>(SessionInstance, this, false, fieldRecipeInformationBits);
                    }
                    else
                    {
                        _fieldRecipeInformation = new DictionaryProxy<Identity, RecipeProductionInfo>(SessionInstance, this, AssociationId.ProductionData_m_spRecipeInformation, false, fieldRecipeInformationBits);
                        _fieldRecipeInformation.DictionaryAdding += OnRecipeInformationAdding;
                        _fieldRecipeInformation.DictionaryRemoving += OnRecipeInformationRemoving;
                        _fieldRecipeInformation.DictionaryClearing += OnRecipeInformationClearing;
                    }

                    if (data.RecipeInformation != null)
                    {
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo> kvp in data.RecipeInformation)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity key = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity keyProxy = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(key);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo value = kvp.Value;
                            RecipeProductionInfo valueProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo, RecipeProductionInfo> (SessionInstance, value, _fieldRecipeInformation, AssociationId.ProductionData_m_spRecipeInformation, false);
                            
                            // An entry whose key cannot be resolved to a proxy identity is skipped
                            // silently, although its value proxy has already been obtained.
                            if (keyProxy != null)
                            {
                                _fieldRecipeInformation.AddInternal (keyProxy, valueProxy);
                            }
                        }
                    }
                }
                else
                {
                    if (data.RecipeInformation != null)
                    {
                        // Add items to the fieldRecipeInformation proxy.
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity> itemsToBeRemoved = 
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, RecipeProductionInfo>(ref _fieldRecipeInformation, data.RecipeInformation);
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo> kvp in data.RecipeInformation)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity key = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity keyProxy = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(key);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo value = kvp.Value;
                            RecipeProductionInfo valueProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo, RecipeProductionInfo> (SessionInstance, value, _fieldRecipeInformation, AssociationId.ProductionData_m_spRecipeInformation, false);
                            
                            if (keyProxy != null)
                            {
                                bool containsKey = _fieldRecipeInformation.ContainsKey(keyProxy);

                                // An existing key is only replaced when the value is a different
                                // proxy instance; the same instance is left in place, so no remove
                                // and add happen for unchanged entries.
                                if (containsKey && valueProxy != _fieldRecipeInformation[keyProxy])
                                {
                                    // Replace old value.
                                    _fieldRecipeInformation.RemoveInternal(keyProxy);
                                    _fieldRecipeInformation.AddInternal (keyProxy, valueProxy);
                                }
                                else if (!containsKey)
                                {
                                    _fieldRecipeInformation.AddInternal(keyProxy, valueProxy);
                                }
                            }
                        }

                        // Remove items from the fieldRecipeInformation proxy.
                        foreach (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity key in itemsToBeRemoved)
                        {
                            _fieldRecipeInformation.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null RecipeInformation from the server empties the local dictionary
                        // rather than leaving it unchanged; an empty but non-null one is handled
                        // by the removal list above.
                        _fieldRecipeInformation.ClearInternal();
                    }
                }
                // End processing All Data Members

                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer (OID_Long, this);

                // The object type is set again after base.LoadData, so whatever the base load
                // assigns it ends up as ProductionData.
                UpdateObjectType (ObjectType.ProductionData);

                OnLoadDataComplete (data);

                IsLoaded = true;
            }
        }
        
        #endregion Internal Methods

        // ================================================================================
        #region Public Methods
		
		/// <summary>
		/// Reloads all properties, and assocations from the server.
		/// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException">Connection could not be re-established.</exception>
		/// <exception cref="System.Net.Sockets.SocketException">Connection could not be re-established.</exception>
		public override void Reload()
		{
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData.Reload()");

            int retries = 0;

			lock (LockObject)
			{
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The ForceCheckAlive() method performs a check to ensure the
                            // server is still alive.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);                        
						
            			    LoadData(data);
                            SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch (System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
                    catch (Exception e)
                    {
                        Logger.DoLog("ProductionData.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
				}
			}
		}

        /// <summary>
        /// Implementation of the Updater Policy.
        /// </summary>
        /// <param name="sender">Object sender. Not used in this implementation.</param>
        /// <param name="args">The key and value pair of the recipe information triggering the update.</param>
        /// <returns>Always -1</returns>
		private long OnRecipeInformationAdding(object sender, DictionaryChangeArgs args)
        {
            // The return value is always -1; the server call gives no id back to the dictionary.
            long _returnValue = -1;

            // Create transaction scope that will manage transaction only if needed.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Validate that the object being added is from the same session instance
                ValidateObjectSessionInstances ((Identity)args.Key);
                // Both key and value must belong to this session before their OIDs are sent,
                // because OIDs from another session would refer to different server objects.
                ValidateObjectSessionInstances (args.Value);

                lock (LockObject)
                {
                        // The key is cast to Identity and the value to RecipeProductionInfo; an
                        // entry of another type fails here with an InvalidCastException and the
                        // scope is not committed.
                        GetChannel().RecipeInformationAdd_Long (OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long, ((RecipeProductionInfo)args.Value).OID_Long);
                }

                // Commit transaction.
                scope.Commit ();
            }

            return _returnValue;
        }

        /// <summary>
        /// Implementation of the Updater Policy.
        /// </summary>
        /// <param name="sender">Object sender. Not used in this implementation.</param>
        /// <param name="args">The key and value pair of the recipe information triggering the update.</param>
        /// <returns>Always -1</returns>
        private long OnRecipeInformationRemoving(object sender, DictionaryChangeArgs args)
        {
            long _returnValue = -1;

            // Create transaction scope that will manage transaction only if needed.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                        // Only the key OID is sent; the server removes the entry by key.
                        GetChannel().RecipeInformationRemove_Long (OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long);
                }

                // Commit transaction.
                scope.Commit ();
            }

            return _returnValue;
        }

        /// <summary>
        /// Implementation of the Updater Policy.
        /// </summary>
        /// <param name="sender">Object sender. Not used in this implementation.</param>
        /// <param name="args">Empty object.</param>
        /// <returns>Always -1</returns>
        private long OnRecipeInformationClearing(object sender, DictionaryChangeArgs args)
        {
            long _returnValue = -1;

            // Create transaction scope that will manage transaction only if needed.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                        GetChannel().RecipeInformationClear_Long (OID_Long, ParentId_Long, ServerObjectId);
                }

                // Commit transaction.
                scope.Commit ();
            }

            return _returnValue;
        }
        
		/// <summary>
		/// A collection proxy that holds the production information of each recipe.
		/// </summary>
        [TypeConverter (typeof (ExpandableObjectConverter))]
        [Model (true)]
        [CollectionType ("Identity", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Identity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfoCollection_Token1)]
        [CollectionType ("RecipeProductionInfo", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfoCollection_Token2)]
        [Documentation ("Production information of each recipe, which had been optimized or produced")]
        [PropertyStereoType (PropertyType.Collection)]
        public DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, RecipeProductionInfo> RecipeInformation
        {
            get
            {
                return _fieldRecipeInformation;
            }
        }

        #endregion Public Methods
        
        // ================================================================================
        #region Protected Methods
		
		/// <summary>
		/// Called after _aid has been set.
		/// Update corresponding child object's _aid.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData.OnUpdatedAssociation()");

            int retries = 0;
			
			lock (LockObject)
			{
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The ForceCheckAlive() method performs a check to ensure the
                            // server is still alive.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            // Execute call on server
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch (System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
                    catch (Exception e)
                    {
                        Logger.DoLog("ProductionData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
				}
			}
		}
		
		/// <summary>
		/// Get the data contract (web service client) channel.
		/// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProductionData GetChannel()
		{
            // The channel is looked up on each call instead of being cached, so a channel rebuilt
            // by the session after a reconnect is picked up.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProductionData>("IProductionData", SessionInstance);
		}

        #region IProxy Members

        /// <summary>
        /// Returns the server channel used by this proxy.
        /// </summary>
        /// <returns>The server channel.</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #endregion Protected Methods
        
        // ================================================================================
        #region Internal Methods for Associations

        /// <summary>
        /// Processes create notification request - create, update and add simple and complex objects to association tree.
        /// Called within Internal SubObject thread only and guarded by LockObject.
        /// </summary>
        /// <param name="notificationCreate">Create notification with new sub-object and association information.</param>
        internal override void ProcessCreateNotification (NotificationCreateSubObject notificationCreate)
        {
            // Only the recipe information association is handled here; notifications for any other
            // association id go to the custom hook.
            switch (notificationCreate.AID_Int)
            {
                case (int)AssociationId.ProductionData_m_spRecipeInformation:
                    _fieldRecipeInformation.ProcessCreateNotification (notificationCreate);
                    break;
                    
                default:
                    OnCustomProcessCreateNotification (notificationCreate);
                    break; 
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The recipe dictionary is checked first; the custom hook is only asked when the
            // dictionary did not own the deleted sub-object.
            if (_fieldRecipeInformation.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
            {
                return true;
            }

            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
            {
                return true;
            }

            return false;
        }

        internal override void ProcessUpdateNotification (NotificationUpdate notificationUpdate)
        {
            // Every packet is handed to the custom hook; this class itself maps no property
            // updates.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                OnCustomProcessUpdateNotification (notificationUpdatePacket);
            }
        }

        #endregion Internal Methods for Associations

        // ================================================================================
        #region Internal Search Methods
        
		/// <summary>
        /// Find a specific internal ProductionData object for this instance based on the given OID.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The matching proxy object, or null if nothing matches.</returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject (int nOid)
        {
            // The int overloads widen to long, so any int OID maps to the same value and no OID is
            // lost.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Find a specific internal ProductionData object for this instance based on the given OID.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The matching proxy object, or null if nothing matches.</returns>
        public override IObject FindObject (long nOid)
        {
            IObject obj = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                obj = InternalFindObject (nOid);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.FindObject(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
            finally
            {
                if (obj != null)
                    Logger.DoLog ("ProductionData[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType ().Name, OID_Long);
                else
                    Logger.DoLog ("ProductionData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return obj;
        }
        
		/// <summary>
        /// Find a specific internal ProductionData object for this instance based on the given OID.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The matching proxy object, or null if nothing matches.</returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep (int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

		/// <summary>
        /// Find a specific internal ProductionData object for this instance based on the given OID.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The matching proxy object, or null if nothing matches.</returns>
        public override IObject FindObjectDeep (long nOid)
        {
            IObject obj = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                obj = InternalFindObjectDeep (nOid);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
            finally
            {
                if (obj != null)
                    Logger.DoLog ("ProductionData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType ().Name, OID_Long);
                else
                    Logger.DoLog ("ProductionData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return obj;
        }

        
		/// <summary>
		/// Get all child server objects.  Used internally
        /// in the case of ProductionData, which does not have any child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true, then will only include loaded objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level depth to search.</param>
        /// <param name="dictServerObjects">The dictionary to store the child objects within.</param>
        public override void GetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException ("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
            finally
            {
                // This runs in finally, so the count is logged even when the search throws.
                Logger.DoLog("ProductionData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Add child abstract sub-objects (i.e. re-create objects tree from binary stream)
        /// Called within the SubObject thread only.
        /// </summary>
        /// <param name="childObjects">List of abstract Sub-Objects within session</param>
        /// <returns>void</returns>
        public override void GetChildSubObjects (List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException ("childObjects");

            try
            {
                InternalGetChildSubObjects (childObjects);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
        }
        
		/// <summary>
		/// Find a specific internal ProductionData object for this instance based on the given ServerObjectID.
        /// Used internally.
		/// </summary>
		/// <param name="nServerObjectId">The ServerObjectID to search for.</param>
		/// <returns>The matching proxy object, or null if nothing matches.</returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject (int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
		/// <summary>
		/// Find a specific internal ProductionData object for this instance based on the given ServerObjectID.
        /// Used internally.
		/// </summary>
		/// <param name="nServerObjectId">The ServerObjectID to search for.</param>
		/// <returns>The matching proxy object, or null if nothing matches.</returns>
        public override IObject FindServerObject (long nServerObjectId)
        {
            IObject obj = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                obj = InternalFindServerObject (nServerObjectId);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.FindServerObject(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
            finally
            {
                if (obj != null)
                    Logger.DoLog ("ProductionData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType ().Name, OID_Long);
                else
                    Logger.DoLog ("ProductionData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return obj;
        }
        
		/// <summary>
		/// Returns true if the ProductionData instance that is referenced by TryGetTarget or
        /// by any itemss it contains has an OID equal to the OID provided.
		/// </summary>
		/// <param name="nOid">The OID of the object we are searching for.</param>
        /// <returns>True if found, false if not.</returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy (int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
		/// <summary>
		/// Returns true if the ProductionData instance that is referenced by TryGetTarget or
        /// by any items it contains has an OID equal to the OID provided.
		/// </summary>
		/// <param name="nOid">The OID of the object we are searching for.</param>
        /// <returns>True if found, false if not.</returns>
        public override bool IsReferencedInHierarchy (long nOid)
        {
            bool _returnValue = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProductionData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                _returnValue = InternalIsReferencedInHierarchy (nOid);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
            finally
            {
                Logger.DoLog ("ProductionData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, _returnValue, OID_Long);
            }

            return _returnValue;
        }

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the undo operation is used; any further properties in it
            // are ignored.
            UndoProperty prop = operation[0];

            PropertyId id = prop.Id;
            object value = prop.Value;

            value = OnCustomUndo(id, value);

            // The value returned by the custom hook is written back into the operation, so the
            // hook can change what gets restored.
            prop.Value = value;
        }

        #endregion IUndo Members
        
	    /// <summary>
        /// Recursive call for FindObject
        /// </summary>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject (int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
	    /// <summary>
        /// Recursive call for FindObject
        /// </summary>
        public override IObject InternalFindObject (long nOid)
        {
            try
            {
                // The own OID is checked first, then the dictionary itself, then its contents, and
                // the custom hook only when none of them match.
                if (OID_Long == nOid)
                    return this;

                IObject obj = null;

                if (_fieldRecipeInformation != null)
                {
                    if (_fieldRecipeInformation.OID_Long == nOid)
                        return _fieldRecipeInformation;
                    obj = ((InternalIObject)_fieldRecipeInformation).InternalFindObject (nOid);
                    if (obj != null)
                        return obj;
                }

                obj = OnInternalFindObject (nOid);
                return obj;
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
        }
        
	    /// <summary>
        /// Recursive call for FindObjectDeep
        /// </summary>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep (int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
	    /// <summary>
        /// Recursive call for FindObjectDeep
        /// </summary>
        public override IObject InternalFindObjectDeep (long nOid)
        {
            try
            {
                IObject obj = null;

                if (OID_Long == nOid)
                    return this;

                if (_fieldRecipeInformation != null)
                {
                    if (_fieldRecipeInformation.OID_Long == nOid)
                        return _fieldRecipeInformation;
                    obj = ((InternalIObject)_fieldRecipeInformation).InternalFindObjectDeep (nOid);
                    if (obj != null)
                        return obj;
                }

                obj = OnInternalFindObjectDeep (nOid);
                return obj;
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
        }
        
	    /// <summary>
        /// Recursive call for FindServerObject
        /// </summary>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject (int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
	    /// <summary>
        /// Recursive call for FindServerObject
        /// </summary>
        public override IObject InternalFindServerObject (long nServerObjectId)
        {
            try
            {
                IObject obj = null;

                // This object's own OID is not compared here, because the search is for server
                // objects.
                if (_fieldRecipeInformation != null)
                {
                    obj = ((InternalIObject)_fieldRecipeInformation).InternalFindServerObject (nServerObjectId);
                    if (obj != null)
                        return obj;
                }

                obj = OnInternalFindServerObject (nServerObjectId);
                return obj;
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
        }
        
	    /// <summary>
        /// Recursive call for GetChildServerObjects
        /// Used internally in the case of ProductionData, which does not have any child server objects.
        /// </summary>
        public override void InternalGetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so children are recorded one level deeper
                // than this object; the caller's value is unchanged because it is passed by value.
                nHierarchyLevel++;

                // A resource dictionary is not searched for child server objects.
                if (_fieldRecipeInformation != null && !_fieldRecipeInformation.IsResourceObject)
                    ((InternalIObject)_fieldRecipeInformation).InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                OnInternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
        }

        /// <summary>
        /// Recursive call for GetSubObjects
        /// Add child abstract sub-objects (i.e. re-create objects tree from binary stream)
        /// Called within the SubObject thread only.
        /// </summary>
        public override void InternalGetChildSubObjects (List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list holds parents ahead of
                // their sub-objects.
                childObjects.Add (this);

                // Resource and named dictionaries are skipped, so their entries are not collected
                // as sub-objects of this object.
                if (_fieldRecipeInformation != null && 
                        !_fieldRecipeInformation.IsResourceObject &&
                        !_fieldRecipeInformation.IsNamedObject)
                {
                    ((InternalIObject) _fieldRecipeInformation).InternalGetChildSubObjects (childObjects);
                }
                OnInternalGetChildSubObjects (childObjects);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
        }
        
	    /// <summary>
        /// Recursive call for IsReferencedInHierarchy
        /// </summary>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy (int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
	    /// <summary>
        /// Recursive call for IsReferencedInHierarchy
        /// </summary>
        public override bool InternalIsReferencedInHierarchy (long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                if (_fieldRecipeInformation != null)
                {
                    if (_fieldRecipeInformation.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldRecipeInformation).InternalIsReferencedInHierarchy (nOid))
                        return true;
                }

                return OnInternalIsReferencedInHierarchy (nOid);
            }
            catch (Exception eReferencedIn)
            {
                Logger.DoLog ("ProductionData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, eReferencedIn);
                throw;
            }
        }
        
        #endregion Internal Search Methods
    }
}
