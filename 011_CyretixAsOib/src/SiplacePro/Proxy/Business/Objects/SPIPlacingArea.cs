using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Parsers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchNotif = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizCollections = Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizUtils = Cyretix.As.Oib.SiplacePro.Proxy.Business.Utils;
using ProxyBizValidation = Cyretix.As.Oib.SiplacePro.Proxy.Business.Validation;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ServiceLibrary = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Placing area of a SIPLACE Pro SPI station.
    /// <remarks>
    /// Hierarchy level in model: 9
    /// </remarks>
    /// </summary>
	[Serializable]
	public sealed class SPIPlacingArea : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {

        #region Fields

        private ProxyBiz.StopEdge _fieldStopEdge;
        /// <summary>
        /// Starts at Alternating to match the DefaultValue attribute on PlacementMode. The first
        /// LoadData replaces it with the server's value.
        /// </summary>
        private ProxyBizTypes.PlacementAreaPlacementMode _fieldPlacementMode = ProxyBizTypes.PlacementAreaPlacementMode.Alternating;
        private ProxyBiz.PlacementRangeLimit _fieldCustomPlacementRangeLimit;
        /// <summary>
        /// The Int32 key is sent to the service unchanged as the entry's key in the add and remove
        /// calls.
        /// </summary>
        private DictionaryProxy<Int32, ProxyBiz.VacuumToolSetup> _fieldConveyorLaneVacuumToolSetup;

        #endregion // Fields

    #region Constructors

        /// <summary>
        /// Constructor to create item at runtime.
        /// This constructor is obsolete and only works when connecting to one SPI adapter.  Please use SPIPlacingArea(ProxyArch.Session session) if
        /// you are connecting to more than one adapter
        /// </summary>
        /// <param name="objPlacementMode">Type ProxyBizTypes.PlacementAreaPlacementMode - Initialization value for property PlacementMode</param>
        /// <param name="objCustomPlacementRangeLimit">Type ProxyBiz.PlacementRangeLimit - Initialization value for property CustomPlacementRangeLimit</param>
        /// <exception cref="Exception">Creation of negotiation object failed</exception>
        [Obsolete ("This constructor only works when connecting to one SPI adapter. Please use SPIPlacingArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SPIPlacingArea(ProxyBizTypes.PlacementAreaPlacementMode? objPlacementMode, ProxyBiz.PlacementRangeLimit objCustomPlacementRangeLimit) {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting SPIPlacingArea(" +
                    "(DataContractBizTypes.PlacementAreaPlacementMode)(int)objPlacementMode" + "," +  "objCustomPlacementRangeLimit==null?0:objCustomPlacementRangeLimit.OID" +  ")");

            // The scope spans every retry attempt and is committed once after the loop. Rethrowing
            // a non-communication exception leaves the scope without reaching Commit.
            using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance)) {
                //the retry-loop is used, because a recording (macro) could have been finished in the meantime (entered read only mode).
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++) {
                    try {
                        // While the service is marked dead outside initialization, the attempt is
                        // spent on a liveness check instead of a service call.
                        if ((! SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        DataContractBiz.SPIPlacingArea cData = new DataContractBiz.SPIPlacingArea();
                        // A null mode leaves PlacementMode_Int at the data contract's default, and
                        // the server's reply then sets the local field through LoadData.
                        if (objPlacementMode.HasValue) {
                            cData.PlacementMode_Int = (Int32)objPlacementMode.Value;
                        }
                        if (objCustomPlacementRangeLimit != null) {
                            // Only the OID of the range limit is sent, and the service resolves
                            // the limit by that OID.
                            cData.CustomPlacementRangeLimit = new DataContractBiz.PlacementRangeLimit() {
                                OID = objCustomPlacementRangeLimit.OID
                            };
                        }

                        // The object's OID and fields come from the service's reply, so nothing is
                        // set locally before this call succeeds.
                        LoadData(GetChannel().CreateWithInitialData(cData));

                        // A successful call marks the service alive again, so later calls skip the
                        // liveness check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    } catch (System.Net.Sockets.SocketException se) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    } catch (Exception ex) {
                        Logger.DoLog("SPIPlacingArea(" +
                                    "ProxyBizTypes.PlacementAreaPlacementMode? objPlacementMode," +
                                    "ProxyBiz.PlacementRangeLimit objCustomPlacementRangeLimit): " +
                                    "Got exception!",
                                    Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Constructor to create item at runtime.
        /// </summary>
        /// <param name="objPlacementMode">Type ProxyBizTypes.PlacementAreaPlacementMode - Initialization value for property PlacementMode</param>
        /// <param name="objCustomPlacementRangeLimit">Type ProxyBiz.PlacementRangeLimit - Initialization value for property CustomPlacementRangeLimit</param>
        /// <param name="session">Session object</param>
        /// <exception cref="Exception">Creation of negotiation object failed</exception>
        public SPIPlacingArea(ProxyBizTypes.PlacementAreaPlacementMode? objPlacementMode, ProxyBiz.PlacementRangeLimit objCustomPlacementRangeLimit, Session session)
            : base(session) {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting SPIPlacingArea(" +
                    "(DataContractBizTypes.PlacementAreaPlacementMode)(int)objPlacementMode" + "," +  "objCustomPlacementRangeLimit==null?0:objCustomPlacementRangeLimit.OID" +  ")");

            using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance)) {
                //the retry-loop is used, because a recording (macro) could have been finished in the meantime (entered read only mode).
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++) {
                    try {
                        if ((! SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        DataContractBiz.SPIPlacingArea cData = new DataContractBiz.SPIPlacingArea();
                        if (objPlacementMode.HasValue) {
                            cData.PlacementMode_Int = (Int32)objPlacementMode.Value;
                        }
                        if (objCustomPlacementRangeLimit != null) {
                            cData.CustomPlacementRangeLimit = new DataContractBiz.PlacementRangeLimit() {
                                OID = objCustomPlacementRangeLimit.OID
                            };
                        }

                        LoadData(GetChannel().CreateWithInitialData(cData));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    } catch (System.Net.Sockets.SocketException se) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    } catch (Exception ex) {
                        Logger.DoLog("SPIPlacingArea(" +
                                    "ProxyBizTypes.PlacementAreaPlacementMode? objPlacementMode," +
                                    "ProxyBiz.PlacementRangeLimit objCustomPlacementRangeLimit, " +
                                    "ProxyArch.Session session): " +
                                    "Got exception!",
                                    Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        void IDeserializationCallback.OnDeserialization(Object sender) {
            // The session must be set first, because the cache registration below goes through
            // _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            //Add to cache in case the event from the adapter is fired before Deserialization is complete
            if (_session != null && IsResourceObject) {
               _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            //These need to be reset on deserialization
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor to retrieve item at runtime.
        /// This constructor is obsolete and only works when connecting to one SPI adapter.  Please use SPIPlacingArea(ProxyArch.Session session) if
        /// you are connecting to more than one adapter
        /// </summary>
        [Obsolete ("This constructor only works when connecting to one SPI adapter. Please use SPIPlacingArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SPIPlacingArea()
		{
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting SPIPlacingArea()");
			}
            // the retry-loop is used, because a macro could have been finished in the meantime (entered read only mode).
            for (int nIndex = 0; nIndex < SessionInstance.MaxNumberOfRetryAttempts; nIndex++) {
                try {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                        continue;
                    }

                    LoadData(GetChannel().Create());

                    SessionInstance.IsServiceAlive = true;
                    break;
                } catch (CommunicationException cex) {
                   ReliableChannelHelper.HandleCommunicationError(ref nIndex, cex, SessionInstance);
                } catch (System.Net.Sockets.SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex, sex, SessionInstance);
                } catch (Exception x) {
                    Logger.DoLog("SPIPlacingArea():" +
                        " Got exception!", Logger.LogLevel.Error, x);
                    throw;
                }
            }
		}

        /// <summary>
        /// Constructor to retrieve item at runtime.
        /// </summary>
        /// <param name="session">Session object</param>
        public SPIPlacingArea(Session session)
            : base(session) {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting SPIPlacingArea()");
			}
            // the retry-loop is used, because a macro could have been finished in the meantime (entered read only mode).
            for (int nIndex = 0; nIndex < SessionInstance.MaxNumberOfRetryAttempts; nIndex++) {
                try {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                        continue;
                    }

                    LoadData(GetChannel().Create());

                    SessionInstance.IsServiceAlive = true;
                    break;
                } catch (CommunicationException cex) {
                   ReliableChannelHelper.HandleCommunicationError(ref nIndex, cex, SessionInstance);
                } catch (System.Net.Sockets.SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex, sex, SessionInstance);
                } catch (Exception x) {
                    Logger.DoLog("SPIPlacingArea(ProxyArch.Session session): " +
                        "Got exception!", Logger.LogLevel.Error, x);
                    throw;
                }
            }
		}

		/// <summary>
        /// Constructor to create proxy-object at initial loading from the server.
        /// </summary>
        /// <param name="data">data contains the values for the properties</param>
        /// <param name="parent">parent with setting of "isOwner"</param>
		/// <param name="session">The session.</param>
        internal SPIPlacingArea(DataContractBiz.SPIPlacingArea data, IObject parent, Session session)
            : base(session) {
            // The parent is set before LoadData so the load runs with this object already placed
            // under it.
            SetParent(parent, true, true); // Will be set in LoadData(); this line is left here on purpose

            LoadData(data);

            //Since this object was created form a client side (resource) object, we need to add it to both client and server
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor to create proxy-object at multiple properties loading from the server.
        /// </summary>
        /// <param name="data">data contains the values for the properties</param>
        /// <param name="parent">parent with setting of "isOwner"</param>
        /// <param name="aid">aid refines the value of the parent's property</param>
        /// <param name="session">The session.</param>
        internal SPIPlacingArea(DataContractBiz.SPIPlacingArea data, IObject parent, AssociationId aid, Session session)
            : base(session) {
            SetParent(parent, false, true); // Will be set in LoadData(); this line is left here on purpose

            LoadData(data);
            // _aid is assigned only after the load. OnUpdatedAssociation later sends it to the
            // service to identify the association.
            _aid = aid;

            //Since this object was created form a client side (resource) object, we need to add it to both client and server
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor to create item at runtime.
        /// </summary>
        /// <param name="parent">parent in containment hierarchie.</param>
        /// <param name="notificationCreate">the create notification from which to create this object.</param>
		/// <param name="session">The session.</param>
        internal SPIPlacingArea(IObject parent,
                        DataContractArch.Notifications.NotificationCreateSubObject notificationCreate,
                        Session session)
            : base(session, notificationCreate) {
            SetParent(parent, false, true); // Will be set in LoadData(); this line is left here on purpose
            // The update notification is applied before the container exists. That is safe because
            // ProcessUpdateNotification never touches the container.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SPIPlacingArea);
            // properties
            if (notificationCreate.NotificationUpdate != null) {
                 ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // components
						List<bool> parameters = new List<bool>();
						parameters.Add(false);
						// Unlike LoadData, this path always creates a non-transient container
						// wired to the service handlers.
						_fieldConveyorLaneVacuumToolSetup = new DictionaryProxy<Int32, ProxyBiz.VacuumToolSetup>(SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false, parameters);
			_fieldConveyorLaneVacuumToolSetup.DictionaryAdding += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupAdding);
			_fieldConveyorLaneVacuumToolSetup.DictionaryRemoving += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupRemoving);
			_fieldConveyorLaneVacuumToolSetup.DictionaryClearing += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupClearing);

			// IsLoaded is set without LoadData, so a later LoadData on a resource object built
			// here returns early.
			IsLoaded = true;

            //Since this object was created form a server side (notification) object, we need to add it to both client and server
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor to create item at runtime.
        /// </summary>
        /// <param name="parent">parent in containment hierarchie.</param>
        /// <param name="aid">aid refines the value of the parent's property</param>
		/// <param name="session">The session.</param>
        internal SPIPlacingArea(IObject parent, AssociationId aid, Session session)
            : base(session) {
            SetParent(parent, false, true); // Will be set in LoadData(); this line is left here on purpose
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SPIPlacingArea);

            // components
						List<bool> parameters = new List<bool>();
						parameters.Add(false);
						_fieldConveyorLaneVacuumToolSetup = new DictionaryProxy<Int32, ProxyBiz.VacuumToolSetup>(SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false, parameters);
			_fieldConveyorLaneVacuumToolSetup.DictionaryAdding += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupAdding);
			_fieldConveyorLaneVacuumToolSetup.DictionaryRemoving += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupRemoving);
			_fieldConveyorLaneVacuumToolSetup.DictionaryClearing += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupClearing);
			
            _aid = aid;

			IsLoaded = true;

            //Since this object was created form a server side (notification) object, we need to add it to both client and server
            AddToServerObjectSubObjectCache(parent);
        }

    #endregion // Constructors

    #region Files

    #endregion

#region LoadDataFromBase

        internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data) {
            // Data of any other contract type is ignored without error.
            DataContractBiz.SPIPlacingArea data1 = data as DataContractBiz.SPIPlacingArea;
            if ((data1 as DataContractBiz.SPIPlacingArea) != null) {
                LoadData(data1);
            }
        }

#endregion

#region LoadData

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="data">The data.</param>
	internal void LoadData(DataContractBiz.SPIPlacingArea data) {
			lock (LockObject) {
				// A resource object is loaded only once. Later calls, including those from Reload
				// and LoadDataFromBase, return here without touching any field.
				if (IsLoaded && IsResourceObject) {
					return;
				}
				Logger.DoLog("Loading SPIPlacingArea with OID: {0}", data.OID);

				// IsLoaded stays false for the whole load. If anything below throws, it stays
				// false, and a resource object is then not short-circuited on the next load.
				IsLoaded = false;

		        // A negative OID is replaced by its entry in MapOids when one exists, otherwise it
		        // is kept. Example: data.OID -5 with MapOids[-5] = 1200 becomes 1200. The value is
		        // written back into data, so base.LoadData and the cache below see the mapped OID.
		        if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
		                data.OID = SessionInstance.MapOids[data.OID];
		            }
		        }
		        // The OID must be set before base.LoadData and before the cache registration
		        // below, which uses OID as its key.
		        SetOid(data.OID);


				// Must call base class's LoadData() first
				base.LoadData(data);
 
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // properties of this class
                // -----------------------------------------------
                _fieldPlacementMode = (ProxyBizTypes.PlacementAreaPlacementMode)data.PlacementMode_Int;

			// composition aggregation
						if (data.StopEdge != null) {
					// Only create if data has a reference - type (use OID to check against null)
					if (_fieldStopEdge != null && _fieldStopEdge.OID == data.StopEdge.OID && (int)_fieldStopEdge.ObjectType == data.StopEdge.ObjectType_Int) {
						_fieldStopEdge.LoadData(data.StopEdge);
					} else {
						_fieldStopEdge = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.StopEdge,ProxyBiz.StopEdge>(SessionInstance, data.StopEdge, this, AssociationId.SPIPlacingArea_m_spStopEdge, false);
					}
				} else {
					_fieldStopEdge = null;
				}
						if (data.CustomPlacementRangeLimit != null) {
					// Only create if data has a reference - type (use OID to check against null)
					if (_fieldCustomPlacementRangeLimit != null && _fieldCustomPlacementRangeLimit.OID == data.CustomPlacementRangeLimit.OID && (int)_fieldCustomPlacementRangeLimit.ObjectType == data.CustomPlacementRangeLimit.ObjectType_Int) {
						_fieldCustomPlacementRangeLimit.LoadData(data.CustomPlacementRangeLimit);
					} else {
						_fieldCustomPlacementRangeLimit = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.PlacementRangeLimit,ProxyBiz.PlacementRangeLimit>(SessionInstance, data.CustomPlacementRangeLimit, this, AssociationId.SPIPlacingArea_m_spCustomPlacementRangeLimit, false);
					}
				} else {
					_fieldCustomPlacementRangeLimit = null;
				}

			// container aggregation
			if (_fieldConveyorLaneVacuumToolSetup == null) {
				List<bool> parameters = new List<bool>();
				parameters.Add(false);
				// Resource objects get a container with no association id and no
				// Adding/Removing/Clearing handlers. Changes to that container are therefore never
				// forwarded to the service.
				if (IsResourceObject == true) { // Transient objects don't have parents..
					// Transient objects need transient containers
					_fieldConveyorLaneVacuumToolSetup = new DictionaryProxy<Int32, ProxyBiz.VacuumToolSetup>(SessionInstance, this, false, parameters);
				} else {
					_fieldConveyorLaneVacuumToolSetup = new DictionaryProxy<Int32, ProxyBiz.VacuumToolSetup>(SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false, parameters);
					_fieldConveyorLaneVacuumToolSetup.DictionaryAdding += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupAdding);
					_fieldConveyorLaneVacuumToolSetup.DictionaryRemoving += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupRemoving);
					_fieldConveyorLaneVacuumToolSetup.DictionaryClearing += new DictionaryChangeEvent(OnConveyorLaneVacuumToolSetupClearing);
				}
				if (data.ConveyorLaneVacuumToolSetup != null) {
					foreach (var items in data.ConveyorLaneVacuumToolSetup)
						{
							Int32 key = items.Key;
							Int32 key1 = key;
							DataContractBiz.VacuumToolSetup constructItem = items.Value;
							ProxyBiz.VacuumToolSetup factoryCreateObject = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.VacuumToolSetup, ProxyBiz.VacuumToolSetup>(SessionInstance, constructItem, _fieldConveyorLaneVacuumToolSetup, AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false);
							_fieldConveyorLaneVacuumToolSetup.AddInternal(key1, factoryCreateObject);
						}
				}
			} else {
				if (data.ConveyorLaneVacuumToolSetup != null) {
					Dictionary<Int32, DataContractBiz.VacuumToolSetup> copyDataCollection1;
					// On later loads the container is merged with the incoming data instead of
					// rebuilt. A key missing locally is added, and a key present in
					// copyDataCollection1 is replaced. Keys in itemsToBeRemovedDictionary are
					// dropped after the add and replace pass, so the removals always run last.
					Dictionary<Int32, ProxyBiz.VacuumToolSetup> itemsToBeRemovedDictionary = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<Int32, ProxyBiz.VacuumToolSetup, DataContractBiz.VacuumToolSetup>(this._fieldConveyorLaneVacuumToolSetup, data.ConveyorLaneVacuumToolSetup, out copyDataCollection1);
					foreach (var items in data.ConveyorLaneVacuumToolSetup)
						{
							Int32 key = items.Key;
							Int32 key1 = key;
							DataContractBiz.VacuumToolSetup dataItem = items.Value;
							ProxyBiz.VacuumToolSetup proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.VacuumToolSetup, ProxyBiz.VacuumToolSetup>(SessionInstance, dataItem, _fieldConveyorLaneVacuumToolSetup, AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false);
							if (!_fieldConveyorLaneVacuumToolSetup.ContainsKey(key1)) {
								_fieldConveyorLaneVacuumToolSetup.AddInternal(key1, proxyItem);
							} else if (copyDataCollection1.ContainsKey(key1)) {
								// The old entry is removed before the new one is added, so the key
								// is free when AddInternal runs.
								_fieldConveyorLaneVacuumToolSetup.RemoveInternal(key1);
								_fieldConveyorLaneVacuumToolSetup.AddInternal(key1, proxyItem);
							} else if (_fieldConveyorLaneVacuumToolSetup.ContainsKey(key1)) {
							}
						}

					foreach (var items in itemsToBeRemovedDictionary)
						{
							this._fieldConveyorLaneVacuumToolSetup.RemoveInternal(items.Key);
						}

					foreach (var items in itemsToBeRemovedDictionary)
						{
							if (items.Value != null) {
								items.Value.SetParent(_fieldConveyorLaneVacuumToolSetup,false, true);
								items.Value.AddToServerObjectSubObjectCache(_fieldConveyorLaneVacuumToolSetup);
							}
						}
				} else {
					// A null collection from the server empties an existing container. On the
					// first load a null collection leaves the new container empty.
					_fieldConveyorLaneVacuumToolSetup.ClearInternal();
				}
			}
		// Resource objects are also registered as static non-server objects. OnDeserialization
		// registers them the same way, so both paths leave the cache in the same state.
		if (IsResourceObject) {
			SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
		}

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SPIPlacingArea);
                // OnLoadDataComplete runs before IsLoaded becomes true, so the hook still sees the
                // object as loading.
                OnLoadDataComplete(data);
				IsLoaded = true;
			}
			
		}

