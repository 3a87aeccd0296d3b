#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using CDATA = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using CDAB = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using CDSO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using CSBO = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;        

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// SubI of type #MTC.Acceleration.
    /// </summary>
    [Serializable]
    public sealed class MTCAcceleration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        // Use the default maximum values so a value will exist.
        private double _fieldMaxCarrierYAccel = 1.5;
        /// <summary>
        /// The vertical default is 0.8, matching DefaultValue and the upper bound of its
        /// RangeValue. The horizontal default of 1.5 likewise matches its property's metadata.
        /// </summary>
        private double _fieldMaxCarrierZAccel = 0.8;

        // ------------------------------------------------------------------------
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.  Please use MTCAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        // ------------------------------------------------------------------------
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MTCAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MTCAcceleration(double? dMaxCarrierYAccel, double? dMaxCarrierZAccel)
        {
            // This overload relies on the session the parameterless base constructor provides. The
            // session overload below is the one to use when more than one adapter is connected.
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration(dMaxCarrierYAccel,dMaxCarrierZAccel)");
            }

            //Sessions are always non-server session after isInitializing flag is set. Notification should be called in case of server sessions
            //server session call proxypreload By default
            using (TransactionScope tran = new TransactionScope(SessionInstance))
            {
                // The counter starts at zero for every call, so each construction gets the full
                // number of attempts whatever earlier calls used.
                int nRetryCounter = 0;
                // nRetryCounter is only advanced inside the helper calls that take it by ref; this
                // loop never increments it itself. The loop ends either at the break after a
                // successful create or once the counter reaches MaxNumberOfRetryAttempts. When the
                // service is not known to be alive and the session is not initializing, no create
                // is attempted in that pass, only the alive check.
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {

                    try
                    {
                        // If we knew the session wasn't alive (like we do with proxypreload), we could bypass the remote calls until it's recreated to keep this fast
                        // not seen as critical, but could be in some cases - assume the session will be recreated quick enough usually and don't bypass interactions with the server core).
                        // Checked connection state when server is alive
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {

                            CDATA.MTCAcceleration new_data = new CDATA.MTCAcceleration();
                            // A null argument leaves that property at whatever the freshly
                            // constructed contract object holds. A value is sent to the adapter
                            // only when one is given. No range check is made on either value here.
                            if (dMaxCarrierYAccel != null)
                            {
                                new_data.MaxCarrierYAccel = dMaxCarrierYAccel.Value;
                            }
                            if (dMaxCarrierZAccel != null)
                            {
                                new_data.MaxCarrierZAccel = dMaxCarrierZAccel.Value;
                            }
                            // The adapter's returned data, not new_data, is what gets loaded, so
                            // the fields end up with the values the adapter reports.
                            LoadData(GetChannel().CreateWithInitialData(new_data));
                            // A successful call marks the session alive, so later calls in this
                            // session go straight to the adapter instead of the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {

                        Logging.Logger.DoLog("MTCAcceleration(double? dMaxCarrierYAccel,double? dMaxCarrierZAccel): Got exception!", Logging.Logger.LogLevel.Error, ex);
                        throw; //Do not remove, depends on original exception being rethrown.
                    }
                }
                // Commit is reached after the loop ends either way, through the break or through
                // the counter reaching the limit. It is skipped only when a non-communication
                // exception leaves the using block.
                tran.Commit();
            }
        }

        // ------------------------------------------------------------------------
        public MTCAcceleration(double? dMaxCarrierYAccel, double? dMaxCarrierZAccel, Architecture.Objects.Session session)
            : base(session)
        {
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration(dMaxCarrierYAccel,dMaxCarrierZAccel)");
            }

            //Sessions are always non-server session after isInitializing flag is set. Notification should be called in case of server sessions
            //server session call proxypreload By default
            using (TransactionScope tran = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                // Same retry rules as the obsolete overload. Here SessionInstance is the session
                // passed to the base constructor.
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {

                    try
                    {
                        // If we knew the session wasn't alive (like we do with proxypreload), we could bypass the remote calls until it's recreated to keep this fast
                        // not seen as critical, but could be in some cases - assume the session will be recreated quick enough usually and don't bypass interactions with the server core).
                        // Checked connection state when server is alive
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {

                            CDATA.MTCAcceleration new_data = new CDATA.MTCAcceleration();
                            if (dMaxCarrierYAccel != null)
                            {
                                new_data.MaxCarrierYAccel = dMaxCarrierYAccel.Value;
                            }
                            if (dMaxCarrierZAccel != null)
                            {
                                new_data.MaxCarrierZAccel = dMaxCarrierZAccel.Value;
                            }
                            LoadData(GetChannel().CreateWithInitialData(new_data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {

                        Logging.Logger.DoLog("MTCAcceleration(double? dMaxCarrierYAccel,double? dMaxCarrierZAccel, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
                        throw; //Do not remove, depends on original exception being rethrown.
                    }
                }
                // As in the obsolete overload, Commit is reached both after a successful create
                // and when the counter runs out.
                tran.Commit();
            }
        }

        /// <summary>
        /// For internal use in cloning objects only.
        /// </summary>
        // ------------------------------------------------------------------------
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set before the cache and parent steps, because both of them go
            // through the session or the object's place in it.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // If this is a resource object, add back to the cache
            if (_session != null && IsResourceObject)
            {
                // Only resource objects are put back into the session's static cache after
                // deserialization; other objects are not re-registered here.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Set the association to the parent
            SetParentsAfterDeserialization();
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.  Please use MTCAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        // ------------------------------------------------------------------------
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MTCAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MTCAcceleration()
        {
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration()");
            }

            //Sessions are always non-server session after isInitializing flag is set. Notification should be called in case of server sessions
            //server session call proxypreload By default

            int nRetryCounter = 0;
            // Unlike the overloads with initial values, these parameterless constructors open no
            // TransactionScope around the create.
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {

                try
                {
                    // If we knew the session wasn't alive (like we do with proxypreload), we could bypass the remote calls until it's recreated to keep this fast
                    // not seen as critical, but could be in some cases - assume the session will be recreated quick enough usually and don't bypass interactions with the server core).
                    // Checked connection state when server is alive
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {

                        // Create takes no initial data, so both fields come from what the adapter
                        // returns.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }

                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                }
                catch (Exception ex)
                {

                    Logging.Logger.DoLog("MTCAcceleration(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                    throw; //Do not remove, depends on original exception being rethrown.
                }
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Please use this constructor.
        /// </summary>
        // ------------------------------------------------------------------------
        public MTCAcceleration(Architecture.Objects.Session session)
            : base(session)
        {
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration()");
            }

            //Sessions are always non-server session after isInitializing flag is set. Notification should be called in case of server sessions
            //server session call proxypreload By default

            int nRetryCounter = 0;
            // Same retry loop as the other constructors. It ends at the break after a successful
            // Create, or once the helpers have raised the counter to MaxNumberOfRetryAttempts.
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {

                try
                {
                    // If we knew the session wasn't alive (like we do with proxypreload), we could bypass the remote calls until it's recreated to keep this fast
                    // not seen as critical, but could be in some cases - assume the session will be recreated quick enough usually and don't bypass interactions with the server core).
                    // Checked connection state when server is alive
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }

                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                }
                catch (Exception ex)
                {

                    Logging.Logger.DoLog("MTCAcceleration(ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
                    throw; //Do not remove, depends on original exception being rethrown.
                }
            }
        }

        /// <summary>
        /// Internal use only. Initializing an object with a preloaded data.
        /// </summary>
        /// <param name="data">Contracts.Data.Business.Objects.MTCAcceleration</param>
        /// <param name="session">ProxyArch.Session</param>
        // ------------------------------------------------------------------------
        internal MTCAcceleration(CDATA.MTCAcceleration data, IObject parent, Architecture.Objects.Session session)
            : base(session)
        {
            // This overload passes true as the second SetParent argument, while the other internal
            // constructors pass false.
            SetParent(parent, true, true);
            // LoadData runs before the sub-object cache registration, so SetOid has already run
            // when the parent records this object.
            LoadData(data);
            // Add the object to the parent's collection of subobjects in progress, in order to assure
            // that the object is deleted in the case that the parent is. This is only performed before
            // the object is committed.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal use only. Initializing an object with a preloaded data.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="data">Contracts.Data.Business.Objects.MTCAcceleration</param>
        // ------------------------------------------------------------------------
        internal MTCAcceleration(CDATA.MTCAcceleration data, IObject parent, AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so it is not yet set while LoadData runs.
            _aid = aid;
            // Add the object to the parent's collection of subobjects in progress, in order to assure
            // that the object is deleted in the case that the parent is. This is only performed before
            // the object is committed.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal use only. We have received a NotificationCreateObject, so we will create an object out of it.
        /// </summary>
        /// <param name="notificationCreate">Contracts.Data.Architecture.Notifications.NotificationCreateSubObject</param>
        /// <param name="session">ProxyArch.Session</param>
        // ------------------------------------------------------------------------
        internal MTCAcceleration(IObject parent, CDSO.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.MTCAcceleration);
            // Without update data the fields keep their 1.5 and 0.8 initial values, yet the object
            // is still marked loaded below.
            if (notificationCreate.NotificationUpdate != null)
            {
                // We have the data, so unless the user calls Reload, we never need to pull down the properties
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded whether or not update data arrived, so a later LoadData on a resource
            // object built this way returns early.
            IsLoaded = true;

            // Add the object to the parent's collection of subobjects in progress, in order to assure
            // that the object is deleted in the case that the parent is. This is only performed before
            // the object is committed.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal use only. Used by ServerObjectBase.Commit to create a subobject.
        /// </summary>
        /// <param name="session">ProxyArch.Session</param>
        // ------------------------------------------------------------------------
        internal MTCAcceleration(IObject parent, AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            // No adapter call and no LoadData on this path. The fields start at their initial
            // values and the object is marked loaded at once.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.MTCAcceleration);
            _aid = aid;
            IsLoaded = true;

            // Add the object to the parent's collection of subobjects in progress, in order to assure
            // that the object is deleted in the case that the parent is. This is only performed before
            // the object is committed.
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        ///  Implementing virtual method by derived class to load data and assign it to the inherited class's data members.
        /// </summary>
        /// <param name="data"></param>
        // ------------------------------------------------------------------------
        internal override void LoadDataFromBase(CDAB.ObjectBase data)
        {
            // Data of any other type, or null, is ignored silently and the object stays as it was.
            CDATA.MTCAcceleration specificData = data as CDATA.MTCAcceleration;
            if (specificData != null)
            {
                LoadData(specificData);
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Loads the contained data into the object fields.  This function is supposed to be called either
        /// within the constructor or when the Reload function is called.
        /// </summary>
        /// <param name="data">Contracts.Data.Business.Objects.MTCAcceleration</param>
        // ------------------------------------------------------------------------
        internal void LoadData(CDATA.MTCAcceleration data)
        {
            lock (LockObject)
            {
                // ignore if already loaded
                if (IsLoaded && IsResourceObject)
                    return;
                // A resource object that is already loaded returns before this line. Reload and
                // LoadDataFromBase therefore leave its two fields unchanged. A null data argument
                // throws here when data.OID is read.
                Logging.Logger.DoLog("Loading MTCAcceleration with OID: {0}", data.OID);
                // IsLoaded stays false until the last line of this block. If a step below throws,
                // the object remains marked as not loaded.
                IsLoaded = false;

                // when OID gets updated also update the Mapped OIDs
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // A negative OID that has an entry in SessionInstance.MapOids is replaced
                        // by the mapped value. The replacement is written into the incoming data
                        // object as well as used for this object. For example, with MapOids
                        // mapping -3 to 1047, data.OID becomes 1047 before SetOid runs, so the
                        // cache entries below use 1047. A negative OID with no mapping, and any
                        // OID of zero or above, is kept unchanged.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // SetOid runs before the cache registrations below, which key the entry by OID.
                SetOid(data.OID);

                base.LoadData(data);
                //also adds it to ObjectCache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // Both fields are overwritten from the data on every load. The 1.5 and 0.8 initial
                // values survive only on paths that never call LoadData, such as the commit
                // constructor or a create notification without update data.
                _fieldMaxCarrierYAccel = data.MaxCarrierYAccel;
                _fieldMaxCarrierZAccel = data.MaxCarrierZAccel;
                // Add resource objects to the static cache for the session if we are creating a resource object
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // Push value of the object
                UpdateObjectType(ObjectType.MTCAcceleration);

                // Virtual function to allow more logic when loaded
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }
        
        // ------------------------------------------------------------------------
        /// <summary>
        /// This method gets the data from the SPI Adapter and loads all data not tagged with Id [OID].
        /// </summary>
        // ------------------------------------------------------------------------
        public override void Reload()
        {
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration.Reload()");
            }
            int nRetryCounter = 0;
            // Reload follows the same retry rules as the constructors. The fetched data still
            // passes through LoadData, which discards it for an already loaded resource object.
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {

                try
                {
                    // If we knew the session wasn't alive (like we do with proxypreload), we could bypass the remote calls until it's recreated to keep this fast
                    // not seen as critical, but could be in some cases - assume the session will be recreated quick enough usually and don't bypass interactions with the server core).
                    // Checked connection state when server is alive
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {

                        // The object is addressed by its OID together with ParentId and
                        // ServerObjectId.
                        CDATA.MTCAcceleration data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }

                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                }
                catch (Exception ex)
                {

                    Logging.Logger.DoLog("MTCAcceleration.Reload(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                    throw; //Do not remove, depends on original exception being rethrown.
                }
            }
        }

        /// <summary>
        /// Describes the rate at which levels in a matrix tray changer move horizontally to facilitate component pick up.
        /// </summary>
        ///<param name="value">double</param>
        // ------------------------------------------------------------------------
        [RangeValue(0.1, 1.5)]
        [System.ComponentModel.DefaultValue(1.5)]
        [Documentation(@"Describes the rate at which levels in a matrix tray changer move horizontally to facilitate component pick up.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double MaxCarrierYAccel
        {
            get
            {
                return _fieldMaxCarrierYAccel;
            }
            set
            {
                // speedup code
                if (_fieldMaxCarrierYAccel.Equals(value))
                {
                }
                else
                {
                    // Reached only when the value differs under double.Equals. Setting the same
                    // value makes no remote call and opens no transaction. Equals also treats NaN
                    // as equal to NaN and 0.0 as equal to -0.0, so those assignments are skipped
                    // as well.
                    using (TransactionScope tran = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                // If we knew the session wasn't alive (like we do with proxypreload), we could bypass the remote calls until it's recreated to keep this fast
                                // not seen as critical, but could be in some cases - assume the session will be recreated quick enough usually and don't bypass interactions with the server core).
                                // Checked connection state when server is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {

                                    // The remote call must succeed before anything changes
                                    // locally. If it throws, no rollback entry is recorded and the
                                    // field keeps its old value. After it succeeds,
                                    // RollbackManager records the value held before the
                                    // assignment, and only then is the field overwritten.
                                    GetChannel().set_MaxCarrierYAccel(OID, ParentId, ServerObjectId, (double)value);

                                    //only save the property if the call above was successful
                                    RollbackManager.Set(_fieldMaxCarrierYAccel, PropertyId.MTCAcceleration_MaxCarrierYAccel, this);

                                    // Update local value
                                    _fieldMaxCarrierYAccel = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {

                                Logging.Logger.DoLog("MTCAcceleration:double MaxCarrierYAccel: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw; //Do not remove, depends on original exception being rethrown.
                            }
                        }
                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Describes the rate at which levels in a matrix tray changer move vertically to facilitate component pick up.
        /// </summary>
        ///<param name="value">double</param>
        // ------------------------------------------------------------------------
        [RangeValue(0.1, 0.8)]
        [System.ComponentModel.DefaultValue(0.8)]
        [Documentation(@"Describes the rate at which levels in a matrix tray changer move vertically to facilitate component pick up.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double MaxCarrierZAccel
        {
            get
            {
                return _fieldMaxCarrierZAccel;
            }
            set
            {
                // speedup code
                if (_fieldMaxCarrierZAccel.Equals(value))
                {
                }
                else
                {
                    // Reached only when the value differs under double.Equals. An unchanged value
                    // makes no adapter call, opens no transaction and records no rollback entry.
                    using (TransactionScope tran = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                // If we knew the session wasn't alive (like we do with proxypreload), we could bypass the remote calls until it's recreated to keep this fast
                                // not seen as critical, but could be in some cases - assume the session will be recreated quick enough usually and don't bypass interactions with the server core).
                                // Checked connection state when server is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {

                                    // Same order as the Y setter. The adapter is updated first,
                                    // then the previous value is recorded for rollback, then the
                                    // field is changed. A failed call leaves both the field and
                                    // the rollback record untouched.
                                    GetChannel().set_MaxCarrierZAccel(OID, ParentId, ServerObjectId, (double)value);

                                    //only save the property if the call above was successful
                                    RollbackManager.Set(_fieldMaxCarrierZAccel, PropertyId.MTCAcceleration_MaxCarrierZAccel, this);

                                    // Update local value
                                    _fieldMaxCarrierZAccel = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {

                                Logging.Logger.DoLog("MTCAcceleration:double MaxCarrierZAccel: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw; //Do not remove, depends on original exception being rethrown.
                            }
                        }
                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Called after a successful commit and is used to update the association for a new object. The SPI Adapter keeps track only of the OIDs in the association.
        /// </summary>
        // ------------------------------------------------------------------------
        protected override void OnUpdatedAssociation()
        {
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration.OnUpdatedAssociation()");
            }
            int nRetryCounter = 0;
            // Retried on communication and socket failures like the other remote calls. The
            // association id is sent as its int value.
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {

                try
                {
                    // If we knew the session wasn't alive (like we do with proxypreload), we could bypass the remote calls until it's recreated to keep this fast
                    // not seen as critical, but could be in some cases - assume the session will be recreated quick enough usually and don't bypass interactions with the server core).
                    // Checked connection state when server is alive
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {

                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }

                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                }
                catch (Exception ex)
                {

                    Logging.Logger.DoLog("MTCAcceleration.OnUpdatedAssociation(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                    throw; //Do not remove, depends on original exception being rethrown.
                }
            }
        }

        /// <summary>
        /// Private function.  Should not be called in user code.
        /// </summary>
        /// <returns>Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMTCAcceleration</returns>
        // ------------------------------------------------------------------------
        private CSBO.IMTCAcceleration GetChannel()
        {
            // The channel is looked up on every call rather than kept in a field, so every retry
            // pass asks SessionManager again.
            return SessionManager.GetChannel<CSBO.IMTCAcceleration>("IMTCAcceleration", SessionInstance);
        }

        /// <summary>
        /// Gets the proxy.
        /// </summary>
        /// <returns>object</returns>
        // ------------------------------------------------------------------------
        object IProxy.GetProxy()
        {
            // Returns the channel for this session, the same one the remote calls in this class
            // use.
            return GetChannel();
        }

        /// <summary>
        /// Internal use only. Processes the create notification.
        /// </summary>
        /// <param name="notificationCreate">Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject</param>
        // ------------------------------------------------------------------------
        internal override void ProcessCreateNotification(CDSO.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Internal use only. Processes the delete sub-object notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">int</param>
        /// <returns></returns>
        // ------------------------------------------------------------------------
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // All delete handling is left to the custom hook; this class owns no sub-objects of
            // its own to remove.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Internal use only. Processes the update notification.
        /// </summary>
        /// <param name="notificationUpdate">Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate</param>
        // ------------------------------------------------------------------------
        internal override void ProcessUpdateNotification(CDSO.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. When two packets target the same
            // property, SetVersionAndUpdate sees both in that order.
            foreach (CDSO.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.MTCAcceleration_MaxCarrierYAccel:
                        // NewValue is unboxed with a direct cast, so the packet must carry a boxed
                        // double. A boxed int or float, such as 1 instead of 1.0, throws
                        // InvalidCastException here and the rest of the packets are not applied.
                        SetVersionAndUpdate(PropertyId.MTCAcceleration_MaxCarrierYAccel, nVersion, ref _fieldMaxCarrierYAccel, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.MTCAcceleration_MaxCarrierZAccel:
                        SetVersionAndUpdate(PropertyId.MTCAcceleration_MaxCarrierZAccel, nVersion, ref _fieldMaxCarrierZAccel, (double)updatePacket.NewValue);
                        break;
                    default:
                        // Property ids this class does not own go to the custom hook, one packet
                        // at a time.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// This function finds a constituent object (not server-aware object) within it's hierarchy. For instance a Component contains a reference to a Package. The Package itself is not serveraware but it lives within the Component, that's the object graph that will be searched.
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns>ProxyArch.Interfaces.IObject</returns>
        // ------------------------------------------------------------------------
        public override IObject FindObject(int nOid)
        {
            IObject retval = null;
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                retval = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.FindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
            finally
            {
                // Also runs when an exception was thrown. In that case retval is still null, so
                // the log says nothing was found before the exception propagates.
                if (retval != null)
                {
                    Logging.Logger.DoLog("MTCAcceleration[{2}].FindObject({0}) found object type: {1}", nOid, retval.GetType().Name, OID);
                }
                else
                {
                    Logging.Logger.DoLog("MTCAcceleration[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return retval;
        }

        /// <summary>
        /// This function finds a constituent object inside a tree of objects. Recursive search.  Used to find an object by the OID when it could be in a subtree of objects.  ONLY INTENDED TO BE CALLED BY INTERNAL SYSTEM CODE -- NOT USER CODE.
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns>ProxyArch.Interfaces.IObject</returns>
        // ------------------------------------------------------------------------
        public override IObject FindObjectDeep(int nOid)
        {
            IObject retval = null;
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                retval = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.FindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
            finally
            {
                // The finally runs on exceptions too, logging "did not find" before the exception
                // propagates.
                if (retval != null)
                {
                    Logging.Logger.DoLog("MTCAcceleration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retval.GetType().Name, OID);
                }
                else
                {
                    Logging.Logger.DoLog("MTCAcceleration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return retval;
        }

        /// <summary>
        /// This function walks the hierarchy from the root down and returns all child objects that are related through reference to the current object. Therefore it does NOT return other C# behavior in the graph. It only works for Server Aware objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">bool</param>
        /// <param name="nHierarchyLevel">int</param>
        /// <param name="dictServerObjects">System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int></param>
        // ------------------------------------------------------------------------
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try because the finally block reads dictServerObjects.Count. A
            // null dictionary would otherwise fail inside the finally.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.GetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
            finally
            {
                Logging.Logger.DoLog("MTCAcceleration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// This function walks the hierarchy from the root down and returns all child objects that are related through specialization to the current object. Therefore it does NOT return other C# behavior in the graph. It only works for Constituent objects that derive from IObject
        /// </summary>
        /// <param name="childObjects">System.Collections.Generic.List<ProxyArch.Interfaces.IObject></param>
        // ------------------------------------------------------------------------
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before InternalGetChildSubObjects tries to add to it.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.GetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
        }

        /// <summary>
        /// This function finds a server side object (within the hierarchy passed down to the client session) via the Server Object Id. Only works for Server Aware objects.
        /// </summary>
        /// <param name="nServerObjectId">int</param>
        /// <returns>ProxyArch.Interfaces.IObject</returns>
        // ------------------------------------------------------------------------
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject retval = null;
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                retval = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.FindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
            finally
            {
                // As in FindObject, a thrown exception still logs the not-found line before it
                // propagates.
                if (retval != null)
                {
                    Logging.Logger.DoLog("MTCAcceleration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retval.GetType().Name, OID);
                }
                else
                {
                    Logging.Logger.DoLog("MTCAcceleration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return retval;
        }

        /// <summary>
        /// This function checks to see if an object is contained within the hierarchy of objects (via a reference property, which makes it Server Aware versus a Constituent compile association which would not be Server Aware since it passes data down, not a reference).
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns>bool</returns>
        // ------------------------------------------------------------------------
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retval = false;
            if (Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting MTCAcceleration[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                retval = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.IsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
            finally
            {
                // Logs false when the search threw, since retval keeps its initial value.
                Logging.Logger.DoLog("MTCAcceleration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retval, OID);
            }
            return retval;
        }

		/// <summary>
        /// Do not use.  For internal use in undo only.
		/// </summary>
		/// <param name="operation">UndoOperation</param>
		// ------------------------------------------------------------------------
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone; any further entries in it are
            // not read.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object oldValue = undoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.MTCAcceleration_MaxCarrierYAccel:
                    {
                        // The restored value is written straight into the field. No adapter call,
                        // transaction or rollback entry is made, unlike the setter.
                        Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxCarrierYAccel + "] Orig Value = [" + oldValue + "].", "Undo");
                        object tempValue = _fieldMaxCarrierYAccel;
                        // Unboxing works because the setter recorded a double. Any other boxed
                        // type in the undo entry throws InvalidCastException.
                        _fieldMaxCarrierYAccel = (double)oldValue;
                        oldValue = tempValue;
                    }
                    break;
                case PropertyId.MTCAcceleration_MaxCarrierZAccel:
                    {
                        Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxCarrierZAccel + "] Orig Value = [" + oldValue + "].", "Undo");
                        object tempValue = _fieldMaxCarrierZAccel;
                        _fieldMaxCarrierZAccel = (double)oldValue;
                        oldValue = tempValue;
                    }
                    break;
                default:
                    // Unknown property ids are passed to the custom undo hook together with the
                    // recorded value.
                    oldValue = OnCustomUndo(propertyId, oldValue);
                    break;
            }
        }

        /// <summary>
        /// Do not call this function.  It's is for INTERNAL USE ONLY inside the constructor(s) of an object.
        /// To find objects in the hierarchy use FindObject or FindObjectDeep.
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns>ProxyArch.Interfaces.IObject</returns>
        // ------------------------------------------------------------------------
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // check if the own OID is searched
                if (OID == nOid)
                {
                    // A match on this object's own OID wins before any sub-object is searched.
                    return this;
                }

                IObject theRetVal = null;
                // check the custom stuff
                theRetVal = OnInternalFindObject(nOid);

                return theRetVal;
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.InternalFindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
        }

        /// <summary>
        /// Do not call this function.  It is for INTERNAL USE ONLY inside the constructor(s) of an object.
        /// To find objects in the hierarchy use FindObject or FindObjectDeep.
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns>ProxyArch.Interfaces.IObject </returns>
        // ------------------------------------------------------------------------
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject theRetVal = null;
                // check if the own OID is searched
                if (OID == nOid)
                {
                    // Same self-check as InternalFindObject; the deep search is only reached when
                    // this object is not the one sought.
                    return this;
                }

                theRetVal = OnInternalFindObjectDeep(nOid);

                return theRetVal;
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.InternalFindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
        }

        /// <summary>
        /// Do not call this function.  It's is for INTERNAL USE ONLY inside the constructor(s) of an object.
        /// To find objects in the hierarchy use FindServerObject.
        /// </summary>
        /// <param name="nServerObjectId">int</param>
        /// <returns>ProxyArch.Interfaces.IObject</returns>
        // ------------------------------------------------------------------------
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject theRetVal = null;
                // Unlike the OID searches, this object's own ids are not compared here; the result
                // comes only from the hook.
                theRetVal = OnInternalFindServerObject(nServerObjectId);
                return theRetVal;
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.InternalFindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
        }

        /// <summary>
        /// Do not call this function.  It's is for INTERNAL USE ONLY inside the constructor(s) of an object.
        /// To find objects in the hierarchy use GetChildServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">bool</param>
        /// <param name="nHierarchyLevel">int</param>
        /// <param name="dictServerObjects"> System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int></param>
        // ------------------------------------------------------------------------
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {

                // The level is raised by one before the hook sees it; the caller's value is
                // unchanged because the int is passed by value. Called with 2, the hook receives
                // 3.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.InternalGetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
        }

        /// <summary>
        /// Do not call this function.  It's is for INTERNAL USE ONLY inside the constructor(s) of an object.
        /// To find objects in the hierarchy use GetChildSubObjects.
        /// </summary>
        /// <param name="childObjects">System.Collections.Generic.List<ProxyArch.Interfaces.IObject></param>
        // ------------------------------------------------------------------------
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {

                // This object is added first and ahead of anything the hook adds. Nothing checks
                // whether it is already in the list, so repeated calls add it again.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.InternalGetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
        }

        /// <summary>
        /// Do not call this function.  It's is for INTERNAL USE ONLY inside the constructor(s) of an object.
        /// To find objects in the hierarchy use IsReferencedInHierarchy.
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns>bool</returns>
        // ------------------------------------------------------------------------
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // An own-OID match returns true without consulting the hook.
                if (OID == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {

                Logging.Logger.DoLog("MTCAcceleration.InternalIsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw; //Do not remove, depends on original exception being rethrown.
            }
        }

    }

}
