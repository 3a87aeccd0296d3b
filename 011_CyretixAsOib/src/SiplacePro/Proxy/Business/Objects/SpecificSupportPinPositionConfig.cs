/*
 * Client-side proxy for one remote configuration object whose only local state is the boolean
 * Omit. It talks to the backend through an ISpecificSupportPinPositionConfig channel that
 * SessionManager resolves for the session. Public constructors ask the service to create the
 * object and then load the returned data. Internal constructors build the object under a parent,
 * either from received data or from a create notification. Every remote call runs the same bounded
 * retry loop. Omit writes reach the server before the field changes and are recorded for rollback,
 * while backend notifications and Undo change the field locally; lookup methods log and delegate
 * to Internal and On-prefixed hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Common.Diagnostics;
using Cyretix.As.Oib.SiplacePro.Common.ExceptionAndFault;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /**
     * <summary>Represents an object of type SpecificSupportPinPositionConfig.</summary>
     */
    [Serializable]
    public sealed partial class SpecificSupportPinPositionConfig : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region Private Data
        /// <summary>
        /// Local copy of Omit. LoadData, the Omit setter, update notifications and Undo all write
        /// it, and the getter reads it without contacting the server.
        /// </summary>
        private bool _fieldOmit = false;
        #endregion // Private Data

        #region Constructors

        /**
         * <summary>Default constructor for an object of type SpecificSupportPinPositionConfig.</summary>
         */

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SpecificSupportPinPositionConfig(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SpecificSupportPinPositionConfig(bool? bOmit)
        {
            // The start message is only built and written when debug logging is enabled; errors
            // further down are logged at every level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SpecificSupportPinPositionConfig(bOmit)");
            }

            // The scope covers the whole retry loop, so Commit runs only once the loop has been
            // left normally. An exception that escapes the loop disposes the scope without
            // reaching Commit.
            using (var trans = new TransactionScope(SessionInstance))
            {
                // Attempts are counted per call, starting at zero. The loop runs while the count
                // is below the session's MaxNumberOfRetryAttempts. If that limit is 3, at most
                // three counted attempts pass before the loop gives up.
                var numRetryAttempts = 0;
                while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is flagged as not alive and is not initializing, this
                        // pass performs a liveness check instead of the create call. The counter
                        // goes by reference, so the helper can advance it, and the create is tried
                        // on a later pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                        }
                        else
                        {
                            // A fresh data contract carries the initial values. When bOmit is
                            // null, the contract's own default for Omit is sent unchanged.
                            Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data = new Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig();
                            if (bOmit.HasValue) data.Omit = bOmit.Value;
                            // The server returns the created object's data, and LoadData then
                            // takes its OID and Omit value from that reply rather than from the
                            // local contract.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful call marks the service alive so that later calls skip
                            // the liveness check. The break then leaves the loop and leads to
                            // Commit.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication and socket failures are passed to the helper with the
                        // counter by reference, which decides how far the attempt count moves. Any
                        // other exception type is logged and rethrown, ending construction.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SpecificSupportPinPositionConfig(bool? bOmit): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } // while retrying...
                // This is reached whether the loop ended with a successful break or because the
                // counter reached its limit.
                trans.Commit();
            } // Transaction ends..

        }

        /**
         * <summary>Default constructor for an object of type SpecificSupportPinPositionConfig.</summary>
         */

        public SpecificSupportPinPositionConfig(bool? bOmit, Session session) : base(session)
        {
            // Works like the constructor above, except that the session comes from the caller
            // through base(session) instead of from the base class's default.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SpecificSupportPinPositionConfig(bOmit)");
            }

            using (var trans = new TransactionScope(SessionInstance))
            {
                var numRetryAttempts = 0;
                while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data = new Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig();
                            if (bOmit.HasValue) data.Omit = bOmit.Value;
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SpecificSupportPinPositionConfig(bool? bOmit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } // while retrying...
                trans.Commit();
            } // Transaction ends..

        }

        /// <summary>
        /// Runs after the runtime has deserialized the object graph. It rebinds the object to the
        /// deserialization session before any cache registration uses _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, and registration is
            // skipped when no session could be assigned.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after the session and cache entry exist.
            SetParentsAfterDeserialization();
        }


        /**
         * <summary>Default constructor for an object of type SpecificSupportPinPositionConfig.</summary>
         */
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SpecificSupportPinPositionConfig(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SpecificSupportPinPositionConfig()
        {
            // Unlike the bOmit constructors, this one opens no TransactionScope and asks the
            // server for a plain Create without initial data. Omit therefore comes entirely from
            // the server's reply.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SpecificSupportPinPositionConfig()");
            }

            var numRetryAttempts = 0;
            while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                    }
                    else
                    {
                        // The data returned by Create is loaded in the same way as in the other
                        // constructors, which sets the OID and the Omit field.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("SpecificSupportPinPositionConfig(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            } // while retrying...
        }

        /**
         * <summary>Default constructor for an object of type SpecificSupportPinPositionConfig.</summary>
         */
        public SpecificSupportPinPositionConfig(Session session) : base(session)
        {
            // Same flow as the parameterless constructor, with the session passed explicitly to
            // the base class.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SpecificSupportPinPositionConfig()");
            }

            var numRetryAttempts = 0;
            while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("SpecificSupportPinPositionConfig(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            } // while retrying...
        }

        /// <summary>
        /// Builds a sub-object from data that has already been received for a parent. Nothing is
        /// sent to the server.
        /// </summary>
        internal SpecificSupportPinPositionConfig(Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session) : base(session)
        {
            // This overload passes true as the second SetParent argument, whereas the other
            // internal constructors pass false.
            SetParent(parent, true, true);
            LoadData(data);
            // Registration in the parent's sub-object cache comes after LoadData, so the OID is
            // already set when the object is added.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but it also records the association id that
        /// OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal SpecificSupportPinPositionConfig(Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a backend create notification, so the base class receives the notification as
        /// well as the session.
        /// </summary>
        internal SpecificSupportPinPositionConfig(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set explicitly here, because this path does not go through
            // LoadData, which would otherwise set it.
            UpdateObjectType(Types.ObjectType.SpecificSupportPinPositionConfig);
            // A create notification may carry an initial update. When it does, the packets are
            // applied so that Omit starts with the server's value; otherwise Omit stays false.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object counts as loaded even though no full data contract was read.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty sub-object for an association without any data. Omit keeps its
        /// initializer value of false, and the object is still marked loaded.
        /// </summary>
        internal SpecificSupportPinPositionConfig(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.SpecificSupportPinPositionConfig);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Internal Load Functions

        /// <summary>
        /// Generic entry point for base-typed data. Data of any other contract type is ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig d = data as Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig;
            if (d != null) LoadData(d);
        }

        /// <summary>
        /// Copies one data contract into this proxy. It runs under LockObject, so concurrent loads
        /// of the same instance are serialized.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so a Reload on
                // such an object returns without changing anything.
                if (IsLoaded && IsResourceObject)
                    return;
                Logger.DoLog("Loading SpecificSupportPinPositionConfig with OID: {0}", data.OID);

                // IsLoaded stays false while loading. If a step below throws, the flag is left
                // false, because nothing in this method resets it.
                IsLoaded = false;

                // A negative OID is replaced by its entry in MapOids when one exists. For example,
                // data.OID -5 with MapOids[-5] = 1200 gives this object OID 1200, while a negative
                // OID without an entry is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID must be set before base.LoadData and the cache calls, because both of
                // those use it.
                SetOid(data.OID);

                base.LoadData(data);

                // Add to cache...
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The field is assigned directly, which bypasses the setter, so loading sends
                // nothing to the server and records no rollback entry.
                _fieldOmit = data.Omit;

                // Resource objects are additionally registered in the static non-server cache, in
                // the same way as on deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

              	UpdateObjectType(Types.ObjectType.SpecificSupportPinPositionConfig);

                // The completion hook runs before IsLoaded becomes true, so the hook still sees
                // the object as not loaded.
                OnLoadDataComplete(data);

                 IsLoaded = true;
            }
        }

        #endregion // Internal Load Functions

        #region Public Functions

        /**
         * <summary>
         * Explicity reload the data for this object from the backend.
         * </summary>
         */
        public override void Reload()
        {
            // Fetches current data by OID, parent id and server object id, under the same retry
            // rules as the constructors. The result goes through LoadData, which can skip it for
            // loaded resource objects.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SpecificSupportPinPositionConfig.Reload()");
            }

            var numRetryAttempts = 0;
            while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                    }
                    else
                    {
                        Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("SpecificSupportPinPositionConfig.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            } // while retrying...
        }

        #endregion // Public Functions

        #region Properties

        #region Omit

        /**
         * <value>
         * True if the object will be skipped during placement process.  Default: False.
         * </value>
         */
        [Model(true)]
        [Documentation("True if the object will be skipped during placement process.  Default: False.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool Omit
        {
            get
            {
                return _fieldOmit;
            }

            // Writes go to the server first and change the local field only after the server call
            // has returned without error.
            set
            {
                // When the value is unchanged, nothing happens: no server call, no transaction and
                // no rollback entry.
                if (_fieldOmit.Equals(value)) return;

                using (var trans = new TransactionScope(SessionInstance))
                {
                    var numRetryAttempts = 0;
                    while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                            }
                            else
                            {
                                // If this call throws, the lines below are skipped, so the field
                                // and the rollback log keep their previous state.
                                GetChannel().set_Omit(OID, ParentId, ServerObjectId, value);
                                // The old value is recorded under the Omit property id before it
                                // is overwritten. This is the value that Undo later restores.
                                RollbackManager.Set(_fieldOmit,PropertyId.SpecificSupportPinPositionConfig_Omit,this);
                                _fieldOmit = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SpecificSupportPinPositionConfig:bool Omit: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } // while retrying...
                    // Commit follows a successful write, or the end of retries without a
                    // successful write.
                    trans.Commit();
                } // Transaction ends..

            }
        }

        #endregion // Omit

        #endregion // Properties

        #region Update Association

        /// <summary>
        /// Reports a changed association to the server. It sends the stored association id as an
        /// int together with the server object id and the parent id, under the usual retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SpecificSupportPinPositionConfig.OnUpdatedAssociation()");
            }

            var numRetryAttempts = 0;
            while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("SpecificSupportPinPositionConfig.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            } // while retrying...
        }

        #endregion // Update Association

        #region Service Access

		/// <summary>
		/// The channel is resolved anew on each call, by contract name and session, so every remote
		/// call uses the channel SessionManager currently holds for this session.
		/// </summary>
		Contracts.Service.Business.Objects.ISpecificSupportPinPositionConfig GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.ISpecificSupportPinPositionConfig>("ISpecificSupportPinPositionConfig", SessionInstance);
		}

        /// <summary>
        /// Exposes the typed service channel through IProxy as a plain object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


        #endregion // Service Access

        #region Notification from backend.

        /// <summary>
        /// Create notifications for this type are handed entirely to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Whether a sub-object deletion was handled depends only on the custom hook's result.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of an update in order. A packet for Omit updates the field together
        /// with its version, and packets for any other property id go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket t in notificationUpdate.Packets)
            {
                int version = t.Version;
                switch ((PropertyId)t.PropertyId_Int)
                {
                    case Types.PropertyId.SpecificSupportPinPositionConfig_Omit:
                        // NewValue must hold a boxed bool; anything else makes the cast throw
                        // InvalidCastException, which stops processing of the remaining packets.
                        SetVersionAndUpdate(Types.PropertyId.SpecificSupportPinPositionConfig_Omit, version, ref _fieldOmit, (bool)t.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(t);
                        break;
                }
            }
        }

        #endregion // Notification from backend.

        #region Find Object

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block runs even when an exception is
        /// thrown; result is then still null, so a not-found message is logged before the exception
        /// propagates.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting SpecificSupportPinPositionConfig[{1}]:FindObject({0})", nOid, OID);
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpecificSupportPinPositionConfig.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("SpecificSupportPinPositionConfig[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("SpecificSupportPinPositionConfig[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting SpecificSupportPinPositionConfig[{1}]:FindObjectDeep({0})", nOid, OID);
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpecificSupportPinPositionConfig.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("SpecificSupportPinPositionConfig[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("SpecificSupportPinPositionConfig[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        #endregion // Find Object

        #region Get Child Server Objects

        /// <summary>
        /// A null dictionary is rejected first, because the finally block reads
        /// dictServerObjects.Count and would otherwise fail inside the logging itself.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting SpecificSupportPinPositionConfig[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpecificSupportPinPositionConfig.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The logged count is the size of the whole dictionary, including any entries the
                // caller had already added.
                Logger.DoLog("SpecificSupportPinPositionConfig[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        #endregion // Get Child Server Objects

        #region Get Child Sub Objects

        /// <summary>
        /// Rejects a null list, then collects this object and its sub-objects into the caller's
        /// list.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpecificSupportPinPositionConfig.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion // Get Child Sub Objects

        #region Find Server Object

        /// <summary>
        /// Wrapper with logging around InternalFindServerObject, with the same finally behavior as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting SpecificSupportPinPositionConfig[{1}]:FindServerObject({0})", nServerObjectId, OID);
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpecificSupportPinPositionConfig.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("SpecificSupportPinPositionConfig[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("SpecificSupportPinPositionConfig[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return result;
        }

        #endregion // Find Server Object

        #region Is Referenced In Hierarchy

        /// <summary>
        /// Logs the result in every case, which means false is logged when an exception occurred.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting SpecificSupportPinPositionConfig[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpecificSupportPinPositionConfig.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                    Logger.DoLog("SpecificSupportPinPositionConfig[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }
            return result;
        }

        #endregion // Is Referenced In Hierarchy

        #region Undo


        /// <summary>
        /// Only the first property of the undo operation is read. For Omit, the recorded value is
        /// written straight into the field, with no server call and no new rollback entry.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId propertyId = prop.Id;
			object origValue = prop.Value;
            switch (propertyId)
            {
                case Types.PropertyId.SpecificSupportPinPositionConfig_Omit:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOmit + "] Orig Value = [" + origValue + "].", "Undo");
					var tmpOmit = _fieldOmit;
                    // The stored value must be a boxed bool, because this unboxing cast throws for
                    // any other type.
                    _fieldOmit = (bool) origValue;
					origValue = tmpOmit;
                    break;

                default:
					// Property ids that this object does not handle itself are passed to the
					// custom undo hook.
					origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }
        #endregion //Undo


        #region Internal Find Object

        /// <summary>
        /// Matches this object's own OID first; otherwise the search continues in the hook, and its
        /// result, which may be null, is returned.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject result = null;
                result = OnInternalFindObject(nOid);
                return result;
            }
			catch(Exception e)
			{
				Logger.DoLog("SpecificSupportPinPositionConfig.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

        #endregion // Internal Find Object

        #region Internal Find Object Deep

        /// <summary>
        /// Same own-OID check as InternalFindObject before the deep search hook is called.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject result = null;
                if (OID == nOid)
                {
                    return this;
                }
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
			catch(Exception e)
			{
				Logger.DoLog("SpecificSupportPinPositionConfig.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

        #endregion // Internal Find Object Deep

        #region Find Server Object

        /// <summary>
        /// Server object ids are never matched against this object itself; the lookup goes straight
        /// to the hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject result = null;
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
			catch(Exception e)
			{
				Logger.DoLog("SpecificSupportPinPositionConfig.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

        #endregion // Find Server Object

        #region Internal Get Child Server Objects

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level passed to the hook is one deeper than the level received: a caller
                // passing 0 makes the hook see 1. The caller's own variable is unchanged, since
                // the parameter is passed by value.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
			catch(Exception e)
			{
				Logger.DoLog("SpecificSupportPinPositionConfig.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

        #endregion // Internal Get Child Server Objects

        #region Internal Get Child Sub Objects

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so each parent appears in the list
                // ahead of its children.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
			catch(Exception e)
			{
				Logger.DoLog("SpecificSupportPinPositionConfig.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

        #endregion // Internal Get Child Sub Objects

        #region Internal Is Referenced In Hierarchy

        /// <summary>
        /// Returns true at once for this object's own OID and otherwise asks the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                else
                {
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
			catch(Exception e)
			{
				Logger.DoLog("SpecificSupportPinPositionConfig.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

        #endregion // Internal Is Referenced In Hierarchy

    }

}