#endregion

#region Reload
           public override void Reload() {
               if (Logger.IsDebugEnabled) {
                   Logger.DoLog("Starting SPIPlacingArea.Reload()");
               }
               // the retry-loop is used, because a macro could have
               // been finished in the meantime (entered read only mode).
               for (int nIndex = 0; nIndex < SessionInstance.MaxNumberOfRetryAttempts; nIndex++) {
                   try {
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                            continue;
                        }

						// The reloaded data goes through LoadData, so for an already loaded
						// resource object the reply is discarded.
						DataContractBiz.SPIPlacingArea data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                       LoadData(data);

                       SessionInstance.IsServiceAlive = true;
                       break;
                   } catch (CommunicationException cex) {
                       ReliableChannelHelper.HandleCommunicationError(ref nIndex, cex, SessionInstance);
                   } catch (System.Net.Sockets.SocketException sex) {
                       ReliableChannelHelper.HandleCommunicationError(ref nIndex, sex, SessionInstance);
                   } catch (Exception x) {
                       Logger.DoLog("SPIPlacingArea.Reload(): " +
                            "Got exception!", Logger.LogLevel.Error, x);
                       throw;
                   }
               }
           }
#endregion

#region Microsoft Collection Event Handlers
/// <summary>
/// Runs whenever an entry is added through the public container. It forwards the key and the
/// setup's OID to the service inside its own transaction.
/// </summary>
private Int32 OnConveyorLaneVacuumToolSetupAdding(Object sender, DictionaryChangeArgs args) {
	Int32 retVal = -1;

	using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance)) {
		// Validate session objects
		ValidateObjectSessionInstances(args.Value);
		

	// There is no retry loop here, so a communication error propagates out of the container
	// operation and Commit is not reached. The value must be a VacuumToolSetup or the cast throws.
	GetChannel().ConveyorLaneVacuumToolSetupAdd(OID, ParentId, ServerObjectId, (int)args.Key, ((ProxyBiz.VacuumToolSetup)args.Value).OID);

		ts.Commit();
	}

	// All three container handlers always return -1.
	return retVal;
}

