/*
 * Client-side proxy for a board width restriction. It holds a local minimum and maximum width and
 * forwards creation, reload, property writes and queries to a remote IBoardWidthRestriction
 * channel fetched per session. Each remote call uses one retry loop: communication and socket
 * failures go to ReliableChannelHelper, and other exceptions are logged and rethrown. Server data
 * arrives through LoadData and server changes through ProcessUpdateNotification. Local writes are
 * recorded with RollbackManager for Undo to swap back, and lookups and child enumeration check
 * this object before handing off to base-class hooks.
 */
using System;
using System.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using System.Collections.Generic;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

   /// <summary>
   /// Serializable, with IDeserializationCallback used to reattach the object to a session after
   /// deserialization. IProxy exposes the remote channel, and IUndo lets rollback restore the width
   /// fields.
   /// </summary>
   [Serializable()]
   public sealed class BoardWidthRestriction : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Type deserialization

       /// <summary>
       /// Called once the full object graph is deserialized. The session is set before the cache
       /// call because that call reads _session. A resource object is re-registered in the static
       /// non-server cache by OID, and parent links are restored last.
       /// </summary>
       void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            SetParentsAfterDeserialization();
        }
        #endregion

        // Private Attributes for Bindable Properties
         private double _fieldMinimumWidth = (double)50;
         /// <summary>
         /// The initial values 50 and 216 match the DefaultValue attributes. The getters return
         /// them until a load or update notification replaces them, as on an object built by the
         /// parent-and-association constructor, which loads no data.
         /// </summary>
         private double _fieldMaximumWidth = (double)216;
        #region Constructors
      /// <summary>
      /// Has the server create an object with its own defaults and loads the reply, relying on
      /// whatever SessionInstance the parameterless base constructor provides. The loop exits
      /// through return on success, a rethrow, or nRetries reaching MaxNumberOfRetryAttempts; in
      /// that last case no data has been loaded.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardWidthRestriction(ProxyArch.Session session) if you are connecting to more than one adapter.")]
       public BoardWidthRestriction()
       {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction()");
            }

            int nRetries = 0;
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If the session is flagged dead and not initialising, nothing is sent.
                    // ForceCheckAlive gets nRetries by ref, and the loop restarts; nRetries is
                    // changed only by these helpers, which therefore bound the loop.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                    }

                   // LoadData takes the data contract returned by Create, assigns the OID, fills
                   // the fields and registers the object in the session cache; only then is the
                   // session marked alive.
                   LoadData(GetChannel().Create());
                   SessionInstance.IsServiceAlive = true;
                   return;
                }
                catch(System.ServiceModel.CommunicationException exception)
                {
                    // Communication and socket errors count as retryable. HandleCommunicationError
                    // receives nRetries by ref, and unless it throws, the loop retries while
                    // nRetries is under the limit.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                }
          catch(System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                }
                catch(Exception exception)
                {
                    // Other exceptions are not retried; they are logged at error level and
                    // rethrown as they are.
                    Logger.DoLog("BoardWidthRestriction(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

        }

       /// <summary>
       /// Same create-and-load flow as the parameterless constructor, but the given session is
       /// passed to the base, so SessionInstance, retry limit and channel all come from it.
       /// </summary>
       public BoardWidthRestriction(ProxyArch.Objects.Session session) : base(session)
       {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction()");
            }

            int nRetries = 0;
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                    }

                   LoadData(GetChannel().Create());
                   SessionInstance.IsServiceAlive = true;
                   return;
                }
                catch(System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                }
          catch(System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                }
                catch(Exception exception)
                {
                    Logger.DoLog("BoardWidthRestriction(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

        }

       /// <summary>
       /// Wraps server data already in hand as a sub-object of parent, without any remote call. The
       /// parent is set before LoadData, and the sub-object cache entry is added once LoadData has
       /// assigned the OID.
       /// </summary>
       internal BoardWidthRestriction(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction data, IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, true, true);

            LoadData(data);
            
            AddToServerObjectSubObjectCache(parent);
        }

       /// <summary>
       /// Association form of the previous constructor: SetParent gets false as its second
       /// argument, and _aid is stored after loading for OnUpdatedAssociation to report later.
       /// </summary>
       internal BoardWidthRestriction(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

       /// <summary>
       /// Built from a server create notification rather than a data contract, with no server call.
       /// Only properties in the embedded update notification replace the initial values, and the
       /// object is marked loaded without LoadData.
       /// </summary>
       internal BoardWidthRestriction(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.BoardWidthRestriction);
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

       /// <summary>
       /// Associated sub-object with no data: both widths stay at 50 and 216, type and association
       /// id are set, and the object counts as loaded straight away.
       /// </summary>
       internal BoardWidthRestriction(IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.BoardWidthRestriction);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

      /// <summary>
      /// Creates a server object with caller-supplied widths inside a TransactionScope. A null
      /// argument leaves that member as the contract's own constructor set it; for example, (null,
      /// 300) sets only the maximum explicitly.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardWidthRestriction(ProxyArch.Session session) if you are connecting to more than one adapter.")]
       public BoardWidthRestriction(double? dMinimumWidth, double? dMaximumWidth)
       {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction(dMinimumWidth,dMaximumWidth)");
            }

            // The scope spans the entire retry loop. Commit runs only when the loop exits without
            // a rethrow, which is why success ends with break rather than return.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetries = 0;
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }

                        // The initial data is rebuilt on every attempt inside the loop, each time
                        // from the same two arguments.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction();
                        if (dMinimumWidth.HasValue)
                        {
                            initialData.MinimumWidth = dMinimumWidth.Value;
                        }
                        if (dMaximumWidth.HasValue)
                        {
                            initialData.MaximumWidth = dMaximumWidth.Value;
                        }

                        LoadData(GetChannel().CreateWithInitialData(initialData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("BoardWidthRestriction(double? dMinimumWidth,double? dMaximumWidth): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Also reached when the retries run out without success, so the scope is committed
                // with nothing loaded.
                ts.Commit();
            }
        }

       /// <summary>
       /// Session-bound version of the initial-data constructor; scope, retry limit and channel all
       /// use the given session.
       /// </summary>
       public BoardWidthRestriction(double? dMinimumWidth, double? dMaximumWidth, ProxyArch.Objects.Session session) : base(session)
       {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction(dMinimumWidth,dMaximumWidth)");
            }

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetries = 0;
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }

                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction();
                        if (dMinimumWidth.HasValue)
                        {
                            initialData.MinimumWidth = dMinimumWidth.Value;
                        }
                        if (dMaximumWidth.HasValue)
                        {
                            initialData.MaximumWidth = dMaximumWidth.Value;
                        }

                        LoadData(GetChannel().CreateWithInitialData(initialData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("BoardWidthRestriction(double? dMinimumWidth,double? dMaximumWidth, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                ts.Commit();
            }
        }
        #endregion


        /// <summary>
        /// Accepts a base-typed contract. Because of the as-cast, a contract of another type, or
        /// null, is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction casteddata = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction;
            if(casteddata != null)
            {
                LoadData(casteddata);
            }
        }

        /// <summary>
        /// Copies a server data contract into this proxy while holding LockObject, so two loads on
        /// the same object are serialised.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction data)
        {
            lock (LockObject)
            {
                // An already loaded resource object is never loaded again, so Reload on such an
                // object queries the server but keeps the local fields.
                if (IsLoaded && IsResourceObject)
                    return;
                    
                Logger.DoLog("Loading BoardWidthRestriction with OID: {0}", data.OID);
                // IsLoaded is false while fields are replaced; an exception in any later step
                // leaves it false.
                IsLoaded = false;

                // A negative OID is a temporary id that is replaced in the contract when the
                // session maps it. For example, data.OID = -7 with MapOids[-7] = 2310 gives this
                // object OID 2310; without a mapping, -7 stays.
                if(data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                        { data.OID = SessionInstance.MapOids[data.OID]; }
                }

                // The OID is set before the cache calls below, which use OID as the key.
                SetOid(data.OID);
                
                base.LoadData(data);
                
                // Every load that passes the early return registers the object as newly created,
                // reloads included.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                _fieldMinimumWidth = data.MinimumWidth; // Server::double MinimumWidth Client::double
                _fieldMaximumWidth = data.MaximumWidth; // Server::double MaximumWidth Client::double

                // Resource objects also go into the static non-server cache, which
                // OnDeserialization refills after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                
                UpdateObjectType(ObjectType.BoardWidthRestriction);
                
                // OnLoadDataComplete sees the fields and object type already set, while IsLoaded
                // is still false.
                OnLoadDataComplete(data);
                
                IsLoaded = true;

            }
        }

        /// <summary>
        /// Requests current data by OID, ParentId and ServerObjectId and loads it via LoadData,
        /// retrying like the other calls and returning on the first success.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction.Reload()");
            }

            int nRetries = 0;
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                    }

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("BoardWidthRestriction.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }


        /// <summary>
        /// Minimum width in millimeters a board must have.
        /// </summary>
        [RangeValue(0, 5000)]
        [System.ComponentModel.DefaultValue(50)]
        [Documentation(@"Minimum width in millimeters a board must have.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinimumWidth
        {

            // Reads the local field only; its value reflects the latest load, update notification,
            // local write or undo.
            get { return _fieldMinimumWidth; }

            set
            {
                // Because double.Equals considers NaN equal to NaN, writing the current value, NaN
                // included, exits here with no server call, transaction or rollback record.
                if (_fieldMinimumWidth.Equals(value))
                    return;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }

                            // The server call comes first. The rollback record and the field
                            // change follow only after it succeeds, so a failing call changes
                            // neither.
                            GetChannel().set_MinimumWidth(OID, ParentId, ServerObjectId, (double)value);

                            // RollbackManager receives the old value, this property's id and this
                            // object, which implements IUndo.
                            RollbackManager.Set(_fieldMinimumWidth, PropertyId.BoardWidthRestriction_MinimumWidth, this); // Server::double MinimumWidth Client::double
                            _fieldMinimumWidth = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("BoardWidthRestriction:double MinimumWidth: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    // Runs after a successful write or once retries are used up. A rethrown
                    // exception bypasses it, and the scope is only disposed.
                    ts.Commit();
                }
               
            }

        }


        /// <summary>
        /// Maximum width of a board in millimeters.
        /// </summary>
        [RangeValue(0, 5000)]
        [System.ComponentModel.DefaultValue(216)]
        [Documentation(@"Maximum width of a board in millimeters.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MaximumWidth
        {

            // Local field only, like MinimumWidth.
            get { return _fieldMaximumWidth; }

            set
            {
                // No-op rule as for MinimumWidth: with the field at 216, assigning 216 returns
                // immediately.
                if (_fieldMaximumWidth.Equals(value))
                    return;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }

                            // The maximum is sent on its own, and this setter does not check it
                            // against MinimumWidth. The local field follows only after the server
                            // accepts the value.
                            GetChannel().set_MaximumWidth(OID, ParentId, ServerObjectId, (double)value);

                            RollbackManager.Set(_fieldMaximumWidth, PropertyId.BoardWidthRestriction_MaximumWidth, this); // Server::double MaximumWidth Client::double
                            _fieldMaximumWidth = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("BoardWidthRestriction:double MaximumWidth: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    // Commits after success or exhausted retries; skipped if an exception is
                    // rethrown.
                    ts.Commit();
                }
               
            }

        }

        /// <summary>
        /// Nothing is cached, so every read goes to the server through the retry loop. If no
        /// attempt succeeds, the getter returns null.
        /// </summary>
        [Model(false)]
        public ArrayList MaximumWidthSuggestions
        {
            get
            {
                ArrayList result = null;
                int nRetries = 0;
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }
                        result = GetChannel().get_MaximumWidthSuggestions(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("BoardWidthRestriction:System.Collections.ArrayList MaximumWidthSuggestions: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return result;
            }
        }

       /// <summary>
       /// Sends the association change to the server with _aid as an int plus this object's ids,
       /// retrying like the other calls and returning on success.
       /// </summary>
       protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction.OnUpdatedAssociation()");
            }

            int nRetries = 0;
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                    }

                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
                }
                catch(Exception exception)
                {
                    Logger.DoLog("BoardWidthRestriction.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// The channel is fetched from SessionManager by interface name and session on every call
        /// instead of being stored, so every retry attempt fetches it again.
        /// </summary>
        private IBoardWidthRestriction GetChannel()
        {
            return SessionManager.GetChannel<IBoardWidthRestriction>("IBoardWidthRestriction", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy member returning the same channel this proxy uses.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }


        /// <summary>
        /// Create notifications go directly to the custom hook; this type handles none itself.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }


        /// <summary>
        /// The custom hook alone decides how a deleted sub-object is handled, and its bool result
        /// is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes the packets of an update in order. The two width properties go to
        /// SetVersionAndUpdate with the packet version and the field by ref, and other ids go to
        /// the custom hook. NewValue has to be a boxed double, since unboxing a boxed int or float
        /// throws InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification (NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {

                    case PropertyId.BoardWidthRestriction_MinimumWidth: // Server::double MinimumWidth Client::double
                        this.SetVersionAndUpdate(PropertyId.BoardWidthRestriction_MinimumWidth, version, ref _fieldMinimumWidth, (double)((double)packet.NewValue));

                        break;


                    case PropertyId.BoardWidthRestriction_MaximumWidth: // Server::double MaximumWidth Client::double
                        this.SetVersionAndUpdate(PropertyId.BoardWidthRestriction_MaximumWidth, version, ref _fieldMaximumWidth, (double)((double)packet.NewValue));

                        break;


                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;

                }
            }
        }

       /// <summary>
       /// Public wrapper around InternalFindObject: it logs a debug start line and logs the outcome
       /// in finally. If the lookup throws, foundObject is still null, so "did not find" is logged
       /// before the exception moves on.
       /// </summary>
       public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("BoardWidthRestriction[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("BoardWidthRestriction[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return foundObject;
        }

       /// <summary>
       /// Same wrapper pattern around InternalFindObjectDeep, with identical logging and rethrow.
       /// </summary>
       public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("BoardWidthRestriction[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("BoardWidthRestriction[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return foundObject;
        }

       /// <summary>
       /// The null check sits before the try because finally reads dictServerObjects.Count. A null
       /// dictionary would otherwise end in a NullReferenceException there rather than this
       /// ArgumentNullException.
       /// </summary>
       public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's whole size, including entries the caller
                // added before.
                Logger.DoLog("BoardWidthRestriction[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

       /// <summary>
       /// Rejects a null list, then lets InternalGetChildSubObjects add this object and whatever
       /// the hook supplies.
       /// </summary>
       public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

       /// <summary>
       /// Wrapper around InternalFindServerObject, logging start, result and errors as FindObject
       /// does.
       /// </summary>
       public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("BoardWidthRestriction[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("BoardWidthRestriction[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return foundObject;
        }

       /// <summary>
       /// Wraps InternalIsReferencedInHierarchy and logs the result in finally; that result is
       /// still false if the check threw.
       /// </summary>
       public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("BoardWidthRestriction[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }
            return result;
        }



        /// <summary>
        /// Reverts one local change using only the first entry of the operation. The stored value
        /// is unboxed to double and written into the matching field with no server call, and any
        /// other id goes to OnCustomUndo.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            UndoProperty up = operation[0];
            PropertyId id = up.Id;
            object o = up.Value;
            switch (id)
            {
                case PropertyId.BoardWidthRestriction_MinimumWidth: // Server::double MinimumWidth Client::double
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldMinimumWidth + "] Orig Value = [" + o + "].", "Undo");

                    object oldMinimumWidth = _fieldMinimumWidth;
                    _fieldMinimumWidth = (double)o;
                    o = oldMinimumWidth;
                    break;


                case PropertyId.BoardWidthRestriction_MaximumWidth: // Server::double MaximumWidth Client::double
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldMaximumWidth + "] Orig Value = [" + o + "].", "Undo");

                    object oldMaximumWidth = _fieldMaximumWidth;
                    _fieldMaximumWidth = (double)o;
                    o = oldMaximumWidth;
                    break;


                default:
                    o = OnCustomUndo(id, o);
                    break;
            }
        }




        /// <summary>
        /// Returns this object when the OID matches; otherwise the hook searches further, and null
        /// means not found.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                    {return this;}

                ProxyArch.Interfaces.IObject returnObject = null;
                returnObject = OnInternalFindObject(nOid);
                return returnObject;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Same self-check as InternalFindObject, followed by the deep hook.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject returnObject = null;
                if(OID == nOid)
                {
                    return this;
                }
                returnObject = OnInternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }

        }

        /// <summary>
        /// Never matches itself against nServerObjectId; only the hook can return a result.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject returnObject = null;
                returnObject = OnInternalFindServerObject(nServerObjectId);
                return returnObject;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Contributes nothing itself. The level is incremented before the hook, so level 5 becomes
        /// 6; being a by-value parameter, the caller's variable is unaffected.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Adds this object before the hook's additions, giving parent-first order. An object
        /// already in the list would be added again.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// True immediately when nOid equals this object's OID; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                    {return true;}

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BoardWidthRestriction.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
}
