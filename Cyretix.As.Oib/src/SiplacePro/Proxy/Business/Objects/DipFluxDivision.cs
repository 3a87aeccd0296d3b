/*
 * Keeps a client-side proxy of a dip flux division in step with a remote service that owns the
 * real object. It holds a flux thickness and two references, one to a flux material and one to a
 * dip plate type. Each reference is kept twice: as a coupler carrying an OID, and as a cached
 * object that is resolved lazily from it. Every change is sent to the service before the local
 * field changes, inside a lock, a retry loop and, in most paths, a transaction. The old value is
 * recorded for rollback. Incoming notifications and undo operations write the same fields directly
 * without calling the service.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Describes the division of a dip flux used for one or more boards
    /// counterpart of class ClipDipConfiguration.ClipDipBurnInFluxDivision and ClipDipConfiguration.ClipDipCleanFluxDivision
    /// </summary>
    [Serializable]
    public sealed class DipFluxDivision : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Cached flux material object. A null here does not mean "no material": the coupler may
        /// still hold an OID that has not been resolved yet, and the getter and the find methods
        /// resolve it on demand.
        /// </summary>
        private ProcessMaterial _fieldFluxMaterial;
        /// <summary>
        /// Holds the OID of the flux material as received in LoadData or written by the setter,
        /// notifications and undo. Code in this class resolves an object from it only when IsLoaded
        /// is true, and clears it by setting OID 0.
        /// </summary>
        private readonly Coupler _fieldFluxMaterialId = new Coupler();

        /// <summary>
        /// Cached dip plate type object. Like the flux material, it stays null until something
        /// resolves it from its coupler.
        /// </summary>
        private DipPlateType _fieldDipPlateType;
        /// <summary>
        /// Coupler holding the dip plate type OID. It follows the same rules as the flux material
        /// coupler and is kept in step with the cached object by the setter and by undo.
        /// </summary>
        private readonly Coupler _fieldDipPlateTypeId = new Coupler();

        /// <summary>
        /// Local copy of the thickness. It starts at 100, matching the DefaultValue attribute on
        /// FluxThickness, and is changed here by the setter, by update notifications routed to
        /// OnCustomProcessUpdateNotification, and by OnCustomUndo.
        /// </summary>
        private int _fieldFluxThickness = 100;

        #endregion
        #region Constructors

        /// <summary>
        ///     [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        ///     Use this constructor to create a new instance of <see cref='DipFluxDivision'/>
        /// </summary>
        /// <param name='nFluxThickness'>
        /// nFluxThickness THICK_NESS 
        /// Is an optional parameter and will set the OPTIMIZER config parameter [ConfigParameterDataDefinitions.ClipDipClean.DipFluxDivision_OIB_CYRETIX_ClipDipClean_FluxThickness] [1922] 
        /// when specified.
        /// Use the out of bounds value (-1) for nFluxThickness if you want to use the defaultvalue for the property FluxThickness. 
        /// Otherwise the OPTIMIZER config parameter of the flux thickness will be set (1922).
        /// </param>
        /// <param name="objFluxMaterial"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipFluxDivision(int? nFluxThickness, ProcessMaterial objFluxMaterial)
        {
            // The start message is written only when debug logging is on. Errors further down are
            // logged at every level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision(nFluxThickness,objFluxMaterial==null?0:objFluxMaterial.OID)");
            }
            // The creation runs inside a transaction scope, and Commit is reached only if the loop
            // ends without an exception escaping. When an exception is rethrown from the loop, the
            // using block disposes the scope without committing it.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                // Attempt counter shared with the helpers. It is passed by ref so that
                // ForceCheckAlive and HandleCommunicationError can advance it, and the loop stops
                // once it reaches MaxNumberOfRetryAttempts or after a successful call.
                var iCount = 0;
                // The lock on LockObject serializes this proxy's server calls and field writes
                // with the other locked members of the class.
                lock (LockObject)
                {
                    while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is not known to be alive and the session is not
                            // initializing, no call is attempted on this pass. ForceCheckAlive
                            // probes the service instead and the loop goes round again. During
                            // initialization the call is made even if the service is not marked
                            // alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                            }
                            else
                            {
                                // Contract object sent to the server as initial data. Only the
                                // arguments that were actually supplied are written into it.
                                var data = new Contracts.Data.Business.Objects.DipFluxDivision();

                                // A null thickness leaves the contract object's FluxThickness at
                                // whatever that type sets by itself. For example, passing 250
                                // sends 250, while passing null sends no value of our own.
                                if (nFluxThickness.HasValue)
                                {
                                    data.FluxThickness = nFluxThickness.Value;
                                }

                                // A null material leaves FluxMaterial_Long unset, so the object is
                                // created without a material reference. Otherwise only the
                                // material's OID is sent, not the object.
                                if (objFluxMaterial != null)
                                {
                                    data.FluxMaterial_Long = objFluxMaterial.OID_Long;
                                }

                                // The server creates the object and returns its data. LoadData
                                // then takes the OID (mapped through MapOids if needed), fills
                                // both couplers and registers the proxy in the session caches.
                                LoadData(GetChannel().CreateWithInitialData(data));

                                // A successful call marks the service alive, so later calls on
                                // this session skip the alive probe until something clears the
                                // flag.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            // Communication and socket failures do not end the constructor. The
                            // helper handles the error with the shared counter and the loop
                            // retries while attempts remain.
                            ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown. This leaves the loop,
                            // skips Commit and propagates out of the constructor.
                            Logger.DoLog(
                                "DipFluxDivision(int? nFluxThickness,ProxyBiz.ProcessMaterial objFluxMaterial): " + "Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                }
                // Commit runs after the lock has been released, once the retry loop has ended.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Use this constructor to create a new instance of <see cref='DipFluxDivision'/>
        /// </summary>
        /// <param name='nFluxThickness'>
        /// nFluxThickness THICK_NESS 
        /// Is an optional parameter and will set the OPTIMIZER config parameter [ConfigParameterDataDefinitions.ClipDipClean.DipFluxDivision_OIB_CYRETIX_ClipDipClean_FluxThickness] [1922] 
        /// when specified.
        /// Use the out of bounds value (-1) for nFluxThickness if you want to use the defaultvalue for the property FluxThickness. 
        /// Otherwise the OPTIMIZER config parameter of the flux thickness will be set (1922).
        /// </param>
        /// <param name='objFluxMaterial'></param>
        /// <param name='session'></param>
        public DipFluxDivision(int? nFluxThickness, ProcessMaterial objFluxMaterial, Architecture.Objects.Session session) : base(session)
        {
            // Same flow as the constructor above. The difference is that base(session) binds the
            // proxy to the given session before this body runs, so every SessionInstance used
            // below, including the channel, the retry limit and the caches, belongs to that
            // session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision(nFluxThickness,objFluxMaterial==null?0:objFluxMaterial.OID)");
            }
            // The transaction is opened on the session passed in, so the creation commits or rolls
            // back together with other work in that session.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                var iCount = 0;
                lock (LockObject)
                {
                    // Retries are bounded by the given session's MaxNumberOfRetryAttempts, not by
                    // any other session's setting.
                    while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                            }
                            else
                            {
                                var data = new Contracts.Data.Business.Objects.DipFluxDivision();

                                if (nFluxThickness.HasValue)
                                {
                                    data.FluxThickness = nFluxThickness.Value;
                                }

                                if (objFluxMaterial != null)
                                {
                                    data.FluxMaterial_Long = objFluxMaterial.OID_Long;
                                }

                                // The creation call and the loading of its result happen within
                                // the same attempt. A communication error from either one is
                                // retried by the loop.
                                LoadData(GetChannel().CreateWithInitialData(data));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "DipFluxDivision(int? nFluxThickness,ProxyBiz.ProcessMaterial objFluxMaterial, ProxyArch.Session session): Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                }
                // Commit is reached only when no exception has escaped the loop.
                transaction.Commit();
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Defines the thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]
        /// </summary>
        [RangeValue(0, 999999)]
        [Model(true), PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Defines the thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]")]
        [DefaultValue(100)]
        [Obsolete("No longer supported for SIPLACE Pro 16.0 and higher, please use *ONLY* in case you connect to SIPLACE Pro 15.1 or lower. In 16.0 and higher, these values are in DipPlateType.MultipleFixedDepthDipPlate.DipAreas.Values[0].FluxThickness or DipPlateType.RoundDipPlate.RoundDipArea.FluxThickness.")]
        public int FluxThickness
        {
            // Returns the local copy without a server round trip, so it shows the last value that
            // was set, loaded through a notification, or restored by undo.
            get { return _fieldFluxThickness; }

            set
            {
                // Setting the current value returns at once. This makes no server call and adds no
                // rollback entry, so writing 100 over 100 leaves nothing to undo.
                if (_fieldFluxThickness.Equals(value)) return;

                // Each change gets its own transaction scope, so the server write and the rollback
                // record it produces are committed together.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var iCount = 0;
                    lock (LockObject)
                    {
                        while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                                }
                                else
                                {
                                    // The server is written first. If the call throws, the lines
                                    // below never run, so neither the local field nor the rollback
                                    // record changes.
                                    GetChannel().set_FluxThickness_Long(OID_Long,
                                                                    ParentId_Long,
                                                                    ServerObjectId,
                                                                    value);
                                    // The old value is recorded before it is overwritten; after
                                    // the assignment it would be lost. Tracing 100 set to 250: the
                                    // rollback entry keeps 100 and the field becomes 250. A later
                                    // undo hands 100 to OnCustomUndo, which swaps it back and
                                    // returns 250.
                                    RollbackManager.Set((object)_fieldFluxThickness, PropertyId.DipFluxDivision_FluxThickness, this);
                                    _fieldFluxThickness = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipFluxDivision:int FluxThickness: Got exception!",
                                             Logger.LogLevel.Error,
                                             ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows only a successful server write inside the loop, or the loop
                    // running to its end.
                    transaction.Commit();
                }
            }
        }
        #endregion
        #region Methods

        /// <summary>
        ///    Notification handling method for applying the custom changes for updated properties
        /// </summary>
        /// <remarks>
        ///    This method was implemented as part of the customization architecture and is called when the NotificationPropertyUpdate is sent by the Server and the architecture is not able to handle the changes (for instance if wrong java version is used). Custom properties can be added in this method.
        /// </remarks>
        internal override void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
            // Handles update packets that ProcessUpdateNotification does not match itself. Only
            // the thickness is recognised here; packets with any other property id are ignored.
            var iVersion = packet.Version;
            var propertyId = (PropertyId)packet.PropertyId_Int;
            switch (propertyId)
            {
                case PropertyId.DipFluxDivision_FluxThickness:
                    // The field is passed by ref along with the packet version and new value, so
                    // SetVersionAndUpdate can write _fieldFluxThickness directly without going
                    // through the property setter and its server call.
                    SetVersionAndUpdate(PropertyId.DipFluxDivision_FluxThickness, iVersion, ref _fieldFluxThickness, (int)packet.NewValue);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Swaps the current thickness with the value from an undo record and returns the value it
        /// replaced, so the caller gets back what was overwritten. For example, with the field at
        /// 250 and value 100, the field becomes 100 and 250 is returned.
        /// </summary>
        internal override object OnCustomUndo(PropertyId propertyId, object value)
        {
            switch (propertyId)
            {
                case PropertyId.DipFluxDivision_FluxThickness:
                    Logger.DoLog(
                                                                "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                                                "] PropertyId [" + propertyId.ToString() + "] Value ] [" +
                                                                _fieldFluxThickness + "] Orig Value = [" +
                                                                (value == null ? null : value.ToString()) + "].", "Undo");
                    // Because value is an object, the (int) cast must unbox an int. A null value
                    // would throw here.
                    var temp = _fieldFluxThickness;
                    _fieldFluxThickness = (int)value;
                    value = temp;
                    break;
                default:
                    break;
            }
            // For property ids this method does not handle, the value is returned unchanged and no
            // field is touched.
            return value;
        }
        /// <summary>
        /// Callback invoked on completion of binary deserialization.
        /// After binary deserialization object can optionally receive a callback.
        /// if it implements <see cref="System.Runtime.Serialization.IDeserializationCallback"/> interface.
        /// </summary>
        /// <param name="sender">
        /// The object that initiates the callback.
        /// </param> 
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binary deserialization does not run the constructors, so the session link, the cache
            // registration and the parent links are rebuilt here. The session used is the one the
            // session class exposes for deserialization.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are registered in the static non-server cache. The null check
            // guards the case where no session could be attached.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        /// <summary>
        ///     [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        ///     This Constructor is used when you need to create a new instance of DipFluxDivision.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipFluxDivision()
        {
            #region Logging
            // Creates a new object on the server with the server's own defaults through Create().
            // Unlike the constructors that take a thickness and material, it runs the retry loop
            // without a transaction scope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision()");
            }
            #endregion
            // Same retry rules as elsewhere: communication and socket errors retry while attempts
            // remain, and other exceptions are logged and rethrown.
            var iCount = 0;
            lock (LockObject)
            {
                while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                        }
                        else
                        {
                            // The data returned by Create() is loaded in the same attempt, which
                            // sets the OID and couplers and registers the proxy in the session
                            // caches.
                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipFluxDivision(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor is used when you need to create a new instance of DipFluxDivision.
        /// </summary>
        /// <param name="session"></param>
        public DipFluxDivision(Architecture.Objects.Session session) : base(session)
        {
            #region Logging
            // Same flow as the parameterless constructor, but bound through base(session) to the
            // given session, which supplies the channel, the retry limit and the caches.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision()");
            }
            #endregion
            var iCount = 0;
            lock (LockObject)
            {
                while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                        }
                        else
                        {
                            // The server assigns the defaults; nothing is sent from the client
                            // side.
                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipFluxDivision(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a proxy from data that already exists on the server under a parent, so no server
        /// call is made. The parent is set before LoadData and before the sub-object cache
        /// registration, which receives the same parent. This overload passes true as the first
        /// SetParent flag where the association overloads pass false.
        /// </summary>
        internal DipFluxDivision(Contracts.Data.Business.Objects.DipFluxDivision data, IObject parent, Architecture.Objects.Session session) : base(session)
        {

            SetParent(parent, true, true);
            
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the overload above, but it also keeps the association id. OnUpdatedAssociation
        /// later sends that id to the server as an int.
        /// </summary>
        internal DipFluxDivision(Contracts.Data.Business.Objects.DipFluxDivision data, IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
        {

            SetParent(parent, false, true);
            
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds a proxy from a create notification instead of contract data. The object type is
        /// set explicitly, and property values are taken only from the embedded update
        /// notification, if one is present. IsLoaded is then set directly, without going through
        /// LoadData.
        /// </summary>
        internal DipFluxDivision(IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {

            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.DipFluxDivision);

            if (notificationCreate.NotificationUpdate != null)
            {
                // This goes through ProcessUpdateNotification, so reference packets update the
                // couplers and all other packets reach OnCustomProcessUpdateNotification.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds a proxy that knows only its parent, its type and its association id. It is marked
        /// loaded even though no data has been applied, so its couplers stay as new and the
        /// thickness stays at 100.
        /// </summary>
        internal DipFluxDivision(IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
        {

            SetParent(parent, false, true);
            
            UpdateObjectType(ObjectType.DipFluxDivision);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Entry point from the base class. The "as" cast quietly ignores null or data of another
        /// type, so such input leaves the proxy unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var dipfluxdivision = data as Contracts.Data.Business.Objects.DipFluxDivision;
            if (dipfluxdivision != null)
            {
                LoadData(dipfluxdivision);
            }
        }
        /// <summary>
        /// Applies server data to this proxy under the lock. It sets the OID, lets the base class
        /// load its part, fills both couplers, clears the cached reference objects, registers the
        /// proxy in the caches and finally marks it loaded.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.DipFluxDivision data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never loaded again. Any later
                // LoadData, including the one made by Reload, returns here without changes.
                if (IsLoaded && IsResourceObject)
                    return;
                Logger.DoLog("Loading DipFluxDivision with OID: {0}", data.OID_Long);
                // IsLoaded is false while loading and becomes true only at the end. If any step
                // throws, the flag stays false and the lock statement still releases the lock.
                IsLoaded = false;

                // A negative OID found in the session's MapOids is replaced by the mapped value
                // before anything uses it. For example, data with OID -5 and MapOids[-5] = 1234
                // makes the proxy, and both caches, use 1234.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // The base class loads its own part after the OID has been set and before this
                // class registers the proxy and fills its couplers.
                base.LoadData(data);

                // Every loaded proxy is added to the cache of newly created non-server objects,
                // keyed by the final OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The cached objects are cleared together with each coupler update. This way the
                // next getter resolves from the new OID instead of returning an object for the old
                // one.
                _fieldFluxMaterialId.SetOID(data.FluxMaterial_Long, SessionInstance);
                _fieldFluxMaterial = null;

                _fieldDipPlateTypeId.SetOID(data.DipPlateType_Long, SessionInstance);
                _fieldDipPlateType = null;

                // Resource objects also go into the static non-server cache, the same cache
                // OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.DipFluxDivision);
                // The completion hook runs before IsLoaded turns true, so during it the proxy
                // still reports itself as not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        ///    Reloads the child server objects (max 1 level deep) and attributes. 
        /// </summary>
        /// <remarks>
        ///    Projects, machines, machine modules, dies, head types and head modules are server objects. These server objects are reference implementations and can have a reference to a child server object. The child server objects are only loaded at initialization and so the Reload method should be used to reload the properties and the child server objects. 	
        /// </remarks>
        public override void Reload()
        {
            #region Logging
            // Fetches fresh data by OID, parent id and server object id and hands it to LoadData.
            // The usual retry loop applies, but there is no transaction, since nothing is written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision.Reload()");
            }
            #endregion
            var iCount = 0;
            lock (LockObject)
            {
                while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                        }
                        else
                        {
                            // The reload call and the load of its result share one attempt. A
                            // communication error in either one is retried.
                            Contracts.Data.Business.Objects.DipFluxDivision data = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipFluxDivision.Reload(): Got exception!", Logger.LogLevel.Error, ex); throw;
                    }
                }
            }
        }

        #region FluxMaterial
        /// <summary>
        /// Coupler to the flux material, which is used in the division. The optimizer will bind the component shapes, which have the same flux material configured to this dip flux division in case the required and the configured flux thickness levels are equal.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Coupler)]
        [Documentation("Coupler to the flux material, which is used in the division. The optimizer will bind the component shapes, which have the same flux material configured to this dip flux division in case the required and the configured flux thickness levels are equal.")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue(null)]
        public ProcessMaterial FluxMaterial
        {
            // Lazily resolves the flux material from its coupler on first access and caches it.
            // Later reads return the cached object without lookups until LoadData, the setter, a
            // notification or undo replaces it. Resolution errors are logged and rethrown.
            get
            {
                try
                {
                    if (_fieldFluxMaterial == null && _fieldFluxMaterialId.IsLoaded)
                    {
                        _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
                    }
                    return _fieldFluxMaterial;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("DipFluxDivision:ProxyBiz.ProcessMaterial FluxMaterial: Got exception!", Logger.LogLevel.Error, ex); throw;
                }
            }
            set
            {
                // Nothing happens when the cached object equals the new value, or when null is set
                // while the coupler has no OID. An unresolved cache (null while the coupler holds
                // an OID) never matches, so such a set always reaches the server.
                if ((_fieldFluxMaterial != null && _fieldFluxMaterial.Equals(value)) || (!_fieldFluxMaterialId.IsLoaded && value == null))
                {
                    return;
                }
                // Session validation runs before the transaction and before any server call.
                ValidateObjectSessionInstances(value);
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var iCount = 0;
                    lock (LockObject)
                    {
                        while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                                }
                                else
                                {
                                    // A non-null material is sent by OID through the reference
                                    // setter on the channel. Null goes through
                                    // set_FluxMaterial_Long with null, and the coupler is reset to
                                    // OID 0. In both branches the coupler and the cached object
                                    // are updated together, after the server call succeeds.
                                    if (value != null)
                                    {
                                        GetChannel().set_FluxMaterialRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldFluxMaterialId.SetOID(value.OID_Long, SessionInstance);
                                        // The previously cached object is recorded for rollback
                                        // before it is replaced. IUndo.Undo later receives it and
                                        // writes it back to both the cache and the coupler.
                                        RollbackManager.Set(_fieldFluxMaterial, PropertyId.DipFluxDivision_FluxMaterialRef, this);
                                        _fieldFluxMaterial = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_FluxMaterial_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldFluxMaterialId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldFluxMaterial, PropertyId.DipFluxDivision_FluxMaterialRef, this);
                                        _fieldFluxMaterial = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipFluxDivision:ProxyBiz.ProcessMaterial FluxMaterial: Got exception!", Logger.LogLevel.Error, ex); throw;
                            }
                        }
                    }
                    // Commit runs once per successful change, after the lock has been released.
                    transaction.Commit();
                }
            }
        }
        #endregion
        #region DipPlateType
        /// <summary>
        /// Coupler to the assinged dip plate type.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Coupler)]
        [Documentation("Coupler to the assinged dip plate type.")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue(null)]
        public DipPlateType DipPlateType
        {
            // Same lazy resolution as FluxMaterial: the dip plate type is looked up from its
            // coupler only when nothing is cached and the coupler reports IsLoaded.
            get
            {
                try
                {
                    if (_fieldDipPlateType == null && _fieldDipPlateTypeId.IsLoaded)
                    {
                        _fieldDipPlateType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<DipPlateType>(SessionInstance, _fieldDipPlateTypeId);
                    }
                    return _fieldDipPlateType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("DipFluxDivision:ProxyBiz.DipPlateType DipPlateType: Got exception!", Logger.LogLevel.Error, ex); throw;
                }
            }
            set
            {
                // Same early-return rules as FluxMaterial. Equal cached objects and a null set on
                // an empty coupler skip the server, the rollback record and the transaction.
                if ((_fieldDipPlateType != null && _fieldDipPlateType.Equals(value)) || (!_fieldDipPlateTypeId.IsLoaded && value == null))
                {
                    return;
                }
                ValidateObjectSessionInstances(value);
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var iCount = 0;
                    lock (LockObject)
                    {
                        while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                                }
                                else
                                {
                                    // A non-null value is sent by OID through the reference
                                    // setter, and null through set_DipPlateType_Long. The coupler
                                    // gets the new OID, or 0 for null, only after the server call
                                    // has returned.
                                    if (value != null)
                                    {
                                        GetChannel().set_DipPlateTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldDipPlateTypeId.SetOID(value.OID_Long, SessionInstance);
                                        // The rollback entry holds the previously cached dip plate
                                        // type, which IUndo.Undo restores under
                                        // DipFluxDivision_DipPlateTypeRef.
                                        RollbackManager.Set(_fieldDipPlateType, PropertyId.DipFluxDivision_DipPlateTypeRef, this);
                                        _fieldDipPlateType = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_DipPlateType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldDipPlateTypeId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldDipPlateType, PropertyId.DipFluxDivision_DipPlateTypeRef, this);
                                        _fieldDipPlateType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipFluxDivision:ProxyBiz.DipPlateType DipPlateType: Got exception!", Logger.LogLevel.Error, ex); throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion
        /// <summary>
        /// Tells the server that the association of this object changed. It sends the stored
        /// association id as an int, using the usual retry loop without a transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            #region Logging
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision.OnUpdatedAssociation()");
            }
            #endregion
            var iCount = 0;
            lock (LockObject)
            {
                while (iCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCount);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipFluxDivision.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex); throw;
                    }
                }
            }
        }
        /// <summary>
        /// Hides the base GetChannel with a channel typed to this object's service interface,
        /// looked up by name for this proxy's session. Every server call in the class goes through
        /// it.
        /// </summary>
        private new IDipFluxDivision GetChannel()
        {
            return SessionManager.GetChannel<IDipFluxDivision>("IDipFluxDivision", SessionInstance);
        }
        /// <summary>
        /// Exposes the same typed channel through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// Create notifications for this object are handed to the custom hook, which updates custom
        /// properties of this object and its sub objects.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var aid = notificationCreate.AID_Int;

            //update the custom properties of this object and of all sub objects
            this.OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// The result tells the caller whether the hook handled the deletion of the given sub
        /// object OID.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            //handle custom delete of this object and of all sub objects
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies each packet in order. The two reference ids update the coupler and the cached
        /// object together, using the new value as a long OID. Every other id, including the
        /// thickness, falls through to OnCustomProcessUpdateNotification. For example, a thickness
        /// packet with 250 reaches the custom handler and sets the field to 250.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var notifPacket in notificationUpdate.Packets)
            {
                var iVersion = notifPacket.Version;
                switch ((PropertyId)notifPacket.PropertyId_Int)
                {
                    case PropertyId.DipFluxDivision_FluxMaterialRef:
                        SetVersionAndUpdateReference(PropertyId.DipFluxDivision_FluxMaterialRef, iVersion, ref _fieldFluxMaterial, _fieldFluxMaterialId, (long)notifPacket.NewValue);
                        break;
                    case PropertyId.DipFluxDivision_DipPlateTypeRef:
                        SetVersionAndUpdateReference(PropertyId.DipFluxDivision_DipPlateTypeRef, iVersion, ref _fieldDipPlateType, _fieldDipPlateTypeId, (long)notifPacket.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(notifPacket);
                        break;
                }
            }
        }
        /// <summary>
        /// The int overloads only widen the OID to long and delegate to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            #region Logging
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome even when an exception is rethrown; in that case value is still null and the
        /// "did not find" message is written.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject value = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{1}]:FindObject({0})", nOid,OID_Long);
            }
            #endregion
            try
            {
                value = InternalFindObject(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.FindObject(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
            finally
            {
                if (value != null)
                {
                    Logger.DoLog("DipFluxDivision[{2}].FindObject({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipFluxDivision[{1}].FindObject({0}) did not find Object", nOid,OID_Long);
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            #region Logging
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Public wrapper around InternalFindObjectDeep. Because the deep search resolves
        /// unresolved couplers, calling it can fill the cached reference objects.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject value = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{1}]:FindObjectDeep({0})", nOid,OID_Long);
            }
            #endregion
            try
            {
                value = InternalFindObjectDeep(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
            finally
            {
                if (value != null)
                {
                    Logger.DoLog("DipFluxDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipFluxDivision[{1}].FindObjectDeep({0}) did not find Object", nOid,OID_Long);
                }
            }
        }
        /// <summary>
        /// The dictionary must not be null; this is checked before any logging. The finally block
        /// reports how many entries the dictionary holds afterwards, including any the caller
        /// passed in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            #region Logging
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);
            }
            #endregion
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
            finally
            {
                Logger.DoLog("DipFluxDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel,OID_Long,dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Public wrapper that adds this proxy and whatever the sub-object hook adds to the
        /// caller's list.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            #region Logging
            #endregion
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            #region Logging
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Public wrapper around InternalFindServerObject, with the same outcome logging as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject value = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{1}]:FindServerObject({0})", nServerObjectId,OID_Long);
            }
            #endregion
            try
            {
                value = InternalFindServerObject(nServerObjectId);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
            finally
            {
                if (value != null)
                {
                    Logger.DoLog("DipFluxDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipFluxDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID_Long);
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            #region Logging
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Public wrapper around InternalIsReferencedInHierarchy. The finally block logs the
        /// result, which is false if an exception was rethrown.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(long nOid)
        {
            var value = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{1}]:IsReferencedInHierarchy({0})", nOid,OID_Long);
            }
            #endregion
            try
            {
                value = InternalIsReferencedInHierarchy(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
            finally
            {
                Logger.DoLog("DipFluxDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, value,OID_Long);
            }
        }

        /// <summary>
        /// Undo reads only the first entry of the operation. Reference ids swap the cached object
        /// and set the coupler to match it; any other id is passed to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var propertyId = operation[0].Id;
            var value = operation[0].Value;

            switch (propertyId)
            {
                case PropertyId.DipFluxDivision_FluxMaterialRef:
                    Logger.DoLog(
                                                                "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                                                "] PropertyId [" + propertyId.ToString() + "] Value ] [" +
                                                                _fieldFluxMaterial + "] Orig Value = [" +
                                                                (value == null ? null : value.ToString()) + "].", "Undo");
                    var tempFluxMaterial = _fieldFluxMaterial;
                    _fieldFluxMaterial = (ProcessMaterial)value;
                    // Keeps the coupler pointing at the restored object, with OID 0 when the
                    // restored value is null, so the coupler and the cache name the same target
                    // afterwards.
                    if (_fieldFluxMaterial != null)
                    {
                        _fieldFluxMaterialId.SetOID(_fieldFluxMaterial.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldFluxMaterialId.SetOID(0, SessionInstance);
                    }

                    value = tempFluxMaterial;
                    break;
                case PropertyId.DipFluxDivision_DipPlateTypeRef:
                    Logger.DoLog(
                                                                "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                                                "] PropertyId [" + propertyId.ToString() + "] Value ] [" +
                                                                _fieldDipPlateType + "] Orig Value = [" +
                                                                (value == null ? null : value.ToString()) + "].", "Undo");
                    var tempDipPlateType = _fieldDipPlateType;
                    _fieldDipPlateType = (DipPlateType)value;
                    // Same coupler update as for the flux material, applied to the dip plate type.
                    if (_fieldDipPlateType != null)
                    {
                        _fieldDipPlateTypeId.SetOID(_fieldDipPlateType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldDipPlateTypeId.SetOID(0, SessionInstance);
                    }

                    value = tempDipPlateType;
                    break;
                default:
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            #region Logging
            return InternalFindObject((long)nOid);
            #endregion
        }
        /// <summary>
        /// Shallow search: it matches this proxy's own OID, otherwise asks the hook. It does not
        /// look at either reference.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            #region Logging
            return InternalFindObjectDeep((long)nOid);
            #endregion
        }
        /// <summary>
        /// Deep search order: this proxy first, then the flux material and its hierarchy, then the
        /// dip plate type and its hierarchy, and finally the hook. The first match wins, and each
        /// unresolved reference is resolved and cached on the way.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                IObject value = null;
                if (_fieldFluxMaterial == null && _fieldFluxMaterialId.IsLoaded)
                {
                    _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
                }
                if (_fieldFluxMaterial != null)
                {
                    if (_fieldFluxMaterial.OID_Long == nOid)
                        return _fieldFluxMaterial;
                    // Descends into the flux material's own deep search before the dip plate type
                    // is looked at, so an OID present in both hierarchies is found under the
                    // material.
                    value = ((InternalIObject)_fieldFluxMaterial).InternalFindObjectDeep(nOid);
                    if (value != null)
                        return value;
                }
                if (_fieldDipPlateType == null && _fieldDipPlateTypeId.IsLoaded)
                {
                    _fieldDipPlateType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<DipPlateType>(SessionInstance, _fieldDipPlateTypeId);
                }
                if (_fieldDipPlateType != null)
                {
                    if (_fieldDipPlateType.OID_Long == nOid)
                        return _fieldDipPlateType;
                    value = ((InternalIObject)_fieldDipPlateType).InternalFindObjectDeep(nOid);
                    if (value != null)
                        return value;
                }
                value = this.OnInternalFindObjectDeep(nOid);

                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            #region Logging
            return InternalFindServerObject((long)nServerObjectId);
            #endregion
        }
        /// <summary>
        /// Compares the coupler OIDs rather than the cached objects, so a reference can match
        /// without having been resolved first; it is resolved only when it matches. The flux
        /// material is checked before the dip plate type.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                if (_fieldFluxMaterialId.IsLoaded && _fieldFluxMaterialId.OID == nServerObjectId)
                {
                    if (_fieldFluxMaterial == null)
                    {
                        _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId,_fieldFluxMaterial.ObjectType);
                    return _fieldFluxMaterial;
                }
                if (_fieldDipPlateTypeId.IsLoaded && _fieldDipPlateTypeId.OID == nServerObjectId)
                {
                    if (_fieldDipPlateType == null)
                    {
                        _fieldDipPlateType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<DipPlateType>(SessionInstance, _fieldDipPlateTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId,_fieldDipPlateType.ObjectType);
                    return _fieldDipPlateType;
                }
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are recorded one level deeper than the level passed in. For example, a
                // call with 0 adds the material at level 1 and passes 1 on, so the material's own
                // children are added at level 2.
                nHierarchyLevel++;
                // With bOnlyIncludeLoaded true nothing is resolved, so only references already
                // cached are visited.
                if (!bOnlyIncludeLoaded && _fieldFluxMaterial == null && _fieldFluxMaterialId.IsLoaded)
                {
                    _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
                }
                if (_fieldFluxMaterial != null && _fieldFluxMaterial.IsServerObject)
                {
                    // The ContainsKey check keeps Dictionary.Add from throwing when the same
                    // server object is reached twice, and keeps the level of the first visit. The
                    // recursion below still runs for an object that was already present.
                    if (!dictServerObjects.ContainsKey(_fieldFluxMaterial))
                        dictServerObjects.Add((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase) _fieldFluxMaterial, nHierarchyLevel);
                    ((InternalIObject)_fieldFluxMaterial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (!bOnlyIncludeLoaded && _fieldDipPlateType == null && _fieldDipPlateTypeId.IsLoaded)
                {
                    _fieldDipPlateType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<DipPlateType>(SessionInstance, _fieldDipPlateTypeId);
                }
                if (_fieldDipPlateType != null && _fieldDipPlateType.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldDipPlateType))
                        dictServerObjects.Add((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase) _fieldDipPlateType, nHierarchyLevel);
                    ((InternalIObject)_fieldDipPlateType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the incremented level, the same level the references were
                // recorded at.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This proxy adds itself before the hook adds any further sub objects, so it comes
                // before them in the list.
                childObjects.Add(this);
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            #region Logging
            return InternalIsReferencedInHierarchy((long)nOid);
            #endregion
        }
        /// <summary>
        /// Checks this OID, then each cached reference and its hierarchy, then the hook. Unlike the
        /// deep find it never resolves couplers, so a reference that has not been resolved yet is
        /// not searched.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldFluxMaterial != null)
                {
                    if (_fieldFluxMaterial.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldFluxMaterial).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldDipPlateType != null)
                {
                    if (_fieldDipPlateType.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldDipPlateType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipFluxDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
        #endregion
    }
}