/// <summary>
/// Removal is forwarded by key only.
/// </summary>
private Int32 OnConveyorLaneVacuumToolSetupRemoving(Object sender, DictionaryChangeArgs args) {
	Int32 retVal = -1;

	using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance)) {
		

	GetChannel().ConveyorLaneVacuumToolSetupRemove(OID, ParentId, ServerObjectId, (int)args.Key);

		ts.Commit();
	}

	return retVal;
}

/// <summary>
/// Clearing is forwarded as a single service call, not one call per entry.
/// </summary>
private Int32 OnConveyorLaneVacuumToolSetupClearing(Object sender, DictionaryChangeArgs args) {
	Int32 retVal = -1;

	using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance)) {
		

	GetChannel().ConveyorLaneVacuumToolSetupClear(OID, ParentId, ServerObjectId);

		ts.Commit();
	}

	return retVal;
}
#endregion

#region Properties
#region StopEdge
        /// <summary>
    /// Contains information about all stoppers of the placing area.
        /// </summary>

        /// <summary>
        /// Property Getter.
        /// Gets StopEdge
        /// Value type: Proxy class ProxyBiz.StopEdge
        /// </summary>
        /// <seealso cref="ProxyBiz.StopEdge"/>

        [DocumentationAttribute("Contains information about all stoppers of the placing area.")]
        [ModelAttribute(true)]
		[PropertyStereoTypeAttribute(PropertyType.Composite)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyBiz.StopEdge StopEdge {
            get { return _fieldStopEdge; }
        }
#endregion

#region PlacementMode
        /// <summary>
    /// Specifies the placement mode of the placement area.
        /// </summary>

        /// <summary>
        /// Property Getter.
        /// Gets PlacementMode
        /// Value type: ProxyBizTypes.PlacementAreaPlacementMode
        /// </summary>
        /// <seealso cref="ProxyBizTypes.PlacementAreaPlacementMode"/>

        /// <summary>
        /// Property Setter. 
        /// Sets PlacementMode
        /// Value type: ProxyBizTypes.PlacementAreaPlacementMode
        /// </summary>
        /// <seealso cref="ProxyBizTypes.PlacementAreaPlacementMode"/>

        [DocumentationAttribute("Specifies the placement mode of the placement area.")]
        [ModelAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(ProxyBizTypes.PlacementAreaPlacementMode.Alternating)]
        public ProxyBizTypes.PlacementAreaPlacementMode PlacementMode {
            get { return _fieldPlacementMode; }
            set {
                // An unchanged value returns early, so the service is not called and no rollback
                // entry is recorded.
                if (_fieldPlacementMode.Equals(value)) { return; }
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance)) {
                    // the retry-loop is used, because a macro could have
                    // been finished in the meantime (entered read only mode).
                    for (int nIndex = 0; nIndex < SessionInstance.MaxNumberOfRetryAttempts; nIndex++) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                                continue;
                            }

							GetChannel().set_PlacementMode_Int(OID, ParentId, ServerObjectId,  (int)value);

                        // The rollback entry and the field change happen only after the service
                        // call returns. If the call throws, the local value and the rollback log
                        // stay as they were.
                        RollbackManager.Set(_fieldPlacementMode, PropertyId.SPIPlacingArea_PlacementMode, this);
                        _fieldPlacementMode = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (CommunicationException cex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nIndex, cex, SessionInstance);
                        } catch (System.Net.Sockets.SocketException sex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nIndex, sex, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("SPIPlacingArea:ProxyBizTypes.PlacementAreaPlacementMode PlacementMode: " +
                                "Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            } // set
        }

#endregion

#region CustomPlacementRangeLimit
        /// <summary>
    /// Defines a custom setting of the placement range limits which overrides the settings of the station type
        /// </summary>

        /// <summary>
        /// Property Getter.
        /// Gets CustomPlacementRangeLimit
        /// Value type: Proxy class ProxyBiz.PlacementRangeLimit
        /// </summary>
        /// <seealso cref="ProxyBiz.PlacementRangeLimit"/>

        /// <summary>
        /// Property Setter. 
        /// Sets CustomPlacementRangeLimit
        /// Value type: Proxy class ProxyBiz.PlacementRangeLimit
        /// </summary>
        /// <seealso cref="ProxyBiz.PlacementRangeLimit"/>

        [DocumentationAttribute("Defines a custom setting of the placement range limits which overrides the settings of the station type")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(PropertyType.Aggregate)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyBiz.PlacementRangeLimit CustomPlacementRangeLimit {
            get { return _fieldCustomPlacementRangeLimit; }
            set {
                // The early return needs a non-null current limit. Assigning null while the field
                // is already null still calls the service and records a rollback entry.
                if (_fieldCustomPlacementRangeLimit != null && _fieldCustomPlacementRangeLimit.Equals(value)) { return; }
                // The new limit must belong to this object's session, and this is checked before
                // any transaction starts.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance)) {
                    // the retry-loop is used, because a macro could have
                    // been finished in the meantime (entered read only mode).
                    for (int nIndex = 0; nIndex < SessionInstance.MaxNumberOfRetryAttempts; nIndex++) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                                continue;
                            }

            // if in containment hierarchy remove aggregate from subObject cache
						if (this._fieldCustomPlacementRangeLimit != null && !ReferenceEquals(_fieldCustomPlacementRangeLimit,value)) {
							// The previous limit is detached only when a different instance is
							// assigned. Re-assigning the same instance keeps its parent and cache
							// entry.
							_fieldCustomPlacementRangeLimit.RemoveFromSubObjectCacheAndSetParentNull();
						}

			if (value != null) {
							GetChannel().set_CustomPlacementRangeLimit(OID, ParentId, ServerObjectId,  value.OID);
							RollbackManager.Set(_fieldCustomPlacementRangeLimit, PropertyId.SPIPlacingArea_CustomPlacementRangeLimit, this);
							_fieldCustomPlacementRangeLimit = value;
							// The new limit becomes a child of this object and is cached under it.
							// IUndo.Undo repeats these steps when it restores a previous limit.
							_fieldCustomPlacementRangeLimit.SetParent(this, false, true);
							_fieldCustomPlacementRangeLimit.AddToServerObjectSubObjectCache(this);
						} else {
							// A null OID is sent to clear the limit on the service.
							GetChannel().set_CustomPlacementRangeLimit(OID, ParentId, ServerObjectId,  default(Int32?));
							RollbackManager.Set(_fieldCustomPlacementRangeLimit, PropertyId.SPIPlacingArea_CustomPlacementRangeLimit, this);
							_fieldCustomPlacementRangeLimit = null;
						}

                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (CommunicationException cex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nIndex, cex, SessionInstance);
                        } catch (System.Net.Sockets.SocketException sex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nIndex, sex, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("SPIPlacingArea:ProxyBiz.PlacementRangeLimit CustomPlacementRangeLimit: " +
                                "Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            } // set
        }

#endregion

#region ConveyorLaneVacuumToolSetup
        /// <summary>
    /// Setup of the vacuum tools per conveyor lane.
        /// </summary>

        /// <summary>
        /// Property Getter.
        /// Gets ConveyorLaneVacuumToolSetup
        /// Value type: DictionaryProxy&lt;int, ProxyBiz.VacuumToolSetup&gt;
        /// </summary>

        [DocumentationAttribute("Setup of the vacuum tools per conveyor lane.")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[CollectionTypeAttribute("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionTypeAttribute("VacuumToolSetup", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        public DictionaryProxy<Int32, ProxyBiz.VacuumToolSetup> ConveyorLaneVacuumToolSetup {
            get { return _fieldConveyorLaneVacuumToolSetup; }
        }
#endregion

        #endregion Properties

#region Association Updated
        /// <summary>
        /// Calls the service when the user has Inserted, Deleted or Moved an property
	/// in the associations collection properties or changed an association property
        /// </summary>
        protected override void OnUpdatedAssociation() {
             if (Logger.IsDebugEnabled) {
                 Logger.DoLog("Starting SPIPlacingArea.OnUpdatedAssociation()");
             }
             // the retry-loop is used, because a macro could have
             // been finished in the meantime (entered read only mode).
             for (int nIndex = 0; nIndex < SessionInstance.MaxNumberOfRetryAttempts; nIndex++) {
                 try {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                        continue;
                    }

					GetChannel().AssociationChanged_Int(this.ServerObjectId, ParentId, ServerObjectId, (int)_aid);

                     SessionInstance.IsServiceAlive = true;
                     break;
                 } catch (CommunicationException cex) {
                     ReliableChannelHelper.HandleCommunicationError(ref nIndex, cex, SessionInstance);
                 } catch (System.Net.Sockets.SocketException sex) {
                     ReliableChannelHelper.HandleCommunicationError(ref nIndex, sex, SessionInstance);
                 } catch (Exception x) {
                     Logger.DoLog("SPIPlacingArea.OnUpdatedAssociation(): " +
                         "Got exception!", Logger.LogLevel.Error, x);
                     throw;
                 }
             }
        }
#endregion

#region Channel
		/// <summary>
		/// A channel is looked up on every call through the session. This lets objects bound to
		/// different sessions talk to different adapters.
		/// </summary>
		private ServiceLibrary.ISPIPlacingArea GetChannel() {
			return SessionManager.GetChannel<ServiceLibrary.ISPIPlacingArea>("ISPIPlacingArea", SessionInstance);
		}
		
		object IProxy.GetProxy() {
			return GetChannel();
		}
#endregion

#region ProcessCreateNotification & ProcessDeleteNotification
        /// <summary>
        /// Creates a sub-object in _childObjects that represents an existing object
        /// in the middle-layer. This is done because the object that was fed into
        /// the Insert() method does not give us access to the newly created object.
        /// 
        /// In the case of a Deleted we need to remove the object that it belongs to
        /// from the _childObject collection
        /// </summary>
		/// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate) {
            switch ((AssociationId)notificationCreate.AID_Int) {
			case AssociationId.SPIPlacingArea_m_spStopEdge:
					// A create notification fills the StopEdge only when none is present or the
					// current one has OID 0. A loaded StopEdge is kept.
					if (_fieldStopEdge == null || _fieldStopEdge.OID == 0) {
						_fieldStopEdge = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.StopEdge>(SessionInstance, notificationCreate, this);
					}
					break;
			case AssociationId.SPIPlacingArea_m_spCustomPlacementRangeLimit:
					// Same rule as StopEdge: an existing limit with a non-zero OID is not replaced
					// by the notification.
					if (_fieldCustomPlacementRangeLimit == null || _fieldCustomPlacementRangeLimit.OID == 0) {
						_fieldCustomPlacementRangeLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.PlacementRangeLimit>(SessionInstance, notificationCreate, this);
					}
					break;
			case AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup:
				_fieldConveyorLaneVacuumToolSetup.ProcessCreateNotification(notificationCreate);
			break;
			default:
				// Association ids this class does not handle go to the custom hook.
				OnCustomProcessCreateNotification(notificationCreate);
				break;
            }
        }

		internal override Boolean ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid) {
			// Check if object to be deleted is a named object
			if (_fieldStopEdge != null) {
				if (_fieldStopEdge.OID == nDeleteSubObjectOid) {
		            // Without a named server parent the child is only dropped locally.
		            if (ServerParentNamed != null) {
	            		ServerParentNamed.RemoveSubObject(_fieldStopEdge);
					}
            		_fieldStopEdge = null;
					return true;
				}
			}
			// Check if object to be deleted is a named object
			if (_fieldCustomPlacementRangeLimit != null) {
				if (_fieldCustomPlacementRangeLimit.OID == nDeleteSubObjectOid) {
		            if (ServerParentNamed != null) {
	            		ServerParentNamed.RemoveSubObject(_fieldCustomPlacementRangeLimit);
					}
            		_fieldCustomPlacementRangeLimit = null;
					return true;
				}
			}
			{
				bool deletedSubObject = _fieldConveyorLaneVacuumToolSetup.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
				if (deletedSubObject) return true;
			}
			// Returns false through the hook's result when no field owns the OID.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
#endregion

#region ProcessUpdateNotification
        /// <summary>
        /// Updates the properties of the object based on the content of the UpdateNotification.
        /// </summary>
		/// <param name="notificationUpdate">the update notification.</param>
        internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate) {

			// Packets are applied in arrival order, so a later packet for the same property
			// overwrites an earlier one.
			foreach (var packet in notificationUpdate.Packets) {
				Int32 version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int) {
				case PropertyId.SPIPlacingArea_StopEdge:
					// NewValue is cast directly, so a value of another type throws
					// InvalidCastException and stops processing of the remaining packets.
					SetVersionAndUpdate(PropertyId.SPIPlacingArea_StopEdge, version, ref this._fieldStopEdge, (ProxyBiz.StopEdge)packet.NewValue);
			break;
				case PropertyId.SPIPlacingArea_PlacementMode:
					SetVersionAndUpdate(PropertyId.SPIPlacingArea_PlacementMode, version, ref this._fieldPlacementMode, (ProxyBizTypes.PlacementAreaPlacementMode)packet.NewValue);
			break;
				case PropertyId.SPIPlacingArea_CustomPlacementRangeLimit:
					SetVersionAndUpdate(PropertyId.SPIPlacingArea_CustomPlacementRangeLimit, version, ref this._fieldCustomPlacementRangeLimit, (ProxyBiz.PlacementRangeLimit)packet.NewValue);
			break;
				// The container has no property packet here, so its updates reach the custom hook.
				default:
					OnCustomProcessUpdateNotification(packet);
			break;
				} // end switch
			} // end foreach
	} // end method ProcessUpdateNotification
#endregion

#region NamedObject Finding & Iteration
        /// <summary>
	/// Finds a object directly contained in object.
        /// </summary>
	/// <param name="nOid">The OID of the object to find.</param>
	/// <returns>The object found, null otherwise.</returns>
	public override IObject FindObject(Int32 nOid) {
        IObject retVal = null;
		if (Logger.IsDebugEnabled) {
			Logger.DoLog("Starting SPIPlacingArea[{1}]:FindObject({0})", nOid, OID);
		}

		try {
	        retVal = InternalFindObject(nOid);
		} catch(Exception x) {
			Logger.DoLog("SPIPlacingArea.FindObject(): " +
					     "Got exception!",Logger.LogLevel.Error,x);
			throw;
		} finally {
			if (retVal != null) {
				Logger.DoLog("SPIPlacingArea[{2}].FindObject({0}) found " +
					         "object type: {1}",
						     nOid,retVal.GetType().Name,
                             OID);
			} else {
				Logger.DoLog("SPIPlacingArea[{1}].FindObject({0}) did not find " +
							 "Object",
							 nOid,
                             OID);
			}
		}

		return retVal;
	}

        /// <summary>
	/// Finds a server or sub object recursively contained by this object (including self) given a OID
        /// </summary>
	/// <param name="nOid">The OID of the object to find.</param>
	/// <returns>The object found, null otherwise.</returns>
	public override IObject FindObjectDeep(Int32 nOid) {
        IObject retVal = null;
		if (Logger.IsDebugEnabled) {
			Logger.DoLog("Starting SPIPlacingArea[{1}]:FindObjectDeep({0})", nOid, OID);
		}

		try {
	        retVal = InternalFindObjectDeep(nOid);
		} catch(Exception x) {
			Logger.DoLog("SPIPlacingArea.FindObjectDeep(): " +
						 "Got exception!",Logger.LogLevel.Error,x);
			throw;
		} finally {
			if (retVal != null) {
				Logger.DoLog("SPIPlacingArea[{2}].FindObjectDeep({0}) found " +
				             "object type: {1}",
					         nOid,retVal.GetType().Name,
                             OID);
			} else {
				Logger.DoLog("SPIPlacingArea[{1}].FindObjectDeep({0}) did not find " +
							 "Object",
							 nOid,
                             OID);
			}
		}

		return retVal;
	}
	/// <summary>
	/// Gets the child ServerObjects recursively contained by this object down the containment hierarchy.
	/// </summary>
	/// <param name="bOnlyIncludeLoaded">only include loaded child serverobjects if true.</param>
	/// <param name="nHierarchyLevel">indicating hierarchy level, 0 is this object. When including object always increment nHierarchyLevel by 1.</param>
	/// <param name="dictServerObjects">to collect the found serverObjects</param>
	public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects) {
		// The argument is checked before logging, so a null dictionary never reaches
		// InternalGetChildServerObjects.
		if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
		if (Logger.IsDebugEnabled) {
			Logger.DoLog("Starting SPIPlacingArea[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
		}

		try {
	        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		} catch(Exception x) {
			Logger.DoLog("SPIPlacingArea.GetChildServerObjects(): " +
						 "Got exception!",Logger.LogLevel.Error,x);
			throw;
		} finally {
			Logger.DoLog("SPIPlacingArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
		}
	}

	public override void GetChildSubObjects(List<IObject> childObjects) {
		if (childObjects == null) throw new ArgumentNullException("childObjects");
		try {
	        InternalGetChildSubObjects(childObjects);
		} catch(Exception x) {
			Logger.DoLog("SPIPlacingArea.GetChildSubObjects(): " +
						 "Got exception!",Logger.LogLevel.Error,x);
			throw;
		}
	}

	public override IObject FindServerObject(int nServerObjectId) {
        IObject retVal = null;
		if (Logger.IsDebugEnabled) {
			Logger.DoLog("Starting SPIPlacingArea[{1}]:FindServerObject({0})", nServerObjectId, OID);
		}

		try {
	        retVal = InternalFindServerObject(nServerObjectId);
		} catch(Exception x) {
			Logger.DoLog("SPIPlacingArea.FindServerObject(): " +
						 "Got exception!",Logger.LogLevel.Error,x);
			throw;
		} finally {
			if (retVal != null) {
				Logger.DoLog("SPIPlacingArea[{2}].FindServerObject({0}) found " +
				             "object type: {1}",
					         nServerObjectId,retVal.GetType().Name,
                             OID);
			} else {
				Logger.DoLog("SPIPlacingArea[{1}].FindServerObject({0}) did not find " +
							 "Object",
							 nServerObjectId,
                             OID);
			}
		}

		return retVal;
	}
#endregion

#region IsReferencedInHierarchy
	public override Boolean IsReferencedInHierarchy(Int32 nOid) {
		Boolean retVal = false;
		if (Logger.IsDebugEnabled) {
			Logger.DoLog("Starting SPIPlacingArea[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
		}

		try {
			retVal = InternalIsReferencedInHierarchy(nOid);
		} catch(Exception x) {
			Logger.DoLog("SPIPlacingArea.IsReferencedInHierarchy(): " +
					     "Got exception!",Logger.LogLevel.Error,x);
			throw;
		} finally {
			Logger.DoLog("SPIPlacingArea[{2}].IsReferencedInHierarchy({0}) returning: {1}",
						 nOid, retVal,
                         OID);
		}

		return retVal;
	}
#endregion

#region IUndo.Undo(UndoOperation operation)
		/// <summary>
		/// Only the first property of the operation is used. Undo changes local state only,
		/// swapping in the recorded value without calling the service.
		/// </summary>
		void IUndo.Undo(UndoOperation operation) {
			UndoProperty property = operation [0];
			PropertyId id = property.Id;
			Object origValue = property.Value;
			switch(id) {
			case PropertyId.SPIPlacingArea_PlacementMode:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] " +
					"Value ] [" + this._fieldPlacementMode + "] " +
					"Orig Value = [" + origValue + "].","Undo");
				ProxyBizTypes.PlacementAreaPlacementMode xvPlacementMode = _fieldPlacementMode;
				_fieldPlacementMode = (ProxyBizTypes.PlacementAreaPlacementMode)origValue;
				origValue = xvPlacementMode;
				break;
			case PropertyId.SPIPlacingArea_CustomPlacementRangeLimit:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] " +
					"Value ] [" + this._fieldCustomPlacementRangeLimit + "] " +
					"Orig Value = [" + origValue + "].","Undo");
				ProxyBiz.PlacementRangeLimit xvCustomPlacementRangeLimit = _fieldCustomPlacementRangeLimit;
				// if in containment hierarchy remove aggregate from subObject cache
				if (this._fieldCustomPlacementRangeLimit != null && !ReferenceEquals(this._fieldCustomPlacementRangeLimit,(ProxyBiz.PlacementRangeLimit)origValue)) {
					this._fieldCustomPlacementRangeLimit.RemoveFromSubObjectCacheAndSetParentNull();
				}
				
				// if in containment hierarchy add aggregate to subObject cache
				_fieldCustomPlacementRangeLimit = (ProxyBiz.PlacementRangeLimit)origValue;
				
				if (_fieldCustomPlacementRangeLimit != null) {
					this._fieldCustomPlacementRangeLimit.SetParent(this,false, true);
					this._fieldCustomPlacementRangeLimit.AddToServerObjectSubObjectCache(this);
				}
				origValue = xvCustomPlacementRangeLimit;
				break;
			default: 
                origValue = OnCustomUndo(id, origValue); 
                break;
			}
		}
