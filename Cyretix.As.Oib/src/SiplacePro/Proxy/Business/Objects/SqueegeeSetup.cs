using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
	/// Proxy for SqueegeeSetup object.
    /// </summary>
    [Serializable]
    public sealed class SqueegeeSetup : NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IUndo
    {    
        #region Constructors
        ///<summary>
        ///Constructor for gcnew SqueegeeSetup, where the object becomes persistent immediately.
		///</summary>
        ///<remarks>
		///This constructor only works when connecting to one SPI adapter. Please use SqueegeeSetup(ProxyArch.Session session) 
		///if you are connecting to more than one adapter.
        ///</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SqueegeeSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SqueegeeSetup()
        {
			// Obsolete: this uses the default session, so with more than one adapter the object
			// can be created on the wrong one.
			using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "SqueegeeSetup()" ) )
			{

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting SqueegeeSetup()");
				}


                int retryCount = 0;
                lock (LockObject)
                {
                    // Only CommunicationException and SocketException are retried. If every
                    // attempt fails, the loop ends and the constructor returns an object that was
                    // never loaded.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commE, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SqueegeeSetup(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
			}
        }

		///<summary>
        ///Constructor for gcnew SqueegeeSetup, where the object becomes persistent immediately.
        ///</summary>
		///<param name="session">
		///If multiple adapters are used, the Session needs to be explicitly provided (in the case of static methods or constructors)
		///</param>
        public SqueegeeSetup(Session session)
		: base(session)
        {
		using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "SqueegeeSetup(ProxyArch.Session session)" ) )
			{

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting SqueegeeSetup()");
				}


                int retryCount = 0;
                // The lock keeps the create call and LoadData together, so no other caller using
                // LockObject sees a half-loaded object.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commE, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SqueegeeSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
			}
        }

        ///<summary>
        ///Constructor that is used internally. You may use it to create a
        ///non-persistent equivalent of a L2 object, which you may than
        ///add to a collection for insertion.
        ///</summary>
        internal SqueegeeSetup ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeSetup data, IObject parent, Session session ) 
            : base ( session )
        {
            // A parent passed here is set with the second flag true, unlike the overload that
            // takes an association id; the object is then loaded and cached under that parent.
            SetParent ( parent, true, true );
            LoadData ( data );
            AddToServerObjectSubObjectCache(parent);
        }
        
        ///<summary>
        ///Constructor that is used internally. You may use it to create a
        ///non-persistent equivalent of a L2 object, which you may than
        ///add to a collection for insertion.
        ///</summary>
        internal SqueegeeSetup ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeSetup data, IObject parent, AssociationId aid, Session session ) 
            : base ( session )
        {
            SetParent ( parent, false, true );
            LoadData ( data );
            // The association id is stored after LoadData, so LoadData cannot see it;
            // OnUpdatedAssociation later sends it to the server.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
         
        ///<summary>
        ///Constructor that is used internally only. It is used when the server
        ///notifies us of a newly created L3 server object.
        ///</summary>
        internal SqueegeeSetup ( IObject parent, NotificationCreateSubObject notificationCreate, Session session )
            : base ( session, notificationCreate )
        {
            SetParent ( parent, false, true );
            // The object type is set before the update notification is applied, since that
            // notification has to be applied to a SqueegeeSetup.
            UpdateObjectType ( ObjectType.SqueegeeSetup );
            // The embedded update is applied before the dictionary exists, so the notification may
            // only carry property packets; a packet for an unhandled property goes to the custom
            // handler.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The dictionary is made here and not in LoadData, because this constructor does not
            // call LoadData; without it later notifications and lookups would find a null
            // dictionary.
            _fieldSqueegeeProcesses = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Squeegee, SqueegeeProcess>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SqueegeeSetup_m_spSqueegeeProcesses, false, new List<Boolean>(){false});
            _fieldSqueegeeProcesses.DictionaryAdding += new DictionaryChangeEvent(OnSqueegeeProcessesAdding);
            _fieldSqueegeeProcesses.DictionaryRemoving += new DictionaryChangeEvent(OnSqueegeeProcessesRemoving);
            _fieldSqueegeeProcesses.DictionaryClearing += new DictionaryChangeEvent(OnSqueegeeProcessesClearing);
            // The object is marked loaded with no server read; its values come only from the
            // notification and the field defaults.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        ///<summary>
        ///Constructor that is used internally. You may use it to create a
        ///non-persistent equivalent of a L2 object, which you may than
        ///add to a collection for insertion.
        ///</summary>
        internal SqueegeeSetup ( IObject parent, AssociationId aid, Session session )
            : base ( session )
        {
            SetParent ( parent, false, true );
            UpdateObjectType ( ObjectType.SqueegeeSetup );

            // Same dictionary setup as the notification constructor, since no data is loaded here;
            // the object starts with default values until something fills it.
            _fieldSqueegeeProcesses = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Squeegee, SqueegeeProcess>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SqueegeeSetup_m_spSqueegeeProcesses, false, new List<Boolean>(){false});
            _fieldSqueegeeProcesses.DictionaryAdding += new DictionaryChangeEvent ( OnSqueegeeProcessesAdding );
            _fieldSqueegeeProcesses.DictionaryRemoving += new DictionaryChangeEvent ( OnSqueegeeProcessesRemoving );
            _fieldSqueegeeProcesses.DictionaryClearing += new DictionaryChangeEvent ( OnSqueegeeProcessesClearing );
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region IDeserializationCallback Implementation
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is not serialized, so it is taken from the session that is being set up
            // for deserialization before the object is cached or parents are restored.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go back into the static cache, keyed by OID, matching what
            // LoadData does for them.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion
        
        #region Data Access Methods

        ///<summary>
        /// Loads an L3 object from base class
        ///</summary>
        ///<param name="data">
        ///Data to load the object
        ///</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored, with no error.
            Contracts.Data.Business.Objects.SqueegeeSetup convData = data as Contracts.Data.Business.Objects.SqueegeeSetup;
            if (convData != null) LoadData(convData);
        }
        
        ///<summary>
        ///Loads an L3 object 
        ///</summary>
        ///<param name="data">
        ///Data to load the object
        ///</param>
        internal void LoadData ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeSetup data )
        {
            lock (LockObject)
            {
                // A loaded resource object is shared through the static cache, so it is never
                // reloaded here; every other object is reloaded each time.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }


                Logger.DoLog("Loading SqueegeeSetup with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole load and is set back to true only at the end,
                // so an exception part way through leaves the object marked as not loaded.
                IsLoaded = false;

                // A negative OID marks an object created on the client before the server assigned
                // its id; if the session has already mapped it, the server id is used so the cache
                // and later calls refer to the persisted object.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the base load and the cache registration, since both
                // use OID_Long.
                SetOid(data.OID_Long);
#pragma warning disable 612, 618
                base.LoadData(data);
#pragma warning restore 612, 618
                // The object is registered in the cache before its fields and dictionary are
                // filled, so a lookup made during the dictionary load can already find this
                // instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldDwellHeight = data.DwellHeight;
                _fieldPrintGap = data.PrintGap;
                _fieldPrintDeposits = data.PrintDeposits;

                if (_fieldSqueegeeProcesses == null)
                {
                    // A resource object gets a dictionary with no association id and no change
                    // handlers, so edits to it are never sent to the server through this object.
                    if (IsResourceObject)
                    {
                        _fieldSqueegeeProcesses = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Squeegee, SqueegeeProcess>(SessionInstance, this, false, new List<Boolean>(){false});
                    }
                    else
                    {
                        _fieldSqueegeeProcesses = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Squeegee, SqueegeeProcess>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SqueegeeSetup_m_spSqueegeeProcesses, false, new List<Boolean>(){false});
                        _fieldSqueegeeProcesses.DictionaryAdding += new DictionaryChangeEvent(OnSqueegeeProcessesAdding);
                        _fieldSqueegeeProcesses.DictionaryRemoving += new DictionaryChangeEvent(OnSqueegeeProcessesRemoving);
                        _fieldSqueegeeProcesses.DictionaryClearing += new DictionaryChangeEvent(OnSqueegeeProcessesClearing);
                    }
                    if (data.SqueegeeProcesses != null)
                    {
                        foreach (KeyValuePair<Contracts.Data.Business.Objects.Squeegee, Contracts.Data.Business.Objects.SqueegeeProcess> kvpData in data.SqueegeeProcesses)
                        {
                            Contracts.Data.Business.Objects.Squeegee objKey = kvpData.Key;
                            Squeegee key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Squeegee, Squeegee>(SessionInstance, objKey);
                            Contracts.Data.Business.Objects.SqueegeeProcess objValue = kvpData.Value;
                            SqueegeeProcess value = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SqueegeeProcess, SqueegeeProcess>(SessionInstance, objValue, _fieldSqueegeeProcesses, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SqueegeeSetup_m_spSqueegeeProcesses, false);
                            // A squeegee that cannot be resolved to a proxy is skipped, so its
                            // process entry from the server is dropped without an error.
                            if (key != null)
                            {
                                _fieldSqueegeeProcesses.AddInternal(key, value, -1);
                            }
                        }
                    }
                }
                else
                {
                    if (data.SqueegeeProcesses != null)
                    {
                        // The keys that have gone from the server data are collected before any
                        // add or replace, and they are removed only after the loop, so the keys
                        // the server still sends are not touched by that removal.
                        List<Squeegee> keysToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Objects.Squeegee, Contracts.Data.Business.Objects.SqueegeeProcess, Squeegee, SqueegeeProcess>(ref _fieldSqueegeeProcesses, data.SqueegeeProcesses);
                        foreach (KeyValuePair<Contracts.Data.Business.Objects.Squeegee, Contracts.Data.Business.Objects.SqueegeeProcess> kvpData in data.SqueegeeProcesses)
                        {
                            Contracts.Data.Business.Objects.Squeegee objKey = kvpData.Key;
                            Squeegee key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Squeegee, Squeegee>(SessionInstance, objKey);
                            Contracts.Data.Business.Objects.SqueegeeProcess objValue = kvpData.Value;
                            SqueegeeProcess value = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SqueegeeProcess, SqueegeeProcess>(SessionInstance, objValue, _fieldSqueegeeProcesses, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SqueegeeSetup_m_spSqueegeeProcesses, false);
                            if (key != null)
                            {
                                // The Internal add, remove and clear calls change the local
                                // dictionary only; the Adding, Removing and Clearing handlers that
                                // call the server are used for user changes, not for data that
                                // came from the server.
                                bool bExistsAlready = _fieldSqueegeeProcesses.ContainsKey(key);                                
                                // If this key exists in the dictionary and they are not the same then replace with the instance from the server
                                if ( bExistsAlready == true && value != _fieldSqueegeeProcesses[key])
                                {
                                     _fieldSqueegeeProcesses.RemoveInternal(key);
                                     _fieldSqueegeeProcesses.AddInternal(key, value, -1);                                     
                                }
                                else if (bExistsAlready == false)
                                {
                                    _fieldSqueegeeProcesses.AddInternal(key, value, -1);
                                }
                            }
                        }
                        foreach (Squeegee key in keysToBeRemoved)
                        {
                            _fieldSqueegeeProcesses.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null dictionary from the server empties an existing local dictionary;
                        // on first load a null dictionary simply leaves the new dictionary empty.
                        _fieldSqueegeeProcesses.ClearInternal();
                    }
                }

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType ( ObjectType.SqueegeeSetup );
				// OnLoadDataComplete is called only after every field and the dictionary are
				// filled, and before IsLoaded becomes true again.
				OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
                
        ///<summary>
        ///Reloads an L3 object from the database (Refresh) according to the associated OID.
        ///Only properties and children, that are currently loaded are updated. Properties
        ///and children which are not loaded, will be loaded lazily, when they are accessed
        ///and have been configured for lazy loading.
        ///</summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
			    {
				    Logger.DoLog("Starting SqueegeeSetup.Reload()");
			    }

                int nRetryCount = 0;
                lock (LockObject)
                {
                    while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            // The reload uses the OID, the parent id and the server object id
                            // together, so all three must be set before Reload is called.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeSetup data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData ( data );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch ( System.ServiceModel.CommunicationException commE )
                        {
                            ReliableChannelHelper.HandleCommunicationError ( ref nRetryCount, commE, SessionInstance );
                        }                           
                        catch ( System.Net.Sockets.SocketException sockEx )
                        {
                            ReliableChannelHelper.HandleCommunicationError ( ref nRetryCount, sockEx, SessionInstance );
                        }
                        catch ( Exception ex )
		                {
			                Logger.DoLog("SqueegeeSetup.Reload(): Got exception!", Logger.LogLevel.Error, ex);
			                throw;
		                }		
                    }            
                }
            }
            
        }
        #endregion
        
        #region Collections

        ///<summary>
        ///Add Event handler used if item added to dictionary
        ///</summary>
        private long OnSqueegeeProcessesAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSqueegeeProcessesAdding"))
            {
                // The handler always returns -1; no transaction id is taken from the server.
                long nTransactionId = -1;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Both the key and the value are checked against this object's session before
                    // the server call, so items from another adapter session are caught first. The
                    // remove and clear handlers do no such check.
                    ValidateObjectSessionInstances(args.Key);
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        // The cast requires the key to be a Squeegee and the value a
                        // SqueegeeProcess; other types throw InvalidCastException. Unlike the
                        // property setters, the collection handlers make a single call with no
                        // retry.
                        GetChannel().SqueegeeProcessesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Squeegee)args.Key).OID_Long, ((SqueegeeProcess)args.Value).OID_Long);
                    }
                    // Commit comes only after the server call returns; if the call throws, the
                    // scope is disposed without commit and the exception reaches whoever changed
                    // the dictionary.
                    scope.Commit();
                }
                return nTransactionId;
            }
        }
        
        ///<summary>
        ///Remove Event handler used if item is removed from dictionary
        ///</summary>
        private long OnSqueegeeProcessesRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSqueegeeProcessesRemoving"))
            {
                long nTransactionId = -1;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Only the key's OID is sent; the server finds the entry by squeegee
                        // alone.
                        GetChannel().SqueegeeProcessesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((Squeegee)args.Key).OID_Long);
                    }
                    scope.Commit();
                }
                return nTransactionId;
            }
        }
        
        ///<summary>
        ///Clear Event handler used when collection is cleared
        ///</summary>
        private long OnSqueegeeProcessesClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSqueegeeProcessesClearing"))
            {
                long nTransactionId = -1;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().SqueegeeProcessesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return nTransactionId;
            }
        }
        #endregion
        
        #region Attributes
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("Squeegee", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeProcessCollection_Token1)]
        [CollectionType("SqueegeeProcess", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeProcessCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		[Documentation("")]
		[Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Squeegee, SqueegeeProcess> SqueegeeProcesses
        {
            get
            {
                return _fieldSqueegeeProcesses;
            }
        }

        /// <summary>
        /// The range 5 to 40 and the default of 30 are attribute metadata only; this setter sends
        /// any int to the server without checking it.
        /// </summary>
        [RangeValue(5, 40)]
        [DefaultValue(30)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("")]
		[Model(true)]
        public int DwellHeight
        {
            get
            {
                return _fieldDwellHeight;
            }
            set
            {
				using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "set_int DwellHeight" ) )
				{

					// Setting the same value returns at once with no server call and no rollback
					// entry.
					if ( _fieldDwellHeight.Equals( value ))
                    {
                        return;
                    }


                    using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
                    {


                        int nRetryCount = 0;
                        lock ( LockObject )
                        {
                            // Each failed communication attempt raises nRetryCount through the
                            // helper; when it reaches MaxNumberOfRetryAttempts the loop ends
                            // without writing the field, and the transaction is still committed.
                            while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
                            {
                                try
                                {
                                    // When the service is marked dead outside initialization, the
                                    // liveness check replaces the call, and continue restarts the
                                    // loop; ForceCheckAlive takes the counter by ref, so these
                                    // checks also count toward the retry limit.
                                    if ( ! SessionInstance.IsServiceAlive 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref nRetryCount );
                                        continue;
                                    }

                                    // The server is written first; the old value is recorded for
                                    // rollback and the field changed only after that call
                                    // succeeds, so a failed call leaves the field and the rollback
                                    // log as they were.
                                    GetChannel().set_DwellHeight_Long(  OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set ( _fieldDwellHeight, PropertyId.SqueegeeSetup_DwellHeight, this );
                                    _fieldDwellHeight = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch ( System.ServiceModel.CommunicationException commE )
                                {
                                    ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, commE, SessionInstance );
                                }                           
                                catch ( System.Net.Sockets.SocketException sockEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, sockEx, SessionInstance );
                                }
                                catch ( Exception ex )
		                        {
			                        Logger.DoLog("SqueegeeSetup:int DwellHeight: Got exception!", Logger.LogLevel.Error, ex);
			                        throw;
		                        }		
                            }
                        }

                        scope.Commit();
                    }
				}
            }
        }

        /// <summary>
        /// The range -2 to 6 is metadata only; the setter does no check. Double.Equals treats NaN
        /// as equal to NaN, so assigning NaN again is also a no-op.
        /// </summary>
        [RangeValue(-2, 6)]
        [DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("")]
		[Model(true)]
        public double PrintGap
        {
            get
            {
                return _fieldPrintGap;
            }
            set
            {
				using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "set_double PrintGap" ) )
				{

					if ( _fieldPrintGap.Equals( value ))
                    {
                        return;
                    }


                    using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
                    {


                        int nRetryCount = 0;
                        lock ( LockObject )
                        {
                            while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
                            {
                                try
                                {
                                    if ( ! SessionInstance.IsServiceAlive 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref nRetryCount );
                                        continue;
                                    }

                                    GetChannel().set_PrintGap_Long(  OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set ( _fieldPrintGap, PropertyId.SqueegeeSetup_PrintGap, this );
                                    _fieldPrintGap = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch ( System.ServiceModel.CommunicationException commE )
                                {
                                    ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, commE, SessionInstance );
                                }                           
                                catch ( System.Net.Sockets.SocketException sockEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, sockEx, SessionInstance );
                                }
                                catch ( Exception ex )
		                        {
			                        Logger.DoLog("SqueegeeSetup:double PrintGap: Got exception!", Logger.LogLevel.Error, ex);
			                        throw;
		                        }		
                            }
                        }

                        scope.Commit();
                    }
				}
            }
        }

        /// <summary>
        /// The range 1 to 50 is metadata only; the backing field starts at 1 to match the default.
        /// </summary>
        [RangeValue(1, 50)]
        [DefaultValue(1)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("")]
		[Model(true)]
        public int PrintDeposits
        {
            get
            {
                return _fieldPrintDeposits;
            }
            set
            {
				using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "set_int PrintDeposits" ) )
				{

					if ( _fieldPrintDeposits.Equals( value ))
                    {
                        return;
                    }


                    using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
                    {


                        int nRetryCount = 0;
                        lock ( LockObject )
                        {
                            while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
                            {
                                try
                                {
                                    if ( ! SessionInstance.IsServiceAlive 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref nRetryCount );
                                        continue;
                                    }

                                    GetChannel().set_PrintDeposits_Long(  OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set ( _fieldPrintDeposits, PropertyId.SqueegeeSetup_PrintDeposits, this );
                                    _fieldPrintDeposits = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch ( System.ServiceModel.CommunicationException commE )
                                {
                                    ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, commE, SessionInstance );
                                }                           
                                catch ( System.Net.Sockets.SocketException sockEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, sockEx, SessionInstance );
                                }
                                catch ( Exception ex )
		                        {
			                        Logger.DoLog("SqueegeeSetup:int PrintDeposits: Got exception!", Logger.LogLevel.Error, ex);
			                        throw;
		                        }		
                            }
                        }

                        scope.Commit();
                    }
				}
            }
        }
        #endregion

        #region Custom Methods
        #region Updated Association Methods
        ///<summary>
        ///Callback method, that is invoked by the server and updates the state of the association
        ///information.
        ///</summary>
        protected override void OnUpdatedAssociation()
        {
			using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "OnUpdatedAssociation" ) )
			{
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting SqueegeeSetup.OnUpdatedAssociation()");
				}


                int nRetryCount = 0;
                lock ( LockObject )
                {
                    while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if ( ! SessionInstance.IsServiceAlive 
                                && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref nRetryCount );
                                continue;
                            }

                            // ServerObjectId is passed in the first argument, where the other
                            // calls pass OID_Long, together with the stored association id as an
                            // int.
                            GetChannel().AssociationChanged_Int_Long ( ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch ( System.ServiceModel.CommunicationException commE )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, commE, SessionInstance );
                        }                           
                        catch ( System.Net.Sockets.SocketException sockEx )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, sockEx, SessionInstance );
                        }
                        catch ( Exception ex )
		                {
			                Logger.DoLog("SqueegeeSetup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
			                throw;
		                }		
                    }            
                }

			}
        }
        #endregion
        ///<summary>
        ///Provides access to the client-side wires of the currently activated channel
        ///to the server side component via a wcf service call.
        ///</summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISqueegeeSetup GetChannel()
        {
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISqueegeeSetup)SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISqueegeeSetup>("ISqueegeeSetup", SessionInstance);
        }

        ///<summary>
        ///Provides the hosted WCF service proxy object, which can be used to access
        ///the underlying WCF Service through
        ///Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISqueegeeSetup methods.
        ///</summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        ///<summary>
        ///Creates an sub-object and adds it to the server-side collection.
        ///</summary>
        internal override void ProcessCreateNotification ( NotificationCreateSubObject notificationCreate ) 
        {
            // The literal 952 is the association id code that sends the notification to the
            // process dictionary; every other code goes to the custom handler.
            if ( notificationCreate.AID_Int == 952 )
            {
                _fieldSqueegeeProcesses.ProcessCreateNotification(notificationCreate);
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        ///<summary>
        ///Deletes the sub-object from the server-side collection.
        ///</summary>
        internal override bool ProcessDeleteSubObjectNotification ( long nDeleteSubObjectOid )
        {
            // The dictionary is checked first; the custom handler is asked only when the
            // dictionary did not handle the OID.
            if ( _fieldSqueegeeProcesses.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        ///<summary>
        ///Updates the property on the client.
        ///</summary>
        internal override void ProcessUpdateNotification ( NotificationUpdate notificationUpdate )
        {
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                // Each packet carries a version that SetVersionAndUpdate receives with the new
                // value; NewValue is unboxed with a cast, so a boxed type that does not match the
                // property throws InvalidCastException.
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.SqueegeeSetup_DwellHeight:
                        SetVersionAndUpdate<int>(PropertyId.SqueegeeSetup_DwellHeight, nVersion, ref _fieldDwellHeight, (int)updatePacket.NewValue);
                        break;
                    case PropertyId.SqueegeeSetup_PrintGap:
                        SetVersionAndUpdate<double>(PropertyId.SqueegeeSetup_PrintGap, nVersion, ref _fieldPrintGap, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.SqueegeeSetup_PrintDeposits:
                        SetVersionAndUpdate<int>(PropertyId.SqueegeeSetup_PrintDeposits, nVersion, ref _fieldPrintDeposits, (int)updatePacket.NewValue);
                        break;
                    default:
                       OnCustomProcessUpdateNotification(updatePacket);
                       break;
                }
            }
        }

		#region Hierarchical Methods

		///<summary>
		///Returns on the a Object with the specified OID or null, if not found. 
		///It only searches this object's list of instantiated children.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
            // Narrow OIDs are widened to long with no loss; all the Int32 overloads forward this
            // way.
            return FindObject((long)nOid);
		}
        
		///<summary>
		///Returns on the a Object with the specified OID or null, if not found.
		///It only searches this object's list of instantiated children.
		///</summary>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog("Starting SqueegeeSetup[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				result = InternalFindObject( nOid );
				return result;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block logs the result on both success and failure; when an exception
				// is thrown result is still null, so the log says nothing was found.
				if ( result != null )
				{
					Logger.DoLog("SqueegeeSetup[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("SqueegeeSetup[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}

			}
		}
        
		///<summary>
		///Returns on the a Object with the specified OID or null, if not found. 
		///It recursively traverses the entire object tree.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
            return FindObjectDeep((long)nOid);
		}
        
		///<summary>
		///Returns on the a Object with the specified OID or null, if not found.
		///It recursively traverses the entire object tree.
		///</summary>
		public override IObject FindObjectDeep(long nOid)
		{
		using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "FindObjectDeep" ) )
		{
			IObject result = null;

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog("Starting SqueegeeSetup[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				result = InternalFindObjectDeep( nOid );
				return result;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
            finally
            {
                if ( result != null )
                {
                    Logger.DoLog("SqueegeeSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("SqueegeeSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
		}
		}
		
		///<summary>
		///Returns all already instantiated direct child server objects contained by 
		///this object. Child objects which are already available will not be 
		///loaded again from the database. 
		///</summary>
		///<param name="bOnlyIncludeLoaded">
		///if true, then only objects which are loaded from the database will be returned. 
		///Objects which have not yet been loaded, will not be considered.
		///</param>
		public override void GetChildServerObjects ( bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase,Int32> dictServerObjects )
		{
			using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "GetChildServerObjects" ) )
			{
				// The null check comes before the try, so a null dictionary throws at once, before
				// the finally could read Count from it.
				if ( dictServerObjects == null )
				{
					throw new ArgumentNullException( "dictServerObjects" );
				}


				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting SqueegeeSetup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				catch ( Exception ex )
				{
					Logger.DoLog("SqueegeeSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("SqueegeeSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		///<summary>
		///Returns all already instantiated direct child SubObjects (nonserver objects) contained by 
		///this object. Child objects which are already available will not be 
		///loaded again from the database. 
		///</summary>
		///<param name="childObjects">
		///List of child objects.
		///</param>
		public override void GetChildSubObjects ( List<IObject> childObjects)
		{
			if ( childObjects == null )
			{
				throw new ArgumentNullException( "childObjects" );
			}

			try
			{
				InternalGetChildSubObjects( childObjects );
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        
		///<summary>
		///Returns on the a Object with the specified object id or null, if not found.
		///It recursively searches all children.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject ( Int32 nServerObjectId )
		{
            return FindServerObject((long)nServerObjectId);
		}
        
		///<summary>
		///Returns on the a Object with the specified object id or null, if not found.
		///It recursively searches all children.
		///</summary>
		public override IObject FindServerObject ( long nServerObjectId )
		{
			IObject result = null;

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog("Starting SqueegeeSetup[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				result = InternalFindServerObject( nServerObjectId );
				return result;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if ( result != null )
				{
					Logger.DoLog("SqueegeeSetup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("SqueegeeSetup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}

			}
		}
        
		///<summary>
		///Returns on true if the ServerObjectBase with the specified object id is referenced anywhere in the hierarchy. It only searches the instantiated children.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
            return IsReferencedInHierarchy((long)nOid);
		}
        
		///<summary>
		///Returns on true if the ServerObjectBase with the specified object id is referenced anywhere in the hierarchy. It only searches the instantiated children.
		///</summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
		using ( Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope( "IsReferencedInHierarchy" ) )
		{
			bool result = false;

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog("Starting SqueegeeSetup[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				result = InternalIsReferencedInHierarchy( nOid );
				return result;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("SqueegeeSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
		}
		}
		
		#endregion Hierarchical Methods
		
		#endregion
    #region IUndo Implementation
    void IUndo.Undo ( UndoOperation operation )
    {
        // Only the first property of the operation is undone; any further entries are ignored.
        UndoProperty prop = operation[0];
        PropertyId nPropId = prop.Id;
        object oVal = prop.Value;
        switch ( nPropId )
        {
        case PropertyId.SqueegeeSetup_DwellHeight:
            // The field is swapped with the stored value and not just overwritten, so oVal
            // afterwards holds the value that was replaced; only the local field changes and
            // nothing is sent to the server.
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropId.ToString() + "] Value ] [" + _fieldDwellHeight.ToString() + "] Orig Value = [" + oVal + "]."  , "Undo"  );
            object oDwellHeight = (object)_fieldDwellHeight;
            // Unboxing requires the stored value to be an int here and a double for PrintGap;
            // another boxed type throws InvalidCastException.
            _fieldDwellHeight = (int)oVal;
            oVal = oDwellHeight;
            break;
        case PropertyId.SqueegeeSetup_PrintGap:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropId.ToString() + "] Value ] [" + _fieldPrintGap.ToString() + "] Orig Value = [" + oVal + "]."  , "Undo"  );
            object oPrintGap = (object)_fieldPrintGap;
            _fieldPrintGap = (double)oVal;
            oVal = oPrintGap;
            break;
        case PropertyId.SqueegeeSetup_PrintDeposits:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropId.ToString() + "] Value ] [" + _fieldPrintDeposits.ToString() + "] Orig Value = [" + oVal + "]."  , "Undo"  );
            object oPrintDeposits = (object)_fieldPrintDeposits;
            _fieldPrintDeposits = (int)oVal;
            oVal = oPrintDeposits;
            break;
        default:
            oVal = OnCustomUndo( nPropId, oVal );
            break;
        }
    }
    #endregion

		#region Protected and internal hierarchical methods
		
		///<summary>
		///Returns on the a Object with the specified OID or null, if not found. 
		///It only searches this object's list of instantiated children.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject ( Int32 nOid )
		{
            return InternalFindObject((long)nOid);
		}
        
		///<summary>
		///Returns on the a Object with the specified OID or null, if not found.
		///It only searches this object's list of instantiated children.
		///</summary>
		public override IObject InternalFindObject ( long nOid )
		{
			try
			{
                // This object is compared first, then the dictionary itself, then its contents,
                // and the custom hook last; the first match wins.
                if (OID_Long == nOid)
                {
                    return this;
                }
				IObject value = null;

				if (_fieldSqueegeeProcesses != null)
				{
					if (_fieldSqueegeeProcesses.OID_Long == nOid)
					{
						return _fieldSqueegeeProcesses;
					}
					else
					{
						value = _fieldSqueegeeProcesses.InternalFindObject(nOid);
						if ( value != null )
						{
							return value;
						}
					}
				}

				value = OnInternalFindObject(nOid);
				return value;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        
		///<summary>
		///Returns on the a Object with the specified OID or null, if not found.
		///It recursively traverses the entire object tree.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep ( Int32 nOid )
		{
            return InternalFindObjectDeep((long)nOid);
		}
        
		///<summary>
		///Returns on the a Object with the specified OID or null, if not found.
		///It recursively traverses the entire object tree.
		///</summary>
		public override IObject InternalFindObjectDeep ( long nOid )
		{
			try
			{
				IObject value = null;
                if ( OID_Long == nOid ) 
                {
                    return this;
                }

				if (_fieldSqueegeeProcesses != null)
				{
					if (_fieldSqueegeeProcesses.OID_Long == nOid)
					{
						return _fieldSqueegeeProcesses;
					}
					else
					{
						value = _fieldSqueegeeProcesses.InternalFindObjectDeep(nOid);
						if ( value != null )
						{
							return value;
						}
					}
				}

				value = OnInternalFindObjectDeep(nOid);
				return value;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        
		///<summary>
		///Returns on the a Object with the specified object id or null, if not found.
		///It recursively searches all children.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject ( Int32 nServerObjectId )
		{
            return InternalFindServerObject((long)nServerObjectId);
		}
        
		///<summary>
		///Returns on the a Object with the specified object id or null, if not found.
		///It recursively searches all children.
		///</summary>
		public override IObject InternalFindServerObject ( long nServerObjectId )
		{
			try
			{
				IObject value = null;

				// This object and the dictionary are not compared with the server object id; only
				// the dictionary's contents and the custom hook are searched.
				if (_fieldSqueegeeProcesses != null)
				{
					value = _fieldSqueegeeProcesses.InternalFindServerObject(nServerObjectId);
					if ( value != null )
					{
						return value;
					}
				}

				value = OnInternalFindServerObject(nServerObjectId);
				return value;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        
		///<summary>
		///Returns all already instantiated direct child server objects contained by 
		///this object. Child objects which are already available will not be 
		///loaded again from the database. 
		///</summary>
		///<param name="bOnlyIncludeLoaded">
		///if true, then only objects which are loaded from the database will be returned. 
		///Objects which have not yet been loaded, will not be considered.
		///</param>
		public override void InternalGetChildServerObjects ( bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects )
		{   
			try
			{                
				// The level is raised before descending, so the dictionary's items are recorded
				// one level below this object.
				++nHierarchyLevel;
				
				// A resource dictionary is shared, so its server objects are not counted among
				// this object's children.
				if ( _fieldSqueegeeProcesses != null && !_fieldSqueegeeProcesses.IsResourceObject )
				{
					_fieldSqueegeeProcesses.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
								    
				OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		///<summary>
		///Returns all already instantiated direct child SubObjects (nonserver objects) contained by 
		///this object. Child Objects which are already available will not be 
		///loaded again from the database. 
		///</summary>
		///<param name="childObjects">
		///List of child objects.
		///</param>
		public override void InternalGetChildSubObjects ( List<IObject> childObjects)
		{   
			try
			{
				// This object is added to the list itself before its sub-objects, so the list
				// always contains the caller first.
				childObjects.Add(this);

				if (_fieldSqueegeeProcesses != null && !_fieldSqueegeeProcesses.IsResourceObject && !_fieldSqueegeeProcesses.IsNamedObject)
				{
					 _fieldSqueegeeProcesses.InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects( childObjects );
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        
		///<summary>
		///Returns true if the ServerObjectBase with the specified object id is referenced anywhere in the hierarchy.
		///It only searches the instantiated children.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy ( Int32 nOid )
		{
            return InternalIsReferencedInHierarchy((long)nOid);
		}
        
		///<summary>
		///Returns true if the ServerObjectBase with the specified object id is referenced anywhere in the hierarchy.
		///It only searches the instantiated children.
		///</summary>
		public override bool InternalIsReferencedInHierarchy ( long nOid )
		{
			try
			{
                // An OID matching this object or the dictionary counts as referenced, as well as
                // any match deeper in the dictionary.
                if (OID_Long == nOid) 
                {
                    return true;
                }

				if (_fieldSqueegeeProcesses != null)
				{
					if (_fieldSqueegeeProcesses.OID_Long == nOid)
					{
						return true;
					}
					
					if ( _fieldSqueegeeProcesses.InternalIsReferencedInHierarchy(nOid) == true )
					{
						return true;
					}
				}				


				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch ( Exception ex )
			{
				Logger.DoLog("SqueegeeSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion Protected and internal hierarchical methods

        #region Declarations

        ///<summary>
        ///Backing field for SqueegeeProcesses
        ///</summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Squeegee, SqueegeeProcess> _fieldSqueegeeProcesses;
        
        ///<summary>
        ///Backing field for DwellHeight
        ///</summary>
        private int _fieldDwellHeight = 30;
        
        ///<summary>
        ///Backing field for PrintGap
        ///</summary>
        private double _fieldPrintGap;
        
        ///<summary>
        ///Backing field for PrintDeposits
        ///</summary>
        private int _fieldPrintDeposits = 1;
        #endregion Declarations
    }
}
