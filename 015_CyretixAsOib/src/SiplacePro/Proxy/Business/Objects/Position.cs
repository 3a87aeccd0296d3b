/*
 * Keeps a client-side copy of one remote position record: a handedness, an X/Y/Z offset and a
 * rotation angle held by a service reached through a per-session channel. The public constructors
 * ask the service to create the record, and the internal ones rebuild it from an existing data
 * contract or a create notification under a parent object. LoadData copies server data into the
 * private fields and registers the object in the session's object cache. Property setters send the
 * new value to the service first, then log the old value with RollbackManager, then update the
 * field, so IUndo.Undo and ProcessUpdateNotification can later overwrite the fields locally.
 * Server calls share one pattern: a TransactionScope, a lock on LockObject, and a retry loop
 * driven by the session's MaxNumberOfRetryAttempts and IsServiceAlive flag.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Class, interface, struct, enum and delegate declarations

    /// <summary>
    /// Position A position defines a three dimensional point and an angle.
    /// </summary>
    [Serializable]
    public sealed class Position : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        #region Constructors

        /// <summary>
        /// Constructor that creates the object with initial data.
        /// IMPORTANT: This constructor only works when connecting to one SPI adapter. Please use <see cref="Position(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/> if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Position(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Position(ProxyBizTypes.Handedness? objHandCoordSys, double? dX, double? dY, double? dZ, double? dAngle)
            : base()
        {
            // The runtime context scope is disposed at the end of the constructor, so every log
            // line written during creation, including those from the retry helper, carries this
            // context name.
            using (new Log4NetRuntimeContextScope("Position"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position((DataContractBizTypes.Handedness)(int)objHandCoordSys,dX,dY,dZ,dAngle)");

                // The scope is opened before the lock and committed only after the retry loop has
                // finished. If the generic catch below rethrows, the using block disposes the
                // scope without Commit having been called.
                using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                {
                    // The counter is passed by reference to ReliableChannelHelper, which decides
                    // how far each failure or liveness check advances it. The loop ends either at
                    // break after a successful call or when the counter reaches the session's
                    // MaxNumberOfRetryAttempts.
                    int nRetryAttempts = 0;
                    // Holding LockObject serializes this server call with LoadData, the setters
                    // and the other channel calls on the same instance, because they all lock the
                    // same object.
                    lock (this.LockObject)
                    {
                        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is flagged as not alive and is not
                                // initializing, no service call is made. ForceCheckAlive receives
                                // the counter by reference, and continue re-tests the loop
                                // condition, so repeated failed checks also use up attempts.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                // Only parameters that carry a value are copied, and a null
                                // parameter leaves that member at whatever the new contract object
                                // holds. For example, dX = 5 and dY = null send X = 5 with Y
                                // untouched.
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position objData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position();
                                // The handedness travels as its integer value. LoadData casts it
                                // back to the enum on return.
                                if (objHandCoordSys.HasValue) objData.HandCoordSys_Int = (int)objHandCoordSys.Value;
                                if (dX.HasValue) objData.X = dX.Value;
                                if (dY.HasValue) objData.Y = dY.Value;
                                if (dZ.HasValue) objData.Z = dZ.Value;
                                if (dAngle.HasValue) objData.Angle = dAngle.Value;
                                // The service returns the created record. LoadData then takes its
                                // OID, registers it in the object cache and copies every field, so
                                // local state reflects what the server stored, not the arguments
                                // passed in.
                                this.LoadData(this.GetChannel().CreateWithInitialData(objData));
                                // The session is marked alive only after a successful round trip,
                                // so later calls on any object of this session skip the
                                // ForceCheckAlive branch.
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException exCom)
                            {
                                // Communication failures are not rethrown here. The helper updates
                                // the counter and the session state, and the while condition
                                // decides whether another attempt is made.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                            }
                            catch (SocketException exSock)
                            {
                                // Socket errors go through the same helper path as communication
                                // errors, so both count toward the same retry limit.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception ends the loop immediately with no retry: it
                                // is logged at error level and rethrown with its original stack.
                                Logger.DoLog(
                                    "Position(ProxyBizTypes.Handedness? objHandCoordSys,double? dX,double? dY,double? dZ,double? dAngle): Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw; // DR_011
                            }
                        }
                    }
                    // Commit runs after the lock is released, so the transaction closes without
                    // holding this object's lock.
                    TransSco.Commit();
                }
            }
        }

        /// <summary>
        /// Constructor that creates the object with initial data.
        /// </summary>
        /// <param name="session">Session object for object.</param>
        public Position(ProxyBizTypes.Handedness? objHandCoordSys, double? dX, double? dY, double? dZ, double? dAngle, Session session)
            : base(session)
        {
            // Follows the same sequence as the obsolete constructor above. Because base(session)
            // binds the instance to the given session, SessionInstance, the channel from
            // GetChannel, the retry limit and the liveness flags all come from that session.
            using (new Log4NetRuntimeContextScope("Position"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position((DataContractBizTypes.Handedness)(int)objHandCoordSys,dX,dY,dZ,dAngle)");

                using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (this.LockObject)
                    {
                        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position objData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position();
                                if (objHandCoordSys.HasValue) objData.HandCoordSys_Int = (int)objHandCoordSys.Value;
                                if (dX.HasValue) objData.X = dX.Value;
                                if (dY.HasValue) objData.Y = dY.Value;
                                if (dZ.HasValue) objData.Z = dZ.Value;
                                if (dAngle.HasValue) objData.Angle = dAngle.Value;
                                // GetChannel is resolved for this instance's session, so the
                                // record is created on that session's service.
                                this.LoadData(this.GetChannel().CreateWithInitialData(objData));
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException exCom)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                            }
                            catch (SocketException exSock)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "Position(ProxyBizTypes.Handedness? objHandCoordSys,double? dX,double? dY,double? dZ,double? dAngle, ProxyArch.Session session): Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw; // DR_011
                            }
                        }
                    }
                    TransSco.Commit();
                }
            }
        }

        /// <summary>
        /// Property that returns the angle in degrees" Attribute.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0.0)]
        public double AngleDegrees
        {
            // Only Angle is stored. The getter scales it by Globals.RADTODEG on every read, so
            // this property always reflects the current Angle.
            get { return Globals.RADTODEG * this.Angle; }
            // Writing goes through the Angle setter after scaling by Globals.DEGTORAD. A degree
            // write therefore gets the same server call, rollback record, equality short-circuit
            // and transaction as a direct Angle write.
            set { this.Angle = value * Globals.DEGTORAD; }
        }

        #endregion

        #region Methods

        #region BusinessRuleChecks

        /// <summary>
        /// Runs after a committed Rotate. The rotation arguments are accepted for the check's
        /// signature, but the body only calls BusinessRuleReload.
        /// </summary>
        private void OnRotateBusinessRuleCheck(double dBeta, ref double pdPhi)
        {
            BusinessRuleReload();
        }
        /// <summary>
        /// Runs after a committed Translate. Only BusinessRuleReload is called; the offsets are not
        /// read.
        /// </summary>
        private void OnTranslateBusinessRuleCheck(double dX, double dY, double dZ)
        {
            BusinessRuleReload();
        }
        /// <summary>
        /// Runs after a committed Clear and, like the other checks, delegates entirely to
        /// BusinessRuleReload.
        /// </summary>
        private void OnClearBusinessRuleCheck()
        {
            BusinessRuleReload();
        }
        #endregion

        /// <summary>
        /// Called by the runtime once a deserialized object graph is complete. It rebinds this
        /// instance to a live session and restores its cache entry and parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is taken from Session.InitializingSessionForDeserialization, so a
            // deserialized Position attaches to whichever session is running the deserialization,
            // not one saved with it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are put back into the static non-server cache. This matches
            // LoadData, which also caches resource objects statically and later skips reloading
            // them.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session and cache registration are in
            // place.
            this.SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor. 
        /// IMPORTANT: This constructor only works when connecting to one SPI adapter. Please use <see cref="Position(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/> if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Position(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Position()
            : base()
        {
            // This default constructor calls Create without initial data, so every field ends up
            // with the value the server assigns. Unlike the data-taking constructors, it opens no
            // TransactionScope around the call.
            using (new Log4NetRuntimeContextScope("Position()"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position()");

                int nRetryAttempts = 0;
                lock(this.LockObject)
                {
                    while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The server-created record goes through LoadData just as in the other
                            // constructors, which sets the OID and caches this instance.
                            this.LoadData(this.GetChannel().Create());

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                        }
                        catch (SocketException exSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Position(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;// DR_011
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Constructor that creates a new object in the given session.
        /// </summary>
        public Position(ProxyArch.Session session)
            : base(session)
        {
            // This is the same flow as the default constructor, but base(session) binds it to the
            // given session, so the channel and retry settings come from that session.
            using (new Log4NetRuntimeContextScope("Position(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position()");

                int nRetryAttempts = 0;
                lock(this.LockObject)
                {
                    while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The record is created on the channel of the session passed in, not
                            // on a default one.
                            this.LoadData(this.GetChannel().Create());

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                        }
                        catch (SocketException exSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Position(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;// DR_011
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor that uses data to initialize object.
        /// </summary>
        internal Position(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position data,IObject parent, Session session)
            : base(session)
        {
            // This builds a proxy for a record that already exists on the server, without any
            // service call. Unlike the constructors below, it passes true as the second argument
            // to SetParent.
            this.SetParent(parent, true, true);
            // Loading runs before the sub-object cache registration, so the OID from the data
            // contract is already set when AddToServerObjectSubObjectCache runs.
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This variant also remembers the association id through which the parent reaches this
        /// position. OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal Position(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position data,IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is assigned after LoadData and before cache registration, so the cached
            // instance already carries its association id.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This builds a proxy from a server create notification. The base constructor receives the
        /// notification, and field values come only from an update embedded in it, not from a data
        /// contract.
        /// </summary>
        internal Position(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // The object type is set explicitly because no LoadData call runs here to set it.
            this.UpdateObjectType(ObjectType.Position);

            // A create notification may carry no update. In that case the fields keep their
            // initializers: handedness Right, and zero for the coordinates and angle.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The object is marked loaded even though no data contract was read, so a later
            // LoadData on a resource object returns early.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy with only a parent and an association id. No server data is read, the
        /// fields stay at their initial values, and the object still counts as loaded.
        /// </summary>
        internal Position(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.Position);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Loads the data from base data contract.
        /// </summary>
        /// <param name="data">Data object that has information to fill object.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as-cast yields null for any other contract type, and in that case the method
            // does nothing, so only Position contracts change this object.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position objData =
                data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position;

            if (objData != null)
            {
                this.LoadData(objData);
            }
        }

        /// <summary>
        /// Loads the data from the data contract.
        /// </summary>
        /// <param name="data">Data object that has information to fill object.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position data)
        {
            // Get around redundant loading 
            lock(this.LockObject)
            {
                // A resource object that has already loaded is never overwritten. Both Reload and
                // server-side re-loads leave its fields unchanged, while non-resource objects
                // reload every time.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                // The OID is read from data before anything else, so a null data argument fails
                // here, inside the lock.
                Logger.DoLog("Loading Position with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the rest of the load. It is set back to true only at
                // the end, so an exception part-way through leaves the object marked not loaded.
                this.IsLoaded = false;
                
                // safety check, only for very special usages, that was required for bug "not resolvable mappings"
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID that has an entry in SessionInstance.MapOids is replaced by
                    // its mapped value, and the caller's data contract is changed too. For
                    // example, a record arriving as -7 with MapOids[-7] = 1234 is stored and
                    // cached as 1234.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before both cache calls, so every one of
                // them sees the final, possibly remapped, value.
                this.SetOid(data.OID_Long);
                
                base.LoadData(data);

                // Every loaded Position is added to the newly-created non-server cache under its
                // OID, whether or not it is a resource object.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The integer goes straight into the enum with no range check, so a value outside
                // the named members is kept as it is.
                _fieldHandCoordSys = (ProxyBizTypes.Handedness)data.HandCoordSys_Int; // Enum Type
                _fieldX = data.X;
                _fieldY = data.Y;
                _fieldZ = data.Z;
                _fieldAngle = data.Angle;


                // Resource objects are also added to the static non-server cache. This is the
                // entry that OnDeserialization restores and the one behind the early return above.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                
                this.UpdateObjectType(ObjectType.Position);
                
                // The completion hook runs after all fields, the OID and the cache entries are
                // set, so it sees the fully loaded state.
                this.OnLoadDataComplete(data);

                this.IsLoaded = true;
                
            }
        }

        /// <summary>
        /// Reloads this object's data.
        /// </summary>
        public override void Reload()
        {
            // Refreshes the fields from the server by the object's OID, parent id and server
            // object id. This runs under the same lock and retry loop as creation, but without a
            // transaction.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position.Reload()");

                int nRetryAttempts = 0;
                lock(this.LockObject)
                {
                    while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The server is asked for the current record under these three ids.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position dataContractObject = this.GetChannel().Reload_Long (this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            // LoadData returns early for an already loaded resource object, so for
                            // those objects Reload makes the server call but leaves the fields as
                            // they were.
                            this.LoadData(dataContractObject);

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                        }
                        catch (SocketException exSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Position.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;// DR_011
                        }
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property for Handedness handCoordSys. Attribute
        /// The coordinate system that is referred to (Right Hand or Left Hand).
        /// </summary>
        [Documentation("The coordinate system that is refered to (Right Hand or Left Hand)")]
        [DefaultValue(ProxyBizTypes.Handedness.Right)]
        [Model(true)] // Export value to models
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.Handedness HandCoordSys
        {
            get 
            {
                return _fieldHandCoordSys; // Enum Type
            }
        
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.Handedness HandCoordSys"))
                {
                    // Setting the value the field already holds returns at once: no server call,
                    // no rollback entry and no transaction.
                    if (_fieldHandCoordSys.Equals(value)) return;

                    using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The server is updated before any local change. If the call
                                    // throws, the rollback entry and the field are left untouched.
                                    this.GetChannel().set_HandCoordSys_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                    // The old value is recorded against
                                    // PropertyId.Position_HandCoordSys before the field is
                                    // overwritten, so an undo can restore it.
                                    this.RollbackManager.Set(this._fieldHandCoordSys, PropertyId.Position_HandCoordSys, this);
                                    // The local field changes only after both the server update
                                    // and the rollback record have succeeded.
                                    this._fieldHandCoordSys = value; // Enum Type
                                    this.SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                                catch (CommunicationException exCom)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                                }
                                catch (SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Position:ProxyBizTypes.Handedness HandCoordSys: Got exception!", Logger.LogLevel.Error, ex);
                                    throw; // DR_011
                                }
                            }
                        }
                        // The commit is reached only when the loop exits without a rethrown
                        // exception.
                        TransSco.Commit();
                    }
                }
        
            }
        }

        /// <summary>
        /// Property for double x Attribute.
        /// 3-dim vector X (mm) from Source to Target coordinate-system.        
        /// </summary>
        [Documentation("3-dim vector X (mm) from Source to Target coordinate-system")]
        [DefaultValue(0)]
        [Model(true)] // Export value to models
        [PropertyStereoType(PropertyType.Primitive)]
        public double X
        {
            get 
            {
                return _fieldX;
            }
        
            set
            {
                using (new Log4NetRuntimeContextScope("set_double X"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Writing
                    // NaN over NaN, or -0.0 over 0, is therefore a no-op with no server call.
                    if (_fieldX.Equals(value)) return;

                    using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // X is sent to the server under this object's OID, parent id
                                    // and server object id. A failure here leaves _fieldX and the
                                    // rollback log unchanged.
                                    this.GetChannel().set_X_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                    // The previous X is logged under PropertyId.Position_X.
                                    // IUndo.Undo matches on the same id to put it back.
                                    this.RollbackManager.Set(this._fieldX, PropertyId.Position_X, this);
                                    this._fieldX = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                                catch (CommunicationException exCom)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                                }
                                catch (SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Position:double X: Got exception!", Logger.LogLevel.Error, ex);
                                    throw; // DR_011
                                }
                            }
                        }
                        // The scope commits only after the retry loop has left through break or by
                        // running out of attempts; a rethrown exception skips the commit.
                        TransSco.Commit();
                    }
                }
        
            }
        }

        /// <summary>
        /// Property for double y Attribute.
        /// 3-dim vector Y (mm) from Source to Target coordinate-system.        
        /// </summary>
        [Documentation("3-dim vector Y (mm) from Source to Target coordinate-system.")]
        [DefaultValue(0)]
        [Model(true)] // Export value to models
        [PropertyStereoType(PropertyType.Primitive)]
        public double Y
        {
            get 
            {
                return _fieldY;
            }
        
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Y"))
                {
                    // The same equality short-circuit as X applies, so writing an identical Y
                    // never reaches the server.
                    if (_fieldY.Equals(value)) return;

                    using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The server update comes first, and the local Y follows only
                                    // if it succeeds.
                                    this.GetChannel().set_Y_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                    // The old Y is saved under PropertyId.Position_Y before the
                                    // assignment below.
                                    this.RollbackManager.Set(this._fieldY, PropertyId.Position_Y, this);
                                    this._fieldY = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                                catch (CommunicationException exCom)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                                }
                                catch (SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Position:double Y: Got exception!", Logger.LogLevel.Error, ex);
                                    throw; // DR_011
                                }
                            }
                        }
                        TransSco.Commit();
                    }
                }
        
            }
        }

        /// <summary>
        /// Property for double z Attribute.
        /// 3-dim vector Z (mm) from Source to Target coordinate-system.        
        /// </summary>
        [Documentation("3-dim vector Z (mm) from Source to Target coordinate-system")]
        [DefaultValue(0)]
        [Model(true)] // Export value to models
        [PropertyStereoType(PropertyType.Primitive)]
        public double Z
        {
            get 
            {
                return _fieldZ;
            }
        
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Z"))
                {
                    // Writing the Z value already stored returns without opening a transaction.
                    if (_fieldZ.Equals(value)) return;

                    using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Z is sent to the service before the rollback entry and the
                                    // field update below.
                                    this.GetChannel().set_Z_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                    // The previous Z is kept under PropertyId.Position_Z, and
                                    // Undo's matching case restores it.
                                    this.RollbackManager.Set(this._fieldZ, PropertyId.Position_Z, this);
                                    this._fieldZ = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                                catch (CommunicationException exCom)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                                }
                                catch (SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Position:double Z: Got exception!", Logger.LogLevel.Error, ex);
                                    throw; // DR_011
                                }
                            }
                        }
                        TransSco.Commit();
                    }
                }
        
            }
        }

        /// <summary>
        /// Property for double angle Attribute.
        /// Angle [rad] around the z-axis.        
        /// </summary>
        [Documentation("Rotation angle (rad) around Z-axis")]
        [DefaultValue(0)]
        [Model(true)] // Export value to models
        [PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get 
            {
                return _fieldAngle;
            }
        
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Angle"))
                {
                    // AngleDegrees writes also end up here, so a degree value whose radian
                    // equivalent equals the current angle is likewise skipped.
                    if (_fieldAngle.Equals(value)) return;

                    using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The angle goes to the service in the same unit it is stored
                                    // in locally.
                                    this.GetChannel().set_Angle_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                    // The old angle is logged under PropertyId.Position_Angle for
                                    // Undo.
                                    this.RollbackManager.Set(this._fieldAngle, PropertyId.Position_Angle, this);
                                    this._fieldAngle = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                                catch (CommunicationException exCom)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                                }
                                catch (SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Position:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                    throw; // DR_011
                                }
                            }
                        }
                        TransSco.Commit();
                    }
                }
        
            }
        }        
    
        #endregion

        #region Methods

        /// <summary>
        /// Rotation of the position
        /// Coordinates will be unchanged, only the angle will be modified.
        /// </summary>
        /// <param name="dBeta">Rotation angle (rad)</param>
        /// <param name="pdPhi">Accepted rotation angle (rad)</param>
        public void Rotate(double dBeta, out double pdPhi)
        {
            // Rotation is computed on the server. The accepted angle comes back through the out
            // parameter, and the local fields are not changed by this method.
            using (new Log4NetRuntimeContextScope("Rotate_Long"))
            {
                try
                {
                    // given params
                    double f1 = (double)(dBeta);

                    // return params
                    double f2 = 0; 

                    // initialize out and inout variables
                    pdPhi = 0; 

                    // pdPhi was set to 0 above so the out parameter is assigned on every path. The
                    // retry loop here catches only communication and socket errors; any other
                    // exception goes to the outer catch, which logs it and rethrows, and the
                    // transaction is then disposed without a commit.
                    using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // f1 carries the requested angle dBeta, and the server returns
                                    // the angle it accepted in f2.
                                    this.GetChannel().Rotate_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, f1, out f2);
                                    this.SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                                catch (CommunicationException exCom)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                                }
                                catch (SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                                }
                            }
                            // The returned angle is copied out once the loop has finished, while
                            // the lock is still held. If no call succeeded, pdPhi keeps the
                            // initial 0.
                            pdPhi = (double)(f2);
                        }
                        TransSco.Commit();
                    }
                    // The business rule check runs only after the transaction has committed, and
                    // it receives pdPhi by reference.
                    OnRotateBusinessRuleCheck(dBeta, ref pdPhi);
                     return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Position.Rotate(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;// DR_011
                }
            }
        }

        /// <summary>
        /// Translation by vector.
        /// Will be also added to an angle, if there is an angle.
        /// </summary>
        /// <param name="dX">Move in X (mm)</param>
        /// <param name="dY">Move in Y (mm)</param>
        /// <param name="dZ">Move in Z (mm)</param>
        public void Translate(double dX, double dY, double dZ)
        {
            // Translation is performed by the server. The local X, Y and Z fields are not updated
            // in this method.
            using (new Log4NetRuntimeContextScope("Translate_Long"))
            {
                try
                {
                    // given params
                    double f1 = (double)(dX);
                    double f2 = (double)(dY);
                    double f3 = (double)(dZ);

                    using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The three offsets are sent in the order X, Y, Z. As in
                                    // Rotate, errors other than communication and socket errors
                                    // leave the loop and reach the outer catch.
                                    this.GetChannel().Translate_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, f1, f2, f3);
                                    this.SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                                catch (CommunicationException exCom)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                                }
                                catch (SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                                }
                            }
                        }
                        TransSco.Commit();
                    }
                    // The rule check follows a successful commit. An exception thrown inside it is
                    // also logged and rethrown by the catch below.
                    OnTranslateBusinessRuleCheck(dX, dY, dZ);
                     return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Position.Translate(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;// DR_011
                }
            }
        }

        /// <summary>
        /// Sends this object's stored association id to the service after the association changes,
        /// using the same lock and retry loop as the other calls but with no transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position.OnUpdatedAssociation()");

                int nRetryAttempts = 0;
                lock(this.LockObject)
                {
                    while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The association id enum is sent as its integer value.
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                        }
                        catch (SocketException exSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Position.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;// DR_011
                        }
                    }
                }
            }
        }

        #endregion

        #region Fields

        #region IProxy Members

        /// <summary>
        /// Creates a properly configured channel for this object.
        /// </summary>
        /// <returns>A properly configured ChannelFactory Service interface that can be used to communicate with the server.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPosition GetChannel()
        {
            // Looks up the service channel for this instance's session under the key IPosition, so
            // every server call made by this object goes to its own session.
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPosition)SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPosition>("IPosition", this.SessionInstance);
        }

        /// <summary>
        /// The explicit IProxy implementation returns the same typed channel, exposed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion IProxy Members
        #endregion

        #region Methods

        /// <summary>
        /// Create notifications for this object are passed to OnCustomProcessCreateNotification,
        /// and nothing else is done with them here.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            var aid = (AssociationId)notificationCreate.AID_Int;

            this.OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// Whether a deleted sub-object is handled is decided entirely by
        /// OnCustomProcessDeleteSubObjectNotification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid)
        {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet names one property. Its incoming version and new value go to
            // SetVersionAndUpdate with a reference to the matching field, so server pushes change
            // the fields directly, without a server call or a rollback entry.
            foreach (var notificationUpdatePacket in notificationUpdate.Packets)
            {
                PropertyId propertyId = (PropertyId)notificationUpdatePacket.PropertyId_Int;

                int nIncomingVersion = notificationUpdatePacket.Version;

                switch (propertyId)
                {
                    case PropertyId.Position_HandCoordSys:
                        // NewValue is unboxed straight into the field type, so it must arrive
                        // boxed as a matching type. For example, a boxed float for X would throw
                        // InvalidCastException.
                        this.SetVersionAndUpdate(PropertyId.Position_HandCoordSys, nIncomingVersion, ref _fieldHandCoordSys, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Handedness)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Position_X:
                        this.SetVersionAndUpdate(PropertyId.Position_X, nIncomingVersion, ref _fieldX, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Position_Y:
                        this.SetVersionAndUpdate(PropertyId.Position_Y, nIncomingVersion, ref _fieldY, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Position_Z:
                        this.SetVersionAndUpdate(PropertyId.Position_Z, nIncomingVersion, ref _fieldZ, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Position_Angle:
                        this.SetVersionAndUpdate(PropertyId.Position_Angle, nIncomingVersion, ref _fieldAngle, (double)notificationUpdatePacket.NewValue);
                        break;

                    default:
                        // Property ids that this class does not own are passed to
                        // OnCustomProcessUpdateNotification, so packets for other properties are
                        // not dropped silently.
                        this.OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// This method returns the parent object by the given OID if it is anywhere in the hierarchy from here. 
        /// Please do not override this method, override OnInternalFindObject(...) instead.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to long and handled by the long overload, so both overloads
            // behave the same.
            return this.FindObject((long)nOid);
        }
        
        /// <summary>
        /// This method returns the parent object by the given OID if it is anywhere in the hierarchy from here. 
        /// Please do not override this method, override OnInternalFindObject(...) instead.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            
            // obj starts as null, so when the search throws, the finally block logs "did not find"
            // before the exception moves on.
            IObject obj = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position[{1}]:FindObject({0})", nOid, this.OID_Long);

            try
            {
                // InternalFindObject returns this instance when the OID matches and otherwise asks
                // OnInternalFindObject.
                obj = this.InternalFindObject(nOid); // allow wrapped objects to decide what's best

                return obj;
      
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
            finally
            {
                if (obj != null)
                {
                    // This runs in finally after a successful search, so the type of the object
                    // found is logged whether it is this Position or another one.
                    Logger.DoLog("Position[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("Position[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// This method returns the parent object by the given OID if it is anywhere in the hierarchy from here. It
        /// will try searching in all the way down the hierarchy if not found in the heirarchy above. 
        /// Please do not override this method, override OnInternalFindObjectDeep(...) instead.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Narrow OIDs go through the long overload.
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method returns the parent object by the given OID if it is anywhere in the hierarchy from here. It
        /// will try searching in all the way down the hierarchy if not found in the heirarchy above. 
        /// Please do not override this method, override OnInternalFindObjectDeep(...) instead.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject obj = null;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

                try
                {
                    // The deep search checks this instance's own OID first and then delegates to
                    // OnInternalFindObjectDeep.
                    obj = this.InternalFindObjectDeep(nOid); // allow wrapped objects to decide what's best

                    return obj;

                }
                catch (Exception ex)
                {
                    Logger.DoLog("Position.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;// DR_011
                }
                finally
                {
                    if (obj != null)
                    {
                        Logger.DoLog("Position[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("Position[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the child server objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">Hierarchy level used for multi-level search.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before the try block because the finally block below reads
                // dictServerObjects.Count.
                if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

                try
                {
                    // The hierarchy level passed on is incremented inside
                    // InternalGetChildServerObjects, not here.
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Position.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;// DR_011
                }
                finally
                {
                    // The count logged covers everything now in the dictionary, including entries
                    // the caller added before this call.
                    Logger.DoLog("Position[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Collects the child sub objects of this object.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list is checked before use because InternalGetChildSubObjects adds to it
            // directly.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
        }

        /// <summary>
        /// This method is useful when getting objects from session context using their oid. 
        /// All objects referred to one server object (such as machine) will be fetch using one
        /// service call.
        /// Please do not override this method, override OnInternalFindServerObject(...) instead.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The int id is widened and passed to the long overload.
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is useful when getting objects from session context using their oid. 
        /// All objects referred to one server object (such as machine) will be fetch using one
        /// service call.
        /// Please do not override this method, override OnInternalFindServerObject(...) instead.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            
            IObject obj = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);

            try
            {
                // This search has no check against this instance's own id; the answer comes
                // entirely from OnInternalFindServerObject.
                obj = this.InternalFindServerObject(nServerObjectId); // allow wrapped objects to decide what's best


                return obj;

      
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("Position[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("Position[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// This method checks if the specified object is present in the hierarchy below. 
        /// It also checks in associations and sub-objects.
        /// Please do not override this method, override OnInternalIsReferencedInHierarchy(...) instead.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method checks if the specified object is present in the hierarchy below. 
        /// It also checks in associations and sub-objects.
        /// Please do not override this method, override OnInternalIsReferencedInHierarchy(...) instead.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // bResult starts as false, so if the search throws, the finally block logs false.
                bool bResult = false;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Position[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

                try
                {
                    // The result is true at once when nOid is this instance's own OID. Otherwise
                    // OnInternalIsReferencedInHierarchy decides.
                    bResult = this.InternalIsReferencedInHierarchy(nOid);
                    return bResult;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Position.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;// DR_011
                }
                finally
                {
                    Logger.DoLog("Position[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);
                }
            }
        }

        #endregion Methods

        #region IUndo Members

        /// <summary>
        /// Only the first entry of the operation is used. Its property id picks the field, which is
        /// overwritten with the stored value locally, without any server call.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // operation[0] is the single property restored per call; any further entries in the
            // operation are not read by this method.
            UndoProperty Next = operation[0];
            PropertyId Id = Next.Id;
            object ObjOriginalValue = Next.Value;

            switch (Id)
            {
                case PropertyId.Position_HandCoordSys:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldHandCoordSys.ToString() + "] Orig Value = [" + ((ObjOriginalValue != null) ? ObjOriginalValue.ToString() : null) + "].", "Undo"); //DR_011
                        object ObjCurrentValue = _fieldHandCoordSys;
                        // The stored value is unboxed into the enum, so it must be the boxed
                        // handedness that the setter gave to RollbackManager.Set.
                        _fieldHandCoordSys = (ProxyBizTypes.Handedness)ObjOriginalValue; // Enum Type
                        ObjOriginalValue = ObjCurrentValue;

                        return;
                    }
                case PropertyId.Position_X:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldX.ToString() + "] Orig Value = [" + ((ObjOriginalValue != null) ? ObjOriginalValue.ToString() : null) + "].", "Undo"); //DR_011
                        object ObjCurrentValue = _fieldX;
                        // The stored object must be a boxed double, as the X setter logged it. Any
                        // other boxed type would throw InvalidCastException here.
                        _fieldX = (double)ObjOriginalValue;
                        ObjOriginalValue = ObjCurrentValue;

                        return;
                    }
                case PropertyId.Position_Y:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldY.ToString() + "] Orig Value = [" + ((ObjOriginalValue != null) ? ObjOriginalValue.ToString() : null) + "].", "Undo"); //DR_011
                        object ObjCurrentValue = _fieldY;
                        // Y is restored from the boxed double that the Y setter logged.
                        _fieldY = (double)ObjOriginalValue;
                        ObjOriginalValue = ObjCurrentValue;

                        return;
                    }
                case PropertyId.Position_Z:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldZ.ToString() + "] Orig Value = [" + ((ObjOriginalValue != null) ? ObjOriginalValue.ToString() : null) + "].", "Undo"); //DR_011
                        object ObjCurrentValue = _fieldZ;
                        // Z is set back to its logged value without notifying the server.
                        _fieldZ = (double)ObjOriginalValue;
                        ObjOriginalValue = ObjCurrentValue;

                        return;
                    }
                case PropertyId.Position_Angle:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + ((ObjOriginalValue != null) ? ObjOriginalValue.ToString() : null) + "].", "Undo"); //DR_011
                        object ObjCurrentValue = _fieldAngle;
                        // The angle is restored in the same unit it is stored in, so AngleDegrees
                        // reflects the restored value at once.
                        _fieldAngle = (double)ObjOriginalValue;
                        ObjOriginalValue = ObjCurrentValue;

                        return;
                    }

                default:
                    // Property ids this class does not own go to OnCustomUndo.
                    ObjOriginalValue = this.OnCustomUndo(Id, ObjOriginalValue); break;
            }
        }

        #endregion

        #region Internal methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // The int overload only widens the value and delegates.
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// The search ends here when the OID is this instance's own. Otherwise OnInternalFindObject
        /// decides, and its result, possibly null, is returned unchanged.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
              
                // initial evaluation if the hierarchy search is concluded
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObject(nOid); // allow wrapped objects to decide what's best
             
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// The deep variant uses the same self-match rule before handing the search to
        /// OnInternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
              
                // initial evaluation if the hierarchy search is concluded
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid); // allow wrapped objects to decide what's best
             
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// No local match is tried. The server-object search is fully delegated to
        /// OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return this.OnInternalFindServerObject(nServerObjectId); // allow wrapped objects to decide what's best
             
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before delegating, so the hook sees the caller's level plus
                // one; a call with level 0 reaches OnInternalGetChildServerObjects with 1.
                nHierarchyLevel++;

                // perform search delegation
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This instance is added before the hook runs, so the resulting list always
                // contains the Position itself, followed by anything OnInternalGetChildSubObjects
                // adds.
                childObjects.Add(this);

                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// A matching OID counts as referenced without consulting the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // initial evaluation if the hierarchy search is concluded
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid); // allow wrapped objects to decide what's best
             
            }
            catch (Exception ex)
            {
                Logger.DoLog("Position.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;// DR_011
            }
        }

        #endregion
        
        #region Error handling

        /// <summary>
        /// Clear
        /// Deletes a Position-Instance.
        /// </summary>
        public void Clear()
        {
            // Clear asks the service to delete this record and then runs the clear business rule
            // check. The local proxy fields and cache entries are not touched here.
            using (new Log4NetRuntimeContextScope("Clear_Long"))
            {
                try
                {
                    using (TransactionScope TransSco = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The record is addressed by the same OID, parent id and
                                    // server object id as every other call. Errors other than
                                    // communication and socket errors leave the loop and are
                                    // rethrown by the outer catch.
                                    this.GetChannel().Clear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                                catch (CommunicationException exCom)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCom, this.SessionInstance);
                                }
                                catch (SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSock, this.SessionInstance);
                                }
                            }
                        }
                        TransSco.Commit();
                    }
                    // The rule check runs only after the delete has been committed.
                    OnClearBusinessRuleCheck();
                     return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Position.Clear(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;// DR_011
                }
            }
        }

        #endregion Error handling


        /// <summary>
        /// Attribute Object Model Persistency code for HandCoordSys Value: 
        /// </summary>
        private ProxyBizTypes.Handedness _fieldHandCoordSys = ProxyBizTypes.Handedness.Right;

        /// <summary>
        /// Attribute Object Model Persistency code for X Value: 
        /// 3-dim vector X (mm) from Source to Target coordinate system.
        /// </summary>
        private double _fieldX = 0;

        /// <summary>
        /// Attribute Object Model Persistency code for Y Value: 
        /// 3-dim vector Y (mm) from Source to Target coordinate system.
        /// </summary>
        private double _fieldY = 0;

        /// <summary>
        /// Attribute Object Model Persistency code for Z Value: 
        /// 3-dim vector Z (mm) from Source to Target coordinate system.
        /// </summary>
        private double _fieldZ = 0;

        /// <summary>
        /// Attribute Object Model Persistency code for Angle Value: 
        /// Rotation angle (rad)
        /// </summary>
        private double _fieldAngle = 0;

    }// Position

    #endregion Class, interface, struct, enum and delegate declarations
}// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
