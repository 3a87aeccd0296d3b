namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Contract representing a LineControlData
    /// </summary>
    [Serializable]
    public sealed class LineControlData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {

        #region Member variables

        #region Collections

        /// <summary>
        /// Member variable for the property DownloadData
        /// </summary>
        private DictionaryProxy<Identity, DownloadData> _fieldDownloadData;

        /// <summary>
        /// Member variable for the property NextManufacturedData
        /// </summary>
        private DictionaryProxy<Identity, NextManufacturedData> _fieldNextManufacturedData;

        /// <summary>
        /// Member variable for the property ConnectionInformation
        /// </summary>
        private DictionaryProxy<Identity, DeviceConnectionInfo> _fieldConnectionInformation;

        #endregion // Collections

        #endregion // Members

        #region Construction

        /// <summary>
        /// Implementation of IDeserializationCallback.
        /// </summary>
        /// <param name="sender">sender</param>
        void IDeserializationCallback.OnDeserialization(object sender) {
            // The session must be set before anything else, because the cache registration below
            // and the parent linking both go through _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are registered as static entries in the object cache, keyed by
            // OID_Long. Other objects are cached when LoadData runs.
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Setting parents for all child objects after full de serialization
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>Immature design. For internal use only!</remarks>
        /// <note>This constructor only works when connecting to one SPI adapter. Use signature with session parameter if you are connecting to more than one adapter.</note>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineControlData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineControlData() {

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData()");
            }
            int nRetryCounter = 0;

            // If MaxNumberOfRetryAttempts is zero or less, the body never runs and the instance is
            // left with no data loaded and no exception thrown.
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    // The retry loop only ends by a successful load (break), by a
                    // non-communication exception (rethrown), or when ForceCheckAlive or
                    // HandleCommunicationError advance nRetryCounter by ref; each branch that
                    // fails must move the counter or the loop never ends.
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                        // What if service is not alive. Can we try to call anyway? If we block it we can never get the service alive.
                        // Caller initializes session at all requests. Caller also reconnects, by creating new Session.
                        // For example, when services come up when a line is initialized, 
                        // we add a few retries here that should not be needed if the complete
                        // LAYER_2 handshake had been done before somone tries to connect.
                        // Should only be in the case when we are calling ForceCheckAlive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    } else {
                        // Extract the data
                        Contracts.Data.Business.Objects.LineControlData data = GetChannel().Create();

                        // Reinitialize this instance
                        LoadData(data);

                        // We seems to be alive
                        SessionInstance.IsServiceAlive = true;

                        // We've done our thing 
                        break;
                    }
                } catch (CommunicationException e) {
                    // CommunicationException and SocketException are treated as transient: the
                    // helper decides whether to count a retry, and the loop tries again until
                    // MaxNumberOfRetryAttempts is reached.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                } catch (SocketException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                } catch (Exception e) {
                    // Any other exception is logged and rethrown unchanged, so only communication
                    // failures are retried.
                    Logger.DoLog("LineControlData(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            } // while
        } // LineControlData




        /// <summary>
        /// Constructors with session parameter
        /// </summary>
        /// <param name="session">Session the object shall be created within.</param>
        /// <note>Immature design.Constructor to be called by objects of type Session.OP only</note>
        public LineControlData(Session session)
                : base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData(ProxyArch.Session session)");
            }
            int nRetryCounter = 0;
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    // Same retry pattern as the parameterless constructor, but it uses the session
                    // passed to the base constructor instead of the default one.
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                        // What if service is not alive. Can we try to call anyway? If we block it we can never get the service alive.
                        // Caller initializes session at all requests. Caller also reconnects, by creating new Session.
                        // For example, when services come up when a line is initialized, 
                        // we add a few retries here that should not be needed if the complete
                        // LAYER_2 handshake had been done before somone tries to connect.
                        // Should only be in the case when we are calling ForceCheckAlive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    } else {
                        // Extract the data
                        Contracts.Data.Business.Objects.LineControlData data = GetChannel().Create();

                        // Reinitialize this instance
                        LoadData(data);

                        // We seems to be alive
                        SessionInstance.IsServiceAlive = true;

                        // We've done our thing 
                        break;
                    }
                } catch (CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                } catch (SocketException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                } catch (Exception e) {
                    Logger.DoLog("LineControlData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            } // while
        } // LineControlData

        /// <summary>
        /// Constructor for the fake proxy which is based on a data object
        /// </summary>
        /// <param name="data">Data object to wrap</param>
        /// <param name="parent">The parent object</param>
        /// <param name="session">Session the object shall be created within.</param>
        internal LineControlData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineControlData data, IObject parent, Session session)
                : base(session) {
            // Update the parent with this instance
            SetParent(parent, false, true);

            // And copy the data
            LoadData(data);

            // This runs after LoadData so the object is cached under the OID it was just given.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for the fake proxy which is based on a data object
        /// </summary>
        /// <param name="data">Data object to wrap</param>
        /// <param name="parent">The parent object</param>
        /// <param name="aid">AssociationId to be created</param>
        /// <param name="session">Session the object shall be created within</param>
        internal LineControlData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineControlData data, IObject parent, AssociationId aid, Session session)
                : base(session) {
            // Update the parent with this instance
            SetParent(parent, false, true);

            // And copy the data
            LoadData(data);

            // The association id is stored after LoadData so it is set even though LoadData does
            // not touch it. OnUpdatedAssociation sends it to the server.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor to be used when the eventhandler creates a new instance
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="notificationCreate">NotificationCreateSubObject object</param>
        /// <param name="session">Session the object shall be created within.</param>
        internal LineControlData(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
                : base(session, notificationCreate) {
            // Set the parent first
            SetParent(parent, false, true);

            // Update the object type
            UpdateObjectType(ObjectType.LineControlData);

            // Update the properties
            if (notificationCreate.NotificationUpdate != null) {
                // Property updates are applied before the collections exist, so update handling
                // must not depend on the three dictionaries.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Create all non set objects
            List<bool> connInfoList = new List<bool>();
            // The single false entry is passed to the dictionary constructor and, as the inline
            // note says, skips the update step because all values are set right away.
            connInfoList.Add(false); // Skip update, we will set all values immediately

            // The dictionaries are created with the association id and the Adding, Removing and
            // Clearing handlers wired, so local changes to them are reported to the server.
            _fieldDownloadData = new DictionaryProxy<Identity, DownloadData>(SessionInstance, this, AssociationId.LineControlData_m_spDownloadData, false, connInfoList);

            // Add all the delegates from the DownloadData
            _fieldDownloadData.DictionaryAdding += this.OnDownloadDataAdding;
            // All three handlers are wired for each dictionary. Changes made through AddInternal,
            // RemoveInternal and ClearInternal in LoadData do not go through these handlers.
            _fieldDownloadData.DictionaryRemoving += this.OnDownloadDataRemoving;
            _fieldDownloadData.DictionaryClearing += this.OnDownloadDataClearing;


            // Create all non set objects
            List<bool> manufDataList = new List<bool>();
            manufDataList.Add(false); // Skip update, we will set all values immediately

            _fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>(SessionInstance, this, AssociationId.LineControlData_m_spNextManufacturedData, false, manufDataList);

            // Add all the delegates from the NextManufacturedData
            _fieldNextManufacturedData.DictionaryAdding += this.OnNextManufacturedDataAdding;
            _fieldNextManufacturedData.DictionaryRemoving += this.OnNextManufacturedDataRemoving;
            _fieldNextManufacturedData.DictionaryClearing += this.OnNextManufacturedDataClearing;


            // Create all non set objects
            List<bool> connInformationList = new List<bool>();
            connInformationList.Add(false); // Skip update, we will set all values immediately

            _fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>(SessionInstance, this, AssociationId.LineControlData_m_spConnectionInformation, false, connInformationList);

            // Add all the delegates from the DeviceConnectionInfo
            _fieldConnectionInformation.DictionaryAdding += this.OnConnectionInformationAdding;
            _fieldConnectionInformation.DictionaryRemoving += this.OnConnectionInformationRemoving;
            _fieldConnectionInformation.DictionaryClearing += this.OnConnectionInformationClearing;


            // It is a full object
            IsLoaded = true;

            // The object is marked loaded before it is added to the cache, so cache lookups never
            // return a half-built instance.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor that creates an instance without data
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="aid">AssociationId used to create this instance</param>
        /// <param name="session">Session the object shall be created within.</param>
        internal LineControlData(IObject parent, AssociationId aid, Session session)
                : base(session) {
            // Set the parent first
            SetParent(parent, false, true);

            // Update the object type
            UpdateObjectType(ObjectType.LineControlData);

            // Create all non set objects
            List<bool> connInfoList = new List<bool>();
            connInfoList.Add(false); // Skip update, we will set all values immediately

            _fieldDownloadData = new DictionaryProxy<Identity, DownloadData>(SessionInstance, this, AssociationId.LineControlData_m_spDownloadData, false, connInfoList);

            // Add all the delegates from the DownloadData
            _fieldDownloadData.DictionaryAdding += this.OnDownloadDataAdding;
            _fieldDownloadData.DictionaryRemoving += this.OnDownloadDataRemoving;
            _fieldDownloadData.DictionaryClearing += this.OnDownloadDataClearing;


            // Create all non set objects
            List<bool> manufDataList = new List<bool>();
            manufDataList.Add(false); // Skip update, we will set all values immediately

            _fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>(SessionInstance, this, AssociationId.LineControlData_m_spNextManufacturedData, false, manufDataList);

            // Add all the delegates from the NextManufacturedData
            _fieldNextManufacturedData.DictionaryAdding += this.OnNextManufacturedDataAdding;
            _fieldNextManufacturedData.DictionaryRemoving += this.OnNextManufacturedDataRemoving;
            _fieldNextManufacturedData.DictionaryClearing += this.OnNextManufacturedDataClearing;


            // Create all non set objects
            List<bool> connInformationList = new List<bool>();
            connInformationList.Add(false); // Skip update, we will set all values immediately

            _fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>(SessionInstance, this, AssociationId.LineControlData_m_spConnectionInformation, false, connInformationList);

            // Add all the delegates from the DeviceConnectionInfo
            _fieldConnectionInformation.DictionaryAdding += this.OnConnectionInformationAdding;
            _fieldConnectionInformation.DictionaryRemoving += this.OnConnectionInformationRemoving;
            _fieldConnectionInformation.DictionaryClearing += this.OnConnectionInformationClearing;



            // Keep track of the associationId to be able to handle subscriptions.
            _aid = aid;

            // An instance built with no data still counts as loaded, with three empty collections.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion // Construction //---------------------------------------------------------------------------

        #region Functions

        #region Data handling

        /// <summary>
        /// Copy all data from the parameter "data" to this instance
        /// </summary>
        /// <param name="data">Object that implements ObjectBase</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // If the base data has a different runtime type, the cast gives null and the call does
            // nothing, with no error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineControlData _data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineControlData;
            if (_data != null) {
                LoadData(_data);
            }
        }

        /// <summary>
        /// Copy all data from the parameter "data" to this instance
        /// </summary>
        /// <param name="data">Data object to copy</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineControlData data) {


            // The whole load runs under LockObject so the collections are never seen half rebuilt.
            lock (LockObject) {
                // data is used here without a null check, so a null data object throws here.
                Logger.DoLog("Loading LineControlData with OID: {0}", data.OID_Long);

                // A resource object is loaded only once. Later loads return at once and leave its
                // collections as they are.
                if (IsLoaded && IsResourceObject) {
                    // It is enought to load the Resource once
                    return;
                }

                // IsLoaded stays false until the end of the load. If a step below throws, the
                // instance is left marked not loaded.
                IsLoaded = false;

                // Object instances are cached by their OID. For NewlyCreated objects they match, but for Mapped sessions they don't.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long))) data.OID_Long = SessionInstance.MapOids[data.OID_Long];


                // The OID is set before the base data and the cache registration, because both of
                // them key on OID_Long.
                SetOid(data.OID_Long);

                // Copy all base values
                base.LoadData(data);

                // Mark this instance as not loaded on the server
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);


                // The first load builds the collection. Later loads merge into the existing
                // instance so callers holding the dictionary keep a live reference.
                if (_fieldDownloadData == null) {
                    List<bool> DownloadDataList = new List<bool>();
                    DownloadDataList.Add(false); // Skip update, we will set all values immediately

                    // Resource objects get a dictionary with no association id and no change
                    // handlers, so changes to it are never reported to the server.
                    if (IsResourceObject) {
                        // Create instance
                        _fieldDownloadData = new DictionaryProxy<Identity, DownloadData>(SessionInstance, this, false, DownloadDataList);
                    } else {
                        // Create instance
                        _fieldDownloadData = new DictionaryProxy<Identity, DownloadData>(SessionInstance, this, AssociationId.LineControlData_m_spDownloadData, false, DownloadDataList);

                        // Add all the delegates from the DownloadData
                        _fieldDownloadData.DictionaryAdding += this.OnDownloadDataAdding;
                        _fieldDownloadData.DictionaryRemoving += this.OnDownloadDataRemoving;
                        _fieldDownloadData.DictionaryClearing += this.OnDownloadDataClearing;
                    }


                    // Populate new instance
                    if (data.DownloadData != null) {
                        // On the first load every entry is added. Duplicate keys are left to
                        // AddInternal to handle.
                        foreach (var entry in data.DownloadData) {
                            // Get the keys
                            Contracts.Data.Architecture.Objects.Identity _key = entry.Key;
                            // Keys go through the identity cache so equal contract identities map
                            // to one proxy Identity, which the dictionary uses for key lookups.
                            Identity localVariabele2 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(_key);

                            // Get the values
                            Contracts.Data.Business.Objects.DownloadData _DownloadData = entry.Value;
                            // GetOrCreateNonserver may return an existing proxy from the cache
                            // instead of making a new one.
                            DownloadData _value = ObjectInstanceHelper.GetOrCreateNonserver(SessionInstance, _DownloadData, _fieldDownloadData, AssociationId.LineControlData_m_spDownloadData, false);

                            // Add it
                            _fieldDownloadData.AddInternal(localVariabele2, _value);
                        }
                    }
                } else {
                    // Merge: new keys are added, keys missing from the new data are removed, and
                    // keys present in both keep their existing value. For example, old {A,B} and
                    // new {B,C} gives {B,C}, with the old B value kept.
                    if (data.DownloadData != null) {
                        // Get the list of old remove items
                        IEnumerable<Identity> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldDownloadData, data.DownloadData);

                        // Loop the new list
                        foreach (var entry in data.DownloadData) {
                            // Get the keys
                            Contracts.Data.Architecture.Objects.Identity _key = entry.Key;
                            Identity _identity = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(_key);

                            // Get the values
                            Contracts.Data.Business.Objects.DownloadData _DownloadData = entry.Value;
                            // The value proxy is resolved even for keys that already exist, so
                            // cached child objects get the new data, although the dictionary entry
                            // is not replaced.
                            DownloadData _value = ObjectInstanceHelper.GetOrCreateNonserver(SessionInstance, _DownloadData, _fieldDownloadData, AssociationId.LineControlData_m_spDownloadData, false);

                            // Add it
                            if (!_fieldDownloadData.ContainsKey(_identity)) {
                                _fieldDownloadData.AddInternal(_identity, _value);
                            }
                        }

                        // Remove to old collection elements that are not in the new collection
                        foreach (var v in itemsToBeRemoved) {
                            // Removal runs after the adds. The Internal methods change only the
                            // local dictionary, so the server is not called back about data it
                            // sent.
                            _fieldDownloadData.RemoveInternal(v);
                        }
                    } else // if (data.DownloadData != null)
                    {
                        // Remove all old elements, because the new one is empty
                        _fieldDownloadData.ClearInternal();
                    }
                }

                // Same build-or-merge steps as DownloadData, for NextManufacturedData.
                if (_fieldNextManufacturedData == null) {
                    List<bool> NextManufacturedDataList = new List<bool>();
                    NextManufacturedDataList.Add(false); // Skip update, we will set all values immediately

                    if (IsResourceObject) {
                        // Create instance
                        _fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>(SessionInstance, this, false, NextManufacturedDataList);
                    } else {
                        // Create instance
                        _fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>(SessionInstance, this, AssociationId.LineControlData_m_spNextManufacturedData, false, NextManufacturedDataList);

                        // Add all the delegates from the NextManufacturedData
                        _fieldNextManufacturedData.DictionaryAdding += this.OnNextManufacturedDataAdding;
                        _fieldNextManufacturedData.DictionaryRemoving += this.OnNextManufacturedDataRemoving;
                        _fieldNextManufacturedData.DictionaryClearing += this.OnNextManufacturedDataClearing;
                    }


                    // Populate new instance
                    if (data.NextManufacturedData != null) {
                        foreach (var entry in data.NextManufacturedData) {
                            // Get the keys
                            Contracts.Data.Architecture.Objects.Identity _key = entry.Key;
                            Identity _identity = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(_key);

                            // Get the values
                            Contracts.Data.Business.Objects.NextManufacturedData _NextManufacturedData = entry.Value;
                            NextManufacturedData _value = ObjectInstanceHelper.GetOrCreateNonserver(SessionInstance, _NextManufacturedData, _fieldNextManufacturedData, AssociationId.LineControlData_m_spNextManufacturedData, false);

                            // Add it
                            _fieldNextManufacturedData.AddInternal(_identity, _value);
                        }
                    }
                } else {
                    // The same merge rule as DownloadData: add new keys, keep existing values,
                    // remove keys not in the new data.
                    if (data.NextManufacturedData != null) {
                        // Get the list of old remove items
                        IEnumerable<Identity> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldNextManufacturedData, data.NextManufacturedData);

                        // Loop the new list
                        foreach (var entry in data.NextManufacturedData) {
                            // Get the keys
                            Contracts.Data.Architecture.Objects.Identity _key = entry.Key;
                            Identity _identity = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(_key);

                            // Get the values
                            Contracts.Data.Business.Objects.NextManufacturedData _NextManufacturedData = entry.Value;
                            NextManufacturedData _value = ObjectInstanceHelper.GetOrCreateNonserver(SessionInstance, _NextManufacturedData, _fieldNextManufacturedData, AssociationId.LineControlData_m_spNextManufacturedData, false);

                            // Add it
                            if (!_fieldNextManufacturedData.ContainsKey(_identity)) {
                                _fieldNextManufacturedData.AddInternal(_identity, _value);
                            }
                        }

                        // Remove to old collection elements that are not in the new collection
                        foreach (var v in itemsToBeRemoved) {
                            _fieldNextManufacturedData.RemoveInternal(v);
                        }
                    } else // if (data.NextManufacturedData != null)
                    {
                        // Remove all old elements, because the new one is empty
                        _fieldNextManufacturedData.ClearInternal();
                    }
                }

                // Same build-or-merge steps as DownloadData, for ConnectionInformation.
                if (_fieldConnectionInformation == null) {
                    List<bool> ConnectionInformationList = new List<bool>();
                    ConnectionInformationList.Add(false); // Skip update, we will set all values immediately

                    if (IsResourceObject) {
                        // Create instance
                        _fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>(SessionInstance, this, false, ConnectionInformationList);
                    } else {
                        // Create instance
                        _fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>(SessionInstance, this, AssociationId.LineControlData_m_spConnectionInformation, false, ConnectionInformationList);

                        // Add all the delegates from the DeviceConnectionInfo
                        _fieldConnectionInformation.DictionaryAdding += this.OnConnectionInformationAdding;
                        _fieldConnectionInformation.DictionaryRemoving += this.OnConnectionInformationRemoving;
                        _fieldConnectionInformation.DictionaryClearing += this.OnConnectionInformationClearing;
                    }


                    // Populate new instance
                    if (data.ConnectionInformation != null) {
                        foreach (var entry in data.ConnectionInformation) {
                            // Get the keys
                            Contracts.Data.Architecture.Objects.Identity _key = entry.Key;
                            Identity _identity = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(_key);

                            // Get the values
                            Contracts.Data.Business.Objects.DeviceConnectionInfo _DeviceConnectionInfo = entry.Value;
                            DeviceConnectionInfo _value = ObjectInstanceHelper.GetOrCreateNonserver(SessionInstance, _DeviceConnectionInfo, _fieldConnectionInformation, AssociationId.LineControlData_m_spConnectionInformation, false);

                            // Add it
                            _fieldConnectionInformation.AddInternal(_identity, _value);
                        }
                    }
                } else {
                    // The same merge rule as DownloadData: add new keys, keep existing values,
                    // remove keys not in the new data.
                    if (data.ConnectionInformation != null) {
                        // Get the list of old remove items
                        IEnumerable<Identity> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldConnectionInformation, data.ConnectionInformation);

                        // Loop the new list
                        foreach (var entry in data.ConnectionInformation) {
                            // Get the keys
                            Contracts.Data.Architecture.Objects.Identity _key = entry.Key;
                            Identity _identity = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(_key);

                            // Get the values
                            Contracts.Data.Business.Objects.DeviceConnectionInfo _DeviceConnectionInfo = entry.Value;
                            DeviceConnectionInfo _value = ObjectInstanceHelper.GetOrCreateNonserver(SessionInstance, _DeviceConnectionInfo, _fieldConnectionInformation, AssociationId.LineControlData_m_spConnectionInformation, false);

                            // Add it
                            if (!_fieldConnectionInformation.ContainsKey(_identity)) {
                                _fieldConnectionInformation.AddInternal(_identity, _value);
                            }
                        }

                        // Remove to old collection elements that are not in the new collection
                        foreach (var v in itemsToBeRemoved) {
                            _fieldConnectionInformation.RemoveInternal(v);
                        }
                    } else // if (data.ConnectionInformation != null)
                    {
                        // Remove all old elements, because the new one is empty
                        _fieldConnectionInformation.ClearInternal();
                    }
                }




                // A resource object is registered as static after its collections are filled. The
                // IsResourceObject check above then stops later loads from changing it.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.LineControlData);

                // The custom hook runs before IsLoaded is set, so it sees the object as still
                // loading.
                OnLoadDataComplete(data);

                IsLoaded = true;
            } // lock
        } // LoadData

        /// <summary>
        /// Reloads the object instance from the actual Data Access Layer (DAL) on the server!
        /// </summary>
        public override void Reload() {

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData.Reload()");
            }
            int nRetryCounter = 0;
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    // Same retry pattern as the constructors. The server is asked again by OID,
                    // parent and server object id, and the result goes through the merge in
                    // LoadData.
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                        // What if service is not alive. Can we try to call anyway? If we block it we can never get the service alive.
                        // Caller initializes session at all requests. Caller also reconnects, by creating new Session.
                        // For example, when services come up when a line is initialized, 
                        // we add a few retries here that should not be needed if the complete
                        // LAYER_2 handshake had been done before somone tries to connect.
                        // Should only be in the case when we are calling ForceCheckAlive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    } else {

                        // Check with the server
                        Contracts.Data.Business.Objects.LineControlData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, this.ServerObjectId);

                        // Copy the data
                        LoadData(data);

                        // We seems to be alive
                        SessionInstance.IsServiceAlive = true;
                        // We've done our thing 
                        break;
                    }
                } catch (CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                } catch (SocketException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                } catch (Exception e) {
                    Logger.DoLog("LineControlData.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            } // while
        }

        #endregion // Data handling

        #region Collections

        /// <summary>
        /// Event for the DownloadData
        /// </summary>
        private long OnDownloadDataAdding(object sender, DictionaryChangeArgs args) {
            // Handle new object addition on SessionOP side

            long nNoUsed = -1;

            // Every server call for a collection change runs inside a TransactionScope. The call
            // only commits if it returns without throwing.
            using (var ts = new TransactionScope(SessionInstance)) {
                // Both the key and the value must belong to this session before the server is told
                // about them.
                ValidateObjectSessionInstances((Identity)args.Key);
                ValidateObjectSessionInstances(args.Value);

                //Call XAL interface function for AssociationAdd.
                GetChannel().DownloadDataAdd_Long(OID_Long, ParentId_Long, this.ServerObjectId, ((Identity)args.Key).OID_Long, ((DownloadData)(args.Value)).OID_Long);

                // Commit is reached only after the server call succeeds. If it throws, disposing
                // the scope without commit abandons the transaction and the exception reaches the
                // caller that changed the dictionary.
                ts.Commit();
            }

            // The return value is not used. It is always -1.
            return nNoUsed;
        } // OnDownloadDataAdding

        /// <summary>
        /// Event for the DownloadData
        /// </summary>
        private long OnDownloadDataRemoving(object sender, DictionaryChangeArgs args) {
            // Handle object removal on SessionOP side
            long nNoUsed = -1;

            // Removal sends only the key OID. No session check is done, unlike Adding.
            using (var ts = new TransactionScope(SessionInstance)) {
                //Call XAL interface function for AssociationRemove.
                GetChannel().DownloadDataRemove_Long(OID_Long, ParentId_Long, this.ServerObjectId, ((Identity)args.Key).OID_Long);

                ts.Commit();
            }

            return nNoUsed;
        } // OnDownloadDataRemoving

        /// <summary>
        /// Event for the DownloadData
        /// </summary>
        private long OnDownloadDataClearing(object sender, DictionaryChangeArgs args) {
            // Handle object removal on SessionOP side
            long nNoUsed = -1;

            // Clear sends one call for the whole collection, not one removal per entry.
            using (var ts = new TransactionScope(SessionInstance)) {
                //Call XAL interface function for AssociationClear.
                GetChannel().DownloadDataClear_Long(OID_Long, ParentId_Long, this.ServerObjectId);

                ts.Commit();
            }

            return nNoUsed;
        } // OnDownloadDataClearing

        /// <summary>
        /// Event for the NextManufacturedData
        /// </summary>
        private long OnNextManufacturedDataAdding(object sender, DictionaryChangeArgs args) {
            // Handle new object addition on SessionOP side

            long nNoUsed = -1;

            // Same as OnDownloadDataAdding, for NextManufacturedData.
            using (var ts = new TransactionScope(SessionInstance)) {
                ValidateObjectSessionInstances((Identity)args.Key);
                ValidateObjectSessionInstances(args.Value);

                //Call XAL interface function for AssociationAdd.
                GetChannel().NextManufacturedDataAdd_Long(OID_Long, ParentId_Long, this.ServerObjectId, ((Identity)args.Key).OID_Long, ((NextManufacturedData)(args.Value)).OID_Long);

                ts.Commit();
            }

            return nNoUsed;
        } // OnNextManufacturedDataAdding

        /// <summary>
        /// Event for the NextManufacturedData
        /// </summary>
        private long OnNextManufacturedDataRemoving(object sender, DictionaryChangeArgs args) {
            // Handle object removal on SessionOP side
            long nNoUsed = -1;

            using (var ts = new TransactionScope(SessionInstance)) {
                //Call XAL interface function for AssociationRemove.
                GetChannel().NextManufacturedDataRemove_Long(OID_Long, ParentId_Long, this.ServerObjectId, ((Identity)args.Key).OID_Long);

                ts.Commit();
            }

            return nNoUsed;
        } // OnNextManufacturedDataRemoving

        /// <summary>
        /// Event for the NextManufacturedData
        /// </summary>
        private long OnNextManufacturedDataClearing(object sender, DictionaryChangeArgs args) {
            // Handle object removal on SessionOP side
            long nNoUsed = -1;

            using (var ts = new TransactionScope(SessionInstance)) {
                //Call XAL interface function for AssociationClear.
                GetChannel().NextManufacturedDataClear_Long(OID_Long, ParentId_Long, this.ServerObjectId);

                ts.Commit();
            }

            return nNoUsed;
        } // OnNextManufacturedDataClearing

        /// <summary>
        /// Event for the DeviceConnectionInfo
        /// </summary>
        private long OnConnectionInformationAdding(object sender, DictionaryChangeArgs args) {
            // Handle new object addition on SessionOP side

            long nNoUsed = -1;

            // Same as OnDownloadDataAdding, for ConnectionInformation.
            using (var ts = new TransactionScope(SessionInstance)) {
                ValidateObjectSessionInstances((Identity)args.Key);
                ValidateObjectSessionInstances(args.Value);

                //Call XAL interface function for AssociationAdd.
                GetChannel().ConnectionInformationAdd_Long(OID_Long, ParentId_Long, this.ServerObjectId, ((Identity)args.Key).OID_Long, ((DeviceConnectionInfo)(args.Value)).OID_Long);

                ts.Commit();
            }

            return nNoUsed;
        } // OnConnectionInformationAdding

        /// <summary>
        /// Event for the DeviceConnectionInfo
        /// </summary>
        private long OnConnectionInformationRemoving(object sender, DictionaryChangeArgs args) {
            // Handle object removal on SessionOP side
            long nNoUsed = -1;

            using (var ts = new TransactionScope(SessionInstance)) {
                //Call XAL interface function for AssociationRemove.
                GetChannel().ConnectionInformationRemove_Long(OID_Long, ParentId_Long, this.ServerObjectId, ((Identity)args.Key).OID_Long);

                ts.Commit();
            }

            return nNoUsed;
        } // OnConnectionInformationRemoving

        /// <summary>
        /// Event for the DeviceConnectionInfo
        /// </summary>
        private long OnConnectionInformationClearing(object sender, DictionaryChangeArgs args) {
            // Handle object removal on SessionOP side
            long nNoUsed = -1;

            using (var ts = new TransactionScope(SessionInstance)) {
                //Call XAL interface function for AssociationClear.
                GetChannel().ConnectionInformationClear_Long(OID_Long, ParentId_Long, this.ServerObjectId);

                ts.Commit();
            }

            return nNoUsed;
        } // OnConnectionInformationClearing


        #region Access Collections through those functions

        /// <summary>
        /// Access the collection DownloadData
        /// </summary>
        [Documentation(@"Use")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Identity",
            CollectionTypeAttribute.PartType.Key,
            1,
            ObjectStereotype.Identity,
            PropertyId.DownloadDataCollection_Token1
        )]
        [CollectionType("DownloadData",
            CollectionTypeAttribute.PartType.Key,
            1,
            ObjectStereotype.Object,
            PropertyId.DownloadDataCollection_Token2
        )]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Identity, DownloadData> DownloadData {
            get {
                return _fieldDownloadData;
            }
        }



        /// <summary>
        /// Access the collection NextManufacturedData
        /// </summary>
        [Documentation(@"Use")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Identity",
            CollectionTypeAttribute.PartType.Key,
            1,
            ObjectStereotype.Identity,
            PropertyId.NextManufacturedDataCollection_Token1
        )]
        [CollectionType("NextManufacturedData",
            CollectionTypeAttribute.PartType.Key,
            1,
            ObjectStereotype.Object,
            PropertyId.NextManufacturedDataCollection_Token2
        )]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Identity, NextManufacturedData> NextManufacturedData {
            get {
                return _fieldNextManufacturedData;
            }
        }



        /// <summary>
        /// Access the collection ConnectionInformation
        /// </summary>
        [Documentation(@"Contains the connection information for each DownloadableDevice (Station, Printer....)")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Identity",
            CollectionTypeAttribute.PartType.Key,
            1,
            ObjectStereotype.Identity,
            PropertyId.DeviceConnectionInfoCollection_Token1
        )]
        [CollectionType("DeviceConnectionInfo",
            CollectionTypeAttribute.PartType.Key,
            1,
            ObjectStereotype.Object,
            PropertyId.DeviceConnectionInfoCollection_Token2
        )]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Identity, DeviceConnectionInfo> ConnectionInformation {
            get {
                return _fieldConnectionInformation;
            }
        }


        #endregion // Access Collections through those functions

        #endregion // Collections



        #region ASSOCIATION handling

        /// <summary>
        /// Update the associations
        /// </summary>
        protected override void OnUpdatedAssociation() {

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData.OnUpdatedAssociation()");
            }
            int nRetryCounter = 0;
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    // Same retry pattern. Note that ServerObjectId is passed as both the first and
                    // the third argument.
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                        // What if service is not alive. Can we try to call anyway? If we block it we can never get the service alive.
                        // Caller initializes session at all requests. Caller also reconnects, by creating new Session.
                        // For example, when services come up when a line is initialized, 
                        // we add a few retries here that should not be needed if the complete
                        // LAYER_2 handshake had been done before somone tries to connect.
                        // Should only be in the case when we are calling ForceCheckAlive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    } else {
                        // Send the complete Association List, to be used like a subscription
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                        // We seems to be alive
                        SessionInstance.IsServiceAlive = true;
                        // We've done our thing 
                        break;
                    }
                } catch (CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                } catch (SocketException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                } catch (Exception e) {
                    Logger.DoLog("LineControlData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error,
                                 e);
                    throw;
                }
            } // while
        } // OnUpdatedAssociation

        #endregion // OBJECT SERVER REFERENCES

        #endregion // Functions

        #region IProxy Wrapper

        /// <summary>
        /// Implementation of IProxy::GetProxy.
        /// </summary>
        /// <returns>A serializable contract.</returns>
        private Contracts.Service.Business.Objects.ILineControlData GetChannel() {
            // A channel is looked up for each call through SessionManager, by contract name and
            // session, and is never kept in a field.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ILineControlData>("ILineControlData", this.SessionInstance);
        }

        object IProxy.GetProxy() {
            return GetChannel();
        }

        #endregion // IProxy Wrapper

        #region Notifications.

        /// <summary>
        /// Process a create notifications
        /// </summary>
        /// <param name="notificationCreate">Create notification containing data</param>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // Create notifications are routed by association id to the matching collection.
            // Unknown ids go to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int) {
                case AssociationId.LineControlData_m_spDownloadData:
                    // The collection fields are used without null checks, so they must exist
                    // before notifications arrive. They would not exist for a resource-object
                    // branch that was never loaded.
                    this._fieldDownloadData.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.LineControlData_m_spNextManufacturedData:
                    this._fieldNextManufacturedData.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.LineControlData_m_spConnectionInformation:
                    this._fieldConnectionInformation.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            } // switch
        } // ProcessCreateNotification

        /// <summary>
        /// Process a delete notificaton about removing a SubObject and execute certain code if applicable
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID which shall be deleted from the object</param>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            //Delete SubObject oid from all member collections
            if (this._fieldDownloadData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                // The first collection that claims the OID stops the search, so a sub-object is
                // removed from at most one collection.
                return true;
            }
            if (this._fieldNextManufacturedData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (this._fieldConnectionInformation.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            //Let custom code delete SubObject oid
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        } // ProcessDeleteSubObjectNotification

        /// <summary>
        /// Process an update notification
        /// </summary>
        /// <param name="notificationUpdate">Update notification containing the update packages</param>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // No properties are handled here. Each packet goes only to the custom hook, and
            // version and propertyId are read but not used.
            foreach (var packet in notificationUpdate.Packets) {
                int version = packet.Version;
                PropertyId propertyId = (PropertyId)packet.PropertyId_Int;

                //Switch on attribute.
                OnCustomProcessUpdateNotification(packet);
            }
        } // ProcessUpdateNotification

        #endregion // Notifications.

        #region Link parents in object hierarchy.



        /// <summary>
        /// Search for an object in the collections of this object
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Found object, null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Search for an object in the collections of this object
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Found object, null if not found</returns>
        public override IObject FindObject(long nOid) {
            // io is declared outside the try so the finally block can log whether the object was
            // found.
            IObject io = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                io = InternalFindObject(nOid);
                return io;
            } catch (Exception e) {
                Logger.DoLog("LineControlData.FindObject(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            } finally {
                // The finally block logs on every path, including an exception, where io is still
                // null and the message reports not found.
                if (io != null) {
                    Logger.DoLog("LineControlData[{2}].FindObject({0}) found object type: {1}", nOid, io.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("LineControlData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        } // FindObject

        /// <summary>
        /// Search for an object in the collections of this object
        /// Will also go into sub collecitons to search for any object.
        /// Will be slow.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Found object, null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Search for an object in the collections of this object
        /// Will also go into sub collecitons to search for any object.
        /// Will be slow.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Found object, null if not found</returns>
        public override IObject FindObjectDeep(long nOid) {
            IObject io = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try {
                io = InternalFindObjectDeep(nOid);
                return io;
            } catch (Exception e) {
                Logger.DoLog("LineControlData.FindObjectDeep(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            } finally {
                if (io != null) {
                    Logger.DoLog("LineControlData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, io.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("LineControlData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        } // FindObjectDeep

        /// <summary>
        /// Gather all child objects that are Server Objects
        /// OID collection will guarantee unique objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicated if objects that are not loaded shall be skipped</param>
        /// <param name="nHierarchyLevel">Hierarchy level used to check the deapth of the search</param>
        /// <param name="dictServerObjects">Dictionary to add servers to (OID,Hierarchylevel), already contained servers will be skipped</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            // The null check comes before the try, so the finally block below can safely read
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception e) {
                Logger.DoLog("LineControlData.GetChildServerObjects(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            } finally {
                Logger.DoLog("LineControlData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        } // GetChildServerObjects

        /// <summary>
        /// Get all one way child objects
        /// </summary>
        /// <param name="childObjects">Array of child subobjects</param>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try {
                InternalGetChildSubObjects(childObjects);
            } catch (Exception e) {
                Logger.DoLog("LineControlData.GetChildSubObjects(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            }
        } // GetChildObjects

        /// <summary>
        /// Search for an object in the collections of all Server Objects
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to look for</param>
        /// <returns>Found object, null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search for an object in the collections of all Server Objects
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to look for</param>
        /// <returns>Found object, null if not found</returns>
        public override IObject FindServerObject(long nServerObjectId) {
            IObject io = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                io = InternalFindServerObject(nServerObjectId);
                return io;
            } catch (Exception e) {
                Logger.DoLog("LineControlData.FindServerObject(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            } finally {
                if (io != null) {
                    Logger.DoLog("LineControlData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, io.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("LineControlData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        } // FindObject

        /// <summary>
        /// Search if an object exist in the hierarchy, looping all ServerObjects
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>True if oid was found somewhere, otherwise false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Search if an object exist in the hierarchy, looping all ServerObjects
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>True if oid was found somewhere, otherwise false</returns>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool bResult = false;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LineControlData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try {
                bResult = InternalIsReferencedInHierarchy(nOid);
                return bResult;
            } catch (Exception e) {
                Logger.DoLog("LineControlData.IsReferencedInHierarchy(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            } finally {
                Logger.DoLog("LineControlData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
            }
        } // IsReferencedInHierarchy


        #region Undo methods.

        /// <summary>
        /// Implement the Undo method of the IUndo interface.
        /// </summary>
        /// <param name="operation">Undo operation for the implementation to execute.</param>
        void IUndo.Undo(UndoOperation operation) {
            // Only the first property of the undo operation is handled. An operation with no
            // entries throws here.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object oldValue = undoProperty.Value;

            //Allow the undo support responsibilities to be delegated via custom code.
            oldValue = OnCustomUndo(propertyId, oldValue);


            //Pass the updated undo data back.
            undoProperty.Value = oldValue;
        } // IUndo.Undo

        #endregion // Undo methods.
        #region Internal link parents

        /// <summary>
        /// Search for an object in local collections.
        /// The implementation also checks the parents object instance.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Found object, null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Search for an object in local collections.
        /// The implementation also checks the parents object instance.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Found object, null if not found</returns>
        public override IObject InternalFindObject(long nOid) {
            try {
                // Check this OID
                if (this.OID_Long == nOid) return this;
                IObject retVal = null;

                //Search in the DownloadData collection.
                if (this._fieldDownloadData != null) {
                    // Return if it is the same instance
                    if (this._fieldDownloadData.OID_Long == nOid) return this._fieldDownloadData;

                    // Check if we can find it down this code branche
                    retVal = ((InternalIObject)this._fieldDownloadData).InternalFindObject(nOid);
                    if (retVal != null) return retVal;
                }

                //Search in the NextManufacturedData collection.
                if (this._fieldNextManufacturedData != null) {
                    // Return if it is the same instance
                    if (this._fieldNextManufacturedData.OID_Long == nOid) return this._fieldNextManufacturedData;

                    // Check if we can find it down this code branche
                    retVal = ((InternalIObject)this._fieldNextManufacturedData).InternalFindObject(nOid);
                    if (retVal != null) return retVal;
                }

                //Search in the DeviceConnectionInfo collection.
                if (this._fieldConnectionInformation != null) {
                    // Return if it is the same instance
                    if (this._fieldConnectionInformation.OID_Long == nOid) return this._fieldConnectionInformation;

                    // Check if we can find it down this code branche
                    retVal = ((InternalIObject)this._fieldConnectionInformation).InternalFindObject(nOid);
                    if (retVal != null) return retVal;
                }

                //Let custom code check for SubObjects (optional).
                retVal = OnInternalFindObject(nOid);
                return retVal;
            } catch (Exception e) {
                Logger.DoLog("LineControlData.InternalFindObject(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            }
        } // FindObject

        /// <summary>
        /// Search for an object in the collections of this object
        /// Will also go into sub collecitons to search for any object.
        /// Will be slow.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Found object, null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Search for an object in the collections of this object
        /// Will also go into sub collecitons to search for any object.
        /// Will be slow.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Found object, null if not found</returns>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject io = null;

                // Check in the current object
                if (this.OID_Long == nOid) return this;

                //Search in the DownloadData collection.
                if (this._fieldDownloadData != null) {
                    // Return if it is the same instance
                    if (this._fieldDownloadData.OID_Long == nOid) return this._fieldDownloadData;

                    // Loop DownloadData
                    io = ((InternalIObject)this._fieldDownloadData).InternalFindObjectDeep(nOid);
                    if (io != null) return io;
                }

                //Search in the NextManufacturedData collection.
                if (this._fieldNextManufacturedData != null) {
                    // Return if it is the same instance
                    if (this._fieldNextManufacturedData.OID_Long == nOid) return this._fieldNextManufacturedData;

                    // Loop NextManufacturedData
                    io = ((InternalIObject)this._fieldNextManufacturedData).InternalFindObjectDeep(nOid);
                    if (io != null) return io;
                }

                //Search in the DeviceConnectionInfo collection.
                if (this._fieldConnectionInformation != null) {
                    // Return if it is the same instance
                    if (this._fieldConnectionInformation.OID_Long == nOid) return this._fieldConnectionInformation;

                    // Loop DeviceConnectionInfo
                    io = ((InternalIObject)this._fieldConnectionInformation).InternalFindObjectDeep(nOid);
                    if (io != null) return io;
                }

                //Let custom code check for SubObjects (optional).
                io = OnInternalFindObjectDeep(nOid);
                return io;
            } catch (Exception e) {
                Logger.DoLog("LineControlData.InternalFindObjectDeep(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            }
        } // InternalFindObjectDeep

        /// <summary>
        /// Search for an object in the collections of the child Server Objects (one level)
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to look for</param>
        /// <returns>Found object, null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search for an object in the collections of the child Server Objects (one level)
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to look for</param>
        /// <returns>Found object, null if not found</returns>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject io = null;

                //Search in the DownloadData collection.
                if (this._fieldDownloadData != null) {
                    // Unlike InternalFindObject, this skips checking this object's OID and each
                    // collection's own OID, and looks only at child server objects.
                    io = ((InternalIObject)this._fieldDownloadData).InternalFindServerObject(nServerObjectId);
                    if (io != null) return io;
                }

                //Search in the NextManufacturedData collection.
                if (this._fieldNextManufacturedData != null) {
                    io = ((InternalIObject)this._fieldNextManufacturedData).InternalFindServerObject(nServerObjectId);
                    if (io != null) return io;
                }

                //Search in the DeviceConnectionInfo collection.
                if (this._fieldConnectionInformation != null) {
                    io = ((InternalIObject)this._fieldConnectionInformation).InternalFindServerObject(nServerObjectId);
                    if (io != null) return io;
                }

                //Let custom code check for SubObjects (optional).
                io = OnInternalFindServerObject(nServerObjectId);
                return io;
            } catch (Exception e) {
                Logger.DoLog("LineControlData.InternalFindServerObject(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            }
        } // FindServerObject

        /// <summary>
        /// Gather all child objects that are Server Objects
        /// OID collection will guarantee unique objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicated if objects that are not loaded shall be skipped</param>
        /// <param name="nHierarchyLevel">Hierarchy level used to check the deapth of the search</param>
        /// <param name="dictServerObjects">Dictionary to add servers to (OID,Hierarchylevel)</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised once for this object, so all three collections report their
                // children at the same depth.
                nHierarchyLevel++;

                // Collections that are resource objects are skipped, so their children are never
                // gathered as server objects.
                if (this._fieldDownloadData != null && false == this._fieldDownloadData.IsResourceObject) {
                    ((InternalIObject)this._fieldDownloadData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldNextManufacturedData != null && false == this._fieldNextManufacturedData.IsResourceObject) {
                    ((InternalIObject)this._fieldNextManufacturedData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldConnectionInformation != null && false == this._fieldConnectionInformation.IsResourceObject) {
                    ((InternalIObject)this._fieldConnectionInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // call for custom code generator
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception e) {
                Logger.DoLog("LineControlData.InternalGetChildServerObjects(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            }
        } // InternalGetChildServerObjects

        /// <summary>
        /// Get all aggregation (whole part) child objects
        /// </summary>
        /// <param name="childObjects">Array of child subobjects</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // Add us self
                childObjects.Add(this);

                // Resource and named collections are skipped, so only the children this object
                // owns are gathered.
                if (this._fieldDownloadData != null && false == this._fieldDownloadData.IsResourceObject && false == this._fieldDownloadData.IsNamedObject) {
                    ((InternalIObject)this._fieldDownloadData).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldNextManufacturedData != null && false == this._fieldNextManufacturedData.IsResourceObject && false == this._fieldNextManufacturedData.IsNamedObject) {
                    ((InternalIObject)this._fieldNextManufacturedData).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldConnectionInformation != null && false == this._fieldConnectionInformation.IsResourceObject && false == this._fieldConnectionInformation.IsNamedObject) {
                    ((InternalIObject)this._fieldConnectionInformation).InternalGetChildSubObjects(childObjects);
                }

                // call for custom code generator
                OnInternalGetChildSubObjects(childObjects);
            } catch (Exception e) {
                Logger.DoLog("LineControlData.InternalGetChildSubObjects(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            }
        } // InternalGetChildSubObjects

        /// <summary>
        /// Check if an object is referenced in the hierarchy.
        /// All ServerObjects are checked
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>True if oid was found somewhere, otherwise false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if an object is referenced in the hierarchy.
        /// All ServerObjects are checked
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>True if oid was found somewhere, otherwise false</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                // Check this OID
                if (this.OID_Long == nOid) return true;

                if (this._fieldDownloadData != null) {
                    // Return if it is the same instance
                    if (this._fieldDownloadData.OID_Long == nOid) return true;

                    // Loop DownloadData
                    if (((InternalIObject)this._fieldDownloadData).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                if (this._fieldNextManufacturedData != null) {
                    // Return if it is the same instance
                    if (this._fieldNextManufacturedData.OID_Long == nOid) return true;

                    // Loop NextManufacturedData
                    if (((InternalIObject)this._fieldNextManufacturedData).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                if (this._fieldConnectionInformation != null) {
                    // Return if it is the same instance
                    if (this._fieldConnectionInformation.OID_Long == nOid) return true;

                    // Loop DeviceConnectionInfo
                    if (((InternalIObject)this._fieldConnectionInformation).InternalIsReferencedInHierarchy(nOid)) return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception e) {
                Logger.DoLog("LineControlData.InternalIsReferencedInHierarchy(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                throw;
            }
        } // InternalIsReferencedInHierarchy

        #endregion // Internal link parents

        #endregion // Link parents in object hierarchy
    } // LineControlData
} // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
