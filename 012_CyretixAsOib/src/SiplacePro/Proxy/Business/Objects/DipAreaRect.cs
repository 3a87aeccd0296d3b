/*
 * Keeps a client-side copy of a dip area rectangle held by a remote service: two offsets and two
 * sizes as doubles, plus a System.Drawing.Color. Values arrive through LoadData (called from the
 * public constructors, Reload and the data-contract constructors), through update notifications
 * and through Undo. The property setters and OnUpdatedAssociation send changes back to the
 * service, and each channel call made here sits in a loop that retries on communication or socket
 * errors up to the session's retry limit. A setter calls the channel, records the old value with
 * RollbackManager and only then updates its field, all inside a TransactionScope. The session, its
 * object cache and LockObject are shared state; the search and child-collection methods check this
 * object first and pass everything else to the matching On-prefixed methods.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.ServiceModel;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
    using Communication = Cyretix.As.Oib.Common.Proxy.Communication;
    using IService = Cyretix.As.Oib.SiplacePro.Contracts.Service;

    /// <summary>
    /// This class contains all properties and methods relevant to the MSL-object \DipAreaRect.
    /// </summary>
    [Serializable]
    public sealed class DipAreaRect : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Rebinds the object after deserialization. It takes its session from
        /// Session.InitializingSessionForDeserialization, re-registers a resource object in that
        /// session's static non-server cache under its OID so lookups by OID find this instance
        /// again, and then restores the parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // When no session is available, the cache registration is skipped, but
            // SetParentsAfterDeserialization below still runs.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #region Properties

        // Actual values of properties
        private double _fieldOffsetX = -27.5;
        /// <summary>
        /// This field and _fieldOffsetX above start at -27.5 and -9.5, the same numbers the
        /// DefaultValue attributes on OffsetX and OffsetY declare, so a fresh proxy reports those
        /// values until LoadData, a notification or a setter overwrites them.
        /// </summary>
        private double _fieldOffsetY = -9.5;
        /// <summary>
        /// The sizes start at 55 by 75, again matching the DefaultValue attributes of SizeX and
        /// SizeY. LoadData replaces all of these fields at once; setters, update notifications and
        /// Undo replace them one at a time.
        /// </summary>
        private double _fieldSizeX = 55;
        private double _fieldSizeY = 75;
        /// <summary>
        /// No initializer is given, so the field starts as default(Color), which equals
        /// Color.Empty.
        /// </summary>
        private System.Drawing.Color _fieldColor;

        #endregion Properties

        /// <summary>
        /// This constructor creates DipAreaRect - must be contained in the object hierarchy.
        /// This constructor only works when connecting to one SPI adapter. Please use DipAreaRect(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipAreaRect(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipAreaRect()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect()");
            }

            // The counter is shared by reference with ReliableChannelHelper, and nothing in this
            // method increments it directly. The loop therefore ends only in one of three ways: a
            // successful Create breaks out of it, the helpers raise the counter to
            // MaxNumberOfRetryAttempts, or an unexpected exception is rethrown. If the attempts
            // run out, the constructor returns normally and the fields keep their initializer
            // values.
            int numberOfConnectionAttempts = 0;

            while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // When the session reports the service as down and is not in its start-up
                    // phase, the helper probes the connection instead of calling the service.
                    // During initialization the call is attempted even if IsServiceAlive is false.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                    }
                    else
                    {
                        // Create asks the service for a new object, and the returned data contract
                        // is loaded into this proxy. IsServiceAlive is set only after LoadData
                        // returns, so a failed load leaves the flag as it was.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException comEx)
                {
                    // Communication and socket failures are passed to the helper together with the
                    // counter, and the loop tries again. Any other exception is logged and
                    // rethrown unchanged, which ends the loop.
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                }
                catch (Exception err)
                {
                    Logger.DoLog("DipAreaRect(): Got exception!", Logger.LogLevel.Error, err);
                    // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                    throw;
                }
            }
        }

        /// <summary>
        /// This constructor creates DipAreaRect - must be contained in the object hierarchy.
        /// </summary>
        /// <param name="session">Session object.</param>
        public DipAreaRect(ProxyArch.Objects.Session session) : base(session)
        {

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect()");
            }

            // Runs the same create-and-load retry sequence as the parameterless constructor, but
            // against the session handed to the base constructor.
            int numberOfConnectionAttempts = 0;

            while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                    }
                    else
                    {
                        // GetChannel resolves its channel through SessionInstance, so this Create
                        // goes to the service behind the session passed in.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException comEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                }
                catch (Exception err)
                {
                    Logger.DoLog("DipAreaRect(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
                    // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                    throw;
                }
            }
        }

        /// <summary>
        /// This constructor is be used internally only - recreates a remote object.
        /// </summary>
        /// <param name="data">Service contract object to load all data from.</param>
        /// <param name="parent">Parent MSL-object instance.</param>
        /// <param name="session">Session object.</param>
        internal DipAreaRect(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            // The order is parent link, then data, then the parent's sub-object cache, so the
            // cache entry is made after LoadData has already set this object's OID. This overload
            // passes true as the second SetParent flag; the overloads that take an association id
            // pass false.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is be used internally only - recreates a remote object.
        /// </summary>
        /// <param name="data">Service contract object to load all data from.</param>
        /// <param name="parent">Parent MSL-object instance.</param>
        /// <param name="aid">Association ID.</param>
        /// <param name="session">Session object.</param>
        internal DipAreaRect(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect data, ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData. OnUpdatedAssociation later sends it to the service
            // cast to int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is be used internally only to create new child objects triggered by child notifications.
        /// </summary>
        /// <param name="parent">Parent MSL-object instance.</param>
        /// <param name="notificationCreate">Notification object containing all data necessary to create a new object instance.</param>
        /// <param name="session">Session object.</param>
        internal DipAreaRect(ProxyArch.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a create notification rather than from a data contract. The
            // base constructor receives the notification, the object type is fixed to DipAreaRect,
            // and property values come only from the attached update notification, if there is
            // one.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.DipAreaRect);

            // Without an update payload, the fields keep their initializer values: -27.5, -9.5,
            // 55, 75 and Color.Empty.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set here by hand because LoadData, which normally sets it, is not called
            // on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is be used internally to create new object instances without notifications.
        /// </summary>
        /// <param name="parent">Parent MSL-object instance.</param>
        /// <param name="aid">Association ID.</param>
        /// <param name="session">Session object.</param>
        internal DipAreaRect(ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            // Works like the notification constructor but with no payload at all. The object is
            // marked loaded with its initializer values and the given association id, and the
            // service is not contacted.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.DipAreaRect);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Accepts a data contract of the general base type. Anything that is not a DipAreaRect
        /// contract, including null, makes the as-cast yield null and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.DipAreaRect _data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect;
            if (_data != null)
            {
                LoadData(_data);
            }
        }

        /// <summary>
        /// Copies a service data contract into this proxy under LockObject, so concurrent loads
        /// into the same proxy run one at a time.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.DipAreaRect data)
        {
            lock (LockObject)
            {
                // A resource object that has finished loading once is never overwritten. Reload
                // and any later loads therefore leave its values as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading DipAreaRect with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are being copied and is set back to true
                // only at the end. If any step throws, the object remains marked as not loaded.
                IsLoaded = false;

                // Negative OIDs are translated through the session's MapOids table before use, and
                // the contract's own OID is rewritten too. For example, data arriving with OID -5
                // while MapOids maps -5 to 1200 is stored as 1200. A negative id with no entry in
                // the table is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                // The base load runs after SetOid and before the field copies. The object is then
                // registered as newly created in the session cache under OID_Long.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Property values are copied straight from the contract, with no check against the
                // RangeValue attributes on the properties.
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldColor = data.Color;

                // Resource objects are also registered in the static non-server cache, the same
                // cache that OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.DipAreaRect);
                // OnLoadDataComplete receives the same contract after all fields and the OID are
                // set, so it sees the final values.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// This API function reloads all data of the object from the server and
        /// resets all subobject collections to null.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect.Reload()");
            }

            int numberOfConnectionAttempts = 0;

            while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                    }
                    else
                    {
                        // Fetches the current state by OID, parent id and server object id, then
                        // applies it through LoadData. For a resource object that is already
                        // loaded, LoadData returns at once, so the fetched data is not applied.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException comEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                }
                catch (Exception err)
                {
                    Logger.DoLog("DipAreaRect.Reload(): Got exception!", Logger.LogLevel.Error, err);
                    // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                    throw;
                }
            }
        }

        /// <summary>
        /// Offset in X of the dip area in [mm].
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1000, 1000)]
        [DefaultValue((double) -27.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset in X of the dip area in [mm].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }

            // Every setter follows the same order: skip if the value is unchanged, open a
            // TransactionScope, send the value to the service, record the old value for rollback,
            // update the field, then commit.
            set
            {
                // double.Equals treats NaN as equal to NaN, unlike ==, so assigning NaN over NaN
                // is a no-op. 0.0 and -0.0 also compare equal, so switching between them is not
                // sent either.
                if (_fieldOffsetX.Equals(value))
                {
                    return; //Property value doesn't change so nothing to do.
                }

                // The scope is disposed at the end of the using block. Commit is reached only when
                // the loop exits without an exception, so a rethrown error leaves the scope
                // uncommitted.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfConnectionAttempts = 0;

                    while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                            }
                            else
                            {
                                // The service call comes first. If it throws, neither the rollback
                                // record nor the local field changes, and the getter still returns
                                // the old value.
                                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The value recorded is the one from before the change, keyed by
                                // the same PropertyId that Undo switches on, so undoing the change
                                // restores the old number.
                                RollbackManager.Set(_fieldOffsetX, PropertyId.DipAreaRect_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception err)
                        {
                            Logger.DoLog("DipAreaRect:double OffsetX: Got exception!", Logger.LogLevel.Error, err);
                            // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                            throw;
                        }
                    }

                    // Commit also runs when the retry counter reaches its limit without a
                    // successful call. In that case the field still holds the old value, and no
                    // rollback entry was recorded.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset in Y of the dip area in [mm].
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1000, 1000)]
        [DefaultValue((double) -9.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset in Y of the dip area in [mm].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }

            set
            {
                // This follows the same sequence as OffsetX. RangeValue declares -1000 to 1000,
                // but the setter passes any double to the service; for example, 1500 is sent as it
                // is.
                if (_fieldOffsetY.Equals(value))
                {
                    return; //Property value doesn't change so nothing to do.
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfConnectionAttempts = 0;

                    while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                            }
                            else
                            {
                                // Example: changing OffsetY from -9.5 to -12 sends -12, records
                                // -9.5 under DipAreaRect_OffsetY, and then stores -12 locally.
                                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetY, PropertyId.DipAreaRect_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception err)
                        {
                            Logger.DoLog("DipAreaRect:double OffsetY: Got exception!", Logger.LogLevel.Error, err);
                            // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Size in X (width) in [mm]
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
        [DefaultValue(55)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Size in X (width) in [mm]")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }

            set
            {
                // SizeX is declared with a range of 0 to 1000, but nothing here rejects a negative
                // value before it is sent.
                if (_fieldSizeX.Equals(value))
                {
                    return; //Property value doesn't change so nothing to do.
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfConnectionAttempts = 0;

                    while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                            }
                            else
                            {
                                GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldSizeX, PropertyId.DipAreaRect_SizeX, this);
                                _fieldSizeX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception err)
                        {
                            Logger.DoLog("DipAreaRect:double SizeX: Got exception!", Logger.LogLevel.Error, err);
                            // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Size in Y (length) in [mm]
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
        [DefaultValue(75)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Size in Y (length) in [mm]")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
                return _fieldSizeY;
            }

            set
            {
                if (_fieldSizeY.Equals(value))
                {
                    return; //Property value doesn't change so nothing to do.
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfConnectionAttempts = 0;

                    while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                            }
                            else
                            {
                                // The call identifies the object by its long OID, its parent id
                                // and ServerObjectId, the same three values the other setters and
                                // Reload pass.
                                GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldSizeY, PropertyId.DipAreaRect_SizeY, this);
                                _fieldSizeY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception err)
                        {
                            Logger.DoLog("DipAreaRect:double SizeY: Got exception!", Logger.LogLevel.Error, err);
                            // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Color of the area.
        /// </summary>
        [DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Color of the area.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }

            set
            {
                // Color.Equals compares more than the ARGB value. A named color such as Color.Red
                // and Color.FromArgb(255, 0, 0) are not equal, so replacing one with the other
                // still triggers a server call.
                if (_fieldColor.Equals(value))
                {
                    return; //Property value doesn't change so nothing to do.
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfConnectionAttempts = 0;

                    while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                            }
                            else
                            {
                                // The Color struct is sent to the service first; the previous
                                // color is recorded for rollback only after that call succeeds.
                                GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldColor, PropertyId.DipAreaRect_Color, this);
                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception err)
                        {
                            Logger.DoLog("DipAreaRect:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, err);
                            // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Tells the service that this object's association id changed, passing _aid as an int
        /// together with the object and parent ids. It uses the same retry loop as the setters, but
        /// without a TransactionScope or a rollback record.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect.OnUpdatedAssociation()");
            }

            int numberOfConnectionAttempts = 0;

            while (numberOfConnectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfConnectionAttempts);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException comEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, comEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfConnectionAttempts, socketEx, SessionInstance);
                }
                catch (Exception err)
                {
                    Logger.DoLog("DipAreaRect.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, err);
                    // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                    throw;
                }
            }
        }

        /// <summary>
        /// Resolves the service channel for the IDipAreaRect contract from the session manager on
        /// each call, so every request uses whatever channel the current SessionInstance maps that
        /// contract name to.
        /// </summary>
        private IService.Business.Objects.IDipAreaRect GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<IService.Business.Objects.IDipAreaRect>(@"IDipAreaRect", SessionInstance);
        }

        #region IProxy Members

        /// <summary>
        /// Exposes the service channel through IProxy. Calls made on it directly do not go through
        /// the retry loop, the transaction scope or the rollback record used by the setters.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region Event handling


        #endregion Event handling

        /// <summary>
        /// This class declares no sub-object collections of its own, so create notifications are
        /// passed whole to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Types.ObjectType otSubObject = (Types.ObjectType)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Deletion of a sub-object is likewise decided entirely by the custom hook, and its result
        /// is returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-side changes to the local fields without calling the service or recording
        /// rollback. Packets are handled in order, so a later packet for the same property wins.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // For the double properties, each packet's version goes to SetVersionAndUpdate
                // along with the field passed by ref, so that method can replace the value in
                // place.
                int version = packet.Version;

                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int)
                {
                    case Proxy.Types.PropertyId.DipAreaRect_OffsetX:
                        // NewValue is unboxed with a (double) cast, which throws
                        // InvalidCastException if the boxed value has any other type, for example
                        // a boxed int 55.
                        SetVersionAndUpdate(PropertyId.DipAreaRect_OffsetX, version, ref _fieldOffsetX, (double) packet.NewValue);
                        break;

                    case Proxy.Types.PropertyId.DipAreaRect_OffsetY:
                        SetVersionAndUpdate(PropertyId.DipAreaRect_OffsetY, version, ref _fieldOffsetY, (double) packet.NewValue);
                        break;

                    case Proxy.Types.PropertyId.DipAreaRect_SizeX:
                        SetVersionAndUpdate(PropertyId.DipAreaRect_SizeX, version, ref _fieldSizeX, (double) packet.NewValue);
                        break;

                    case Proxy.Types.PropertyId.DipAreaRect_SizeY:
                        SetVersionAndUpdate(PropertyId.DipAreaRect_SizeY, version, ref _fieldSizeY, (double) packet.NewValue);
                        break;

                    case Proxy.Types.PropertyId.DipAreaRect_Color:
                        // Color is read from the packet's ColorValue rather than NewValue and is
                        // assigned directly, without passing the version through
                        // SetVersionAndUpdate.
                        _fieldColor = packet.ColorValue;
                        break;

                    default:
                        // updating notifications for additional (new) properties which are not
                        // yet part of the Data contract!
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #region New FindObject - InternalFindObject

        /// <summary>
        /// This API function searches the remote object and all of its subobject
        /// references for the object with the specified OID and returns a
        /// reference to that object or null if it was not found.
        /// </summary>
        /// <param name="nOid">Object ID int.</param>
        /// <returns>Found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload widens to long without loss (42 becomes 42L) and runs the long
            // version, including its logging.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// This API function searches the remote object and all of its subobject
        /// references for the object with the specified OID and returns a
        /// reference to that object or null if it was not found.
        /// </summary>
        /// <param name="nOid">Object ID long.</param>
        /// <returns>Found object.</returns>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // Searches this object and the objects below it through InternalFindObject. An
                // exception is logged and rethrown, and the finally block still logs the outcome.
                objectFound = InternalFindObject(nOid);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.FindObject(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
            finally
            {
                // Because objectFound stays null when the search throws, a failed search is also
                // logged as not found before the exception propagates.
                if (objectFound != null)
                {
                    Logger.DoLog("DipAreaRect[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaRect[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objectFound;
        }

        /// <summary>
        /// This API function searches the remote object and all of its subobject
        /// references for the object with the specified OID and returns a
        /// reference to that object or null if it was not found.
        /// </summary>
        /// <param name="nOid">Object ID int.</param>
        /// <returns>Found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This API function searches the remote object and all of its subobject
        /// references for the object with the specified OID and returns a
        /// reference to that object or null if it was not found.
        /// </summary>
        /// <param name="nOid">Object ID long.</param>
        /// <returns>Found object.</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyArch.Interfaces.IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                // Uses the deep variant of the internal search; logging and error handling match
                // FindObject.
                objectFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("DipAreaRect[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaRect[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objectFound;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits before the try, so the finally block, which reads
            // dictServerObjects.Count, never runs against a null dictionary.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
            finally
            {
                // The logged count is the size of the whole dictionary after the call, including
                // entries the caller added beforehand, not only those added here.
                Logger.DoLog("DipAreaRect[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Unlike InternalGetChildSubObjects, this public entry rejects a null list with
            // ArgumentNullException instead of failing inside Add.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // This search has no check against this object's own id; the internal method
                // leaves the answer to OnInternalFindServerObject.
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.FindServerObject(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("DipAreaRect[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaRect[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objectFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRetVal = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRect[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // Returns true as soon as this object's own OID matches; otherwise it returns
                // whatever the hierarchy hook reports. The finally block logs the result, which is
                // false when an exception occurred.
                bRetVal = InternalIsReferencedInHierarchy(nOid);

            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
            finally
            {
                Logger.DoLog("DipAreaRect[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID_Long);
            }

            return bRetVal;
        }

        #region IUndo Members

        /// <summary>
        /// Reverses one property change locally. Only the first UndoProperty of the operation is
        /// read, and its stored value replaces the current field without any call to the service.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            object origValue = property.Value;

            // Example: after OffsetX went from -27.5 to -30, the recorded value is -27.5, and the
            // OffsetX case puts -27.5 back into the field.
            switch (propertyId)
            {
                case PropertyId.DipAreaRect_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + origValue + "].", "Undo");
                    object previousOffsetX = _fieldOffsetX;
                    // The stored value is unboxed as double, so it must be the boxed double the
                    // setter recorded. The Color case likewise expects a boxed Color.
                    _fieldOffsetX = (double) origValue;
                    origValue = previousOffsetX;
                    break;

                case PropertyId.DipAreaRect_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + origValue + "].", "Undo");
                    object previousOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double) origValue;
                    origValue = previousOffsetY;
                    break;

                case PropertyId.DipAreaRect_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + origValue + "].", "Undo");
                    object previousSizeX = _fieldSizeX;
                    _fieldSizeX = (double) origValue;
                    origValue = previousSizeX;
                    break;

                case PropertyId.DipAreaRect_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + origValue + "].", "Undo");
                    object previousSizeY = _fieldSizeY;
                    _fieldSizeY = (double) origValue;
                    origValue = previousSizeY;
                    break;

                case PropertyId.DipAreaRect_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + origValue + "].", "Undo");
                    object previousColor = _fieldColor;
                    _fieldColor = (System.Drawing.Color) origValue;
                    origValue = previousColor;
                    break;

                default:
                    // Property ids this class does not know are handed to OnCustomUndo.
                    origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// This internal API function searches the local object and all object references
        /// under it (not the ones above it in the hierarchy) for the object with the
        /// specified OID and returns a reference to that object or null if it was not found.
        /// </summary>
        /// <param name="nOid">Object ID int.</param>
        /// <returns>Found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// This internal API function searches the local object and all object references
        /// under it (not the ones above it in the hierarchy) for the object with the
        /// specified OID and returns a reference to that object or null if it was not found.
        /// </summary>
        /// <param name="nOid">Object ID long.</param>
        /// <returns>Found object.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object is checked first, so a search for its own OID returns it without
                // consulting any children.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // For any other OID the answer comes from OnInternalFindObject, where null means
                // not found.
                return OnInternalFindObject(nOid);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.InternalFindObject(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
        }

        /// <summary>
        /// This internal API function searches the local object and all object references
        /// under it (not the ones above it in the hierarchy) for the object with the
        /// specified OID and returns a reference to that object or null if it was not found.
        /// </summary>
        /// <param name="nOid">Object ID int.</param>
        /// <returns>Found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This internal API function searches the local object and all object references
        /// under it (not the ones above it in the hierarchy) for the object with the
        /// specified OID and returns a reference to that object or null if it was not found.
        /// </summary>
        /// <param name="nOid">Object ID long.</param>
        /// <returns>Found object.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Works like InternalFindObject but delegates to the deep hook; the two differ
                // here only in which hook they call.
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // No comparison with this object's own ids is made; the result comes only from
                // OnInternalFindServerObject.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level passed to the hook is one more than the level received; for example, a
                // call at level 0 hands level 1 to the hook. The increment changes only the local
                // parameter.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is filled parent first. A
                // null list makes Add throw a NullReferenceException, which is logged and
                // rethrown.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced; otherwise the hook
                // decides.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception err)
            {
                Logger.DoLog("DipAreaRect.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, err);
                // DO NOT COMPLETE THE EXCEPTION HANDLER -> HANDLE EXCEPTION
                throw;
            }
        }

        #endregion New FindObject - InternalFindObject
    }
}
