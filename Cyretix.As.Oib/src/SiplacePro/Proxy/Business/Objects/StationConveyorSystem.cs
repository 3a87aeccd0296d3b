/*
 * Client-side proxy for one station conveyor system. It keeps local copies of three enum settings,
 * two speeds and three object references, and sends every change to a remote service channel that
 * the session supplies on each call. Every remote operation uses the same loop: take the instance
 * lock, retry while the session's attempt limit allows, probe the service when it is flagged dead,
 * otherwise make the call, mark the service alive and break. Setters call the service first, then
 * record the old value with the RollbackManager, then update the field, and IUndo.Undo can later
 * swap that recorded value back in. LoadData and the notification handlers refresh the fields from
 * server data, and references are held as an OID in a Coupler plus a lazily resolved object. The
 * Find and GetChild methods walk only the references already resolved in memory, then hand over to
 * the OnInternal methods.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using AA = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using AB = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using AD = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ADA = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using ADANO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using AT = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ATYPES = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using AV = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using AX = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using AY = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using AVR = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using PTYPES = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Serializable and an IDeserializationCallback, so after deserialization the object reattaches
    /// itself to a session and to the caches through OnDeserialization. As IUndo it lets rollback
    /// swap recorded values back into its fields, and as IProxy it exposes its service channel.
    /// </summary>
    [Serializable]
    public sealed class StationConveyorSystem
        : AY.NonServerObjectBase,
        AX.IProxy,
        AX.IUndo,
        System.Runtime.Serialization.IDeserializationCallback
    {
        /// <summary>
        /// Creates the object on the server from the given initial values and then loads what the
        /// server returns. No session is passed to the base constructor here; the overload that
        /// takes an AV.Session passes one. Any null argument is left out of the creation contract
        /// rather than sent.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationConveyorSystem(
            System.Nullable<AT.FixedConveyorRailOrientation> objFixedRailOrientation
            , System.Nullable<AT.ConveyorWideness> objConveyorWideness
            , System.Nullable<AT.ConveyorMode> objConveyorMode
            , AB.ConveyorExtension objInputConveyorExtension
            , AB.ConveyorExtension objOutputConveyorExtension
            , System.Nullable<double> dInputConveyorSpeed
            , System.Nullable<double> dOutputConveyorSpeed
            , AB.StaticStationConveyorSystem objStaticStationConveyorSystem)
        {
            using (new Log4NetRuntimeContextScope("StationConveyorSystem"))
            {
                if (Logger.IsDebugEnabled) {Logger.DoLog("Starting StationConveyorSystem((DataContractBizTypes.FixedConveyorRailOrientation)(int)objFixedRailOrientation,(DataContractBizTypes.ConveyorWideness)(int)objConveyorWideness,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,objInputConveyorExtension==null?0:objInputConveyorExtension.OID,objOutputConveyorExtension==null?0:objOutputConveyorExtension.OID,dInputConveyorSpeed,dOutputConveyorSpeed,objStaticStationConveyorSystem==null?0:objStaticStationConveyorSystem.OID)", new object[]{});}

                // The transaction scope encloses the whole retry loop. Commit at the end runs only
                // when the loop finishes without an exception; otherwise the using block disposes
                // the scope without committing.
                using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                {
                    // nTrial bounds the retries. Nothing in this file increments it directly: it
                    // changes only through the ref parameters of
                    // ReliableChannelHelper.ForceCheckAlive and HandleCommunicationError.
                    int nTrial = 0;
                    // Holding LockObject for the whole loop stops another thread from running any
                    // other locked operation on this instance (a setter, a reference getter,
                    // Reload or LoadData) while the creation call and the load are in progress.
                    lock(this.LockObject)
                    {
                        // The loop ends in one of three ways: a break after a successful call, an
                        // exception that escapes, or nTrial reaching MaxNumberOfRetryAttempts. In
                        // the third case execution simply continues after the loop.
                        while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session has flagged the service as dead and is not
                                // initializing, this pass only probes the service and then loops
                                // again. While the session is initializing, the call is attempted
                                // even if IsServiceAlive is false.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    // ForceCheckAlive receives nTrial by ref, so a probe can move
                                    // the attempt count. The alive flag is tested again on the
                                    // next pass.
                                    AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                }
                                else
                                {
                                    // The creation contract is filled only from arguments that
                                    // carry a value. A null nullable or a null reference leaves
                                    // that contract member at the value a new contract object
                                    // starts with.
                                    AD.StationConveyorSystem creationData = new AD.StationConveyorSystem();
                                    if (objFixedRailOrientation.HasValue)
                                    {
                                        // Enum values cross the service boundary as their integer
                                        // values; LoadData casts them back to the enums.
                                        creationData.FixedRailOrientation_Int = (int)objFixedRailOrientation.Value;
                                    }
                                    if (objConveyorWideness.HasValue)
                                    {
                                        creationData.ConveyorWideness_Int = (int)objConveyorWideness.Value;
                                    }
                                    if (objConveyorMode.HasValue)
                                    {
                                        creationData.ConveyorMode_Int = (int)objConveyorMode.Value;
                                    }
                                    if (objInputConveyorExtension != null)
                                    {
                                        // References are sent only as the referenced object's
                                        // OID_Long. The proxy object itself is not part of the
                                        // contract.
                                        creationData.InputConveyorExtension_Long = objInputConveyorExtension.OID_Long;
                                    }
                                    if (objOutputConveyorExtension != null)
                                    {
                                        creationData.OutputConveyorExtension_Long = objOutputConveyorExtension.OID_Long;
                                    }
                                    // Speeds are copied unchanged; this constructor does no range
                                    // check of its own.
                                    if (dInputConveyorSpeed.HasValue)
                                    {
                                        creationData.InputConveyorSpeed = dInputConveyorSpeed.Value;
                                    }
                                    if (dOutputConveyorSpeed.HasValue)
                                    {
                                        creationData.OutputConveyorSpeed = dOutputConveyorSpeed.Value;
                                    }
                                    if (objStaticStationConveyorSystem != null)
                                    {
                                        creationData.StaticStationConveyorSystem_Long = objStaticStationConveyorSystem.OID_Long;
                                    }
                                    // The service creates the object and returns its data
                                    // contract, and LoadData turns that into this instance's OID
                                    // and fields. LoadData takes LockObject again; Monitor locks
                                    // are re-entrant, so the same thread does not block.
                                    LoadData(this.GetChannel().CreateWithInitialData(creationData));
                                    // Reaching this line means the call succeeded, so the
                                    // session's alive flag is set before the loop is left.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication and socket failures are the only errors that get
                                // retried. The helper receives nTrial by ref and so controls how
                                // many passes remain.
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                // Any other exception ends the loop at once. It is logged with its
                                // stack and rethrown unchanged, which also skips Commit.
                                Logger.DoLog("StationConveyorSystem(ProxyBizTypes.FixedConveyorRailOrientation? objFixedRailOrientation,ProxyBizTypes.ConveyorWideness? objConveyorWideness,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBiz.ConveyorExtension objInputConveyorExtension,ProxyBiz.ConveyorExtension objOutputConveyorExtension,double? dInputConveyorSpeed,double? dOutputConveyorSpeed,ProxyBiz.StaticStationConveyorSystem objStaticStationConveyorSystem): Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    objTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Session-aware counterpart of the session-less creation constructor. The given session
        /// goes to base(session), and the body matches the session-less one step for step apart
        /// from the log text.
        /// </summary>
        public StationConveyorSystem(
            System.Nullable<AT.FixedConveyorRailOrientation> objFixedRailOrientation, 
            System.Nullable<AT.ConveyorWideness> objConveyorWideness,
            System.Nullable<AT.ConveyorMode> objConveyorMode, 
            AB.ConveyorExtension objInputConveyorExtension, 
            AB.ConveyorExtension objOutputConveyorExtension, 
            System.Nullable<double> dInputConveyorSpeed,
            System.Nullable<double> dOutputConveyorSpeed, 
            AB.StaticStationConveyorSystem objStaticStationConveyorSystem, 
            AV.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("StationConveyorSystem"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorSystem((DataContractBizTypes.FixedConveyorRailOrientation)(int)objFixedRailOrientation,(DataContractBizTypes.ConveyorWideness)(int)objConveyorWideness,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,objInputConveyorExtension==null?0:objInputConveyorExtension.OID,objOutputConveyorExtension==null?0:objOutputConveyorExtension.OID,dInputConveyorSpeed,dOutputConveyorSpeed,objStaticStationConveyorSystem==null?0:objStaticStationConveyorSystem.OID)", new object[] { }); }

                // base(session) has already run when this line executes. The SessionInstance whose
                // retry limit and alive flag steer the loop below is therefore read after the base
                // constructor has handled the session.
                using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                {
                    int nTrial = 0;
                    lock (this.LockObject)
                    {
                        while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                }
                                else
                                {
                                    AD.StationConveyorSystem creationData = new AD.StationConveyorSystem();
                                    if (objFixedRailOrientation.HasValue)
                                    {
                                        creationData.FixedRailOrientation_Int = (int)objFixedRailOrientation.Value;
                                    }
                                    if (objConveyorWideness.HasValue)
                                    {
                                        creationData.ConveyorWideness_Int = (int)objConveyorWideness.Value;
                                    }
                                    if (objConveyorMode.HasValue)
                                    {
                                        creationData.ConveyorMode_Int = (int)objConveyorMode.Value;
                                    }
                                    if (objInputConveyorExtension != null)
                                    {
                                        creationData.InputConveyorExtension_Long = objInputConveyorExtension.OID_Long;
                                    }
                                    if (objOutputConveyorExtension != null)
                                    {
                                        creationData.OutputConveyorExtension_Long = objOutputConveyorExtension.OID_Long;
                                    }
                                    if (dInputConveyorSpeed.HasValue)
                                    {
                                        creationData.InputConveyorSpeed = dInputConveyorSpeed.Value;
                                    }
                                    if (dOutputConveyorSpeed.HasValue)
                                    {
                                        creationData.OutputConveyorSpeed = dOutputConveyorSpeed.Value;
                                    }
                                    if (objStaticStationConveyorSystem != null)
                                    {
                                        creationData.StaticStationConveyorSystem_Long = objStaticStationConveyorSystem.OID_Long;
                                    }
                                    // The local fields are taken from the returned contract, not
                                    // from the constructor arguments, so any value the server
                                    // fills in or changes, the new OID included, is what this
                                    // object ends up holding.
                                    LoadData(this.GetChannel().CreateWithInitialData(creationData));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                // The rethrow keeps the original exception and stack trace. Commit
                                // below is skipped, and the using block disposes the scope.
                                Logger.DoLog("StationConveyorSystem(ProxyBizTypes.FixedConveyorRailOrientation? objFixedRailOrientation,ProxyBizTypes.ConveyorWideness? objConveyorWideness,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBiz.ConveyorExtension objInputConveyorExtension,ProxyBiz.ConveyorExtension objOutputConveyorExtension,double? dInputConveyorSpeed,double? dOutputConveyorSpeed,ProxyBiz.StaticStationConveyorSystem objStaticStationConveyorSystem, ProxyArch.Session session): Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    objTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Takes the same values with the static conveyor system moved to the front, and only
        /// forwards them to the session-less creation constructor. It adds no logic of its own.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationConveyorSystem(
            AB.StaticStationConveyorSystem objStaticStationConveyorSystem
            , System.Nullable<AT.FixedConveyorRailOrientation> objFixedRailOrientation
            , System.Nullable<AT.ConveyorWideness> objConveyorWideness
            , System.Nullable<AT.ConveyorMode> objConveyorMode
            , AB.ConveyorExtension objInputConveyorExtension
            , AB.ConveyorExtension objOutputConveyorExtension
            , System.Nullable<double> dInputConveyorSpeed
            , System.Nullable<double> dOutputConveyorSpeed)
            : this(objFixedRailOrientation
            , objConveyorWideness
            , objConveyorMode
            , objInputConveyorExtension
            , objOutputConveyorExtension
            , dInputConveyorSpeed
            , dOutputConveyorSpeed
            , objStaticStationConveyorSystem)
        {
        }

        /// <summary>
        /// Argument-reordering overload that forwards to the session-aware creation constructor,
        /// passing the session through unchanged.
        /// </summary>
        public StationConveyorSystem(
            AB.StaticStationConveyorSystem objStaticStationConveyorSystem,
            System.Nullable<AT.FixedConveyorRailOrientation> objFixedRailOrientation,
            System.Nullable<AT.ConveyorWideness> objConveyorWideness,
            System.Nullable<AT.ConveyorMode> objConveyorMode,
            AB.ConveyorExtension objInputConveyorExtension,
            AB.ConveyorExtension objOutputConveyorExtension,
            System.Nullable<double> dInputConveyorSpeed,
            System.Nullable<double> dOutputConveyorSpeed,
            AV.Session session)
            : this(objFixedRailOrientation
            , objConveyorWideness
            , objConveyorMode
            , objInputConveyorExtension
            , objOutputConveyorExtension
            , dInputConveyorSpeed
            , dOutputConveyorSpeed
            , objStaticStationConveyorSystem
            , session)
        {
        }


        /// <summary>
        /// Runs once the serializer has rebuilt the object graph. It attaches the object to the
        /// session reserved for deserialization, registers it as a static non-server object if it
        /// is a resource object, and then restores its parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(AV.Session.InitializingSessionForDeserialization);
            // The null check keeps the cache call from running when no session ended up attached.
            // Non-resource objects are never put into the static cache here.
            if (this._session != null && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            this.SetParentsAfterDeserialization();
        }


        /// <summary>
        /// Creates an object on the server from the service's defaults via Create() and loads the
        /// returned data. No session goes to the base constructor, and unlike the constructors that
        /// take initial values, no transaction scope wraps this call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationConveyorSystem()
        {
            using (new Log4NetRuntimeContextScope("StationConveyorSystem()"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorSystem()", new object[] { }); }

                int nTrial = 0;
                lock (this.LockObject)
                {
                    while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                            }
                            else
                            {
                                // Create takes no arguments. Every field therefore ends up as the
                                // returned contract's value, not the default declared on the
                                // field, unless the two happen to agree.
                                LoadData(this.GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("StationConveyorSystem(): Got exception!",
                                Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Session-aware version of the parameterless constructor. base(session) runs before this
        /// body, so whatever the base sets up from the session is in place before the first service
        /// call.
        /// </summary>
        public StationConveyorSystem(AV.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("StationConveyorSystem(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorSystem()", new object[] { }); }

                int nTrial = 0;
                lock (this.LockObject)
                {
                    while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                            }
                            else
                            {
                                // The declared defaults (Right, Position_230_0, Single, zero
                                // speeds, no references) are overwritten by whatever LoadData
                                // reads from the server's new object.
                                LoadData(this.GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("StationConveyorSystem(ProxyArch.Session session): Got exception!",
                                Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Wraps data that was already fetched from the server as a child of parent, with no
        /// service call. It is the only internal constructor that passes true as the first
        /// SetParent flag; the others pass false.
        /// </summary>
        internal StationConveyorSystem(AD.StationConveyorSystem data, AX.IObject parent, AV.Session session)
            : base(session)
        {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            // Registration with the parent's sub-object cache comes after LoadData, so the object
            // already carries its loaded OID when it is added.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same steps as the previous constructor, with the first SetParent flag false. It also
        /// stores the association id that OnUpdatedAssociation later sends to the service; LoadData
        /// does not touch _aid.
        /// </summary>
        internal StationConveyorSystem(AD.StationConveyorSystem data, AX.IObject parent, PTYPES.AssociationId aid, AV.Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a create notification instead of a data contract. The base
        /// receives the notification, the object type is set explicitly, any nested update is
        /// applied, and the object is marked loaded without LoadData being called. Fields not
        /// covered by the update packets keep their declared defaults: Right, Position_230_0,
        /// Single, 0, 0 and no references.
        /// </summary>
        internal StationConveyorSystem(AX.IObject parent, ADANO.NotificationCreateSubObject notificationCreate, AV.Session session)
            : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // LoadData is not called on this path, so the object type that LoadData would normally
            // set has to be set here.
            this.UpdateObjectType(PTYPES.ObjectType.StationConveyorSystem);
            // A create notification may carry no update; in that case no field is changed.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set only after the update packets are applied, and before the object is
            // registered with its parent.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder child that has only a parent and an association id. It is flagged
        /// as loaded although no data was read, so every field stays at its declared default until
        /// a notification, an undo or Reload changes it.
        /// </summary>
        internal StationConveyorSystem(AX.IObject parent, PTYPES.AssociationId aid, AV.Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(PTYPES.ObjectType.StationConveyorSystem);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Accepts the base data type and forwards it only when it is actually a
        /// StationConveyorSystem contract. Any other type, and null, is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ADA.BaseClasses.ObjectBase data)
        {
            AD.StationConveyorSystem castData = data as AD.StationConveyorSystem;
            if (castData != null)
            {
                LoadData(castData);
            }
        }


        /// <summary>
        /// Copies a server data contract into this instance. It maps the OID when needed, lets the
        /// base load its part, registers the object in the newly-created cache, copies the scalar
        /// fields, and resets the references so they are resolved again on next access.
        /// </summary>
        internal void LoadData(AD.StationConveyorSystem data)
        {
            // The public constructors and Reload already hold this lock when they call LoadData.
            // Because the lock is re-entrant, the nested acquisition succeeds for the same thread.
            lock (LockObject)
            {
                // If it is a resource-object and it is already loaded - nothing must be done.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // A resource object is loaded only once. Later calls, including the one Reload
                    // makes after fetching fresh data, return here and leave every field as it is.
                    return;
                }

                Logger.DoLog("Loading StationConveyorSystem with OID: {0}", new object[]{ data.OID_Long});
                // Since we are reusing the same object for reloading, reset the IsLoaded property until we are finished loading.
                this.IsLoaded = false;
                // A negative OID is replaced by its mapped value when the session's MapOids has an
                // entry for it. For example, data arriving with -7 while MapOids maps -7 to 4102
                // is stored and registered as 4102. Unmapped negative OIDs and non-negative OIDs
                // are kept as they are. The contract's OID_Long is rewritten in place, so the
                // caller's data object changes too.
                if (data.OID_Long < 0)
                {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                    }
                }
                // SetOid runs before the cache registration below, which uses OID_Long as its key.
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Every load registers the object under its OID in the newly-created cache,
                // whether or not it is a resource object. The static cache further down is used
                // for resource objects only.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                    // The integers are cast straight to the enums. C# does not check that the
                    // number names a defined member, so an unknown value is kept as a raw enum
                    // value.
                    this._fieldFixedRailOrientation = (AT.FixedConveyorRailOrientation)data.FixedRailOrientation_Int;
                    this._fieldConveyorWideness = (AT.ConveyorWideness)data.ConveyorWideness_Int;
                    this._fieldConveyorMode = (AT.ConveyorMode)data.ConveyorMode_Int;
                    this._fieldInputConveyorSpeed = data.InputConveyorSpeed;
                    this._fieldOutputConveyorSpeed = data.OutputConveyorSpeed;
                    // For each reference only the OID is stored in its Coupler, and the cached
                    // object is cleared. The next getter call then resolves it again from the
                    // object cache or the service instead of returning an instance from before the
                    // load.
                    this._fieldInputConveyorExtensionId.SetOID(data.InputConveyorExtension_Long, this.SessionInstance);
                    this._fieldInputConveyorExtension = null;
                    this._fieldOutputConveyorExtensionId.SetOID(data.OutputConveyorExtension_Long, this.SessionInstance);
                    this._fieldOutputConveyorExtension = null;
                    this._fieldStaticStationConveyorSystemId.SetOID(data.StaticStationConveyorSystem_Long, this.SessionInstance);
                    this._fieldStaticStationConveyorSystem = null;

                // Resource objects are also added to the static non-server cache, the same cache
                // that OnDeserialization fills.
                if (IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The type is set on every load, just as the notification and association-id
                // constructors set it without loading data.
                this.UpdateObjectType(PTYPES.ObjectType.StationConveyorSystem);
                this.OnLoadDataComplete(data);
                // OnLoadDataComplete runs while IsLoaded is still false. IsLoaded becomes true
                // only as the very last step.
                this.IsLoaded = true;
            }
        }



        /// <summary>
        /// Fetches the current data for this object and passes it to LoadData. For a resource
        /// object that is already loaded, LoadData ignores the fetched data. No transaction scope
        /// is opened here.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) {Logger.DoLog("Starting StationConveyorSystem.Reload()", new object[]{});}

                    int nTrial = 0;
                    lock(this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        // The service identifies the object by three keys
                                        // together: OID_Long, ParentId_Long and ServerObjectId.
                                        AD.StationConveyorSystem objdata = this.GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        LoadData(objdata);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch(System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException,SessionInstance);
                                }
                                catch(System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem.Reload(): Got exception!",
                                    Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
        }

        // FixedRailOrientation
        private AT.FixedConveyorRailOrientation _fieldFixedRailOrientation = AT.FixedConveyorRailOrientation.Right;

        /// <summary>
        /// DefaultValue repeats the field initializer, Right. It is metadata for code that reads
        /// the attribute; the actual value comes from LoadData, the setter, notifications or undo.
        /// </summary>
        [System.ComponentModel.DefaultValue(AT.FixedConveyorRailOrientation.Right)]

        [AA.Documentation(@"Determines the orientation of the fixed rail in a station. (normally set equal for the whole line). The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.")]
        [AA.Model(true)]
        [AA.PropertyStereoType(ATYPES.PropertyType.Primitive)]
        public AT.FixedConveyorRailOrientation FixedRailOrientation
        {
            // Returns the local copy with no service call and no lock. It reflects the most recent
            // load, setter call, update notification or undo.
            get
            {
            	return this._fieldFixedRailOrientation;
            }

            // Changes the value on the server first and then locally. Assigning the current value
            // returns early, with no service call, no transaction and no rollback entry.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.FixedConveyorRailOrientation FixedRailOrientation"))
                {
                    if (this._fieldFixedRailOrientation.Equals(value))
                    {
                        return;
                    }
                    // The transaction scope opens only after the no-change check, so assigning an
                    // unchanged value never opens one.
                    using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                    {
                        int nTrial = 0;
                        lock (this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        // The service call comes first. If it throws, the two
                                        // lines below do not run, so neither the rollback record
                                        // nor the local field changes.
                                        this.GetChannel().set_FixedRailOrientation_Int_Long(OID_Long,ParentId_Long,ServerObjectId, (int)value);
                                        // The RollbackManager is given the old value before the
                                        // field is overwritten. That recorded value is what
                                        // IUndo.Undo later swaps back in.
                                        this.RollbackManager.Set(this._fieldFixedRailOrientation, PTYPES.PropertyId.StationConveyorSystem_FixedRailOrientation, this);
                                        this._fieldFixedRailOrientation = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem:ProxyBizTypes.FixedConveyorRailOrientation FixedRailOrientation: Got exception!",
                                        Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        // ConveyorWideness
        private AT.ConveyorWideness _fieldConveyorWideness = AT.ConveyorWideness.Position_230_0;

        /// <summary>
        /// DefaultValue matches the initializer Position_230_0 and, as with the other attributes
        /// here, does not itself set anything.
        /// </summary>
        [System.ComponentModel.DefaultValue(AT.ConveyorWideness.Position_230_0)]

        [AA.Documentation(@"Determines the wideness setting for a conveyor system. (normally set equal for the whole line).The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.")]
        [AA.Model(true)]
        [AA.PropertyStereoType(ATYPES.PropertyType.Primitive)]
        public AT.ConveyorWideness ConveyorWideness
        {
            get
            {
            	return this._fieldConveyorWideness;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorWideness ConveyorWideness"))
                {
                    // Enum Equals compares values, so assigning the wideness the object already
                    // has costs no round trip.
                    if (this._fieldConveyorWideness.Equals(value))
                    {
                        return;
                    }
                    using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                    {
                        int nTrial = 0;
                        lock (this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        // Same order as the other setters: the server is updated,
                                        // then the old wideness is recorded for rollback, then the
                                        // local field is changed.
                                        this.GetChannel().set_ConveyorWideness_Int_Long(OID_Long,ParentId_Long,ServerObjectId, (int)value);
                                        this.RollbackManager.Set(this._fieldConveyorWideness, PTYPES.PropertyId.StationConveyorSystem_ConveyorWideness, this);
                                        this._fieldConveyorWideness = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem:ProxyBizTypes.ConveyorWideness ConveyorWideness: Got exception!",
                                        Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        // ConveyorMode
        private AT.ConveyorMode _fieldConveyorMode = AT.ConveyorMode.Single;

        /// <summary>
        /// DefaultValue matches the initializer Single. Note that a newly created object takes
        /// whatever mode the server returns in its contract.
        /// </summary>
        [System.ComponentModel.DefaultValue(AT.ConveyorMode.Single)]

        [AA.Documentation(@"Determines the settings for the conveyor mode, the mode in which the conveyor system is operated.The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.")]
        [AA.Model(true)]
        [AA.PropertyStereoType(ATYPES.PropertyType.Primitive)]
        public AT.ConveyorMode ConveyorMode
        {
            get
            {
            	return this._fieldConveyorMode;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorMode ConveyorMode"))
                {
                    // The same early return as the other enum setters. Only a real change reaches
                    // the service.
                    if (this._fieldConveyorMode.Equals(value))
                    {
                        return;
                    }
                    using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                    {
                        int nTrial = 0;
                        lock (this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        // The mode is sent as its integer value. Rollback and the
                                        // local field are updated only after the call returns
                                        // normally.
                                        this.GetChannel().set_ConveyorMode_Int_Long(OID_Long,ParentId_Long,ServerObjectId, (int)value);
                                        this.RollbackManager.Set(this._fieldConveyorMode, PTYPES.PropertyId.StationConveyorSystem_ConveyorMode, this);
                                        this._fieldConveyorMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem:ProxyBizTypes.ConveyorMode ConveyorMode: Got exception!",
                                        Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }



        // InputConveyorExtension
        private readonly AV.Coupler _fieldInputConveyorExtensionId =
            new AV.Coupler();

        /// <summary>
        /// Holds the resolved extension object, while the readonly Coupler declared just above
        /// holds its OID. A null here does not mean the reference is absent, only that it has not
        /// been resolved since the last load or clear.
        /// </summary>
        private AB.ConveyorExtension _fieldInputConveyorExtension = null;

        [AA.Documentation(@"References the configured InputConveyorExtension (in case it exists)")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [AA.Model(true)]
        [AA.PropertyStereoType(ATYPES.PropertyType.Reference)]
        public AB.ConveyorExtension InputConveyorExtension
        {
            // Resolves the reference lazily inside the retry loop. A cached object is returned at
            // once. Otherwise, if the Coupler has a loaded OID, the session's object cache is
            // asked. If the Coupler is empty or the cache returns nothing, the service is asked,
            // and any answer is turned into a proxy by ObjectInstanceHelper.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorExtension InputConveyorExtension"))
                {
                    int nTrial = 0;
                    lock (this.LockObject)
                    {
                        while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                }
                                else
                                {
                                    // A cached object ends the loop without any service traffic,
                                    // although the getter still waits for the lock.
                                    if (this._fieldInputConveyorExtension != null)
                                    {
                                        break;
                                    }
                                    // The object cache is consulted only when the Coupler has a
                                    // loaded OID, for example right after LoadData has set it.
                                    if (this._fieldInputConveyorExtensionId.IsLoaded)
                                    {
                                        this._fieldInputConveyorExtension = SessionInstance.ObjectCache.GetSubObject<AB.ConveyorExtension>(this._fieldInputConveyorExtensionId.OID, true);
                                    }
                                    // Example: LoadData has set the Coupler to 55 and cleared the
                                    // field. The cache is asked for 55; if it returns an object no
                                    // service call is made, and if it returns null the service is
                                    // still asked. An empty Coupler always leads to the service
                                    // call.
                                    if (this._fieldInputConveyorExtensionId.IsEmpty || (this._fieldInputConveyorExtension == null))
                                    {
                                        AD.ConveyorExtension objdata = this.GetChannel().get_InputConveyorExtensionNi_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        // The alive flag is set right after the service call
                                        // returns, before the result is examined, since a null
                                        // result still counts as a successful call.
                                        SessionInstance.IsServiceAlive = true;
                                        // A null result leaves the Coupler and the field
                                        // unchanged. The getter then returns null and repeats the
                                        // lookup on its next call.
                                        if (objdata != null)
                                        {
                                            // The Coupler is moved to the returned OID before the
                                            // proxy is built. The proxy is obtained with this
                                            // object and ServerParentNamed as its context.
                                            this._fieldInputConveyorExtensionId.SetOID(objdata.OID_Long, this.SessionInstance);
                                            this._fieldInputConveyorExtension = AV.ObjectInstanceHelper.GetOrCreateNonserverReference<AD.ConveyorExtension, AB.ConveyorExtension>(this.SessionInstance, objdata, this, ServerParentNamed);
                                        }
                                    }
                                    // This break also ends the loop when the service returned
                                    // null, so a missing reference is not asked for again within
                                    // the same call.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationConveyorSystem:ProxyBiz.ConveyorExtension InputConveyorExtension: Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
	                // The return sits outside the lock. If the attempts ran out without success,
	                // it returns whatever the field holds, which may be null.
	                return this._fieldInputConveyorExtension;
                }
            }

            // Sets or clears the reference on the server, then updates the Coupler, records the
            // old cached object for rollback, and updates the cached object. Setting and clearing
            // use different service operations.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorExtension InputConveyorExtension"))
                {
                    // Nothing is sent when the new value equals the cached object, or when value
                    // is null and the Coupler has no loaded OID. A null value with a loaded
                    // Coupler but a cleared field still goes to the service, because the field
                    // alone does not show whether a reference exists.
                    if (((this._fieldInputConveyorExtension != null) && this._fieldInputConveyorExtension.Equals(value)) ||
                        ((!this._fieldInputConveyorExtensionId.IsLoaded) && (value == null)))
                    {
                        return;
                    }
                    // This check runs before the transaction scope opens, so anything it throws
                    // leaves no scope behind.
                    this.ValidateObjectSessionInstances(value);
                    using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                    {
                        int nTrial = 0;
                        lock (this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            // While this object's OID is negative and it has no
                                            // server object id, the referenced object's
                                            // ServerObjectId is sent in that position instead. In
                                            // every other case this object's own ServerObjectId is
                                            // used.
                                            if (OID_Long < 0 && ServerObjectId == 0)
                                            {
                                                this.GetChannel().set_InputConveyorExtensionRef_Long(OID_Long,ParentId_Long,value.ServerObjectId, value.OID_Long);
                                            }
                                            else
                                            {
                                                this.GetChannel().set_InputConveyorExtensionRef_Long(OID_Long,ParentId_Long,ServerObjectId, value.OID_Long);
                                            }
                                            // The Coupler is updated before the rollback record
                                            // and the new cached object, and all three only after
                                            // the service call has returned.
                                            this._fieldInputConveyorExtensionId.SetOID(value.OID_Long, this.SessionInstance);
                                            this.RollbackManager.Set(this._fieldInputConveyorExtension, PTYPES.PropertyId.StationConveyorSystem_InputConveyorExtension, this);
                                            this._fieldInputConveyorExtension = value;
                                        }
                                        else
                                        {
                                            // Clearing uses the plain set operation with null, not
                                            // the Ref variant that setting uses.
                                            this.GetChannel().set_InputConveyorExtension_Long(OID_Long,ParentId_Long,ServerObjectId, null);
                                            this._fieldInputConveyorExtensionId.SetOID(0, this.SessionInstance);      // Since the value object may be null determine the database id which must be done here.
                                            // The rollback record holds the previously cached
                                            // object. It may be null if the reference was never
                                            // resolved, even though the server had one.
                                            this.RollbackManager.Set(this._fieldInputConveyorExtension, PTYPES.PropertyId.StationConveyorSystem_InputConveyorExtension, this);
                                            // The old object is removed from the named server
                                            // parent before the field is nulled, because
                                            // afterwards this object has no handle left to remove
                                            // it with.
                                            if (this.ServerParentNamed != null)
                                            {
                                                this.ServerParentNamed.RemoveSubObject(this._fieldInputConveyorExtension);
                                            }
                                            this._fieldInputConveyorExtension = null;
                                        }
                                        // Both branches mark the service alive and leave the loop
                                        // only after all the local updates are done.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem:ProxyBiz.ConveyorExtension InputConveyorExtension: Got exception!",
                                        Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }




        // OutputConveyorExtension
        private readonly AV.Coupler _fieldOutputConveyorExtensionId =
            new AV.Coupler();

        /// <summary>
        /// Cached output extension; its OID lives in the readonly Coupler declared just above. The
        /// same lazy-resolution rules apply as for the input extension.
        /// </summary>
        private AB.ConveyorExtension _fieldOutputConveyorExtension = null;

        [AA.Documentation(@"References the configured OutputConveyorExtension (in case it exists)")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [AA.Model(true)]
        [AA.PropertyStereoType(ATYPES.PropertyType.Reference)]
        public AB.ConveyorExtension OutputConveyorExtension
        {
            // Identical to the InputConveyorExtension getter, but uses
            // get_OutputConveyorExtensionNi_Long and the output Coupler. A cached object
            // short-circuits the lookup, and otherwise the object cache is tried before the
            // service.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorExtension OutputConveyorExtension"))
                {
                    int nTrial = 0;
                    lock (this.LockObject)
                    {
                        while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                }
                                else
                                {
                                    if (this._fieldOutputConveyorExtension != null)
                                    {
                                        break;
                                    }
                                    if (this._fieldOutputConveyorExtensionId.IsLoaded)
                                    {
                                        this._fieldOutputConveyorExtension = SessionInstance.ObjectCache.GetSubObject<AB.ConveyorExtension>(this._fieldOutputConveyorExtensionId.OID, true);
                                    }
                                    // The service is asked when the Coupler is empty or the cache
                                    // lookup for its OID returned nothing.
                                    if (this._fieldOutputConveyorExtensionId.IsEmpty || (this._fieldOutputConveyorExtension == null))
                                    {
                                        AD.ConveyorExtension objdata = this.GetChannel().get_OutputConveyorExtensionNi_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        if (objdata != null)
                                        {
                                            this._fieldOutputConveyorExtensionId.SetOID(objdata.OID_Long, this.SessionInstance);
                                            this._fieldOutputConveyorExtension = AV.ObjectInstanceHelper.GetOrCreateNonserverReference<AD.ConveyorExtension, AB.ConveyorExtension>(this.SessionInstance, objdata, this, ServerParentNamed);
                                        }
                                    }
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationConveyorSystem:ProxyBiz.ConveyorExtension OutputConveyorExtension: Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
	                return this._fieldOutputConveyorExtension;
                }
            }

            // Mirrors the InputConveyorExtension setter for the output reference, including the
            // no-op rules, the negative-OID case and the removal from ServerParentNamed on clear.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorExtension OutputConveyorExtension"))
                {
                    // Assigning the cached object again, or null while no OID is loaded, does
                    // nothing.
                    if (((this._fieldOutputConveyorExtension != null) && this._fieldOutputConveyorExtension.Equals(value)) ||
                        ((!this._fieldOutputConveyorExtensionId.IsLoaded) && (value == null)))
                    {
                        return;
                    }
                    this.ValidateObjectSessionInstances(value);
                    using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                    {
                        int nTrial = 0;
                        lock (this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            // The same substitution applies here: with a negative
                                            // OID and no server object id of its own, this object
                                            // sends value.ServerObjectId.
                                            if (OID_Long < 0 && ServerObjectId == 0)
                                            {
                                                this.GetChannel().set_OutputConveyorExtensionRef_Long(OID_Long,ParentId_Long,value.ServerObjectId, value.OID_Long);
                                            }
                                            else
                                            {
                                                this.GetChannel().set_OutputConveyorExtensionRef_Long(OID_Long,ParentId_Long,ServerObjectId, value.OID_Long);
                                            }
                                            this._fieldOutputConveyorExtensionId.SetOID(value.OID_Long, this.SessionInstance);
                                            this.RollbackManager.Set(this._fieldOutputConveyorExtension, PTYPES.PropertyId.StationConveyorSystem_OutputConveyorExtension, this);
                                            this._fieldOutputConveyorExtension = value;
                                        }
                                        else
                                        {
                                            // Clearing goes through
                                            // set_OutputConveyorExtension_Long with null. The old
                                            // object is then recorded for rollback and detached
                                            // from the named parent.
                                            this.GetChannel().set_OutputConveyorExtension_Long(OID_Long,ParentId_Long,ServerObjectId, null);
                                            this._fieldOutputConveyorExtensionId.SetOID(0, this.SessionInstance);      // Since the value object may be null determine the database id which must be done here.
                                            this.RollbackManager.Set(this._fieldOutputConveyorExtension, PTYPES.PropertyId.StationConveyorSystem_OutputConveyorExtension, this);
                                            if (this.ServerParentNamed != null)
                                            {
                                                // The previous object, possibly null, is handed to
                                                // RemoveSubObject before the field is cleared.
                                                this.ServerParentNamed.RemoveSubObject(this._fieldOutputConveyorExtension);
                                            }
                                            this._fieldOutputConveyorExtension = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem:ProxyBiz.ConveyorExtension OutputConveyorExtension: Got exception!",
                                        Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }




        // InputConveyorSpeed
        private double _fieldInputConveyorSpeed = 0;

        /// <summary>
        /// RangeValue and DefaultValue are attributes only. The setter below sends any double to
        /// the service without checking the 0 to 9999 range itself.
        /// </summary>
        [AA.RangeValue(0, 9999)]

        [System.ComponentModel.DefaultValue(0)]

        [AA.Documentation(@"Speed of the input conveyor in [mm/s]")]
        [AA.Model(true)]
        [AA.PropertyStereoType(ATYPES.PropertyType.Primitive)]
        public double InputConveyorSpeed
        {
            // Returns the local copy with no round trip and no lock.
            get
            {
            	return this._fieldInputConveyorSpeed;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_double InputConveyorSpeed"))
                {
                    // double.Equals treats NaN as equal to NaN, so setting NaN twice sends nothing
                    // the second time. 0.0 and -0.0 also compare equal, so switching between them
                    // is a no-op.
                    if (this._fieldInputConveyorSpeed.Equals(value))
                    {
                        return;
                    }
                    using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                    {
                        int nTrial = 0;
                        lock (this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        // The speed goes to the service as a double. The old value
                                        // is recorded and the field updated only after the call
                                        // returns without an exception.
                                        this.GetChannel().set_InputConveyorSpeed_Long(OID_Long,ParentId_Long,ServerObjectId, value);
                                        // The old speed is recorded before the field is
                                        // overwritten, so an undo restores it.
                                        this.RollbackManager.Set(this._fieldInputConveyorSpeed, PTYPES.PropertyId.StationConveyorSystem_InputConveyorSpeed, this);
                                        this._fieldInputConveyorSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem:double InputConveyorSpeed: Got exception!",
                                        Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        // OutputConveyorSpeed
        private double _fieldOutputConveyorSpeed = 0;

        /// <summary>
        /// Same metadata as the input speed. The 0 to 9999 range and the default of 0 are declared,
        /// not enforced, by the setter.
        /// </summary>
        [AA.RangeValue(0, 9999)]

        [System.ComponentModel.DefaultValue(0)]

        [AA.Documentation(@"Speed of the output conveyor in [mm/s]")]
        [AA.Model(true)]
        [AA.PropertyStereoType(ATYPES.PropertyType.Primitive)]
        public double OutputConveyorSpeed
        {
            get
            {
            	return this._fieldOutputConveyorSpeed;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_double OutputConveyorSpeed"))
                {
                    // Assigning the current speed returns before any scope, lock or service call.
                    if (this._fieldOutputConveyorSpeed.Equals(value))
                    {
                        return;
                    }
                    using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                    {
                        int nTrial = 0;
                        lock (this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        // Order as in every setter: server, then rollback record,
                                        // then local field, then the alive flag.
                                        this.GetChannel().set_OutputConveyorSpeed_Long(OID_Long,ParentId_Long,ServerObjectId, value);
                                        this.RollbackManager.Set(this._fieldOutputConveyorSpeed, PTYPES.PropertyId.StationConveyorSystem_OutputConveyorSpeed, this);
                                        this._fieldOutputConveyorSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem:double OutputConveyorSpeed: Got exception!",
                                        Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }



        // StaticStationConveyorSystem
        private readonly AV.Coupler _fieldStaticStationConveyorSystemId =
            new AV.Coupler();

        /// <summary>
        /// Cached static conveyor system object; its OID lives in the readonly Coupler declared
        /// just above. The same lazy-resolution rules apply as for the extensions.
        /// </summary>
        private AB.StaticStationConveyorSystem _fieldStaticStationConveyorSystem = null;

        [AA.Documentation(@"Reference to the configured conveyor system in the station. This has to be changed for dual or single conveyor system types.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [AA.Model(true)]
        [AA.PropertyStereoType(ATYPES.PropertyType.Reference)]
        public AB.StaticStationConveyorSystem StaticStationConveyorSystem
        {
            // Resolves lazily through the Coupler, the object cache and, when those yield nothing,
            // get_StaticStationConveyorSystemNi_Long.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.StaticStationConveyorSystem StaticStationConveyorSystem"))
                {
                    int nTrial = 0;
                    lock (this.LockObject)
                    {
                        while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                }
                                else
                                {
                                    if (this._fieldStaticStationConveyorSystem != null)
                                    {
                                        break;
                                    }
                                    if (this._fieldStaticStationConveyorSystemId.IsLoaded)
                                    {
                                        this._fieldStaticStationConveyorSystem = SessionInstance.ObjectCache.GetSubObject<AB.StaticStationConveyorSystem>(this._fieldStaticStationConveyorSystemId.OID, true);
                                    }
                                    // Example: right after LoadData the field is null and the
                                    // Coupler holds the loaded OID. If the cache has that object
                                    // no service call follows; if not, the service is asked.
                                    if (this._fieldStaticStationConveyorSystemId.IsEmpty || (this._fieldStaticStationConveyorSystem == null))
                                    {
                                        AD.StaticStationConveyorSystem objdata = this.GetChannel().get_StaticStationConveyorSystemNi_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        if (objdata != null)
                                        {
                                            this._fieldStaticStationConveyorSystemId.SetOID(objdata.OID_Long, this.SessionInstance);
                                            // The proxy is obtained through ObjectInstanceHelper
                                            // with this object and ServerParentNamed, as for the
                                            // extensions.
                                            this._fieldStaticStationConveyorSystem = AV.ObjectInstanceHelper.GetOrCreateNonserverReference<AD.StaticStationConveyorSystem, AB.StaticStationConveyorSystem>(this.SessionInstance, objdata, this, ServerParentNamed);
                                        }
                                    }
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationConveyorSystem:ProxyBiz.StaticStationConveyorSystem StaticStationConveyorSystem: Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
	                return this._fieldStaticStationConveyorSystem;
                }
            }

            // Sets or clears the static conveyor system reference with the same steps as the
            // extension setters.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.StaticStationConveyorSystem StaticStationConveyorSystem"))
                {
                    // The same two no-op conditions as the other reference setters.
                    if (((this._fieldStaticStationConveyorSystem != null) && this._fieldStaticStationConveyorSystem.Equals(value)) ||
                        ((!this._fieldStaticStationConveyorSystemId.IsLoaded) && (value == null)))
                    {
                        return;
                    }
                    this.ValidateObjectSessionInstances(value);
                    using (AV.TransactionScope objTransactionScope = new AV.TransactionScope(SessionInstance))
                    {
                        int nTrial = 0;
                        lock (this.LockObject)
                        {
                            while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            // With a negative OID and no server object id of its
                                            // own, the referenced object's ServerObjectId is sent
                                            // instead.
                                            if (OID_Long < 0 && ServerObjectId == 0)
                                            {
                                                this.GetChannel().set_StaticStationConveyorSystemRef_Long(OID_Long,ParentId_Long,value.ServerObjectId, value.OID_Long);
                                            }
                                            else
                                            {
                                                this.GetChannel().set_StaticStationConveyorSystemRef_Long(OID_Long,ParentId_Long,ServerObjectId, value.OID_Long);
                                            }
                                            this._fieldStaticStationConveyorSystemId.SetOID(value.OID_Long, this.SessionInstance);
                                            this.RollbackManager.Set(this._fieldStaticStationConveyorSystem, PTYPES.PropertyId.StationConveyorSystem_StaticStationConveyorSystem, this);
                                            this._fieldStaticStationConveyorSystem = value;
                                        }
                                        else
                                        {
                                            // Clearing sends null and then resets the Coupler to
                                            // OID 0.
                                            this.GetChannel().set_StaticStationConveyorSystem_Long(OID_Long,ParentId_Long,ServerObjectId, null);
                                            this._fieldStaticStationConveyorSystemId.SetOID(0, this.SessionInstance);      // Since the value object may be null determine the database id which must be done here.
                                            this.RollbackManager.Set(this._fieldStaticStationConveyorSystem, PTYPES.PropertyId.StationConveyorSystem_StaticStationConveyorSystem, this);
                                            if (this.ServerParentNamed != null)
                                            {
                                                // The previous object is removed from the named
                                                // server parent before the field is set to null.
                                                this.ServerParentNamed.RemoveSubObject(this._fieldStaticStationConveyorSystem);
                                            }
                                            this._fieldStaticStationConveyorSystem = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("StationConveyorSystem:ProxyBiz.StaticStationConveyorSystem StaticStationConveyorSystem: Got exception!",
                                        Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }


        /// <summary>
        /// Asks the service whether the given lane is active; the answer is not cached. Unlike the
        /// other operations, the loop catches only communication and socket errors. Anything else
        /// leaves the loop and is logged and rethrown by the outer handler, which also wraps the
        /// lock.
        /// </summary>
        public bool IsConveyorLaneActive(AT.ConveyorLaneType nLane)
        {
            using (new Log4NetRuntimeContextScope("IsConveyorLaneActive_Int_Long"))
            {
                try
                {
                    // The lane enum is sent as its integer value.
                    int nLane_int = (int)nLane;
                    // Stays false unless a service call succeeds. If the attempts run out without
                    // an exception, the method returns false rather than failing.
                    bool functionReturnValue = false;
                    int nTrial = 0;
                    lock (this.LockObject)
                    {
                        while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                }
                                else
                                {
                                    // The result comes straight from the service on every call.
                                    functionReturnValue = this.GetChannel().IsConveyorLaneActive_Int_Long(OID_Long,ParentId_Long,ServerObjectId, nLane_int);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                            }
                        }
                    }
                    // The value is returned after the lock is released.
                    return functionReturnValue;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("StationConveyorSystem.IsConveyorLaneActive_Int(): Got exception!",
                    Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }



        /// <summary>
        /// Sends the stored association id, cast to int, to the service, using the usual retry loop
        /// without a transaction scope. In this file _aid is assigned only by the two internal
        /// constructors that take an AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) {Logger.DoLog("Starting StationConveyorSystem.OnUpdatedAssociation()", new object[]{});}

                    int nTrial = 0;
                    lock(this.LockObject)
                    {
                        while (nTrial < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    AV.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrial);
                                }
                                else
                                {
                                    // ServerObjectId is passed as both the first and the third
                                    // argument, and the association id as an int.
                                    this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, communicationException,SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                AV.ReliableChannelHelper.HandleCommunicationError(ref nTrial, socketException, SessionInstance);
                            }
                            catch(Exception exc)
                            {
                                Logger.DoLog("StationConveyorSystem.OnUpdatedAssociation(): Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
        }


        /// <summary>
        /// Resolves the service contract for this type by name through the session manager on every
        /// call. No channel is stored in this object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorSystem GetChannel()
        {
            return AV.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorSystem>("IStationConveyorSystem", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through IProxy, resolved afresh on each call.
        /// </summary>
        object AX.IProxy.GetProxy()
        {
           return GetChannel();
        }


        /// <summary>
        /// Forwards the create notification to OnCustomProcessCreateNotification; no field of this
        /// object changes here.
        /// </summary>
        internal override void ProcessCreateNotification(ADANO.NotificationCreateSubObject notificationCreate)
        {
            int dummyAID = notificationCreate.AID_Int;
            this.OnCustomProcessCreateNotification(notificationCreate);
        }



        /// <summary>
        /// Delegates the delete decision, and its boolean result, to
        /// OnCustomProcessDeleteSubObjectNotification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Applies each packet in order. Known property ids update their field together with the
        /// packet's version, through SetVersionAndUpdate for values and
        /// SetVersionAndUpdateReference for references, which also receive the Coupler. Unknown ids
        /// go to OnCustomProcessUpdateNotification. This method takes no lock, makes no service
        /// call and records no rollback.
        /// </summary>
        internal override void ProcessUpdateNotification(ADANO.NotificationUpdate notificationUpdate)
        {
            foreach (ADANO.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int version = updatePacket.Version;
                // The integer property id is cast to PropertyId. An id that matches no case falls
                // to default.
                switch ((PTYPES.PropertyId) updatePacket.PropertyId_Int)
                {
                    case PTYPES.PropertyId.StationConveyorSystem_FixedRailOrientation:
                        // Unboxing to an enum succeeds only when NewValue holds that enum or its
                        // exact underlying type. Any other boxed type throws InvalidCastException.
                        this.SetVersionAndUpdate(PTYPES.PropertyId.StationConveyorSystem_FixedRailOrientation, version, ref _fieldFixedRailOrientation, (AT.FixedConveyorRailOrientation)updatePacket.NewValue);
                        break;
                    case PTYPES.PropertyId.StationConveyorSystem_ConveyorWideness:
                        this.SetVersionAndUpdate(PTYPES.PropertyId.StationConveyorSystem_ConveyorWideness, version, ref _fieldConveyorWideness, (AT.ConveyorWideness)updatePacket.NewValue);
                        break;
                    case PTYPES.PropertyId.StationConveyorSystem_ConveyorMode:
                        this.SetVersionAndUpdate(PTYPES.PropertyId.StationConveyorSystem_ConveyorMode, version, ref _fieldConveyorMode, (AT.ConveyorMode)updatePacket.NewValue);
                        break;
                    case PTYPES.PropertyId.StationConveyorSystem_InputConveyorExtension:
                        // Reference updates unbox NewValue as a long OID, which needs a boxed
                        // long; a boxed int would throw InvalidCastException. The cached object is
                        // passed by ref together with its Coupler.
                        this.SetVersionAndUpdateReference(PTYPES.PropertyId.StationConveyorSystem_InputConveyorExtension, version, ref _fieldInputConveyorExtension, _fieldInputConveyorExtensionId, (long) updatePacket.NewValue);
                        break;
                    case PTYPES.PropertyId.StationConveyorSystem_OutputConveyorExtension:
                        this.SetVersionAndUpdateReference(PTYPES.PropertyId.StationConveyorSystem_OutputConveyorExtension, version, ref _fieldOutputConveyorExtension, _fieldOutputConveyorExtensionId, (long) updatePacket.NewValue);
                        break;
                    case PTYPES.PropertyId.StationConveyorSystem_InputConveyorSpeed:
                        // Speeds are unboxed as double, so NewValue has to hold a boxed double.
                        this.SetVersionAndUpdate(PTYPES.PropertyId.StationConveyorSystem_InputConveyorSpeed, version, ref _fieldInputConveyorSpeed, (double) updatePacket.NewValue);
                        break;
                    case PTYPES.PropertyId.StationConveyorSystem_OutputConveyorSpeed:
                        this.SetVersionAndUpdate(PTYPES.PropertyId.StationConveyorSystem_OutputConveyorSpeed, version, ref _fieldOutputConveyorSpeed, (double) updatePacket.NewValue);
                        break;
                    case PTYPES.PropertyId.StationConveyorSystem_StaticStationConveyorSystem:
                        this.SetVersionAndUpdateReference(PTYPES.PropertyId.StationConveyorSystem_StaticStationConveyorSystem, version, ref _fieldStaticStationConveyorSystem, _fieldStaticStationConveyorSystemId, (long) updatePacket.NewValue);
                        break;
                    default:
                        // Packets for properties this type does not list are handed to the custom
                        // hook one at a time.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override AX.IObject FindObject(int nOid)
        {
            // Widens the int to long. Every int fits, so the result matches the long overload.
            return FindObject((long)nOid);
        }


        /// <summary>
        /// Public entry that logs and delegates to InternalFindObject. The finally block runs on
        /// exceptions too, so a failed search is logged as not found just before the rethrow.
        /// </summary>
        public override AX.IObject FindObject(long nOid)
        {
            AX.IObject result = (AX.IObject)null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorSystem[{1}]:FindObject({0})", new object[] { nOid, OID_Long }); }
            try
            {
                result = this.InternalFindObject(nOid);
                return result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.FindObject(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Logging happens in finally, after the return value is fixed. The type name is
                // logged only for a hit.
                if (result != null) { Logger.DoLog("StationConveyorSystem[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, result.GetType().Name, OID_Long }); }
                else { Logger.DoLog("StationConveyorSystem[{1}].FindObject({0}) did not find Object", new object[] { nOid, OID_Long }); }
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override AX.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }


        /// <summary>
        /// Same shape as FindObject, but calls the deep search and opens a log context scope.
        /// </summary>
        public override AX.IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                AX.IObject result = (AX.IObject)null;
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorSystem[{1}]:FindObjectDeep({0})", new object[] { nOid, OID_Long }); }
                try
                {
                    result = this.InternalFindObjectDeep(nOid);
                    return result;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("StationConveyorSystem.FindObjectDeep(): Got exception!",
                        Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    // As in FindObject, an exception leaves result null, so the not-found message
                    // is logged before the rethrow.
                    if (result != null) { Logger.DoLog("StationConveyorSystem[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, result.GetType().Name, OID_Long }); }
                    else { Logger.DoLog("StationConveyorSystem[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, OID_Long }); }
                }
            }
        }


        /// <summary>
        /// Validates the dictionary, logs, and delegates to InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<AY.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before any logging, so a null dictionary fails fast with
                // ArgumentNullException and no log entry from this method.
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorSystem[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID_Long }); }
                try
                {
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("StationConveyorSystem.GetChildServerObjects(): Got exception!",
                        Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    // The count logged is the dictionary's total size after the call, including
                    // any entries it held beforehand.
                    Logger.DoLog("StationConveyorSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count });
                }
            }
        }


        /// <summary>
        /// Rejects a null list and delegates to InternalGetChildSubObjects, with no context scope
        /// and no debug log.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<AX.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override AX.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int server object id to long and uses the long overload.
            return FindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Logs and delegates to InternalFindServerObject. An exception is logged and rethrown, and
        /// finally records a not-found result.
        /// </summary>
        public override AX.IObject FindServerObject(long nServerObjectId)
        {
            AX.IObject result = (AX.IObject)null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorSystem[{1}]:FindServerObject({0})", new object[] { nServerObjectId, OID_Long }); }
            try
            {
                result = this.InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (result != null) { Logger.DoLog("StationConveyorSystem[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, result.GetType().Name, OID_Long }); }
                else { Logger.DoLog("StationConveyorSystem[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, OID_Long }); }
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// Logs and delegates to InternalIsReferencedInHierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool result = false;
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorSystem[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, OID_Long }); }
                try
                {
                    result = this.InternalIsReferencedInHierarchy(nOid);
                    return result;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("StationConveyorSystem.IsReferencedInHierarchy(): Got exception!",
                        Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    // Because this runs in finally, a failed check is logged as returning false
                    // before the exception propagates.
                    Logger.DoLog("StationConveyorSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, result, OID_Long });
                }
            }
        }


        /// <summary>
        /// Applies only the first UndoProperty of the operation. For value properties the field
        /// takes the recorded value. For references, the current object, if it differs from the
        /// recorded one, is first detached from its cache and parent; the recorded object, if any,
        /// is then given this object as parent and added to the sub-object cache. No service call
        /// is made, so only local state changes. Unknown ids go to OnCustomUndo.
        /// </summary>
        void AX.IUndo.Undo(AVR.UndoOperation operation)
        {
            AVR.UndoProperty undoData = operation[0];
            PTYPES.PropertyId propertyId = undoData.Id;
            object value = undoData.Value;
            switch(propertyId)
            {
                case PTYPES.PropertyId.StationConveyorSystem_FixedRailOrientation:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" +_fieldFixedRailOrientation.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new[]{"Undo"});
                    {
                        object origValue = this._fieldFixedRailOrientation;
                        // Unboxing a null recorded value to the enum would throw
                        // NullReferenceException. The recorded value has to be a boxed
                        // FixedConveyorRailOrientation or its underlying type.
                        this._fieldFixedRailOrientation = (AT.FixedConveyorRailOrientation) value;
                        value = origValue;
                    }
                    break;
                case PTYPES.PropertyId.StationConveyorSystem_ConveyorWideness:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" +_fieldConveyorWideness.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new[]{"Undo"});
                    {
                        object origValue = this._fieldConveyorWideness;
                        this._fieldConveyorWideness = (AT.ConveyorWideness) value;
                        value = origValue;
                    }
                    break;
                case PTYPES.PropertyId.StationConveyorSystem_ConveyorMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" +_fieldConveyorMode.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new[]{"Undo"});
                    {
                        object origValue = this._fieldConveyorMode;
                        this._fieldConveyorMode = (AT.ConveyorMode) value;
                        value = origValue;
                    }
                    break;
                case PTYPES.PropertyId.StationConveyorSystem_InputConveyorExtension:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldInputConveyorExtension?.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new[]{"Undo"});
                    // When the recorded object is the current one, the detach step is skipped, but
                    // SetParent and the cache add below still run for it.
                    if ((this._fieldInputConveyorExtension != null) && (this._fieldInputConveyorExtension != (AB.ConveyorExtension)value))
                    {
                        // Detaching happens before the field is replaced, while the old object is
                        // still reachable through it.
                        this._fieldInputConveyorExtension.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    {
                        AB.ConveyorExtension origValue = this._fieldInputConveyorExtension;
                        this._fieldInputConveyorExtension = (AB.ConveyorExtension)value;
                        if (this._fieldInputConveyorExtension != null)
                        {
                            // SetParent uses the same flags (false, true) as the internal child
                            // constructors, and the object is then registered with this object's
                            // sub-object cache.
                            this._fieldInputConveyorExtension.SetParent(this, false, true);
                            this._fieldInputConveyorExtension.AddToServerObjectSubObjectCache(this);
                        }
                        value = origValue;
                    }
                    break;
                case PTYPES.PropertyId.StationConveyorSystem_OutputConveyorExtension:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOutputConveyorExtension?.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new[]{"Undo"});
                    if ((this._fieldOutputConveyorExtension != null) && (this._fieldOutputConveyorExtension != (AB.ConveyorExtension)value))
                    {
                        this._fieldOutputConveyorExtension.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    {
                        AB.ConveyorExtension origValue = this._fieldOutputConveyorExtension;
                        this._fieldOutputConveyorExtension = (AB.ConveyorExtension)value;
                        if (this._fieldOutputConveyorExtension != null)
                        {
                            this._fieldOutputConveyorExtension.SetParent(this, false, true);
                            this._fieldOutputConveyorExtension.AddToServerObjectSubObjectCache(this);
                        }
                        value = origValue;
                    }
                    break;
                case PTYPES.PropertyId.StationConveyorSystem_InputConveyorSpeed:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" +_fieldInputConveyorSpeed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new[]{"Undo"});
                    {
                        object origValue = this._fieldInputConveyorSpeed;
                        // The recorded speed has to be a boxed double; a boxed int or a null would
                        // make this unboxing throw.
                        this._fieldInputConveyorSpeed = (double) value;
                        value = origValue;
                    }
                    break;
                case PTYPES.PropertyId.StationConveyorSystem_OutputConveyorSpeed:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" +_fieldOutputConveyorSpeed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new[]{"Undo"});
                    {
                        object origValue = this._fieldOutputConveyorSpeed;
                        this._fieldOutputConveyorSpeed = (double) value;
                        value = origValue;
                    }
                    break;
                case PTYPES.PropertyId.StationConveyorSystem_StaticStationConveyorSystem:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldStaticStationConveyorSystem?.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new[]{"Undo"});
                    // Same detach rule for the static conveyor system: only an object different
                    // from the recorded one is removed from the cache and loses its parent.
                    if ((this._fieldStaticStationConveyorSystem != null) && (this._fieldStaticStationConveyorSystem != (AB.StaticStationConveyorSystem)value))
                    {
                        this._fieldStaticStationConveyorSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    {
                        AB.StaticStationConveyorSystem origValue = this._fieldStaticStationConveyorSystem;
                        this._fieldStaticStationConveyorSystem = (AB.StaticStationConveyorSystem)value;
                        if (this._fieldStaticStationConveyorSystem != null)
                        {
                            this._fieldStaticStationConveyorSystem.SetParent(this, false, true);
                            this._fieldStaticStationConveyorSystem.AddToServerObjectSubObjectCache(this);
                        }
                        value = origValue;
                    }
                    break;
                default:
                    // Ids not handled here are passed, together with the recorded value, to
                    // OnCustomUndo.
                    value = this.OnCustomUndo(propertyId, value);
                    break;
            }

        }

        /// <summary>
        /// Finds the specified object within the hierarchy (not the sub-objects, but the entire containment hierarchy - saves roundtrips),
        /// only searches the current level.
        /// Note: It does not make a roundtrip
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>The object found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override AX.IObject InternalFindObject(int nOid)
        {
            // Widens the int to long; the search itself is done by the long overload.
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Checks this object, then the input extension, the output extension and the static
        /// conveyor system in that order, each first by its own OID and then through its
        /// InternalFindObject, and finally OnInternalFindObject. Only references already cached in
        /// the fields are visited; a reference known only by its Coupler OID is skipped.
        /// </summary>
        public override AX.IObject InternalFindObject(long nOid)
        {
            AX.IObject result;
            try
            {
                // Example: this object has OID 10 and only the input extension, OID 20, is
                // resolved. A search for 10 returns this, 20 returns the extension, and 30 goes to
                // the extension's own search and then to OnInternalFindObject.
                if (OID_Long == nOid)
                {
                    result = this;
                }
                else
                {
                    AX.IObject foundObject = null;
                    if (this._fieldInputConveyorExtension != null)
                    {
                        if (this._fieldInputConveyorExtension.OID_Long == nOid)
                        {
                            result = this._fieldInputConveyorExtension;
                            return result;
                        }
                        // Each child is searched through its InternalIObject interface. The first
                        // non-null answer ends the search, so later references are not visited.
                        foundObject = ((AX.InternalIObject)this._fieldInputConveyorExtension).InternalFindObject(nOid);
                        if (foundObject != null)
                        {
                            result = foundObject;
                            return result;
                        }
                    }
                    if (this._fieldOutputConveyorExtension != null)
                    {
                        if (this._fieldOutputConveyorExtension.OID_Long == nOid)
                        {
                            result = this._fieldOutputConveyorExtension;
                            return result;
                        }
                        foundObject = ((AX.InternalIObject)this._fieldOutputConveyorExtension).InternalFindObject(nOid);
                        if (foundObject != null)
                        {
                            result = foundObject;
                            return result;
                        }
                    }
                    if (this._fieldStaticStationConveyorSystem != null)
                    {
                        if (this._fieldStaticStationConveyorSystem.OID_Long == nOid)
                        {
                            result = this._fieldStaticStationConveyorSystem;
                            return result;
                        }
                        foundObject = ((AX.InternalIObject)this._fieldStaticStationConveyorSystem).InternalFindObject(nOid);
                        if (foundObject != null)
                        {
                            result = foundObject;
                            return result;
                        }
                    }
                    // Reached only when neither this object nor any cached reference matched. The
                    // hook's result, null included, is returned as is.
                    foundObject = this.OnInternalFindObject(nOid);
                    result = foundObject;
                }
                return result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.InternalFindObject(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
        }


        /// <summary>
        /// Finds the specified object within the hierarchy (all objects under it and no roundtrips).
        /// Note: It does not make a roundtrip
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>The object found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override AX.IObject InternalFindObjectDeep(int nOid)
        {
            // Converts the int OID to long for the deep search.
            return InternalFindObjectDeep((long) nOid);
        }


        /// <summary>
        /// Same order and checks as InternalFindObject, but each child is searched with
        /// InternalFindObjectDeep. The first match wins, so if two subtrees hold the same OID, the
        /// input extension's subtree is preferred.
        /// </summary>
        public override AX.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                AX.IObject foundObject = null; 
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (this._fieldInputConveyorExtension != null)
                {
                    // Check Oid
                    if (this._fieldInputConveyorExtension.OID_Long == nOid)
                    {
                        return this._fieldInputConveyorExtension;
                    }
                    // Check foundObject
                    foundObject = ((AX.InternalIObject)this._fieldInputConveyorExtension).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (this._fieldOutputConveyorExtension != null)
                {
                    // Check Oid
                    if (this._fieldOutputConveyorExtension.OID_Long == nOid)
                    {
                        return this._fieldOutputConveyorExtension;
                    }
                    // Check foundObject
                    foundObject = ((AX.InternalIObject)this._fieldOutputConveyorExtension).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (this._fieldStaticStationConveyorSystem != null)
                {
                    // Check Oid
                    if (this._fieldStaticStationConveyorSystem.OID_Long == nOid)
                    {
                        return this._fieldStaticStationConveyorSystem;
                    }
                    // Check foundObject
                    foundObject = ((AX.InternalIObject)this._fieldStaticStationConveyorSystem).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                // When no cached reference produced a match, the hook makes the final decision and
                // its result is returned directly.
                foundObject = this.OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override AX.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Converts the int server object id to long.
            return InternalFindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Unlike the OID searches, this object's own ids are not compared. The server object id is
        /// looked for only in the subtrees of the cached references, in the fixed order, and then
        /// in OnInternalFindServerObject.
        /// </summary>
        public override AX.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                AX.IObject foundObject = null;
                if (this._fieldInputConveyorExtension != null)
                {
                    foundObject = ((AX.InternalIObject)this._fieldInputConveyorExtension).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (this._fieldOutputConveyorExtension != null)
                {
                    foundObject = ((AX.InternalIObject)this._fieldOutputConveyorExtension).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (this._fieldStaticStationConveyorSystem != null)
                {
                    foundObject = ((AX.InternalIObject)this._fieldStaticStationConveyorSystem).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                // Runs only when no child subtree returned a match.
                foundObject = this.OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
        }


        /// <summary>
        /// Collects server objects below this one. The level is raised by one before descending:
        /// called with nHierarchyLevel 2, each child receives 3, and so does
        /// OnInternalGetChildServerObjects. Resource objects are not descended into, and
        /// bOnlyIncludeLoaded is passed through unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<AY.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel = nHierarchyLevel + 1;
                // Only references that are cached and are not resource objects are visited; a
                // reference known only by OID contributes nothing.
                if (this._fieldInputConveyorExtension != null && !this._fieldInputConveyorExtension.IsResourceObject)
                {
                    ((AX.InternalIObject)this._fieldInputConveyorExtension).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldOutputConveyorExtension != null && !this._fieldOutputConveyorExtension.IsResourceObject)
                {
                    ((AX.InternalIObject)this._fieldOutputConveyorExtension).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldStaticStationConveyorSystem != null && !this._fieldStaticStationConveyorSystem.IsResourceObject)
                {
                    ((AX.InternalIObject)this._fieldStaticStationConveyorSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
        }


        /// <summary>
        /// Adds this object first, then lets each cached reference that is neither a resource
        /// object nor a named object add itself and its own children, then calls
        /// OnInternalGetChildSubObjects. The list therefore ends up in depth-first pre-order.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<AX.IObject> childObjects)
        {
            try
            {
                // A null list makes this Add throw, which is logged and rethrown like any other
                // error. The public GetChildSubObjects rejects null before calling here.
                childObjects.Add(this);
                // Named and resource children are left out entirely, together with anything below
                // them.
                if (this._fieldInputConveyorExtension != null && !this._fieldInputConveyorExtension.IsResourceObject && !this._fieldInputConveyorExtension.IsNamedObject)
                {
                    ((AX.InternalIObject)this._fieldInputConveyorExtension).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldOutputConveyorExtension != null && !this._fieldOutputConveyorExtension.IsResourceObject && !this._fieldOutputConveyorExtension.IsNamedObject)
                {
                    ((AX.InternalIObject)this._fieldOutputConveyorExtension).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldStaticStationConveyorSystem != null && !this._fieldStaticStationConveyorSystem.IsResourceObject && !this._fieldStaticStationConveyorSystem.IsNamedObject)
                {
                    ((AX.InternalIObject)this._fieldStaticStationConveyorSystem).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.InternalGetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Converts the int OID to long before checking the hierarchy.
            return InternalIsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// Returns true as soon as this object, a cached reference, or anything under a cached
        /// reference has the OID. Only after all three references are checked does
        /// OnInternalIsReferencedInHierarchy decide.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (this._fieldInputConveyorExtension != null)
                {
                    if (this._fieldInputConveyorExtension.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((AX.InternalIObject)this._fieldInputConveyorExtension).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldOutputConveyorExtension != null)
                {
                    if (this._fieldOutputConveyorExtension.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((AX.InternalIObject)this._fieldOutputConveyorExtension).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldStaticStationConveyorSystem != null)
                {
                    if (this._fieldStaticStationConveyorSystem.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((AX.InternalIObject)this._fieldStaticStationConveyorSystem).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The hook decides only when no cached reference matched, and its answer is
                // returned unchanged.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConveyorSystem.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
        }
    }


}
