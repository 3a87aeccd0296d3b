/*
 * Keeps a client-side copy of one machine nozzle acceleration record and sends every change and
 * query to a remote service channel. Constructors either ask the service to create the record or
 * build the instance from contract data or a create notification. LoadData copies the contract
 * values into local fields and registers the instance in the session's object cache. Writable
 * setters call the service first, then give the old value to the rollback manager, then update the
 * local field, all inside a session transaction, under the instance lock and in a retry loop that
 * reacts to lost connections. Update, create and delete notifications, undo, and the find and
 * child-enumeration methods keep the fields and the single NozzleAcceleration child in step with
 * the server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;


using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContractsArchitectureData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ContractsService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Machine nozzle acceleration parameters.  Note that only machine types for which this object is relevant will see these values; otherwise, these values are skipped.
    /// </summary>
    [Serializable]
    public sealed class MachineNozzleAcceleration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// The only sub-object of this class, null when the contract data carries none. LoadData,
        /// the create, update and delete notification handlers replace or clear it. Every find and
        /// child-enumeration method below descends into it when it is set.
        /// </summary>
        NozzleAcceleration _fieldNozzleAcceleration;
        /// <summary>
        /// Local cache of the orientation flag, false until LoadData, a notification or Undo writes
        /// it, which matches its DefaultValue(false) attribute.
        /// </summary>
        bool _fieldUseSpecificNozzleOrientation;
        /// <summary>
        /// Local cache of the angle in radians, 0.0 until loaded. The degrees and string forms
        /// further down are not cached here and always come from the service.
        /// </summary>
        double _fieldSpecificNozzleOrientationAngle;
        /// <summary>
        /// This flag and the other seven below start as true, matching their DefaultValue(true)
        /// attributes, so an instance built without data, such as the placeholder from the internal
        /// constructor that takes only a parent and an association id, reports them all as enabled.
        /// </summary>
        bool _fieldUseMaxX = true;
        bool _fieldUseMaxY = true;
        bool _fieldUseMaxZUp = true;
        bool _fieldUseMaxZDown = true;
        bool _fieldUseMaxDP = true;
        bool _fieldUseMaxStar = true;
        bool _fieldUseForPlacement = true;
        bool _fieldUseForElectricalMeasuring = true;

        #region Constructor and Deserialization

        #region Constructor
        /// <summary>
        /// Constructor for MachineNozzleAcceleration object.
        /// </summary>
        /// <remarks>
        /// This constructor will only work if only one adapter is connected.
        /// If more than one adapter is connected please use <see cref="MachineNozzleAcceleration(Session session)"/>.
        /// </remarks>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MachineNozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public MachineNozzleAcceleration(
            Nullable<bool> bUseMaxX,
            Nullable<bool> bUseMaxY,
            Nullable<bool> bUseMaxZUp,
            Nullable<bool> bUseMaxZDown,
            Nullable<bool> bUseMaxDP,
            Nullable<bool> bUseMaxStar
        )
        {
            // The IsDebugEnabled check only gates this start message; the error messages in the
            // catch blocks are logged whatever the debug setting.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration(bUseMaxX,bUseMaxY,bUseMaxZUp,bUseMaxZDown,bUseMaxDP,bUseMaxStar)");
            }

            // The transaction scope wraps the whole creation. Commit is reached only after the
            // retry loop ends; an exception rethrown from the loop leaves the using block through
            // Dispose without Commit.
            using (TransactionScope ctx = new TransactionScope(SessionInstance))
            {
                // Retry counter, passed by reference to the helper methods so they can change it.
                // The loop runs while it stays below the session's MaxNumberOfRetryAttempts, so
                // with a limit of zero or less no service call is made at all and the object stays
                // unloaded.
                int nRetryCount = 0;
                // LockObject is held for the whole loop, including any time spent inside the
                // helpers, so no other locked member of this instance can run in between the
                // attempts.
                lock (LockObject)
                {
                    // The loop is left by break after a successful call, by a rethrown
                    // non-communication exception, or when the counter reaches the limit. In the
                    // last case nothing is loaded and the Commit after the loop still runs.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if the service is still not available wait until it is before you retry
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                // When the session is marked down and is not initializing, the
                                // helper is called with the counter and the loop starts over
                                // without touching the service. While the session is initializing,
                                // the call goes ahead even if the service is marked down.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            // A fresh contract object is filled on every attempt. Only arguments
                            // that have a value are copied in, so a null argument leaves whatever
                            // default the contract type gives that flag. Example: passing false,
                            // null, null, null, null, null sets only UseMaxX to false and sends
                            // the five other flags unchanged.
                            ContractsData.MachineNozzleAcceleration data = new ContractsData.MachineNozzleAcceleration();
                            if (bUseMaxX != null)
                            {
                                data.UseMaxX = (bool)bUseMaxX;
                            }
                            if (bUseMaxY != null)
                            {
                                data.UseMaxY = (bool)bUseMaxY;
                            }
                            if (bUseMaxZUp != null)
                            {
                                data.UseMaxZUp = (bool)bUseMaxZUp;
                            }
                            if (bUseMaxZDown != null)
                            {
                                data.UseMaxZDown = (bool)bUseMaxZDown;
                            }
                            if (bUseMaxDP != null)
                            {
                                data.UseMaxDP = (bool)bUseMaxDP;
                            }
                            if (bUseMaxStar != null)
                            {
                                data.UseMaxStar = (bool)bUseMaxStar;
                            }
                            // The service creates the record from the data and returns it.
                            // LoadData then takes the returned OID and values, so afterwards the
                            // local fields reflect what the server stored, not the arguments
                            // passed in.
                            LoadData(this.GetChannel().CreateWithInitialData(data));
                            // A successful round trip marks the session alive again, so later
                            // calls skip the wait in the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commException)
                        {
                            // Communication failures go to the helper together with the counter
                            // and the loop tries again while the counter is below the limit; the
                            // exception itself is not rethrown here.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            // Socket failures are treated exactly like communication failures and
                            // share the same retry budget.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // which ends the loop at once and skips Commit.
                            Logger.DoLog("MachineNozzleAcceleration(bool? bUseMaxX,bool? bUseMaxY,bool? bUseMaxZUp,bool? bUseMaxZDown,bool? bUseMaxDP,bool? bUseMaxStar): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // Commit runs only when the loop finished without an exception leaving it.
                ctx.Commit();
            }
        }
        /// <summary>
        /// Constructor for MachineNozzleAcceleration object.
        /// </summary>
        /// <remarks>
        /// This constructor can be used when connecting to more than one adapter.
        /// If only one adapter is connected please use <see cref="MachineNozzleAcceleration()"/>.
        /// </remarks>
        public MachineNozzleAcceleration(
            Nullable<bool> bUseMaxX,
            Nullable<bool> bUseMaxY,
            Nullable<bool> bUseMaxZUp,
            Nullable<bool> bUseMaxZDown,
            Nullable<bool> bUseMaxDP,
            Nullable<bool> bUseMaxStar,
            Session session
        )
            : base(session)
        {
            // Same steps as the session-less flag overload, except that the base constructor
            // receives the given session, so SessionInstance, the channel lookup and the object
            // cache all belong to that session. This is the overload to use when more than one
            // session is open.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration(bUseMaxX,bUseMaxY,bUseMaxZUp,bUseMaxZDown,bUseMaxDP,bUseMaxStar)");
            }

            using (TransactionScope ctx = new TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if the service is still not available wait until it is before you retry
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            // Null arguments again leave the contract defaults untouched; only
                            // flags with a value reach the service.
                            ContractsData.MachineNozzleAcceleration data = new ContractsData.MachineNozzleAcceleration();
                            if (bUseMaxX != null)
                            {
                                data.UseMaxX = (bool)bUseMaxX;
                            }
                            if (bUseMaxY != null)
                            {
                                data.UseMaxY = (bool)bUseMaxY;
                            }
                            if (bUseMaxZUp != null)
                            {
                                data.UseMaxZUp = (bool)bUseMaxZUp;
                            }
                            if (bUseMaxZDown != null)
                            {
                                data.UseMaxZDown = (bool)bUseMaxZDown;
                            }
                            if (bUseMaxDP != null)
                            {
                                data.UseMaxDP = (bool)bUseMaxDP;
                            }
                            if (bUseMaxStar != null)
                            {
                                data.UseMaxStar = (bool)bUseMaxStar;
                            }
                            // The record returned by the service, not the arguments, decides the
                            // final field values through LoadData.
                            LoadData(this.GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("MachineNozzleAcceleration(bool? bUseMaxX,bool? bUseMaxY,bool? bUseMaxZUp,bool? bUseMaxZDown,bool? bUseMaxDP,bool? bUseMaxStar, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // As in the other flag overload, Commit runs after the loop whether it ended by
                // success or by running out of retries.
                ctx.Commit();
            }
        }
        #endregion

        #region Deserialization

        /// <summary>
        /// Runs once the serializer has rebuilt the whole object graph, so every field already
        /// holds its deserialized value when the session is attached.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session comes from the static Session.InitializingSessionForDeserialization, so
            // that property has to be set before deserialization starts; otherwise this instance
            // is bound to whatever it holds at that moment.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go back into the static non-server cache, keyed by their long
            // OID. With no session nothing is registered.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();
        }
        #endregion
        #endregion

        /// <summary>
        /// Constructor for MachineNozzleAcceleration object.
        /// </summary>
        /// <remarks>
        /// This constructor will only work if only one adapter is connected.
        /// If more than one adapter is connected please use <see cref="MachineNozzleAcceleration(Session session)"/>.
        /// </remarks>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MachineNozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public MachineNozzleAcceleration()
        {
            // Asks the service to create a record with server-side defaults and no initial data.
            // Unlike the flag overloads, no TransactionScope wraps this call, so the creation is
            // not part of a session transaction here.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration()");
            }

            // Same retry budget and lock as the other constructors; if every attempt fails with a
            // communication error, the constructor returns an unloaded instance instead of
            // throwing.
            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // if the service is still not available wait until it is before you retry
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // Create takes no arguments, so every value comes back from the service
                        // and LoadData copies them into the fields.
                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MachineNozzleAcceleration(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor for MachineNozzleAcceleration object.
        /// </summary>
        /// <remarks>
        /// This constructor can be used when connecting to more than one adapter.
        /// If only one adapter is connected please use <see cref="MachineNozzleAcceleration()"/>.
        /// </remarks>
        public MachineNozzleAcceleration(Session session)
            : base(session)
        {
            // Session-aware form of the parameterless constructor: the base receives the session,
            // then the service creates a record with its own defaults. No transaction scope is
            // opened here either.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration()");
            }

            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // if the service is still not available wait until it is before you retry
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // As above, the created record is loaded from the service's reply, so the
                        // declared field defaults are replaced by the server's values.
                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MachineNozzleAcceleration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        #region Internal Constructors

        /// <summary>
        /// Builds the instance from contract data already received, without any service call. The
        /// parent is set first so that LoadData and the cache registration can see it. This
        /// constructor passes true as the first SetParent flag, while the other internal
        /// constructors pass false.
        /// </summary>
        internal MachineNozzleAcceleration(ContractsData.MachineNozzleAcceleration data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            // Registration in the parent's sub-object cache comes after LoadData, so the OID used
            // there is already the final, possibly remapped one.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor but also stores an association id in _aid, which
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal MachineNozzleAcceleration(ContractsData.MachineNozzleAcceleration data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData; LoadData does not read it, so the order only
            // matters for later calls.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the instance from a create notification; the base constructor receives the
        /// notification itself. No LoadData runs, so the object type is set explicitly here.
        /// </summary>
        internal MachineNozzleAcceleration(IObject parent, ContractsArchitectureData.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.MachineNozzleAcceleration);

            // Initial property values come only from the packets of the embedded update
            // notification, if there is one; otherwise every field keeps its declared default.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The instance is marked loaded even without contract data, so a later LoadData on a
            // resource object returns early and keeps these values.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder that knows only its parent and association id. Fields keep their
        /// declared defaults and the instance counts as loaded.
        /// </summary>
        internal MachineNozzleAcceleration(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.MachineNozzleAcceleration);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        /// <exclude />
        internal override void LoadDataFromBase(ContractsArchitectureData.BaseClasses.ObjectBase data)
        {
            // Entry point for callers that hold only base-class data. The as-cast filters out data
            // of any other type, which is then ignored without an error.
            ContractsData.MachineNozzleAcceleration theData = data as ContractsData.MachineNozzleAcceleration;
            if (theData != null)
            {
                LoadData(theData);
            }
        }

        /// <summary>
        /// Copies contract data into this instance under the instance lock and registers it in the
        /// session caches. Every constructor that talks to the service, Reload and LoadDataFromBase
        /// end here.
        /// </summary>
        internal void LoadData(ContractsData.MachineNozzleAcceleration data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten by later data; a
                // non-resource object is reloaded every time.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return;
                }
                // This message is logged for every load, not only with debug enabled.
                Logger.DoLog("Loading MachineNozzleAcceleration with OID: {0}", data.OID_Long);
                // IsLoaded is false during the copy and becomes true only at the very end, so an
                // exception anywhere in between leaves the instance marked as not loaded.
                IsLoaded = false;

                // When a negative OID has an entry in the session's MapOids, the mapped value
                // replaces it in the contract data itself before use. Example: data OID -3 with
                // MapOids[-3] = 4711 leads to SetOid(4711) and data.OID_Long becomes 4711; an
                // unmapped -3 stays -3.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                // The base class loads its part after the OID is set, so it sees the final id.
                base.LoadData(data);

                // Registration happens on every load and uses the final OID, after any remapping
                // above.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // All ten scalar values are overwritten with the values in the data; nothing here
                // compares with the old values or records them for rollback.
                this._fieldUseMaxX = data.UseMaxX;
                this._fieldUseMaxY = data.UseMaxY;
                this._fieldUseMaxZUp = data.UseMaxZUp;
                this._fieldUseMaxZDown = data.UseMaxZDown;
                this._fieldUseMaxDP = data.UseMaxDP;
                this._fieldUseMaxStar = data.UseMaxStar;
                this._fieldUseForPlacement = data.UseForPlacement;
                this._fieldUseForElectricalMeasuring = data.UseForElectricalMeasuring;
                this._fieldUseSpecificNozzleOrientation = data.UseSpecificNozzleOrientation;
                this._fieldSpecificNozzleOrientationAngle = data.SpecificNozzleOrientationAngle;
                // The child is kept in place when possible: if the current child has the same OID
                // and type as the incoming one, it reloads from the data, so references callers
                // hold to it stay valid. Otherwise a cached or new instance is fetched through the
                // helper, with this object as parent and the NozzleAcceleration association id.
                // Null in the data clears the child.
                if (data.NozzleAcceleration != null)
                {
                    // Example: current child OID 10 of the same type as the incoming OID 10 is
                    // reloaded in place; an incoming OID 11 swaps in another instance instead.
                    if (this._fieldNozzleAcceleration != null && this._fieldNozzleAcceleration.OID_Long == data.NozzleAcceleration.OID_Long && (int)this._fieldNozzleAcceleration.ObjectType == data.NozzleAcceleration.ObjectType_Int)
                    {
                        this._fieldNozzleAcceleration.LoadData(data.NozzleAcceleration);
                    }
                    else
                    {
                        this._fieldNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserver<ContractsData.NozzleAcceleration, NozzleAcceleration>(SessionInstance, data.NozzleAcceleration, this, AssociationId.MachineNozzleAcceleration_m_spNozzleAcceleration, false);
                    }
                }
                else
                {
                    this._fieldNozzleAcceleration = null;
                }

                // Resource objects also go into the static non-server cache, the same one
                // OnDeserialization fills.
                if (IsResourceObject == true)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is set, the completion hook receives the raw data, and only then is the
                // instance marked loaded.
                UpdateObjectType(ObjectType.MachineNozzleAcceleration);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #region Overriding Base Methods

        /// <summary>
        /// Reloads the object from the underlying persistence.
        /// </summary>
        /// <exception cref="CommunicationException">could not contact the adapter to obtain the needed information. Please see inner exceptions to obtain more specific information.</exception> 
        /// <exception cref="TimeoutException">the request timed out.</exception> 
        /// <exception cref="SecurityAccessDeniedException">the client does not have access rights to the entity.</exception> 
        /// <exception cref="FaultException"> The specified fault returned from the server.</exception>
        public override void Reload()
        {
            // Fetches the record again by OID, parent id and server object id and hands it to
            // LoadData. For a resource object that is already loaded, LoadData returns early, so
            // the fetched values are not applied. No transaction scope is opened for the reload.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration.Reload()");
            }
            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // if the service is still not available wait until it is before you retry
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // The three ids sent here are the same triple every setter and getter in
                        // this class uses to address the record on the service.
                        ContractsData.MachineNozzleAcceleration data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MachineNozzleAcceleration.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        #endregion //Overriding Base Methods

        #region Property UseMaxX

        /// <summary>
        /// Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.
        /// Default: True (machine defined).
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Model(isWriteable: true)]
        [Documentation("Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).")]
        public bool UseMaxX
        {
            get
            {
                return _fieldUseMaxX;
            }

            set
            {
                // Assigning the value the field already holds returns before any transaction or
                // service call, so it costs nothing and adds no rollback entry.
                if (_fieldUseMaxX.Equals(value))
                {
                    return;
                }
                // Each assignment gets its own transaction scope, committed after the retry loop.
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // The service is called first. If it throws, neither the rollback
                                // manager nor the local field is touched, so the local value still
                                // matches the last known server value.
                                GetChannel().set_UseMaxX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseMaxX, PropertyId.MachineNozzleAcceleration_UseMaxX, this);
                                // The field changes only after the rollback manager received the
                                // old value; doing these two steps the other way round would
                                // record the new value as the old one.
                                _fieldUseMaxX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseMaxX: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop, also when the retries ran out without a successful
                    // call.
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property UseMaxY

        /// <summary>
        /// Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.
        /// Default: True (machine defined).
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Model(isWriteable: true)]
        [Documentation("Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).")]
        public bool UseMaxY
        {
            get
            {
                return _fieldUseMaxY;
            }

            set
            {
                // Same pattern as UseMaxX. The PropertyId given to RollbackManager must be the one
                // IUndo.Undo switches on for this field, otherwise an undo would restore the wrong
                // field.
                if (_fieldUseMaxY.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                GetChannel().set_UseMaxY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseMaxY, PropertyId.MachineNozzleAcceleration_UseMaxY, this);
                                // Local value changes only after the service accepted it and the
                                // old value went to rollback.
                                _fieldUseMaxY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseMaxY: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property UseMaxZUp

        /// <summary>
        /// Describes whether user or system-defined maximum up acceleration settings (of a head) are enabled.
        /// Default: True (machine defined).
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Model(isWriteable: true)]
        [Documentation("Describes whether user or system-defined maximum up acceleration settings (of a head) are enabled.  Default: True (machine defined).")]
        public bool UseMaxZUp
        {
            get
            {
                return _fieldUseMaxZUp;
            }

            set
            {
                // ProcessUpdateNotification writes this same field from server packets without
                // going through the setter, so remote changes cause no service call and no
                // rollback entry.
                if (_fieldUseMaxZUp.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                GetChannel().set_UseMaxZUp_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseMaxZUp, PropertyId.MachineNozzleAcceleration_UseMaxZUp, this);
                                // After this line the getter returns the new value without another
                                // service call.
                                _fieldUseMaxZUp = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseMaxZUp: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property UseMaxZDown

        /// <summary>
        /// Describes whether user or system-defined maximum down acceleration settings (of a head) are enabled.
        /// Default: True (machine defined).
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Model(isWriteable: true)]
        [Documentation("Describes whether user or system-defined maximum down acceleration settings (of a head) are enabled.  Default: True (machine defined).")]
        public bool UseMaxZDown
        {
            get
            {
                return _fieldUseMaxZDown;
            }

            set
            {
                // An unchanged value is skipped here, but notifications and undo can still change
                // the field.
                if (_fieldUseMaxZDown.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // OID, parent id and server object id identify the record on the
                                // service; the new value is passed as the last argument.
                                GetChannel().set_UseMaxZDown_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseMaxZDown, PropertyId.MachineNozzleAcceleration_UseMaxZDown, this);
                                _fieldUseMaxZDown = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseMaxZDown: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property UseMaxDP

        /// <summary>
        /// Describes whether user or system-defined maximum turning acceleration settings (of individual nozzle segments) are enabled.
        /// Default: True (machine defined).
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Model(isWriteable: true)]
        [Documentation("Describes whether user or system-defined maximum turning acceleration settings (of individual nozzle segments) are enabled.  Default: True (machine defined).")]
        public bool UseMaxDP
        {
            get
            {
                return _fieldUseMaxDP;
            }

            set
            {
                // The transaction scope is created before the lock is taken and committed after
                // the lock is released; the service call and the field update happen while both
                // are held.
                if (_fieldUseMaxDP.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                GetChannel().set_UseMaxDP_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseMaxDP, PropertyId.MachineNozzleAcceleration_UseMaxDP, this);
                                // This field is restored by the UseMaxDP case in IUndo.Undo and
                                // overwritten by LoadData on the next reload.
                                _fieldUseMaxDP = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseMaxDP: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property UseMaxStar

        /// <summary>
        /// Describes whether user or system-defined maximum turning acceleration settings (of a revolver head) are enabled.
        /// Default: True (machine defined).
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Model(isWriteable: true)]
        [Documentation("Describes whether user or system-defined maximum turning acceleration settings (of a revolver head) are enabled.  Default: True (machine defined).")]
        public bool UseMaxStar
        {
            get
            {
                return _fieldUseMaxStar;
            }

            set
            {
                // If the session is marked down and not initializing, the setter waits through the
                // helper before it sends anything; the value is stored locally only after the
                // service accepted it.
                if (_fieldUseMaxStar.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                GetChannel().set_UseMaxStar_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseMaxStar, PropertyId.MachineNozzleAcceleration_UseMaxStar, this);
                                // The old value has already been handed to the rollback manager at
                                // this point, so the assignment can be undone.
                                _fieldUseMaxStar = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseMaxStar: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property NozzleAcceleration

        /// <summary>
        /// Each nozzle is rated to work with a certain range of components.  At times, however, the size and weight of a component may require nozzle acceleration to be
        /// reduced; otherwise, dropped components may result.  Use this property to link to desired NozzleAcceleration objects.
        /// </summary>
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(isWriteable: true)]
        [Documentation("Each nozzle is rated to work with a certain range of components.  At times, however, the size and weight of a component may require nozzle acceleration to be reduced; otherwise, dropped components may result.  Use this property to link to desired NozzleAcceleration objects.")]
        public NozzleAcceleration NozzleAcceleration
        {
            get
            {
                // Read-only from outside: the child is replaced only by LoadData, by the create
                // and update notification handlers, and cleared by the delete notification
                // handler.
                return _fieldNozzleAcceleration;
            }
        }

        #endregion

        #region Property UseForPlacement

        /// <summary>
        /// The nozzle can be used for placing components
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Model(isWriteable: true)]
        [Documentation("The nozzle can be used for placing components")]
        public bool UseForPlacement
        {
            get
            {
                return _fieldUseForPlacement;
            }

            set
            {
                // A repeated assignment of the same value is skipped before the transaction, so it
                // leaves no trace in the rollback manager.
                if (_fieldUseForPlacement.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // The service call carries the new value; a communication failure
                                // sends the loop back to the alive check and another attempt.
                                GetChannel().set_UseForPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseForPlacement, PropertyId.MachineNozzleAcceleration_UseForPlacement, this);
                                // Field update and alive flag come only after a successful call
                                // and rollback registration.
                                _fieldUseForPlacement = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseForPlacement: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property UseForElectricalMeasuring

        /// <summary>
        /// Determines if the nozzle can be used for electrical measuring.
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Model(isWriteable: true)]
        [Documentation("Determines if the nozzle can be used for electrical measuring.")]
        public bool UseForElectricalMeasuring
        {
            get
            {
                return _fieldUseForElectricalMeasuring;
            }

            set
            {
                // Same write order as the other flag setters: service call, rollback entry with
                // the old value, then the local field.
                if (_fieldUseForElectricalMeasuring.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // If this call throws a non-communication exception, it is logged
                                // and rethrown and the scope is disposed without Commit.
                                GetChannel().set_UseForElectricalMeasuring_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseForElectricalMeasuring, PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring, this);
                                _fieldUseForElectricalMeasuring = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseForElectricalMeasuring: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property UseSpecificNozzleOrientation

        /// <summary>
        /// Enter specific angles for this nozzle
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        [Model(isWriteable: true)]
        [Documentation("Enter specific angles for this nozzle")]
        public bool UseSpecificNozzleOrientation
        {
            get
            {
                return _fieldUseSpecificNozzleOrientation;
            }

            set
            {
                // This flag only switches the use of the angle on or off; setting it does not
                // change SpecificNozzleOrientationAngle.
                if (_fieldUseSpecificNozzleOrientation.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                GetChannel().set_UseSpecificNozzleOrientation_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldUseSpecificNozzleOrientation, PropertyId.MachineNozzleAcceleration_UseSpecificNozzleOrientation, this);
                                // The cached flag is updated only after the server call succeeded.
                                _fieldUseSpecificNozzleOrientation = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:bool UseSpecificNozzleOrientation: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property SpecificNozzleOrientationAngle

        /// <summary>
        /// Angle expressed in radians to adjust the nozzle's orientation.
        /// Range: [-2*PI; +2*PI]
        /// Default: 0.0
        /// </summary>
        [RangeValue(-6.28318530717959d, 6.28318530717959d)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Model(isWriteable: true)]
        [Documentation("Angle expressed in radians to adjust the nozzle's orientation. Range: [-2*PI; +2*PI] Default: 0.0")]
        public double SpecificNozzleOrientationAngle
        {
            get
            {
                return _fieldSpecificNozzleOrientationAngle;
            }

            set
            {
                // double.Equals compares exactly, so 0.1 + 0.2 and 0.3 differ and still trigger a
                // service call; NaN.Equals(NaN) is true, so assigning NaN twice makes only one
                // call. The setter does no range check of its own; the value goes to the service
                // as given.
                if (_fieldSpecificNozzleOrientationAngle.Equals(value))
                {
                    return;
                }
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // The radian value is sent unchanged; the degree and string forms
                                // are derived on the service side and are not updated locally.
                                GetChannel().set_SpecificNozzleOrientationAngle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // bubble the old value to the rollback manager
                                RollbackManager.Set(_fieldSpecificNozzleOrientationAngle, PropertyId.MachineNozzleAcceleration_SpecificNozzleOrientationAngle, this);
                                // The old angle was stored for rollback just before this
                                // assignment.
                                _fieldSpecificNozzleOrientationAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:double SpecificNozzleOrientationAngle: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        #region Property SpecificNozzleOrientationAngleDegrees

        /// <summary>
        /// Assign the angle of nozzle orientation (degrees) [-360.0, 360.0]
        /// </summary>
        [DefaultValue(0)]
        [Model(isWriteable: false)]
        [Documentation("Assign the angle of nozzle orientation (degrees) [-360.0, 360.0]")]
        public double SpecificNozzleOrientationAngleDegrees
        {
            get
            {
                // No local field backs this value; every read is a service call. The result is 0
                // when there is no session or when all retries fail with communication errors.
                double nTemp = 0;
                int nRetryCount = 0;
                // Without a session the lock and the service call are skipped and the default 0 is
                // returned.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // The degree value comes straight from the service on each read
                                // and is not cached.
                                nTemp = this.GetChannel().get_SpecificNozzleOrientationAngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:double SpecificNozzleOrientationAngleDegrees: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                }
                return nTemp;
            }

            set
            {
                // Unlike the radian setter, this one has no equality check and records no rollback
                // entry, and it leaves the cached radian field as it is; that field changes only
                // through LoadData, an update notification or Undo.
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // Even when the value equals the current one, the service call is
                                // made.
                                GetChannel().set_SpecificNozzleOrientationAngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:double SpecificNozzleOrientationAngleDegrees: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }
        #endregion

        /// <exclude />
        [Model(isWriteable: false)]
        public string NozzleOrientationAngleString
        {
            get
            {
                // Also read from the service on each call; the result is null when there is no
                // session or all retries fail with communication errors.
                string sResult = null;
                int nRetryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // The text is returned as the service sends it; this class does
                                // not parse or check it.
                                sResult = this.GetChannel().get_NozzleOrientationAngleString_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:string NozzleOrientationAngleString: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                }
                return sResult;
            }

            set
            {
                // Same as the degree setter: no equality check, no rollback entry and no change to
                // the cached radian field.
                using (TransactionScope ctx = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is still not available wait until it is before you retry
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // The string is sent unchanged to the service, which decides how
                                // to interpret it.
                                GetChannel().set_NozzleOrientationAngleString_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("MachineNozzleAcceleration:string NozzleOrientationAngleString: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ctx.Commit();
                }		//TransactionScope           
            }
        }

        /// <exclude />
        protected override void OnUpdatedAssociation()
        {
            // Reports the current association id to the service. _aid is assigned in this class
            // only by the two internal constructors that take an AssociationId. No transaction
            // scope is opened here.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration.OnUpdatedAssociation()");
            }
            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // if the service is still not available wait until it is before you retry
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // The association id is sent as an int cast of _aid.
                        this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MachineNozzleAcceleration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        private ContractsService.IMachineNozzleAcceleration GetChannel()
        {
            // The channel is looked up by contract name and session on every call, so each member
            // uses the channel that belongs to this instance's session.
            return SessionManager.GetChannel<ContractsService.IMachineNozzleAcceleration>("IMachineNozzleAcceleration", SessionInstance);
        }

        #region IProxy Members

        /// <exclude />
        object IProxy.GetProxy()
        {
            // IProxy exposes the raw service channel for this session.
            return GetChannel();
        }

        #endregion

        #region Internal methods

        /// <exclude />
        internal override void ProcessCreateNotification(ContractsArchitectureData.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Dispatches on the numeric association id of the notification.
            switch (notificationCreate.AID_Int)
            {
                // Only this one numeric association id is handled here, and it fills the
                // NozzleAcceleration child; every other id goes to the custom hook.
                case 152:
                    // A child is created only when none exists or its OID is still zero; an
                    // existing child with a real OID is kept and the notification is ignored for
                    // it.
                    if (_fieldNozzleAcceleration == null || _fieldNozzleAcceleration.OID_Long == 0)
                    {
                        _fieldNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleAcceleration>(SessionInstance, notificationCreate, this);
                    }
                    break;

                default:
                    // Ids not handled here go to the custom hook, which decides what to do with
                    // them.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <exclude />
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The match is by OID only. When it matches, the child is removed from the named
            // server parent, if there is one, the field is cleared and true reports that the
            // notification was handled.
            if (_fieldNozzleAcceleration != null && _fieldNozzleAcceleration.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldNozzleAcceleration);
                }
                _fieldNozzleAcceleration = null;
                return true;
            }
            // Other OIDs go to the custom hook, whose result is returned.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <exclude />
        internal override void ProcessUpdateNotification(ContractsArchitectureData.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are handled one after another in their order; each carries one property id,
            // a version and a new value.
            foreach (ContractsArchitectureData.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                // The int id is cast to PropertyId; ids not listed here reach the default branch
                // and the custom hook.
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.MachineNozzleAcceleration_UseMaxX:
                        // NewValue is cast directly, so a packet whose value is not a boxed bool
                        // throws InvalidCastException, which is not caught here and stops the
                        // remaining packets.
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseMaxX, nVersion, ref _fieldUseMaxX, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_UseMaxY:
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseMaxY, nVersion, ref _fieldUseMaxY, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_UseMaxZUp:
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseMaxZUp, nVersion, ref _fieldUseMaxZUp, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_UseMaxZDown:
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseMaxZDown, nVersion, ref _fieldUseMaxZDown, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_UseMaxDP:
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseMaxDP, nVersion, ref _fieldUseMaxDP, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_UseMaxStar:
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseMaxStar, nVersion, ref _fieldUseMaxStar, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_NozzleAcceleration:
                        // The child is replaced by the instance in the packet rather than
                        // reloaded; a null NewValue clears it.
                        SetVersionAndUpdate<NozzleAcceleration>(PropertyId.MachineNozzleAcceleration_NozzleAcceleration, nVersion, ref this._fieldNozzleAcceleration, (NozzleAcceleration)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_UseForPlacement:
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseForPlacement, nVersion, ref _fieldUseForPlacement, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring:
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring, nVersion, ref _fieldUseForElectricalMeasuring, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_UseSpecificNozzleOrientation:
                        SetVersionAndUpdate<bool>(PropertyId.MachineNozzleAcceleration_UseSpecificNozzleOrientation, nVersion, ref _fieldUseSpecificNozzleOrientation, (bool)updatePacket.NewValue);
                        break;

                    case PropertyId.MachineNozzleAcceleration_SpecificNozzleOrientationAngle:
                        // The unboxing cast needs a boxed double; a boxed float or int in NewValue
                        // throws instead of converting.
                        SetVersionAndUpdate<double>(PropertyId.MachineNozzleAcceleration_SpecificNozzleOrientationAngle, nVersion, ref _fieldSpecificNozzleOrientationAngle, (double)updatePacket.NewValue);
                        break;

                    default:
                        // Unknown property ids are passed on one packet at a time.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        #endregion

        #region Ghost Methods

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen to long and call the long form, so both share one
            // implementation.
            return FindObject((long)nOid);
        }

        /// <exclude />
        public override IObject FindObject(long nOid)
        {
            // Logs the start when debug is on, delegates to InternalFindObject and logs the result
            // in finally. The finally block also runs after an exception; the result is still null
            // then, so it logs that nothing was found before the exception leaves.
            IObject theReturnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                theReturnValue = InternalFindObject(nOid);
                return theReturnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (theReturnValue != null)
                {
                    Logger.DoLog("MachineNozzleAcceleration[{2}].FindObject({0}) found object type: {1}", nOid, theReturnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("MachineNozzleAcceleration[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and delegates, like the other int overloads.
            return FindObjectDeep((long)nOid);
        }

        /// <exclude />
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper as FindObject, around the deep search.
            IObject theReturnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                theReturnValue = InternalFindObjectDeep(nOid);
                return theReturnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (theReturnValue != null)
                {
                    Logger.DoLog("MachineNozzleAcceleration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, theReturnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("MachineNozzleAcceleration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <exclude />
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or search.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // Found server objects are added to the caller's dictionary, with their hierarchy
                // level as value.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The logged count is the dictionary size after the call, including entries the
                // caller had added before.
                Logger.DoLog("MachineNozzleAcceleration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <exclude />
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike the other wrappers, this one writes no start or result message; only failures
            // are logged.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <exclude />
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Same wrapper pattern; the search ids here are server object ids, not OIDs.
            IObject theReturnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                theReturnValue = InternalFindServerObject(nServerObjectId);
                return theReturnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (theReturnValue != null)
                {
                    Logger.DoLog("MachineNozzleAcceleration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theReturnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("MachineNozzleAcceleration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <exclude />
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The finally block logs the result, which is still false when an exception leaves the
            // call.
            bool theReturnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                theReturnValue = InternalIsReferencedInHierarchy(nOid);
                return theReturnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("MachineNozzleAcceleration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, theReturnValue, OID_Long);
            }
        }

        #endregion

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is used; its id chooses the field and
            // its value is written back into that field.
            UndoProperty property = operation[0];
            PropertyId propId = property.Id;
            // The stored value is unboxed to the field's type below, so null or a value of another
            // type throws.
            object value = property.Value;

            switch (propId)
            {
                // Undo restores only the local fields; no service call is made here.
                case PropertyId.MachineNozzleAcceleration_UseMaxX:
                    // The log line records the current field value and the value being restored.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseMaxX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseMaxX = this._fieldUseMaxX;
                    // The stored value replaces the current flag directly, without the rollback
                    // manager or a notification.
                    this._fieldUseMaxX = (bool)value;
                    value = oldUseMaxX;
                    break;

                case PropertyId.MachineNozzleAcceleration_UseMaxY:
                    // Same swap as for UseMaxX, keyed by the UseMaxY property id that the setter
                    // gives to the rollback manager.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseMaxY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseMaxY = this._fieldUseMaxY;
                    this._fieldUseMaxY = (bool)value;
                    value = oldUseMaxY;
                    break;

                case PropertyId.MachineNozzleAcceleration_UseMaxZUp:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseMaxZUp.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseMaxZUp = this._fieldUseMaxZUp;
                    // Restores the previous up flag; the current value is kept in a local first.
                    this._fieldUseMaxZUp = (bool)value;
                    value = oldUseMaxZUp;
                    break;

                case PropertyId.MachineNozzleAcceleration_UseMaxZDown:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseMaxZDown.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseMaxZDown = this._fieldUseMaxZDown;
                    // Restores the previous down flag in the same way.
                    this._fieldUseMaxZDown = (bool)value;
                    value = oldUseMaxZDown;
                    break;

                case PropertyId.MachineNozzleAcceleration_UseMaxDP:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseMaxDP.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseMaxDP = this._fieldUseMaxDP;
                    // Restores the previous DP flag.
                    this._fieldUseMaxDP = (bool)value;
                    value = oldUseMaxDP;
                    break;

                case PropertyId.MachineNozzleAcceleration_UseMaxStar:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseMaxStar.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseMaxStar = this._fieldUseMaxStar;
                    // Restores the previous Star flag.
                    this._fieldUseMaxStar = (bool)value;
                    value = oldUseMaxStar;
                    break;

                case PropertyId.MachineNozzleAcceleration_UseForPlacement:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseForPlacement.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseForPlacement = this._fieldUseForPlacement;
                    // Restores the previous placement flag.
                    this._fieldUseForPlacement = (bool)value;
                    value = oldUseForPlacement;
                    break;

                case PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseForElectricalMeasuring.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseForElectricalMeasuring = this._fieldUseForElectricalMeasuring;
                    // Restores the previous electrical measuring flag.
                    this._fieldUseForElectricalMeasuring = (bool)value;
                    value = oldUseForElectricalMeasuring;
                    break;

                case PropertyId.MachineNozzleAcceleration_UseSpecificNozzleOrientation:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUseSpecificNozzleOrientation.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldUseSpecificNozzleOrientation = this._fieldUseSpecificNozzleOrientation;
                    // Restores the previous orientation flag; the angle is restored separately by
                    // its own case.
                    this._fieldUseSpecificNozzleOrientation = (bool)value;
                    value = oldUseSpecificNozzleOrientation;
                    break;

                case PropertyId.MachineNozzleAcceleration_SpecificNozzleOrientationAngle:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldSpecificNozzleOrientationAngle.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object oldSpecificNozzleOrientationAngle = this._fieldSpecificNozzleOrientationAngle;
                    // The angle case unboxes to double, matching the type stored by the angle
                    // setter.
                    this._fieldSpecificNozzleOrientationAngle = (double)value;
                    value = oldSpecificNozzleOrientationAngle;
                    break;

                default:
                    // Other ids, including the NozzleAcceleration child and the degree and string
                    // forms, which record nothing for rollback, go to the custom undo hook.
                    value = OnCustomUndo(propId, value);
                    break;
            }
        }

        #endregion

        #region IFindInternal Members

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <exclude />
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The search order is this object, then the direct child, then the child's
                // subtree, then the custom hook.
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    IObject theFoundObject = null;

                    if (_fieldNozzleAcceleration != null)
                    {
                        // A direct child match returns at once without searching inside the child.
                        // Example: searching for the child's own OID returns the child, not
                        // something below it.
                        if (_fieldNozzleAcceleration.OID_Long == nOid)
                        {
                            return _fieldNozzleAcceleration;
                        }
                        else
                        {
                            // The child is cast to InternalIObject to reach its internal search; a
                            // non-null result ends the search here.
                            theFoundObject = ((InternalIObject)_fieldNozzleAcceleration).InternalFindObject(nOid);
                            if (theFoundObject != null)
                            {
                                return theFoundObject;
                            }
                        }
                    }

                    // Only when neither this object nor the child matches does the hook get asked;
                    // its result, null included, is returned.
                    theFoundObject = OnInternalFindObject(nOid);
                    return theFoundObject;
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <exclude />
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject theFoundObject = null;

                // Same order as InternalFindObject, but the child is searched with its deep
                // variant.
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldNozzleAcceleration != null)
                {
                    if (_fieldNozzleAcceleration.OID_Long == nOid)
                    {
                        return _fieldNozzleAcceleration;
                    }
                    else
                    {
                        // A non-null result from the child's deep search is returned at once.
                        theFoundObject = ((InternalIObject)_fieldNozzleAcceleration).InternalFindObjectDeep(nOid);
                        if (theFoundObject != null)
                        {
                            return theFoundObject;
                        }
                    }
                }

                // The hook decides when nothing in this branch matched.
                theFoundObject = OnInternalFindObjectDeep(nOid);
                return theFoundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <exclude />
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // This method never matches this object itself; only the child's subtree and the
                // custom hook are searched for server objects.
                IObject theFoundObject = null;

                if (_fieldNozzleAcceleration != null)
                {
                    // The child's own search decides whether it or anything below it matches.
                    theFoundObject = ((InternalIObject)_fieldNozzleAcceleration).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                theFoundObject = OnInternalFindServerObject(nServerObjectId);
                return theFoundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <exclude />
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so the child and the hook see the
                // caller's level plus one. Example: a call with level 2 passes 3 to both.
                nHierarchyLevel++;

                // Resource children are skipped, so server objects below a resource child are not
                // collected through this object.
                if (_fieldNozzleAcceleration != null && _fieldNozzleAcceleration.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldNozzleAcceleration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook runs after the child, with the same raised level and the same
                // dictionary.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <exclude />
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, before its child; the list is not checked for
                // duplicates.
                childObjects.Add(this);

                // The child is descended into only when it is neither a resource nor a named
                // object.
                if (_fieldNozzleAcceleration != null && _fieldNozzleAcceleration.IsResourceObject == false && _fieldNozzleAcceleration.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldNozzleAcceleration).InternalGetChildSubObjects(childObjects);
                }

                // The hook may add further objects after the child's.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <exclude />
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // True when the OID is this object, the direct child or anything the child reports
                // below itself; otherwise the hook decides.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldNozzleAcceleration != null)
                {
                    // A direct child match answers at once without asking the child's subtree.
                    if (_fieldNozzleAcceleration.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if (((InternalIObject)_fieldNozzleAcceleration).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // The hook's answer is the result when nothing in this branch matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MachineNozzleAcceleration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion
    }
}
