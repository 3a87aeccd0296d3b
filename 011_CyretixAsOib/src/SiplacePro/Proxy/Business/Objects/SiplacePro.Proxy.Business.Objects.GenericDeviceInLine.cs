/*
 * Client-side proxy for one device placed in a line. It keeps a local copy of a few model values:
 * the device coupler, the inverted orientation flag, the conveyor lane count and a configuration
 * sub-object. Every change, and every read of a non-model value, goes to a service channel looked
 * up per session. Constructors either ask the server to create the object or build it from data, a
 * notification or an association passed down by a parent; the data-based routes end in LoadData,
 * which fixes the OID, registers the instance in the session caches and copies the fields. Setters
 * call the server first, then record the old value with RollbackManager, then update the field, so
 * IUndo.Undo can restore it. Create, update and delete notifications patch the same fields, and
 * the Find and Get methods walk the device and the configuration to answer hierarchy queries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, and also an IDeserializationCallback, so that after the formatter rebuilds an
    /// instance OnDeserialization can bind it to a session again, put it back in the cache and
    /// restore its parent links.
    /// </summary>
    [Serializable()]
    public sealed class GenericDeviceInLine : NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IUndo {

        #region Fields

        /// <summary>
        /// Resolved device object, filled lazily from _fieldDeviceId by the Device getter and by
        /// the deep find and child walks. LoadData resets it to null on every load, so the next
        /// read resolves the object again for the possibly new coupler OID.
        /// </summary>
        private GenericLineDevice _fieldDevice;
        /// <summary>
        /// Holds the referenced device as an OID only, with 0 written when the device is cleared.
        /// Its IsLoaded flag decides whether the getter and the find methods try to resolve a
        /// device at all. The field is readonly, so the coupler instance itself is never replaced;
        /// only its OID is changed through SetOID.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldDeviceId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        /// <summary>
        /// Composite configuration sub-object owned by this device. LoadData refreshes or replaces
        /// it, a create notification can create it, and a delete notification with its OID sets it
        /// to null. Null means no configuration is present locally.
        /// </summary>
        private TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;
        /// <summary>
        /// Starts at false, matching the DefaultValue attribute on InvertedOrientationInLine. It
        /// keeps this value until LoadData or an update notification changes it.
        /// </summary>
        private bool _fieldInvertedOrientationInLine = false;
        /// <summary>
        /// Starts at 1, matching DefaultValue(1) on ConveyorLaneCount. The placeholder constructors
        /// that skip LoadData keep this value until data or a notification arrives.
        /// </summary>
        private int _fieldConveyorLaneCount = 1;
		
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new object on the server, using the session the base class supplies by
        /// default. Each nullable argument reaches the contract object only when it has a value, so
        /// a null leaves the contract's own default in place. The device is sent by OID only. The
        /// whole create runs inside a TransactionScope that is committed after the retry loop.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericDeviceInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericDeviceInLine(GenericLineDevice objDevice, bool? bInvertedOrientationInLine, int? nConveyorLaneCount) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine(objDevice==null?0:objDevice.OID,bInvertedOrientationInLine,nConveyorLaneCount)");
            }
            // Opens a transaction on this object's session. It is committed only when the loop
            // below is left normally; a rethrown exception leaves the using block before Commit is
            // reached.
            using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                int retries = 0;
                // Every server call in this class uses this retry loop. While the session reports
                // the service down and is not initializing, ForceCheckAlive is called with retries
                // by reference. Communication and socket errors go to HandleCommunicationError,
                // which also gets retries by reference. The loop ends on the first successful
                // call, through break, or when retries reaches MaxNumberOfRetryAttempts.
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // The IsInitializing test lets calls made while the session is still
                        // starting go straight to the channel, even before the service has been
                        // marked alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine();

                            if (objDevice != null) {
                                // Only the device's OID travels to the server. A null objDevice
                                // leaves the contract's Device unset instead of writing 0.
                                data.Device = objDevice.OID;
                            }
                            if (bInvertedOrientationInLine.HasValue) {
                                data.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
                            }
                            if (nConveyorLaneCount.HasValue) {
                                data.ConveyorLaneCount = nConveyorLaneCount.Value;
                            }
                            // The server returns the data of the newly created object. LoadData
                            // then assigns the OID, registers this instance in the session caches
                            // and copies every field, including the configuration sub-object when
                            // the server supplies one.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful call marks the service alive, so later calls on the
                            // session skip ForceCheckAlive until something reports it down again.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx)  {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine(ProxyBiz.GenericLineDevice objDevice,bool? bInvertedOrientationInLine,int? nConveyorLaneCount): Got exception!", Logger.LogLevel.Error, exc);
                        // Failures other than communication or socket errors are not retried. They
                        // are logged with their exception and rethrown, so the constructor fails
                        // and Commit is never reached.
                        throw;
                    }
                }
                // Commit runs once the loop is left, whether that happened through the break after
                // a successful create or because retries reached the limit.
                scope.Commit();
            }
        }
        /// <summary>
        /// Same create path as the obsolete constructor above, but the given session goes to the
        /// base class. SessionInstance, the channel, the caches and the transaction therefore all
        /// belong to that session, which is what lets several sessions exist side by side.
        /// </summary>
        public GenericDeviceInLine(GenericLineDevice objDevice, bool? bInvertedOrientationInLine, int? nConveyorLaneCount, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) {

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine(objDevice==null?0:objDevice.OID,bInvertedOrientationInLine,nConveyorLaneCount)");
            }
            using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine();

                            if (objDevice != null) {
                                data.Device = objDevice.OID;
                            }
                            if (bInvertedOrientationInLine.HasValue) {
                                data.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
                            }
                            if (nConveyorLaneCount.HasValue) {
                                data.ConveyorLaneCount = nConveyorLaneCount.Value;
                            }
                            // The returned data is loaded before IsServiceAlive is set, so an
                            // exception thrown by LoadData leaves the service state as it was and
                            // reaches the generic catch below.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx)  {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine(ProxyBiz.GenericLineDevice objDevice,bool? bInvertedOrientationInLine,int? nConveyorLaneCount, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Called once the whole object graph has been deserialized. The instance is bound to the
        /// session that Session exposes for deserialization. When _session is set and this is a
        /// resource object, it is re-added to the static non-server cache under its OID. Parent
        /// links are restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // _session can still be null at this point, and the cache step is then skipped instead
            // of failing.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Creates an empty object on the server with Create and loads the data that comes back.
        /// Unlike the constructors that take initial values, this one wraps the call in no
        /// TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericDeviceInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericDeviceInLine() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine()");
            }
            int retries = 0;
            // Same retry pattern as the constructors above. If retries run out, the constructor
            // still returns, but LoadData has not run, so the OID and the fields keep their
            // initial values.
            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                    } else {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                } catch (System.ServiceModel.CommunicationException comEx) {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                } catch (System.Net.Sockets.SocketException socketEx) {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound variant of the empty create. The given session goes to the base class, so
        /// the channel and caches used by LoadData come from it, not from a default session.
        /// </summary>
        public GenericDeviceInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine()");
            }
            int retries = 0;
            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                    } else {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                } catch (System.ServiceModel.CommunicationException comEx) {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                } catch (System.Net.Sockets.SocketException socketEx) {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds the proxy from data already fetched as part of a parent. SetParent runs before
        /// LoadData. The sub-object cache entry is added after LoadData, once SetOid has given the
        /// object its final OID.
        /// </summary>
        internal GenericDeviceInLine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but it also stores the association id in _aid, which
        /// OnUpdatedAssociation later sends to the server. SetParent is called here with false as
        /// its first flag instead of true.
        /// </summary>
        internal GenericDeviceInLine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Built from a create notification without a server round trip. The base constructor
        /// receives the notification, and the object type is set explicitly because LoadData, which
        /// normally sets it, is not called. Any update notification bundled with the create is
        /// applied through ProcessUpdateNotification. IsLoaded is then set directly.
        /// </summary>
        internal GenericDeviceInLine(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate) {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GenericDeviceInLine);
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Placeholder for an object reached through an association. No data is loaded, so the
        /// fields keep their initializers (orientation false, lane count 1, no device, no
        /// configuration) until a notification or a Reload fills them. IsLoaded is still set to
        /// true.
        /// </summary>
        internal GenericDeviceInLine(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GenericDeviceInLine);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion


		#region Load Data

        /// <summary>
        /// Entry point for base-typed contract data. The as-cast filters out any other contract
        /// type, and such data is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine GenericDeviceInLine = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine;
            if (GenericDeviceInLine != null) {
                LoadData(GenericDeviceInLine);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy while holding LockObject, so two loads of the same
        /// instance cannot interleave. A resource object that is already loaded returns at once and
        /// keeps its state. IsLoaded is false from the start of the copy until the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data) {
            lock (LockObject) {
                if (IsLoaded && IsResourceObject) return;
                Logger.DoLog("Loading GenericDeviceInLine with OID: {0}", data.OID);
                IsLoaded = false;
                // A negative OID is replaced by its entry in the session's MapOids when one
                // exists, and the data object itself is updated too. For example, data with OID -3
                // and a map entry from -3 to 1200 loads as 1200; with no entry, -3 is kept as the
                // OID.
                if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // SetOid must come before the cache registrations below, because both caches are
                // keyed by OID.
                SetOid(data.OID);
                base.LoadData(data);
                //Add to session cache after setting the OID
                SessionInstance.ObjectCache.AddNonServerReference(OID, this);
                //Add to newly created cache after setting the OID
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Plain values are copied straight over the local fields. No rollback entry is
                // recorded, since these values come from the server and are not local edits.
                _fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
                _fieldConveyorLaneCount = data.ConveyorLaneCount;
                // The device is stored by OID only. _fieldDevice is cleared so the next Device
                // read resolves the object for the new coupler OID instead of returning a stale
                // instance.
                _fieldDeviceId.SetOID(data.Device, SessionInstance);
                _fieldDevice = null;
                // An existing configuration is refreshed in place only when both its OID and its
                // object type match the incoming data. Otherwise one is fetched or created through
                // ObjectInstanceHelper, with this object as parent and the association id of this
                // property. Null data drops the configuration.
                if (data.TheHermesStandardWhisperingConfiguration != null) {
                    if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID == data.TheHermesStandardWhisperingConfiguration.OID && (int)_fieldTheHermesStandardWhisperingConfiguration.ObjectType == data.TheHermesStandardWhisperingConfiguration.ObjectType_Int) {
				            _fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);
                    } else {
                        _fieldTheHermesStandardWhisperingConfiguration = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration, TheHermesStandardWhisperingConfiguration>(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration, false);
                    }
                } else {
                    _fieldTheHermesStandardWhisperingConfiguration = null;
                }
                // Resource objects also go into the session's static non-server cache, the same
                // cache OnDeserialization fills for them.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GenericDeviceInLine);
                // OnLoadDataComplete runs before IsLoaded turns true, so code it calls still sees
                // the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Load Children
        /// <summary>
        /// Fetches fresh data for this OID, parent and server object and passes it to LoadData. For
        /// a resource object that is already loaded, LoadData returns early, so Reload leaves such
        /// an object unchanged. If retries run out, nothing is loaded and the old state stays.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine.Reload()");
            }
            int retries = 0;
            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                    } else {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                } catch (System.ServiceModel.CommunicationException comEx) {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                } catch (System.Net.Sockets.SocketException socketEx) {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion

        #region Properties

        #region Device
        /// <summary>
        /// Coupler reference to a GenericLineDevice. Reads are served locally and resolve the
        /// device lazily; writes go to the server first and are recorded for rollback.
        /// </summary>
        [DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Coupler to a GenericLineDevice")]
        public GenericLineDevice Device {
            get {
                try {
                    // Resolves the device only once, from the coupler, and only when the coupler
                    // is loaded. With no device set, the getter returns null and makes no server
                    // call.
                    if (_fieldDevice == null) {
                        if (_fieldDeviceId.IsLoaded) {
                            _fieldDevice = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<GenericLineDevice>(SessionInstance, _fieldDeviceId);
                        }
                    }
                    return _fieldDevice;
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine:ProxyBiz.GenericLineDevice Device: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            set {
                // Nothing is sent when the cached device equals value, or when no device is set
                // and value is null. A device not yet resolved into _fieldDevice fails the first
                // test, so assigning the same device again still makes a server call.
                if ((_fieldDevice != null && _fieldDevice.Equals(value)) || (!_fieldDeviceId.IsLoaded && value == null)) {
                    // No change
                    return;
                }
                // Checks value against this object's session before any server call, so an object
                // from another session is rejected before anything changes.
                ValidateObjectSessionInstances(value);

                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else {
                                // A device is sent by OID through set_DeviceRef. Clearing uses
                                // set_Device with null, and the coupler is then set to OID 0.
                                if (value != null) {
                                    GetChannel().set_DeviceRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldDeviceId.SetOID(value.OID, SessionInstance);
                                    // The previous device is handed to RollbackManager before the
                                    // field is overwritten, which lets IUndo.Undo bring it back.
                                    // Because the server call comes first, an exception from it
                                    // leaves the field, the coupler and the rollback record
                                    // unchanged.
                                    RollbackManager.Set(_fieldDevice, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_DeviceRef, this);
                                    _fieldDevice = value;
                                } else {
                                    GetChannel().set_Device(OID, ParentId, ServerObjectId, null);
                                    _fieldDeviceId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldDevice, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_DeviceRef, this);
                                    _fieldDevice = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException comEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                        } catch (Exception exc) {
                            Logger.DoLog("GenericDeviceInLine:ProxyBiz.GenericLineDevice Device: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        #endregion

        #region InvertedOrientationInLine
        /// <summary>
        /// Plain flag stored locally. The getter never calls the server; the setter uses the
        /// server, then rollback, then field order shared by the other setters.
        /// </summary>
        [DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case the type supports the inverted line orientation, this can be switched on here")]
        public bool InvertedOrientationInLine {
            get {
                return _fieldInvertedOrientationInLine;
            }
            set {
                // Setting the current value again returns without any server call and without a
                // rollback entry.
                if (_fieldInvertedOrientationInLine.Equals(value)) {
                    // No change
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else {
                                GetChannel().set_InvertedOrientationInLine(OID, ParentId, ServerObjectId, value);
                                // The old flag is recorded under its property id so IUndo.Undo can
                                // restore it after the transaction is rolled back.
                                RollbackManager.Set(_fieldInvertedOrientationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_InvertedOrientationInLine, this);
                                _fieldInvertedOrientationInLine = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException comEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                        } catch (Exception exc) {
                            Logger.DoLog("GenericDeviceInLine:bool InvertedOrientationInLine: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        #endregion

        #region TheHermesStandardWhisperingConfiguration
        /// <summary>
        /// Read-only composite property. It changes only through LoadData and through create,
        /// update and delete notifications, never through a setter here.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration {
            get {
                return _fieldTheHermesStandardWhisperingConfiguration;
            }
        }
        #endregion

        #region DeviceInLineSpecies
        /// <summary>
        /// Not a model value (Model(false)) and not stored locally: every read is a server call.
        /// The integer returned by the channel is cast to the enum. If retries run out, the getter
        /// returns Undefined.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies DeviceInLineSpecies {
            get {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies _result = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies.Undefined;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            _result = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies)GetChannel().get_DeviceInLineSpecies_Int(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _result;
            }
        }
        #endregion

        #region InputShuttle

        /// <summary>
        /// No local field backs this property. Each read asks the server, and non-null data is
        /// turned into a proxy through GetOrCreateNonserver with this object as parent. Null data,
        /// or running out of retries, gives null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public ConveyorShuttleOption InputShuttle {
            get {
                ConveyorShuttleOption _result = null;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = GetChannel().get_InputShuttleNi(OID, ParentId, ServerObjectId);
                            if (data != null) {
                                _result = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance, data, this, true);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _result;
            }
            set {
                // The current value is read through the getter, so the no-change check itself
                // costs a server call before any write.
                ConveyorShuttleOption _fieldCurrent = InputShuttle;
                if ((_fieldCurrent != null && _fieldCurrent.Equals(value)) || (_fieldCurrent == null && value == null)) {
                    // No change
                    return;
                }

                ValidateObjectSessionInstances(value);

                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else {
                                // A shuttle is set by OID through set_InputShuttleRef and cleared
                                // through set_InputShuttle with null. Unlike Device, no local
                                // field is updated and no rollback entry is recorded; the next
                                // read asks the server again.
                                if (value != null) {
                                    GetChannel().set_InputShuttleRef(OID, ParentId, ServerObjectId, value.OID);
                                } else {
                                    GetChannel().set_InputShuttle(OID, ParentId, ServerObjectId, null);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException comEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                        } catch (Exception exc) {
                            Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        #endregion

        #region OutputShuttle

        /// <summary>
        /// Same server-backed pattern as InputShuttle, using the output shuttle calls on the
        /// channel. No value is cached locally.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public ConveyorShuttleOption OutputShuttle {
            get {
                ConveyorShuttleOption _result = null;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = GetChannel().get_OutputShuttleNi(OID, ParentId, ServerObjectId);
                            if (data != null) {
                                _result = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance, data, this, true);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _result;
            }
            set {
                // As with InputShuttle, the no-change check reads the current value from the
                // server first.
                ConveyorShuttleOption _fieldCurrent = OutputShuttle;
                if ((_fieldCurrent != null && _fieldCurrent.Equals(value)) || (_fieldCurrent == null && value == null)) {
                    // No change
                    return;
                }

                ValidateObjectSessionInstances(value);

                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else {
                                if (value != null) {
                                    // Set by OID or cleared with null. Nothing is stored locally
                                    // and nothing is recorded for rollback.
                                    GetChannel().set_OutputShuttleRef(OID, ParentId, ServerObjectId, value.OID);
                                } else {
                                    GetChannel().set_OutputShuttle(OID, ParentId, ServerObjectId, null);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException comEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                        } catch (Exception exc) {
                            Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        #endregion

        #region DeviceSoftwareVersion
        /// <summary>
        /// Server-computed string read on every access and never cached. If retries run out, the
        /// getter returns null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string DeviceSoftwareVersion {
            get {
                string _result = null;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            _result = GetChannel().get_DeviceSoftwareVersion(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine:string DeviceSoftwareVersion: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _result;
            }
        }
        #endregion

        #region DeviceTypeName
        /// <summary>
        /// Server-computed string read on every access. A null result can mean either that the
        /// server returned null or that retries ran out.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string DeviceTypeName {
            get {
                string _result = null;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            _result = GetChannel().get_DeviceTypeName(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine:string DeviceTypeName: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _result;
            }
        }
        #endregion

        #region DeviceHostName
        /// <summary>
        /// Each read is a separate server call, so values can differ between reads when the server
        /// side changes.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string DeviceHostName {
            get {
                string _result = null;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            _result = GetChannel().get_DeviceHostName(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine:string DeviceHostName: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _result;
            }
        }
        #endregion

        #region DeviceIPAddress
        /// <summary>
        /// Read from the server on every access and never stored. It returns null when retries run
        /// out.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string DeviceIPAddress {
            get {
                string _result = null;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            _result = GetChannel().get_DeviceIPAddress(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine:string DeviceIPAddress: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _result;
            }
        }
        #endregion

        #region ConveyorLaneCount
        /// <summary>
        /// RangeValue declares 1 to 2. The setter itself sends any value to the server without
        /// checking it, and stores it locally only after the server call returns.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 2)]
        [DefaultValue(1)]
        public int ConveyorLaneCount {
            get {
                return _fieldConveyorLaneCount;
            }
            set {
                if (_fieldConveyorLaneCount.Equals(value)) {
                    // No change
                    return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else {
                                GetChannel().set_ConveyorLaneCount(OID, ParentId, ServerObjectId, value);
                                // The old count is recorded for rollback before the field changes.
                                // For example, going from 1 to 2 records 1, which IUndo.Undo
                                // writes back.
                                RollbackManager.Set(_fieldConveyorLaneCount, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_ConveyorLaneCount, this);
                                _fieldConveyorLaneCount = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException comEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                        } catch (Exception exc) {
                            Logger.DoLog("GenericDeviceInLine:int ConveyorLaneCount: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        #endregion

        #region SupportsTheHermesStandardWhispering
        /// <summary>
        /// Server-computed flag read on every access. If retries run out, the getter returns false,
        /// the same as a server answer of false.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool SupportsTheHermesStandardWhispering {
            get {
                bool _result = false;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else {
                            _result = GetChannel().get_SupportsTheHermesStandardWhispering(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException comEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                    } catch (Exception exc) {
                        Logger.DoLog("GenericDeviceInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _result;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Tells the server that the association this object sits in has changed, sending _aid as
        /// an int. _aid is set by the constructors that take an AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine.OnUpdatedAssociation()");
            }
            int retries = 0;
            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                    } else {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                } catch (System.ServiceModel.CommunicationException comEx) {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
                } catch (System.Net.Sockets.SocketException socketEx)  {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up the service channel for this object's session under the name
        /// "IGenericDeviceInLine" on every call; no channel is kept in a field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericDeviceInLine GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericDeviceInLine>("IGenericDeviceInLine", SessionInstance);
        }



        /// <summary>
        /// Gives callers of IProxy the raw service channel of this object's session.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }



        #region Change Notification

        /// <summary>
        /// The association id in the notification picks the target. For the configuration
        /// association, a configuration is created only when none exists or the current one has OID
        /// 0; one with a real OID is kept. Any other id goes to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId _eAIDcreate = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            switch (_eAIDcreate) {

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration: {
                        if (_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID == 0) {
                            _fieldTheHermesStandardWhisperingConfiguration = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TheHermesStandardWhisperingConfiguration>(SessionInstance, notificationCreate, this);
                        }
                        break;
                    }

                default: {
                        OnCustomProcessCreateNotification(notificationCreate);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns true when the deleted OID was the configuration. In that case it is first
        /// removed from the named server parent, when there is one, and the field is then set to
        /// null. Any other OID is passed to the custom hook, whose result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {

            if (_fieldTheHermesStandardWhisperingConfiguration != null) {
                if (_fieldTheHermesStandardWhisperingConfiguration.OID == nDeleteSubObjectOid) {
                    if (ServerParentNamed != null) {
                        ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
                    }
                    _fieldTheHermesStandardWhisperingConfiguration = null;
                    return true;
                }
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies every packet in order. Each packet carries its own version, which is passed to
        /// the SetVersionAndUpdate helpers together with the field it targets. Unknown property ids
        /// go to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int packetVersion = packet.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_DeviceRef: {
                            // For the device reference the packet's NewValue is an OID cast to
                            // int. The helper receives both the cached device and the coupler, so
                            // it can update them together.
                            SetVersionAndUpdateReference<GenericLineDevice>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_DeviceRef, packetVersion, ref _fieldDevice, _fieldDeviceId, (int)packet.NewValue);
                            break;
                        }

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_InvertedOrientationInLine: {
                            SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_InvertedOrientationInLine, packetVersion, ref _fieldInvertedOrientationInLine, (bool)packet.NewValue);
                            break;
                        }

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_TheHermesStandardWhisperingConfiguration: {
                            // Here NewValue already holds the configuration object itself, cast
                            // directly to its type.
                            SetVersionAndUpdate<TheHermesStandardWhisperingConfiguration>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_TheHermesStandardWhisperingConfiguration, packetVersion, ref _fieldTheHermesStandardWhisperingConfiguration, (TheHermesStandardWhisperingConfiguration)packet.NewValue);
                            break;
                        }

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_ConveyorLaneCount: {
                            SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_ConveyorLaneCount, packetVersion, ref _fieldConveyorLaneCount, (int)packet.NewValue);
                            break;
                        }

                    default: {
                            OnCustomProcessUpdateNotification(packet);
                            break;
                        }
                }

            }
        }

        #endregion

        #region Find Objects / Hierarchy

        /// <summary>
        /// The inner try logs and rethrows. The outer finally always logs the outcome, and if an
        /// exception escapes, result is still null, so "did not find" is logged before the
        /// exception moves on.
        /// </summary>
        public override IObject FindObject(int nOid) {
            IObject result = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindObject({0})", nOid, OID);
            }
            try {
                try {
                    result = InternalFindObject(nOid);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            } finally {
                if (result != null) {
                    Logger.DoLog("GenericDeviceInLine[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                } else {
                    Logger.DoLog("GenericDeviceInLine[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same try and finally pattern as
        /// FindObject.
        /// </summary>
        public override IObject FindObjectDeep(int nOid) {
            IObject result = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try {
                try {
                    result = InternalFindObjectDeep(nOid);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            } finally {
                if (result != null) {
                    Logger.DoLog("GenericDeviceInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                } else {
                    Logger.DoLog("GenericDeviceInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// The null check comes first, so the finally block below can read dictServerObjects.Count
        /// safely. The count logged is the total size of the dictionary, including entries that
        /// were already in it before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            } finally {
                Logger.DoLog("GenericDeviceInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list, then delegates. Exceptions are logged and rethrown without a
        /// finally log.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try {
                InternalGetChildSubObjects(childObjects);
            } catch (Exception exc) {
                Logger.DoLog("GenericDeviceInLine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, which only compares the device
        /// coupler's OID directly.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject result = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try {
                try {
                    result = InternalFindServerObject(nServerObjectId);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            } finally {
                if (result != null) {
                    Logger.DoLog("GenericDeviceInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                } else {
                    Logger.DoLog("GenericDeviceInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Logging wrapper; the finally logs the boolean result, which is still false if an
        /// exception escapes.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool result = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GenericDeviceInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try {
                try {
                    result = InternalIsReferencedInHierarchy(nOid);
                } catch (Exception exc) {
                    Logger.DoLog("GenericDeviceInLine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            } finally {
                Logger.DoLog("GenericDeviceInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }
            return result;
        }

        #endregion

        #region UNDO

        /// <summary>
        /// Handles only the first property of the operation. The field is set to the value stored
        /// with the rollback record, and the value it replaces is kept in currentValue. For Device,
        /// the coupler is updated to match, with OID 0 for a null device.
        /// </summary>
        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId PropertyID = property.Id;
            object currentValue = property.Value;
            switch (PropertyID) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_DeviceRef: {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + PropertyID + "] Value ] [" + _fieldDevice + "] Orig Value = [" + currentValue + "].", "Undo");
                        object tmp = _fieldDevice;
                        // The stored value is the device recorded by the setter, or null if no
                        // device had been resolved at that point.
                        _fieldDevice = (GenericLineDevice)currentValue;
                        if (_fieldDevice != null) {
                            _fieldDeviceId.SetOID(_fieldDevice.OID, SessionInstance);
                        } else {
                            _fieldDeviceId.SetOID(0, SessionInstance);
                        }
                        currentValue = tmp;
                        break;
                    }

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_InvertedOrientationInLine: {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + PropertyID + "] Value ] [" + _fieldInvertedOrientationInLine + "] Orig Value = [" + currentValue + "].", "Undo");
                        object tmp = _fieldInvertedOrientationInLine;
                        _fieldInvertedOrientationInLine = (bool)currentValue;
                        currentValue = tmp;
                        break;
                    }

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_ConveyorLaneCount: {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + PropertyID + "] Value ] [" + _fieldConveyorLaneCount + "] Orig Value = [" + currentValue + "].", "Undo");
                        object tmp = _fieldConveyorLaneCount;
                        _fieldConveyorLaneCount = (int)currentValue;
                        currentValue = tmp;
                        break;
                    }
                default: {
                        // Properties this class does not know are handed to OnCustomUndo.
                        currentValue = OnCustomUndo(PropertyID, currentValue);
                        break;
                    }
            }
        }
        #endregion

        #region Internal Proxy, Find, hierarchy and serialization support methods


        /// <summary>
        /// Shallow search: this object first, then the configuration subtree, then the custom hook.
        /// The device reference is not followed here, unlike InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObject(int nOid) {
            try {
                if (OID == nOid) {
                    return this;
                }
                IObject result = null;
                if (_fieldTheHermesStandardWhisperingConfiguration != null) {
                    result = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObject(nOid);
                    if (result != null) {
                        return result;
                    } else {
                        // If the configuration's own search returns null, its OID is still
                        // compared directly before moving on.
                        if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid) {
                            return _fieldTheHermesStandardWhisperingConfiguration;
                        }
                    }
                }

                result = OnInternalFindObject(nOid);
                return result;
            } catch (Exception exc) {
                Logger.DoLog("GenericDeviceInLine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Deep search. Unlike InternalFindObject, it also resolves the device from its coupler
        /// when needed and searches into it before trying the configuration.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid) {
            try {
                IObject result = null;

                if (OID == nOid) {
                    return this;
                }

                // Resolving here has a lasting effect: the device stays cached in _fieldDevice
                // after the search.
                if (_fieldDevice == null && _fieldDeviceId.IsLoaded) {
                    _fieldDevice = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<GenericLineDevice>(SessionInstance, _fieldDeviceId);
                }
                if (_fieldDevice != null) {
                    result = _fieldDevice.InternalFindObjectDeep(nOid);
                    if (result != null) {
                        return result;
                    } else {
                        if (_fieldDevice.OID == nOid) {
                            return _fieldDevice;
                        }
                    }
                }
                if (_fieldTheHermesStandardWhisperingConfiguration != null) {
                    result = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObjectDeep(nOid);
                    if (result != null) {
                        return result;
                    } else {
                        if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid) {
                            return _fieldTheHermesStandardWhisperingConfiguration;
                        }
                    }
                }

                result = OnInternalFindObjectDeep(nOid);
                return result;
            } catch (Exception exc) {
                Logger.DoLog("GenericDeviceInLine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Only the device coupler's OID is compared; the device's own children are not searched
        /// here. The device is resolved from the coupler if needed, then logged and returned. The
        /// configuration and the custom hook are tried after that.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId) {
            try {
                IObject result = null;

                if (_fieldDeviceId.IsLoaded && _fieldDeviceId.OID == nServerObjectId) {
                    if (_fieldDevice == null) {
                        _fieldDevice = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<GenericLineDevice>(SessionInstance, _fieldDeviceId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldDevice.ObjectType);
                    return _fieldDevice;
                }
                if (_fieldTheHermesStandardWhisperingConfiguration != null) {
                    result = _fieldTheHermesStandardWhisperingConfiguration.InternalFindServerObject(nServerObjectId);
                    if (result != null) {
                        return result;
                    }
                }

                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            } catch (Exception exc) {
                Logger.DoLog("GenericDeviceInLine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Each step down adds one level. For example, a call with level 0 records the device at
        /// level 1 and passes 1 on to its children and to the configuration walk.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel++;
                if (!bOnlyIncludeLoaded) {
                    // When bOnlyIncludeLoaded is false, an unresolved device is resolved so it can
                    // be counted. When it is true, only a device already in _fieldDevice is seen.
                    if (_fieldDevice == null && _fieldDeviceId.IsLoaded) {
                        _fieldDevice = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<GenericLineDevice>(SessionInstance, _fieldDeviceId);
                    }
                }
                if (_fieldDevice != null && _fieldDevice.IsServerObject) {
                    // The first level recorded for a device is kept. If the device is already a
                    // key, no entry is added, but the walk still continues into its children.
                    if (!dictServerObjects.ContainsKey(_fieldDevice)) {
                        dictServerObjects.Add(_fieldDevice, nHierarchyLevel);
                    }
                    _fieldDevice.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                // A resource configuration is skipped, so its children are not collected from
                // here.
                if (_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject) {
                    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception exc) {
                Logger.DoLog("GenericDeviceInLine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then the configuration's sub-objects unless it is a resource or
        /// a named object, then whatever the custom hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                childObjects.Add(this);


                if (_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject && !_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject) {
                    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            } catch (Exception exc) {
                Logger.DoLog("GenericDeviceInLine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Uses _fieldDevice only if it is already resolved; an unresolved coupler is not looked
        /// up, so a device that has never been read is not searched.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if (OID == nOid) {
                    return true;
                }

                if (_fieldDevice != null) {
                    if (_fieldDevice.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if (_fieldDevice.OID == nOid) {
                        return true;
                    }
                }
                if (_fieldTheHermesStandardWhisperingConfiguration != null) {
                    if (_fieldTheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception exc) {
                Logger.DoLog("GenericDeviceInLine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

    }
}