#endregion

#region components
			public override IObject InternalFindObject(Int32 nOid) {
				try {
				// The search order is this object, then each child's subtree, then the child
				// itself. With duplicate OIDs, the first match in this order is returned.
				if (OID == nOid) {
					return this;
				}
				IObject returnValue = null;
				if (_fieldStopEdge != null) {
					returnValue = _fieldStopEdge.InternalFindObject(nOid);
					if (returnValue != null) { return returnValue; }
					if (_fieldStopEdge.OID == nOid) {
						return _fieldStopEdge;
					}
				}
				if (_fieldCustomPlacementRangeLimit != null) {
					returnValue = _fieldCustomPlacementRangeLimit.InternalFindObject(nOid);
					if (returnValue != null) { return returnValue; }
					if (_fieldCustomPlacementRangeLimit.OID == nOid) {
						return _fieldCustomPlacementRangeLimit;
					}
				}
				if (_fieldConveyorLaneVacuumToolSetup != null) {
					returnValue = _fieldConveyorLaneVacuumToolSetup.InternalFindObject(nOid);
					if (returnValue != null) { return returnValue; }
					if (_fieldConveyorLaneVacuumToolSetup.OID == nOid) {
						return _fieldConveyorLaneVacuumToolSetup;
					}
				}
				returnValue = OnInternalFindObject(nOid);
				return returnValue;
			} catch(Exception x) {
					Logger.DoLog("SPIPlacingArea.InternalFindObject(): " +
						     "Got exception!",Logger.LogLevel.Error,x);
					throw;
				}
			}
			public override IObject InternalFindObjectDeep(Int32 nOid) {
				try {
				IObject returnValue = null;
				if (OID == nOid) {
					return this;
				}
				if (_fieldStopEdge != null) {
					returnValue = _fieldStopEdge.InternalFindObjectDeep(nOid);
					if (returnValue != null) { return returnValue; }
					if (_fieldStopEdge.OID == nOid) {
						return _fieldStopEdge;
					}
				}
				if (_fieldCustomPlacementRangeLimit != null) {
					returnValue = _fieldCustomPlacementRangeLimit.InternalFindObjectDeep(nOid);
					if (returnValue != null) { return returnValue; }
					if (_fieldCustomPlacementRangeLimit.OID == nOid) {
						return _fieldCustomPlacementRangeLimit;
					}
				}
				if (_fieldConveyorLaneVacuumToolSetup != null) {
					returnValue = _fieldConveyorLaneVacuumToolSetup.InternalFindObjectDeep(nOid);
					if (returnValue != null) { return returnValue; }
					if (_fieldConveyorLaneVacuumToolSetup.OID == nOid) {
						return _fieldConveyorLaneVacuumToolSetup;
					}
				}
				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			} catch(Exception x) {
					Logger.DoLog("SPIPlacingArea.InternalFindObjectDeep(): " +
						     "Got exception!",Logger.LogLevel.Error,x);
					throw;
				}
			}
			public override IObject InternalFindServerObject(int nServerObjectId) {
				try {
				IObject returnValue = null;
				// This object is never returned itself, only server objects found below it or
				// through the hook.
				if (_fieldStopEdge != null) {
					returnValue = _fieldStopEdge.InternalFindServerObject(nServerObjectId);
					if (returnValue != null) { return returnValue; }
				}
				if (_fieldCustomPlacementRangeLimit != null) {
					returnValue = _fieldCustomPlacementRangeLimit.InternalFindServerObject(nServerObjectId);
					if (returnValue != null) { return returnValue; }
				}
				if (_fieldConveyorLaneVacuumToolSetup != null) {
					returnValue = _fieldConveyorLaneVacuumToolSetup.InternalFindServerObject(nServerObjectId);
					if (returnValue != null) { return returnValue; }
				}
				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			} catch(Exception x) {
					Logger.DoLog("SPIPlacingArea.InternalFindServerObject(): " +
						     "Got exception!",Logger.LogLevel.Error,x);
					throw;
				}
			}

			public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
			{
				try {
				// The level is raised once for all children, so every child sees the same value.
				// Example: a call with level 3 passes level 4 to StopEdge, the limit and the
				// container.
				nHierarchyLevel++;
				// Resource children are not searched for server objects.
				if (_fieldStopEdge != null && !_fieldStopEdge.IsResourceObject) {
					_fieldStopEdge.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldCustomPlacementRangeLimit != null && !_fieldCustomPlacementRangeLimit.IsResourceObject) {
					_fieldCustomPlacementRangeLimit.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldConveyorLaneVacuumToolSetup != null && !_fieldConveyorLaneVacuumToolSetup.IsResourceObject) {
					_fieldConveyorLaneVacuumToolSetup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				} catch(Exception x) {
					Logger.DoLog("SPIPlacingArea.InternalGetChildServerObjects(): " +
						     "Got exception!",Logger.LogLevel.Error,x);
					throw;
				}
			}

			public override void InternalGetChildSubObjects(List<IObject> childObjects)
			{
				try {
				// This object is always added before its children. Resource and named children are
				// left out, together with everything below them.
				childObjects.Add(this);
				if (_fieldStopEdge != null && !_fieldStopEdge.IsResourceObject && !_fieldStopEdge.IsNamedObject) {
					_fieldStopEdge.InternalGetChildSubObjects(childObjects);
				}
				if (_fieldCustomPlacementRangeLimit != null && !_fieldCustomPlacementRangeLimit.IsResourceObject && !_fieldCustomPlacementRangeLimit.IsNamedObject) {
					_fieldCustomPlacementRangeLimit.InternalGetChildSubObjects(childObjects);
				}
				if (_fieldConveyorLaneVacuumToolSetup != null && !_fieldConveyorLaneVacuumToolSetup.IsResourceObject && !_fieldConveyorLaneVacuumToolSetup.IsNamedObject) {
					_fieldConveyorLaneVacuumToolSetup.InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
				} catch(Exception x) {
					Logger.DoLog("SPIPlacingArea.InternalGetChildSubObjects(): " +
						     "Got exception!",Logger.LogLevel.Error,x);
					throw;
				}
			}

			public override bool InternalIsReferencedInHierarchy(Int32 nOid)
			{
				try {
				// True when the OID is this object or anything below it. Otherwise the result
				// comes from the custom hook.
				if (OID == nOid) {
					return true;
				}
				if (_fieldStopEdge != null) {
					if (_fieldStopEdge.InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if (_fieldStopEdge.OID == nOid) {
						return true;
					}
				}
				if (_fieldCustomPlacementRangeLimit != null) {
					if (_fieldCustomPlacementRangeLimit.InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if (_fieldCustomPlacementRangeLimit.OID == nOid) {
						return true;
					}
				}
				if (_fieldConveyorLaneVacuumToolSetup != null) {
					if (_fieldConveyorLaneVacuumToolSetup.InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if (_fieldConveyorLaneVacuumToolSetup.OID == nOid) {
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
				} catch(Exception x) {
					Logger.DoLog("SPIPlacingArea.InternalIsReferencedInHierarchy(): " +
						     "Got exception!",Logger.LogLevel.Error,x);
					throw;
				}
			}
#endregion
	} // class SPIPlacingArea
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
