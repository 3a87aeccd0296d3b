/*
 * Wraps one server-side conveyor clamping settings object as a client proxy that holds three board
 * velocities (release, lifting, clamping) as local fields. Every server call goes through the
 * channel from GetChannel, inside the same lock-and-retry loop: check whether the service is
 * alive, call, mark the session alive, and break; communication and socket errors go to
 * ReliableChannelHelper. Fields come from contract data through LoadData, from update
 * notifications through ProcessUpdateNotification, or are put back by IUndo.Undo, and none of
 * these three paths calls the server. Each property setter sends the value to the server first and
 * only then records the old value with RollbackManager and changes the field, all inside a
 * TransactionScope that commits at the end. The find and child-collection methods check this
 * object's own OID and pass the rest to the On... hooks of the base class.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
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
    /// Serializable, so the session link and the cache registration have to be rebuilt after
    /// deserialization; IDeserializationCallback.OnDeserialization does that work.
    /// </summary>
    [Serializable]
    public sealed class ConveyorClampingSettings : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Runs once the whole object graph is deserialized, and ties this instance back to a live
        /// session and its object cache.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set before the next test, because that test reads _session; a
            // null session skips the cache registration but still restores parents.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are registered as static non-server entries, the same rule
            // LoadData follows when it loads data.
            if (_session != null && IsResourceObject )
            {
                _session.ObjectCache.AddStaticNonServer( OID_Long, this );
            }
            // Parents are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        #region Fields

        /// <summary>
        /// Initial values 20, 20 and 1 match the DefaultValue attributes on the three properties;
        /// they stay in effect for any constructor that never calls LoadData.
        /// </summary>
        private double _fieldBoardReleaseVelocity = 20;
        private double _fieldBoardLiftingVelocity = 20;
        private double _fieldBoardClampingVelocity = 1;

        #endregion Fields


        #region Constructors


        /// <summary>
        /// Uses whatever SessionInstance resolves to when no session is passed in; apart from that
        /// it runs the same create-and-load loop as the session constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorClampingSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorClampingSettings()
        {
            using( new Log4NetRuntimeContextScope("ConveyorClampingSettings()") )
            {
                if( Logger.IsDebugEnabled )
                {
                    Logger.DoLog("Starting ConveyorClampingSettings()");
                }

                // Retry counter shared with the helpers by reference; the loop condition ends the
                // attempts once it reaches SessionInstance.MaxNumberOfRetryAttempts.
                int nRetry = 0;

                // The lock on LockObject covers all attempts, so LoadData and any other locked
                // member of this instance cannot interleave with the creation.
                lock( LockObject )
                {
                    // The loop ends through one of three exits: a successful break, nRetry
                    // reaching the limit, or a rethrown exception of any other kind.
                    for (; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // While the session is initializing, the alive check is skipped and
                            // the call is attempted anyway; otherwise a dead service triggers
                            // ForceCheckAlive and the loop goes round again without calling the
                            // server.
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }

                            // Create asks the server for a new object and returns its contract
                            // data, which LoadData turns into this proxy's OID, cache entries and
                            // velocities.
                            LoadData( GetChannel().Create() );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch( CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch( SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any exception other than a communication or socket error is logged
                            // and rethrown straight away, with no further retries.
                            Logger.DoLog("ConveyorClampingSettings(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Preferred constructor: binds to the given session through the base class, then has the
        /// server create the object and loads the returned data, retrying exactly like the
        /// parameterless constructor.
        /// </summary>
        public ConveyorClampingSettings(Architecture.Objects.Session session) : base(session)
        {
            using( new Log4NetRuntimeContextScope("ConveyorClampingSettings(ProxyArch.Session session)") )
            {
                if( Logger.IsDebugEnabled )
                {
                    Logger.DoLog("Starting ConveyorClampingSettings()");
                }

                int nRetry = 0;

                lock( LockObject )
                {
                    // Example: with MaxNumberOfRetryAttempts = 3, attempts go on only while nRetry
                    // is 0, 1 or 2, so the counter set by the helpers decides how many tries there
                    // are.
                    for (; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }

                            LoadData( GetChannel().Create() );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch( CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch( SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ConveyorClampingSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data the server has already returned under the given parent; this overload passes
        /// true as the second SetParent argument, while the overloads with an association id pass
        /// false.
        /// </summary>
        internal ConveyorClampingSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings data, IObject parent, Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);


            // Registered in the parent's sub-object cache only after LoadData has set the OID, so
            // the entry is keyed by the real identity.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous overload, but also stores the association id that
        /// OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal ConveyorClampingSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings data, IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is set after LoadData, so LoadData never sees it.
            _aid = aid;


            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification and does not call LoadData, so the velocity
        /// fields keep their defaults unless the embedded update notification carries new values.
        /// </summary>
        internal ConveyorClampingSettings(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ConveyorClampingSettings);

            // The update part is optional; when it is null, the object holds 20, 20 and 1 until a
            // later notification or reload changes them.
            if( notificationCreate.NotificationUpdate != null )
            {
                 ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded directly, because the data came from the notification and not from
            // LoadData.
            IsLoaded = true;


            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder under the parent for an association id without any server data, so
        /// the velocities stay at the initial values 20, 20 and 1.
        /// </summary>
        internal ConveyorClampingSettings(IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ConveyorClampingSettings);
            _aid = aid;
            IsLoaded = true;


            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors

        #region Methods



        /// <summary>
        /// Type-checked entry point for base-class code; data of any other contract type is ignored
        /// silently and leaves the object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings;
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy under the lock: resolves a temporary OID, sets
        /// identity and base data, registers the object in the cache, copies the three velocities,
        /// then marks it loaded.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings data)
        {
            lock( LockObject )
            {
                // A resource object that is already loaded is never overwritten, so Reload and the
                // other callers change nothing for it.
                if( (IsLoaded) && (IsResourceObject) )
                {
                    return;
                }

                Logger.DoLog("Loading ConveyorClampingSettings with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the copy runs; if any step below throws, the object
                // remains marked as not loaded.
                IsLoaded = false;

                // Look up the actualOid if we don't have know the OID yet.
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Then look it up in the map dictionary.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Example: data arrives with OID -5 and MapOids maps -5 to 1234, so the contract
                // object itself is rewritten to 1234 and the proxy is keyed by 1234; a negative
                // OID not in the map is used as it is.
                SetOid(data.OID_Long);

                base.LoadData(data);

                // Every loaded instance goes into the newly-created non-server cache; resource
                // objects are additionally registered as static entries a few lines below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID_Long, this );

                // The values are copied with no range check, so whatever the server sends is
                // stored as it is.
                _fieldBoardReleaseVelocity = data.BoardReleaseVelocity;
                _fieldBoardLiftingVelocity = data.BoardLiftingVelocity;
                _fieldBoardClampingVelocity = data.BoardClampingVelocity;

                if( IsResourceObject )
                {
                    SessionInstance.ObjectCache.AddStaticNonServer( OID_Long, this );
                }

                // The object type is set after base.LoadData, so this class's type is the one that
                // ends up recorded.
                UpdateObjectType(ObjectType.ConveyorClampingSettings);
                // The completion hook runs before IsLoaded becomes true, so the hook still sees
                // the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current state from the server by OID, parent id and server object id, then
        /// applies it through LoadData under the same lock-and-retry loop.
        /// </summary>
        public override void Reload()
        {
            using( new Log4NetRuntimeContextScope("Reload") )
            {
                if( Logger.IsDebugEnabled )
                {
                    Logger.DoLog("Starting ConveyorClampingSettings.Reload()");
                }

                int nRetry = 0;

                lock( LockObject )
                {
                    for (; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }

                            var dataUpdated = GetChannel().Reload_Long( OID_Long, ParentId_Long, ServerObjectId );

                            // Because of the early return in LoadData, a resource object that is
                            // already loaded keeps its fields even after a successful reload.
                            LoadData( dataUpdated );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch( CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch( SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ConveyorClampingSettings.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion Methods

        #region Public and Protected member functions


        /// <summary>
        /// The Documentation, DefaultValue and RangeValue attributes are metadata only; nothing in
        /// this class compares the value with the range 1 to 100.
        /// </summary>
        [Documentation("Maximum velocity which is used for releasing the board in [mm/s].")]
        [DefaultValue(20)]
        [RangeValue(1, 100)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BoardReleaseVelocity
        {
            get
            {
                return _fieldBoardReleaseVelocity;
            }

            // Writes through the server inside a transaction; the local field changes only after
            // the server call returns.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double BoardReleaseVelocity"))
                {
                    // Setting the current value again returns here without a server call, a
                    // rollback entry or a transaction.
                    if (_fieldBoardReleaseVelocity.Equals(value)) return;

                    // ensure that all changes are committed via the server and in the same transaction
                    using (var tc = new TransactionScope(SessionInstance))
                    {
                        // This counter and the lock work as in the constructor loop, but here they
                        // run inside the TransactionScope, so all retries belong to one
                        // transaction.
                        int nRetry = 0;

                        lock (LockObject)
                        {
                            for (; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                        continue;
                                    }

                                    // The server call comes first; if it throws, neither the
                                    // rollback record nor the field below is changed.
                                    GetChannel().set_BoardReleaseVelocity_Long( OID_Long, ParentId_Long, ServerObjectId, value );
                                    // The old value is recorded before the assignment, so a
                                    // rollback of the transaction can give IUndo.Undo the previous
                                    // value.
                                    RollbackManager.Set(_fieldBoardReleaseVelocity, PropertyId.ConveyorClampingSettings_BoardReleaseVelocity, this);
                                    _fieldBoardReleaseVelocity = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // A rethrow leaves the using block without reaching tc.Commit,
                                    // so the scope is disposed uncommitted.
                                    Logger.DoLog("ConveyorClampingSettings:double BoardReleaseVelocity: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // ensure that all changes are committed via the server and in the same transaction
                        tc.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Metadata gives a default of 20 and a range of 4 to 100; the setter works the same way as
        /// the BoardReleaseVelocity setter.
        /// </summary>
        [Documentation("Maximum velocity which is used for lifting the board in [mm/s].")]
        [DefaultValue(20)]
        [RangeValue(4, 100)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BoardLiftingVelocity
        {
            get
            {
                return _fieldBoardLiftingVelocity;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_double BoardLiftingVelocity"))
                {
                    // An equal value returns early and opens no transaction.
                    if (_fieldBoardLiftingVelocity.Equals(value)) return;

                    // ensure that all changes are committed via the server and in the same transaction
                    using (var tc = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;

                        lock (LockObject)
                        {
                            for (; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                        continue;
                                    }

                                    // The order is the same as for the release velocity: server
                                    // call, then rollback record, then the local field.
                                    GetChannel().set_BoardLiftingVelocity_Long( OID_Long, ParentId_Long, ServerObjectId, value );
                                    RollbackManager.Set(_fieldBoardLiftingVelocity, PropertyId.ConveyorClampingSettings_BoardLiftingVelocity, this);
                                    _fieldBoardLiftingVelocity = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ConveyorClampingSettings:double BoardLiftingVelocity: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // ensure that all changes are committed via the server and in the same transaction
                        tc.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// The rule in the Documentation text, that clamping must not exceed lifting velocity, is
        /// not checked by this setter; it compares nothing with BoardLiftingVelocity.
        /// </summary>
        [Documentation("Maximum velocity which is used for clamping the board in [mm/s]. Must not exceed lifting velocity!.")]
        [DefaultValue(1)]
        [RangeValue(1, 50)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BoardClampingVelocity
        {
            get
            {
                return _fieldBoardClampingVelocity;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_double BoardClampingVelocity"))
                {
                    if (_fieldBoardClampingVelocity.Equals(value)) return;

                    // ensure that all changes are committed via the server and in the same transaction
                    using (var tc = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;

                        lock (LockObject)
                        {
                            for (; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                        continue;
                                    }

                                    // Only this property is sent; no other velocity is read or
                                    // checked against it.
                                    GetChannel().set_BoardClampingVelocity_Long( OID_Long, ParentId_Long, ServerObjectId, value );
                                    RollbackManager.Set(_fieldBoardClampingVelocity, PropertyId.ConveyorClampingSettings_BoardClampingVelocity, this);
                                    _fieldBoardClampingVelocity = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ConveyorClampingSettings:double BoardClampingVelocity: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // ensure that all changes are committed via the server and in the same transaction
                        tc.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Reports the stored association id to the server after the base class signals that the
        /// association changed, using the shared retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using( new Log4NetRuntimeContextScope("OnUpdatedAssociation") )
            {
                if( Logger.IsDebugEnabled )
                {
                    Logger.DoLog("Starting ConveyorClampingSettings.OnUpdatedAssociation()");
                }

                int nRetry = 0;

                lock( LockObject )
                {
                    for (; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }

                            // The association id is sent as an int.
                            GetChannel().AssociationChanged_Int_Long( ServerObjectId, ParentId_Long, ServerObjectId, ( int )_aid );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch( CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch( SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ConveyorClampingSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the typed service channel by contract name for this instance's session on every
        /// call, so a channel replaced in the session manager is picked up on the next call.
        /// </summary>
        private Contracts.Service.Business.Objects.IConveyorClampingSettings GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IConveyorClampingSettings>("IConveyorClampingSettings", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel GetChannel returns, through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Public and Protected member functions


        #region Notification processing.
        /// <summary>
        /// Does no processing of its own and hands the whole create notification to the custom
        /// hook.
        /// </summary>
        internal override void ProcessCreateNotification( Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            var nAID = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result of the custom hook is passed straight back to the caller.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid )
        {
            return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed property changes directly to the fields, with no server call and
        /// no rollback record, so remote changes are not undone locally.
        /// </summary>
        internal override void ProcessUpdateNotification( Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate )
        {
            foreach( Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets )
            {
                var version = notificationPacket.Version;

                // The packet's int property id is cast to PropertyId, and the switch picks the
                // field from it.
                switch( ( PropertyId )notificationPacket.PropertyId_Int )
                {
                    case PropertyId.ConveyorClampingSettings_BoardReleaseVelocity:
                        // NewValue is unboxed to double, so a packet for this property whose value
                        // is not a boxed double throws an InvalidCastException and stops
                        // processing the remaining packets.
                        SetVersionAndUpdate( PropertyId.ConveyorClampingSettings_BoardReleaseVelocity , version , ref _fieldBoardReleaseVelocity, (double)notificationPacket.NewValue );
                        break;

                    case PropertyId.ConveyorClampingSettings_BoardLiftingVelocity:
                        SetVersionAndUpdate( PropertyId.ConveyorClampingSettings_BoardLiftingVelocity , version , ref _fieldBoardLiftingVelocity, (double)notificationPacket.NewValue );
                        break;

                    case PropertyId.ConveyorClampingSettings_BoardClampingVelocity:
                        SetVersionAndUpdate( PropertyId.ConveyorClampingSettings_BoardClampingVelocity , version , ref _fieldBoardClampingVelocity, (double)notificationPacket.NewValue );
                        break;

                    // Property ids that belong to none of the three velocities go to the custom
                    // hook, one packet at a time.
                    default:
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                }
            }
        }

        #endregion Notification processing.


        #region ObjectBase Support

        #region FindObject() functions


        /// <summary>
        /// The int overload widens to long without loss and forwards, so both overloads give the
        /// same result for the same OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that adds debug logging on entry and a result
        /// log in every case.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorClampingSettings[{1}]:FindObject({0})", nOid, OID_Long);
            }

            // Exceptions are logged and rethrown; the finally block still runs and logs "did not
            // find", because objectFound is still null.
            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result log is written at the default level whether or not debug logging is
                // enabled.
                if (objectFound != null)
                {
                    Logger.DoLog("ConveyorClampingSettings[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ConveyorClampingSettings[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objectFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same as FindObject but calls InternalFindObjectDeep, inside a named log context.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectFound = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ConveyorClampingSettings[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    objectFound = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ConveyorClampingSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (objectFound != null)
                    {
                        Logger.DoLog("ConveyorClampingSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ConveyorClampingSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return objectFound;
            }
        }


        #endregion FindObject() functions

        #region GetChildServerObjects()

        /// <summary>
        /// Collects the server objects below this object into the caller's dictionary, which maps
        /// each object to its hierarchy level.
        /// </summary>
        public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
        {
            using( new Log4NetRuntimeContextScope("GetChildServerObjects") )
            {
                // Checked before anything else, because the finally block below reads
                // dictServerObjects.Count.
                if( dictServerObjects == null )
                {
                    throw new ArgumentNullException( "dictServerObjects" );
                }

                if( Logger.IsDebugEnabled )
                {
                    Logger.DoLog("Starting ConveyorClampingSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // The hierarchy level passed here is increased inside
                    // InternalGetChildServerObjects, not here.
                    InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ConveyorClampingSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total count, which also includes any entries the
                    // caller put in before this call.
                    Logger.DoLog("ConveyorClampingSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        #endregion GetChildServerObjects()


        #region GetChildSubObjects()

        /// <summary>
        /// Appends this object and then its sub-objects to the caller's list; a null list throws
        /// before anything is added.
        /// </summary>
        public override void GetChildSubObjects( List<IObject> childObjects)
        {
            if( childObjects == null )
            {
                throw new ArgumentNullException( "childObjects" );
            }

            try
            {
                // Existing entries in the list are kept, and duplicates are not filtered out.
                InternalGetChildSubObjects( childObjects );
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion GetChildSubObjects()


        #region  FindServerObject()

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Public wrapper with logging around InternalFindServerObject, which never matches this
        /// object itself.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorClampingSettings[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }


            try
            {
                // As in FindObject, a thrown exception is logged twice: once here and once as "did
                // not find" in finally.
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("ConveyorClampingSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ConveyorClampingSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objectFound;
        }

        #endregion  FindServerObject()


        #region IsReferencedInHierarchy()

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; it returns true as soon as this
        /// object's own OID matches.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bIsRefInHierarchy = false;

                if( Logger.IsDebugEnabled )
                {
                    Logger.DoLog("Starting ConveyorClampingSettings[{1}]:IsReferencedInHierarchy({0})", nOid , OID_Long);
                }


                try
                {
                    bIsRefInHierarchy = InternalIsReferencedInHierarchy( nOid );
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ConveyorClampingSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs false when an exception was thrown, because bIsRefInHierarchy keeps its
                    // initial value.
                    Logger.DoLog("ConveyorClampingSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsRefInHierarchy, OID_Long);
                }

                return bIsRefInHierarchy;
            }
        }

        #endregion IsReferencedInHierarchy()

        #region Undo


        /// <summary>
        /// Restores one property from an undo operation by writing the field directly, with no
        /// server call, so the server is not told about the restored value.
        /// </summary>
        void IUndo.Undo( UndoOperation operation )
        {
            // Only the first entry of the operation is read; any further entries are ignored.
            UndoProperty currentUndo = operation[0];

            var propertyId = currentUndo.Id;
            var propertyValue = currentUndo.Value;

            switch (propertyId )
            {
                // The log line shows the current field value before the stored original replaces
                // it.
                case PropertyId.ConveyorClampingSettings_BoardReleaseVelocity:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardReleaseVelocity + "] Orig Value = [" + ( propertyValue == null ? null : propertyValue.ToString() ) + "].", ( "Undo" ));
                    object oldReleaseVelocity = _fieldBoardReleaseVelocity;
                    // Unboxing to double throws if the stored value is null or not a boxed double,
                    // and the field keeps its value.
                    _fieldBoardReleaseVelocity = (double)propertyValue;
                    propertyValue = oldReleaseVelocity;
                    break;

                case PropertyId.ConveyorClampingSettings_BoardLiftingVelocity:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardLiftingVelocity + "] Orig Value = [" + ( propertyValue == null ? null : propertyValue.ToString() ) + "].", ( "Undo" ));
                    object oldLiftingVelocity = _fieldBoardLiftingVelocity;
                    _fieldBoardLiftingVelocity = (double)propertyValue;
                    propertyValue = oldLiftingVelocity;
                    break;

                case PropertyId.ConveyorClampingSettings_BoardClampingVelocity:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardClampingVelocity + "] Orig Value = [" + ( propertyValue == null ? null : propertyValue.ToString() ) + "].", ( "Undo" ));
                    object oldClampingVelocity = _fieldBoardClampingVelocity;
                    _fieldBoardClampingVelocity = (double)propertyValue;
                    propertyValue = oldClampingVelocity;
                    break;

                // Property ids outside these three go to OnCustomUndo, which receives the stored
                // value.
                default:
                    propertyValue = OnCustomUndo(propertyId, propertyValue);
                    break;
            }
        }
        #endregion Undo

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this object by OID first, then asks the hook to search what lies below it.
        /// </summary>
        public override IObject InternalFindObject(long nOid)

        {
            try
            {
                // Example: with OID_Long = 1234, a search for 1234 returns this object at once and
                // the hook is never called.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep search uses the same self-check first and differs only in the hook it calls.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Has no self-check and delegates straight to the hook, so the result depends only on what
        /// lies below this object.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Moves one level down and lets the hook add the server objects found below this object.
        /// </summary>
        public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increase changes only this call's copy of the level; for example, a caller
                // passing 0 has children recorded at level 1, and its own variable stays 0.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first and then its sub-objects, so within what this call adds, the list
        /// starts with this object.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Because GetChildSubObjects reaches this method, even an object with no
                // sub-objects adds itself to the list.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        ///     Traverse this objects parent child hierarchy and search for the OID.
        /// </summary>
        /// <param name="nOid">OID to search for.</param>
        /// <returns>True if this object (or any of its child objects, recursivly down the line) IS_REFERENCED or OWNS the OID. False, if not.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced without asking the hook.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorClampingSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion ObjectBase Support
    }
}
