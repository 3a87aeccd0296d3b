namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Context;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Query;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Query.QBase;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service.Query;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service.Query.QBase;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Tools;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using PickupLocationTransferData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation;

    /// <summary>
    /// Describes a location from which a component can be picked.
    /// </summary>
    [Serializable]
    public sealed class PickupLocation : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// The 0.0 initializers match DefaultValue(0). Constructors that never call LoadData keep
        /// these values until an update notification or Reload changes them.
        /// </summary>
        private double _fieldOffsetX = 0.0;
        private double _fieldOffsetY = 0.0;
        private double _fieldOffsetZ = 0.0;

        #region PickupLocation Constructors

        /// <summary>
        /// Constructs a PickupLocation.
        /// </summary>
        /// <param name="dOffsetX">The object's OffsetX property.</param>
        /// <param name="dOffsetY">The object's OffsetY property.</param>
        /// <param name="dOffsetZ">The object's OffsetZ property.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PickupLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PickupLocation(double? dOffsetX, double? dOffsetY, double? dOffsetZ)
            : base()
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation(dOffsetX,dOffsetY,dOffsetZ)"); }

            using (TransactionScope trs = new TransactionScope(SessionInstance))
            {
                // The loop has no increment of its own. The counter moves only through the ref
                // parameter passed to ForceCheckAlive and HandleCommunicationError, and a
                // successful call leaves by break. A new path that neither breaks nor hands i to
                // one of those helpers would loop without end. Every retry loop in this class
                // follows this rule.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // While the session considers the service down and is not initializing, no
                        // remote call is made. The liveness check runs instead, and continue
                        // returns straight to the loop test without reaching the call below.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        PickupLocationTransferData data = new PickupLocationTransferData();
                        // A null offset is simply not written, and the transfer object keeps the
                        // value it was constructed with for that axis. An explicit 0.0 is sent
                        // like any other value.
                        if(dOffsetX != null )
                        {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if(dOffsetY != null )
                        {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if(dOffsetZ != null )
                        {
                            data.OffsetZ = dOffsetZ.Value;
                        }
                        // LoadData takes the OID and offsets from the object the server returns.
                        // The local fields therefore reflect the server's reply, not the arguments
                        // directly.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // The service is marked alive only after a remote call has returned
                        // normally.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // Only CommunicationException and SocketException are retried through the
                        // helper. Any other exception is logged and rethrown, which leaves the
                        // loop at once.
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PickupLocation(double? dOffsetX,double? dOffsetY,double? dOffsetZ): Got exception!", Logger.LogLevel.Error, ex);
                        // Rethrowing skips trs.Commit, so the using block disposes the scope
                        // without a commit.
                        throw;
                    }
                }
                
                trs.Commit();
            }
        }

        /// <summary>
        /// Constructs a PickupLocation.
        /// </summary>
        /// <param name="dOffsetX">The object's OffsetX property.</param>
        /// <param name="dOffsetY">The object's OffsetY property.</param>
        /// <param name="dOffsetZ">The object's OffsetZ property.</param>
        /// <param name="session">The session this object should be part of.</param>
        public PickupLocation(double? dOffsetX, double? dOffsetY, double? dOffsetZ, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation(dOffsetX,dOffsetY,dOffsetZ)"); }

            // This is the same create-with-retry sequence as the single-argument-set constructor
            // above. Here the liveness flags, retry limit and channel all come from the given
            // session.
            using (TransactionScope trs = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        PickupLocationTransferData data = new PickupLocationTransferData();
                        if(dOffsetX != null )
                        {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if(dOffsetY != null )
                        {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if(dOffsetZ != null )
                        {
                            data.OffsetZ = dOffsetZ.Value;
                        }
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PickupLocation(double? dOffsetX,double? dOffsetY,double? dOffsetZ, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                trs.Commit();
            }
        }

        #endregion

        #region PickupLocation Deserialization Handler
        /// <summary>
        /// The session comes from the one set up for deserialization. If that leaves _session null,
        /// the cache re-add is skipped, but parents are still restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Set the session in the deserialized object
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null)
            {
                if (IsResourceObject)
                {
                    // Add resource objects back to the object cache
                    _session.ObjectCache.AddStaticNonServer(OID, this);
                }
            }

            // Set parent objects
            SetParentsAfterDeserialization();

        }
        #endregion
        #region PickupLocation Constructors (used by Session when creating objects)

        /// <summary>
        /// Constructs a PickupLocation.
        /// <p>
        /// This constructor is used for consistency with other objects and for use when multiple SPI adapters are present.
        /// </p>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PickupLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PickupLocation()
            : base()
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation()"); }

            // Unlike the offset constructors, this creation runs without a TransactionScope.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PickupLocation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructs a PickupLocation.
        /// <p>
        /// This constructor is used for consistency with other objects and for use when multiple SPI adapters are present.
        /// </p>
        /// </summary>
        /// <param name="session"></param>
        public PickupLocation(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation()"); }

            // This is the same sequence as the parameterless constructor, with no
            // TransactionScope, but bound to the given session.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PickupLocation(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructs a PickupLocation based on the provided data.
        /// </summary>
        /// <remarks>
        /// If data.oid is negative, then this object will be new.
        /// <p>
        /// This constructor is called by Session.GetObject to create new PickupLocation
        /// </p>
        /// </remarks>
        /// <param name="data">The data to use.</param>
        /// <param name="parent">The object's parent.</param>
        /// <param name="session"></param>
        internal PickupLocation(PickupLocationTransferData data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData. Registration in the parent's sub-object cache
            // runs last, once the OID is final.
            SetParent(parent, true, true);

            LoadData(data);

            // #LogicalObjectCacheImprovement
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructs a PickupLocation based on the provided data.
        /// </summary>
        /// <remarks>
        /// If data.oid is negative, then this object will be new.
        /// <p>
        /// This constructor is called by Session.GetObject to create new PickupLocation
        /// </p>
        /// </remarks>
        /// <param name="data">The data to use.</param>
        /// <param name="parent">The object's parent.</param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal PickupLocation(PickupLocationTransferData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            // _aid is assigned after LoadData. It is not yet set while LoadData and
            // OnLoadDataComplete run.
            this._aid = aid;

            // #LogicalObjectCacheImprovement
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructs a PickupLocation based on the provided data.
        /// </summary>
        /// <remarks>
        /// This constructor is called by Session.GetObject to create new PickupLocation
        /// </remarks>
        /// <param name="parent">The object's parent.</param>
        /// <param name="notificationCreate"></param>
        /// <param name="session"></param>
        internal PickupLocation(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // Set the parent
            SetParent(parent, false, true);
            // No LoadData call happens on this path. The offsets come only from the update packets
            // embedded in the notification. An axis without a packet keeps its 0.0 initializer.
            UpdateObjectType(ObjectType.PickupLocation);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // This is set only after the embedded packets have been applied, so the object is not
            // marked loaded with partial values.
            this.IsLoaded = true;

            // #LogicalObjectCacheImprovement
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructs an PickupLocation, this constructor is never called by client as AEI does not guarantee the oid of subobjects.
        /// </summary>
        /// <param name="parent">The object's parent.</param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal PickupLocation(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Set the parent
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PickupLocation);

            // Nothing loads offset values here, so all three stay at their 0.0 initializers until
            // an update notification or Reload arrives.
            this._aid = aid;
            this.IsLoaded = true;

            // #LogicalObjectCacheImprovement
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        #region PickupLocation LoadData

        /// <summary>
        /// Read data from appBase object.
        /// </summary>
        /// <param name="data">Data to read.</param>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // Data of any other type is ignored without error.
            if (data is PickupLocationTransferData)
            {
                LoadData((PickupLocationTransferData)data);
            }
        }


        /// <summary>
        /// Load Data.
        /// </summary>
        /// <param name="data">Data to read.</param>
        internal void LoadData(PickupLocationTransferData data)
        {
            // Loads are serialised against anything else that takes LockObject.
            lock (LockObject)
            {
                // A resource object that is already loaded ignores any later data. Reload and
                // repeated loads therefore leave its offsets unchanged.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading PickupLocation with OID: {0}", data.OID);

                // IsLoaded is set back to true only at the end. It stays false if anything below
                // throws.
                this.IsLoaded = false;

                // A negative OID marks data for an object the server has not yet given a real id.
                // If the session already maps that temporary id, the incoming data is rewritten in
                // place to the mapped one. For example, -7 mapped to 1042 leaves both this object
                // and the caller's data object carrying 1042.
                if (data.OID < 0)
                {
                    // object is new, check to see that we don't already have this object in our table
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // Set data.OID to the real OID since this object is already loaded
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // Set the OID to the real OID, this will also set it on the data member and on attributes
                this.SetOid(data.OID);

                // Update attributes
                base.LoadData(data);
                // This is registered after SetOid, so the cache key is the final OID from the
                // mapping step above and not the temporary one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Read property values
                this._fieldOffsetX = data.OffsetX;
                this._fieldOffsetY = data.OffsetY;
                this._fieldOffsetZ = data.OffsetZ;

                // Resource objects also go into the static cache. OnDeserialization re-adds them
                // there by the same rule.
                if (this.IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                UpdateObjectType(ObjectType.PickupLocation);

                // OnLoadDataComplete runs while the lock is still held and while IsLoaded is still
                // false.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }


        #endregion
        #region PickupLocation Public Functions (specific to this object)
        /// <summary>
        /// Resets this object.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation.Reload()"); }

            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    // The server copy replaces the local offsets through LoadData. A resource
                    // object that is already loaded is the exception, because LoadData returns
                    // early for it.
                    PickupLocationTransferData data = GetChannel().Reload(OID, this.ParentId, this.ServerObjectId);
                    // Update this object
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;

                    break;
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PickupLocation.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }


        }
        /// <summary>
        /// <p>
        /// Offset X [mm] for a PickupLocation accounts for where the component will be picked up
        /// along the X axis in the "pocket" or area from which it will be picked up. 
        /// Typically used when a component's dimensions prevent it from being well-situated in the 
        /// pocket.
        /// </p>
        /// </summary>
        [RangeValue(-10000, 10000), DefaultValue(0), Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine." +
            "Offset X [mm] for a PickupLocation accounts for where the component will be picked up along the X axis in the 'pocket' or area from which it will be picked up. Typically used when a component's dimensions prevent it from being well-situated in the pocket."), Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return this._fieldOffsetX;
            }
            set
            {
                // double.Equals is used, not ==. Assigning the current value makes no remote call,
                // opens no transaction and records nothing for rollback. Example: with the field
                // at 2.5, setting 2.5 returns here. Because Equals treats NaN as equal to NaN,
                // assigning NaN over NaN also returns here, where == would not.
                if (this._fieldOffsetX.Equals(value))
                    return;

                using (TransactionScope trs = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The order is server call, then rollback record, then local field. If
                            // the remote call throws, neither the rollback entry nor _fieldOffsetX
                            // has changed. A failed or retried attempt therefore leaves no
                            // half-applied change on the client.
                            GetChannel().set_OffsetX(OID, this.ParentId, this.ServerObjectId, value);

                            // This records the value being replaced, so it has to run before the
                            // assignment below. Swapping the two lines would record the new value.
                            RollbackManager.Set(this._fieldOffsetX, PropertyId.PickupLocation_OffsetX, this);

                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PickupLocation:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    trs.Commit();
                }
            }
        }
        /// <summary>
        /// The offset in mm's in the Y direction.
        /// </summary>
        [RangeValue(-10000, 10000), DefaultValue(0), Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine."), Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return this._fieldOffsetY;
            }
            set
            {
                if (this._fieldOffsetY.Equals(value))
                    return;

                using (TransactionScope trs = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // This follows the same order as OffsetX: server call, then rollback
                            // record of the old value, then the local field.
                            GetChannel().set_OffsetY(OID, this.ParentId, this.ServerObjectId, value);

                            RollbackManager.Set(this._fieldOffsetY, PropertyId.PickupLocation_OffsetY, this);

                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PickupLocation:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    trs.Commit();
                }
            }
        }
        /// <summary>
        /// The offset in mm's in the Z direction.
        /// </summary>
        [RangeValue(-10000, 10000), DefaultValue(0), Documentation("Offset Z vector relative to the parent object in mm's."), Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return this._fieldOffsetZ;
            }
            set
            {
                if (this._fieldOffsetZ.Equals(value))
                    return;

                using (TransactionScope trs = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // This follows the same order as OffsetX: server call, then rollback
                            // record of the old value, then the local field.
                            GetChannel().set_OffsetZ(OID, this.ParentId, this.ServerObjectId, value);

                            RollbackManager.Set(this._fieldOffsetZ, PropertyId.PickupLocation_OffsetZ, this);

                            _fieldOffsetZ = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PickupLocation:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    trs.Commit();
                }
            }
        }
        #endregion
        #region PickupLocation Event Support Code

        #region Explicit Event Support On Setters
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation.OnUpdatedAssociation()"); }

            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    // The association id is sent as its int value. No TransactionScope is used and
                    // no local field changes, so nothing is recorded for rollback here.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)this._aid);
                    
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PickupLocation.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion
        #endregion

        #region PickupLocation Client Helper Code
        private IPickupLocation GetChannel()
        {
            // The channel is fetched on every call and not kept in a field. Each retry attempt
            // asks the session manager again for this session.
            return SessionManager.GetChannel<IPickupLocation>("IPickupLocation", SessionInstance);
        }
        #endregion

        #region PickupLocation Event Dispatching/Firing API (Override this to inject your own logic)

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region Create/Delete Event Handlers
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion
        #region Update Event Handler
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket update in notificationUpdate.Packets)
            {
                int version = update.Version;

                // Each packet is applied in turn with its own version. This path only updates the
                // local field: no server call is made and nothing is recorded with
                // RollbackManager.
                switch ((PropertyId)update.PropertyId_Int)
                {
                    case PropertyId.PickupLocation_OffsetX:
                        // The cast requires NewValue to hold a double. A packet carrying any other
                        // type for an offset id throws here, and later packets are not processed.
                        SetVersionAndUpdate<double>(PropertyId.PickupLocation_OffsetX, version, ref this._fieldOffsetX, (double)update.NewValue);
                        break;
                    case PropertyId.PickupLocation_OffsetY:
                        SetVersionAndUpdate<double>(PropertyId.PickupLocation_OffsetY, version, ref this._fieldOffsetY, (double)update.NewValue);
                        break;
                    case PropertyId.PickupLocation_OffsetZ:
                        SetVersionAndUpdate<double>(PropertyId.PickupLocation_OffsetZ, version, ref this._fieldOffsetZ, (double)update.NewValue);
                        break;
                    default:
                        // Property ids this class does not know go to the custom hook one packet
                        // at a time. They are not dropped.
                        OnCustomProcessUpdateNotification(update);
                        break;
                }
            }
        }
        #endregion
        #region Find Key Functions

        /// <summary>
        /// This function will find a child object given a known Object ID.
        /// </summary>
        /// <param name="nOid">The Object ID with which to find the object.</param>
        /// <returns>An interface to the found object.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject objectToFind = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation[{1}]:FindObject({0})", nOid, OID); }

            try
            {
                objectToFind = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs at the default level even when an exception is being
                // rethrown. objectToFind is still null then, so a failure is also logged as "did
                // not find" before it propagates.
                if (objectToFind != null)
                {
                    Logger.DoLog("PickupLocation[{2}].FindObject({0}) found object type: {1}", nOid, objectToFind.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PickupLocation[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return objectToFind;
        }

        /// <summary>
        /// This function will find a child object given a known Object ID. This function will also search non-serialized objects.
        /// </summary>
        /// <param name="nOid">The Object ID with which to find the object.</param>
        /// <returns>An interface to the found object.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject objectToFind = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation[{1}]:FindObjectDeep({0})", nOid, OID); }

            try
            {
                objectToFind = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectToFind != null)
                {
                    Logger.DoLog("PickupLocation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectToFind.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PickupLocation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return objectToFind;
        }
        #endregion
        #region GetChildObjects Functions

        /// <summary>
        /// Get all the child objects in this hierarchy. These objects will be cached in this object. 
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only already loaded objects will be included.</param>
        /// <param name="nHierarchyLevel">Hierarchy level, top parent object is 0.</param>
        /// <param name="dictServerObjects">A dictionary of ServerObjectBase objects. The key for each object is its ServerOID.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // This check has to stay ahead of the try. The finally block reads
            // dictServerObjects.Count, which would throw on null and replace the
            // ArgumentNullException with a NullReferenceException.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID); }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("PickupLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Add all the child sub objects in this hierarchy to a List. These objects will not be cached in this object. 
        /// </summary>
        /// <param name="childObjects">List of all the child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
        #region FindServerObject Function

        /// <summary>
        /// This function will find a child object given a known Server OID Id.
        /// </summary>
        /// <param name="nServerObjectId">The Server Object Id with which to find the object.</param>
        /// <returns>An interface to the found object.</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject objectToFind = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation[{1}]:FindServerObject({0})", nServerObjectId, OID); }

            try
            {
                objectToFind = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectToFind != null)
                {
                    Logger.DoLog("PickupLocation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectToFind.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PickupLocation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return objectToFind;
        }

        #endregion
        #region IsReferencedInHierarchy Function

        /// <summary>
        /// This function will check if all server objects in this hierarchy exist. The only other function that calls this indirectly is GetChildServerObjects. It provides
        /// an efficient way to check if anything has changed on the server such that our object hierarchy is now obsolete.
        /// </summary>
        /// <param name="nOid">Object Oid to find.</param>
        /// <returns>True if the oid if found, else set to false</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReferencedInHierarchy = false;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PickupLocation[{1}]:IsReferencedInHierarchy({0})", nOid, OID); }

            try
            {
                bReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("PickupLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferencedInHierarchy, OID);
            }

            return bReferencedInHierarchy;
        }

        #endregion

        #region IUndo Members

        /// <summary>
        /// Undone an operation.
        /// </summary>
        /// <param name="operation">The operation to undo.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read. Any further entries in it are
            // ignored here.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;

            switch (id)
            {

                case PropertyId.PickupLocation_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
                    // This restores the field directly, with no server call and no new rollback
                    // record. The cast requires a double, which is what the setters record, since
                    // they pass the old double field to RollbackManager.Set.
                    this._fieldOffsetX = (double)value;
                    break;
                case PropertyId.PickupLocation_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
                    this._fieldOffsetY = (double)value;
                    break;
                case PropertyId.PickupLocation_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + value + "].", "Undo");
                    this._fieldOffsetZ = (double)value;
                    break;
                default:
                    OnCustomUndo(id, value);
                    break;
            }
        }

        #endregion

        #region IObject InternalFindObject Implementations
        /// <summary>
        /// This function has the implementation of how to find user defined sub objects for this class.
        /// The InternalFindObject first checks if any of the nonserialized attached objects or Components have the object. 
        /// Then it calls this function to check objects defined in InternalFindObject. 
        /// Because this function is virtual and called from InternalFindObject it can be re-defined in a derived object.
        /// </summary>
        /// <param name="nOid">The Object ID with which to find the object.</param>
        /// <returns>An interface to the found object.</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A matching OID returns this object before the hook is consulted.
                if (OID == nOid)
                {
                    return this;
                }

                IObject objectToFind = null;

                objectToFind = OnInternalFindObject(nOid);

                return objectToFind;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region IObject InternalFindObjectDeep Implementations
        /// <summary>
        /// This function has the implementation of how to find user defined sub objects for this class.
        /// The InternalFindObjectDeep first checks if any of the nonserialized attached objects or Components have the object. 
        /// Then it calls this function to check objects defined in InternalFindObjectDeep. 
        /// Because this function is virtual and called from InternalFindObjectDeep it can be re-defined in a derived object.
        /// </summary>
        /// <param name="nOid">The Object ID with which to find the object.</param>
        /// <returns>An interface to the found object.</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject objectToFind = null;

                // A matching OID returns this object before the deep hook is consulted.
                if (OID == nOid)
                {
                    return (this);
                }

                objectToFind = OnInternalFindObjectDeep(nOid);

                return objectToFind;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region IServerObject InternalFindServerObject Implementations

        /// <summary>
        /// Find a child object given a known Server OID Id. This function may return the calling object.
        /// The derived class will implement this function. This function is virtual and called from InternalFindServerObject.
        /// The virtual function will provide object specific logic.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectID with which to find the object.</param>
        /// <returns>An interface to the found object.</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject objectToFind = null;

                // Unlike InternalFindObject, this does not compare against this object's own id.
                // The whole lookup is left to the hook.
                objectToFind = OnInternalFindServerObject(nServerObjectId);

                return objectToFind;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
        #region IServerObject InternalGetChildServerObjects Implementations

        /// <summary>
        /// Get all the server child objects in this hierarchy. 
        /// This function is virtual and called from InternalGetChildServerObjects.
        /// The virtual function will provide object specific logic.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only loaded objects will be included. The purpose is to only cache
        /// what was already cached in the server.</param>
        /// <param name="nHierarchyLevel">The level in the hierarchy of this object. The top level
        /// parent has a hierarchy level of 0.</param>
        /// <param name="dictServerObjects">A dictionary to which to add objects found. Child objects should not be included unless
        /// they are also server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment applies to the local copy only. Called with 0, the hook sees level
                // 1, and the caller's variable is unchanged.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region IServerObject InternalGetChildSubObjects Implementations

        /// <summary>
        /// This function provides a means for client code to iterate all object children.
        /// It differs from GetChildObjects as that function caches objects in this base class.
        /// </summary>
        /// <param name="childObjects">List&lt;IObject&gt;.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list comes out parent-first.
                // There is no duplicate check: calling twice with the same list adds this object
                // twice.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region IServerObject IsReferencedInHierarchy Implementations

        /// <summary>
        /// This function will check if all server objects in this hierarchy exist. The only other function that
        /// calls this indirectly is GetChildServerObjects. It provides an efficient way to check if anything 
        /// has changed on the server such that our object hierarchy is now obsolete.
        /// </summary>
        /// <param name="nOid">The Oid to search for.</param>
        /// <returns>True if the oid if found, else set to false</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // This object's own OID counts as referenced without asking the hook.
                if (OID == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupLocation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion
    }
}
