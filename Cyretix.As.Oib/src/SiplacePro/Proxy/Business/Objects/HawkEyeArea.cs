/*
 * Keeps a client-side copy of a record with a name, two rates, two thresholds and the four edges
 * of an area, and mirrors every change to a remote service through a channel that SessionManager
 * supplies on each call. The public constructors create the record on the service and load the
 * returned data. The internal constructors build the proxy under a parent from already fetched
 * data, from a create notification, or from an association id alone. Each property setter sends
 * the new value first, then records the old value with the RollbackManager and only then updates
 * the field, inside a TransactionScope and a retry loop. That loop is driven by
 * ReliableChannelHelper and the session's IsServiceAlive flag. Update notifications and undo
 * operations write the backing fields directly, with no service call, and the lookup and traversal
 * methods test this object's own OID before passing the request on to the On… hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // Library Headers


    // Solution Headers
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using TransactionScope = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope;
    using System.Runtime.Serialization;

    /// <summary>
    /// Sealed and serializable. It implements IDeserializationCallback to re-attach a session after
    /// deserialization, IProxy to expose its service channel, and IUndo so that rolled-back
    /// property changes can be reverted locally. The constructors, LoadData, Reload and the setters
    /// take LockObject. The getters, ProcessUpdateNotification and Undo do not, so they read and
    /// write the backing fields without that lock.
    /// </summary>
    [Serializable]
    public sealed class HawkEyeArea : NonServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {

        /// <summary>
        /// Runs after deserialization of the object graph. It binds the object to
        /// Session.InitializingSessionForDeserialization. For resource objects it then registers
        /// the object in that session's static non-server cache under OID_Long, and it finally
        /// restores parent links. The order puts the cache entry in place before
        /// SetParentsAfterDeserialization runs.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // If _session is still null after the assignment, the cache registration is skipped,
            // but parent restoration below runs anyway.
            if (_session != null  &&  IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Backing fields for the nine properties. Their initial values equal the DefaultValue
        /// attributes on the matching properties: empty name, both rates 1, warning 85, error 75,
        /// left and bottom 5, right and top 15. A proxy built only from an association id keeps
        /// these values until a notification or a load replaces them.
        /// </summary>
        private string _fieldName = "";
        private int _fieldStartRate = 1;
        private int _fieldRate = 1;
        /// <summary>
        /// The warning default of 85 lies above the error default of 75. Both sit inside the 0 to
        /// 100 RangeValue of their properties, and nothing in this class compares the two.
        /// </summary>
        private int _fieldWarningThreshold = 85;
        private int _fieldErrorThreshold = 75;
        /// <summary>
        /// The edges are doubles. With the defaults the area spans 5 to 15 on both axes, a 10 by 10
        /// square: width is Right 15 minus Left 5, and height is Top 15 minus Bottom 5.
        /// </summary>
        private double _fieldLeft = 5d;
        private double _fieldBottom = 5d;
        private double _fieldRight = 15d;
        private double _fieldTop = 15d;

        /// <summary>
        /// Default constructor. Will only work, if only one Adapter is connected!
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use HawkEyeArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public HawkEyeArea()
        {
            // The logging context scope is disposed when the using block exits, whether the
            // constructor finishes normally or an exception escapes.
            using (new Log4NetRuntimeContextScope(nameof(HawkEyeArea) + "()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting HawkEyeArea" + "()", new object[0]);
                }
                
                // Counts attempts. It goes to ReliableChannelHelper by reference, and the helper
                // is the only code here that moves it toward
                // SessionInstance.MaxNumberOfRetryAttempts. If that limit is 0, the loop body
                // never runs and the object keeps its field initializer values.
                int iRetryCounter = 0;
            
                // LoadData takes LockObject again. Monitor locks are re-entrant for the owning
                // thread, so that nested lock does not block.
                lock (this.LockObject)
                {
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not initializing,
                            // no call is attempted. The helper checks the connection, and continue
                            // re-tests the loop condition with the possibly advanced counter.
                            // While the session is initializing, the call is tried even if the
                            // alive flag is false.
                            if (SessionInstance.IsServiceAlive == false 
                                && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                continue;
                            }
    
                            // Create asks the service for a new record, and LoadData copies the
                            // returned data, including its OID, into this proxy. The alive flag
                            // set after success is the session-wide one that every retry loop in
                            // this class tests first.
                            LoadData(GetChannel().Create()); 
                            SessionInstance.IsServiceAlive = true;
        
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            // FaultException derives from CommunicationException, so faults
                            // returned by the service land here too, and the helper decides
                            // through the ref counter whether another pass follows. A
                            // System.TimeoutException is not a CommunicationException, so it
                            // reaches the general catch below and is rethrown.
                            ReliableChannelHelper.HandleCommunicationError(
                                ref iRetryCounter, 
                                comException, 
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            // Socket failures get the same treatment as communication failures:
                            // the same helper with the same counter, so both kinds of failure
                            // count against one shared limit.
                            ReliableChannelHelper.HandleCommunicationError(
                                ref iRetryCounter, 
                                socketException, 
                                SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            // Any other exception is logged at error level and rethrown. That
                            // leaves the loop, the lock and the logging scope in turn, so
                            // construction fails and the caller receives no instance.
                            Logger.DoLog("HawkEyeArea" + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor that also sets the adapter session (if you connect to multiple adapters)
        /// </summary>
        /// <param name="session">The session of the adapter you are interested in. 
        /// If you already have a proxy object (for example, a Board object), you can use .Session to 
        /// retrieve the one the proxy is using: board.Session</param>
        public HawkEyeArea(Session session) 
            : base(session)
        {
            // Runs the same create-and-load sequence as the parameterless constructor. Here the
            // caller's session is handed to the base class first, so SessionInstance, GetChannel
            // and the retry limit all refer to the adapter the caller chose.
            using (new Log4NetRuntimeContextScope(nameof(HawkEyeArea) + "(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting " + nameof(HawkEyeArea) + "()", new object[0]);
                }
                
                int iRetryCounter = 0;
            
                lock (this.LockObject)
                {
                    // If every pass fails through the two communication catches until the counter
                    // reaches the limit, the loop ends with no exception from this code. Unless
                    // the helper throws, the new object then holds only its field initializer
                    // values.
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false 
                                && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                continue;
                            }
    
                            LoadData(GetChannel().Create()); 
                            SessionInstance.IsServiceAlive = true;
        
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref iRetryCounter, 
                                comException, 
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref iRetryCounter, 
                                socketException, 
                                SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("HawkEyeArea" + "(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy under a parent from data the service already delivered. SetParent runs
        /// before LoadData, so the parent is attached when LoadData registers the object in the
        /// session caches. The second argument, labelled setAsAssociated where the other
        /// constructors call SetParent, is true here.
        /// </summary>
        internal HawkEyeArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea data,
            IObject parent, 
            Session session) : base(session)
        {
            this.SetParent(parent, true, true);
        
            // Goes through the normal load path, so OID remapping, the cache registrations and
            // OnLoadDataComplete all apply to this object as well.
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, except the parent link is not marked as associated and
        /// the association id is kept. _aid is assigned after LoadData and later reported to the
        /// service by OnUpdatedAssociation.
        /// </summary>
        internal HawkEyeArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea data,
            IObject parent, AssociationId aid,
            Session session) : base(session)
        {
            this.SetParent(parent, false, true);
        
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Built when the service reports a newly created sub-object. The base class receives the
        /// notification, the object type is fixed, and any update packets that came with it are
        /// applied field by field through ProcessUpdateNotification, bypassing LoadData. With no
        /// NotificationUpdate, all nine fields keep their initializer defaults.
        /// </summary>
        internal HawkEyeArea(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            this.SetParent(parent, /* setAsAssociated */false, /* notifyObject*/ true);
            UpdateObjectType(ObjectType.HawkEyeArea);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set only after the packets are applied, and then the object is added to
            // the sub-object cache through its parent.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an object from an association id alone. No data is loaded, yet IsLoaded becomes
        /// true. For a resource object built this way, a later LoadData returns at its first check,
        /// so the initializer defaults stay in place.
        /// </summary>
        internal HawkEyeArea(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, /* setAsAssociated */false, /* notifyObject*/ true);
            UpdateObjectType(ObjectType.HawkEyeArea);
            this._aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for data typed as the base contract. The as cast yields null for null input
        /// or for any other data type; nothing is then loaded and no error is raised.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var dataWithType = data as Contracts.Data.Business.Objects.HawkEyeArea;
            if (dataWithType != null)
            {
                LoadData(dataWithType);
            }
        }
 
        /// <summary>
        /// Copies service data into the proxy under LockObject. The OID is remapped and set before
        /// base.LoadData and before the cache registrations, because both caches are keyed by
        /// OID_Long. The fields are assigned directly, so no setter and no service call runs.
        /// OnLoadDataComplete sees the new values while IsLoaded is still false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea data)
        {
            lock (this.LockObject)
            {
                // An already loaded resource object is never overwritten, whether the call comes
                // from a constructor, Reload, LoadDataFromBase or elsewhere. Non-resource objects
                // reload every time.
                if (IsLoaded && IsResourceObject)
                {
                    return;         // no need to reload!
                }

                // Logged without a debug check, unlike the start messages elsewhere. data must not
                // be null, because its OID is read here.
                Logger.DoLog("Loading HawkEyeArea with OID: {0}", new object[]{data.OID_Long});
                IsLoaded = false;         // the data loading invokes property setters (e.g. Name = data.Name;) which try to update the server and fails. So we need to make sure that we do not try to update the server if we load the client only.
                
                    // Only negative OIDs are looked up in MapOids. For example, if data.OID_Long
                    // is -3 and the map holds -3 mapped to 1042, the data object itself is
                    // rewritten to 1042 before SetOid. A negative OID missing from the map, or any
                    // OID of 0 or above, passes through unchanged.
                    if (data.OID_Long < 0  &&  SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        // update OIDs after a New was successful:
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                    
                    SetOid(data.OID_Long);
                    base.LoadData(data);
                    // Every load that passes the first check registers the object as newly created
                    // under its current OID. Resource objects are also added to the static cache
                    // just below.
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(
                        OID_Long, this);
                    _fieldName = data.Name;
                    _fieldStartRate = data.StartRate;
                    _fieldRate = data.Rate;
                    _fieldWarningThreshold = data.WarningThreshold;
                    _fieldErrorThreshold = data.ErrorThreshold;
                    _fieldLeft = data.Left;
                    _fieldBottom = data.Bottom;
                    _fieldRight = data.Right;
                    _fieldTop = data.Top;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.HawkEyeArea);

                // The hook receives the same data object, with any remapped OID already written
                // into it.
                OnLoadDataComplete(data);


                // Restored last, so setters called from the hook or from base.LoadData above still
                // see IsLoaded as false.
                IsLoaded = true;
            }
        }
 
        /// <summary>
        /// This function reloads the object's data when data caching is enabled.
        /// </summary>
        public override void Reload()
        {
            // Fetches the object's data again from the service and runs it through LoadData, using
            // the same retry pattern as the constructors and holding LockObject for the whole
            // exchange.
            using (new Log4NetRuntimeContextScope(nameof(Reload)))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting " + nameof(HawkEyeArea) + "." + nameof(Reload) + "()", new object[0]);
                }
                
                int iRetryCounter = 0;
            
                lock (this.LockObject)
                {
                    // If the limit is reached through communication failures alone, Reload returns
                    // normally and the fields keep their previous values.
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false 
                                && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                continue;
                            }

                            // The fetch is keyed by this object's OID, its parent id and the
                            // server object id. For a resource object that is already loaded,
                            // LoadData returns at its first check, so the fetched data leaves the
                            // fields as they were.
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
        
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref iRetryCounter, 
                                comException, 
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref iRetryCounter, 
                                socketException, 
                                SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog(nameof(HawkEyeArea) + "." + nameof(Reload) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }





        #region Interface to Server



        #region Properties

        
        /// <summary>
        /// RangeValue(255) and DefaultValue("") are metadata only. The setter does not consult them
        /// and passes the string to the service exactly as assigned.
        /// </summary>
        [RangeValue(255)]
        [DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public string Name
        {
            get
            {
                return _fieldName;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string " + nameof(Name)))
                {
                    // An equal value ends the setter before any transaction, lock or service call,
                    // so assigning the current name costs nothing. string.Equals compares
                    // ordinally and case-sensitively, so "Area" and "area" count as different.
                    if (_fieldName.Equals(value)) return;
    
                    // This is the architecture's own TransactionScope, aliased in the usings, not
                    // the one from System.Transactions. Commit is reached only after the loop, so
                    // an exception thrown out of the loop leaves the scope disposed without a
                    // commit.
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int iRetryCounter = 0;
                        // The lock is taken inside the transaction scope and released before
                        // Commit, so the commit itself runs outside LockObject.
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    // Order inside an attempt: service call, then rollback record,
                                    // then field. If the service call throws, the rollback manager
                                    // never sees this change and _fieldName keeps its old value,
                                    // so the next pass starts from the same state.
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The recorded value is the one being replaced. Its PropertyId
                                    // matches the Name case in IUndo.Undo, which writes such a
                                    // value back into _fieldName.
                                    this.RollbackManager.Set(_fieldName, PropertyId.HawkEyeArea_Name, this);
                                    _fieldName = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:string Name: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        // Reached both after a successful break and after the attempts run out
                        // without success. In the second case no rollback entry was made and the
                        // field is unchanged.
                        scope.Commit();
                    }
                }
            }
        }


        
        /// <summary>
        /// The 0 to 100 range and the default of 1 are attribute metadata. A value such as 150 is
        /// still sent to the service as given by this setter.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public int StartRate
        {
            get
            {
                return _fieldStartRate;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int " + nameof(StartRate)))
                {
                    // int.Equals is plain value equality. Setting 1 on an object that still holds
                    // its default of 1 returns here without contacting the service.
                    if (_fieldStartRate.Equals(value)) return;
    
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        // Each assignment starts a fresh counter, so failures in one setter do not
                        // reduce the attempts available to the next. The session-wide alive flag,
                        // however, carries over between them.
                        int iRetryCounter = 0;
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    // The service call takes the OID, the parent id and the server
                                    // object id, the same three values Reload uses to fetch the
                                    // object.
                                    GetChannel().set_StartRate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value is recorded only after the service call
                                    // returned without an exception, so every rollback entry
                                    // belongs to a change the service has already received.
                                    this.RollbackManager.Set(_fieldStartRate, PropertyId.HawkEyeArea_StartRate, this);
                                    _fieldStartRate = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:int StartRate: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        // Commits the enclosing scope once the lock is released. A value the
                        // service did not take because the attempts ran out is committed as no
                        // change at all.
                        scope.Commit();
                    }
                }
            }
        }


        
        /// <summary>
        /// Same range and default as StartRate. The two are separate fields with separate service
        /// calls and property ids, and nothing here ties one to the other.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public int Rate
        {
            get
            {
                return _fieldRate;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int " + nameof(Rate)))
                {
                    // Skips the whole round trip when the rate already has the requested value. A
                    // notification that has already written the field is therefore not echoed back
                    // to the service.
                    if (_fieldRate.Equals(value)) return;
    
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int iRetryCounter = 0;
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // After a failure anywhere on the session has left
                                    // IsServiceAlive false, this setter first goes through
                                    // ForceCheckAlive instead of calling the service. The value is
                                    // sent only on a pass where the flag is true or the session is
                                    // initializing.
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    // If this call throws a communication or socket exception, the
                                    // catches below hand the counter to the helper and the loop
                                    // tries the same value again. The field and the rollback
                                    // record are untouched until a call succeeds.
                                    GetChannel().set_Rate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldRate, PropertyId.HawkEyeArea_Rate, this);
                                    _fieldRate = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:int Rate: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        scope.Commit();
                    }
                }
            }
        }


        
        /// <summary>
        /// Default 85 within the 0 to 100 range. The setter does not compare it with
        /// ErrorThreshold, so any ordering of the two values is sent as given.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(85)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public int WarningThreshold
        {
            get
            {
                return _fieldWarningThreshold;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int " + nameof(WarningThreshold)))
                {
                    if (_fieldWarningThreshold.Equals(value)) return;
    
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int iRetryCounter = 0;
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    GetChannel().set_WarningThreshold_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Records the warning threshold it replaces under its own
                                    // PropertyId. An undo for this id restores only
                                    // _fieldWarningThreshold and leaves the other threshold alone.
                                    this.RollbackManager.Set(_fieldWarningThreshold, PropertyId.HawkEyeArea_WarningThreshold, this);
                                    _fieldWarningThreshold = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:int WarningThreshold: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    // Exceptions other than the two communication kinds reach the
                                    // caller unchanged after logging. Because Commit is skipped,
                                    // the transaction scope closes uncommitted while the field
                                    // still holds its old value.
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        scope.Commit();
                    }
                }
            }
        }


        
        /// <summary>
        /// Default 75 within the 0 to 100 range. As with the warning threshold, no relation between
        /// the two thresholds is checked in this class.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(75)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public int ErrorThreshold
        {
            get
            {
                return _fieldErrorThreshold;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int " + nameof(ErrorThreshold)))
                {
                    if (_fieldErrorThreshold.Equals(value)) return;
    
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int iRetryCounter = 0;
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    // The new threshold goes to the service before the rollback
                                    // record and the field update, the same order as the other
                                    // setters.
                                    GetChannel().set_ErrorThreshold_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldErrorThreshold, PropertyId.HawkEyeArea_ErrorThreshold, this);
                                    _fieldErrorThreshold = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:int ErrorThreshold: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        scope.Commit();
                    }
                }
            }
        }


        
        /// <summary>
        /// Range 0 to 620, default 5. Left and Right share this range, and Bottom and Top share 0
        /// to 508.5. No code here keeps Left below Right or Bottom below Top.
        /// </summary>
        [RangeValue(0, 620)]
        [DefaultValue(5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public double Left
        {
            get
            {
                return _fieldLeft;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double " + nameof(Left)))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning
                    // either of these counterparts of the current value therefore returns early.
                    if (_fieldLeft.Equals(value)) return;
    
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int iRetryCounter = 0;
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    // The (double) cast is an identity conversion on a value that
                                    // is already a double.
                                    GetChannel().set_Left_Long(OID_Long, ParentId_Long, ServerObjectId, (double)(value));
                                    // Records the previous left edge. An undo of this id restores
                                    // only _fieldLeft, so an area whose Left and Right were both
                                    // changed needs one undo operation per edge.
                                    this.RollbackManager.Set(_fieldLeft, PropertyId.HawkEyeArea_Left, this);
                                    _fieldLeft = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:double Left: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        scope.Commit();
                    }
                }
            }
        }


        
        /// <summary>
        /// Range 0 to 508.5, default 5. With the defaults, Bottom 5 and Top 15 give a height of 10.
        /// </summary>
        [RangeValue(0, 508.5)]
        [DefaultValue(5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public double Bottom
        {
            get
            {
                return _fieldBottom;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double " + nameof(Bottom)))
                {
                    if (_fieldBottom.Equals(value)) return;
    
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int iRetryCounter = 0;
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    // Sends the bottom edge under the same identity triple as
                                    // every other setter. Only a successful call lets the field
                                    // and the rollback record change.
                                    GetChannel().set_Bottom_Long(OID_Long, ParentId_Long, ServerObjectId, (double)(value));
                                    this.RollbackManager.Set(_fieldBottom, PropertyId.HawkEyeArea_Bottom, this);
                                    _fieldBottom = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:double Bottom: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        scope.Commit();
                    }
                }
            }
        }


        
        /// <summary>
        /// Range 0 to 620, default 15. With the default Left of 5, this gives a width of 10.
        /// </summary>
        [RangeValue(0, 620)]
        [DefaultValue(15)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public double Right
        {
            get
            {
                return _fieldRight;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double " + nameof(Right)))
                {
                    if (_fieldRight.Equals(value)) return;
    
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int iRetryCounter = 0;
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    // Sends the right edge unchanged. A value below the current
                                    // Left is transmitted like any other.
                                    GetChannel().set_Right_Long(OID_Long, ParentId_Long, ServerObjectId, (double)(value));
                                    this.RollbackManager.Set(_fieldRight, PropertyId.HawkEyeArea_Right, this);
                                    _fieldRight = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:double Right: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        scope.Commit();
                    }
                }
            }
        }


        
        /// <summary>
        /// Range 0 to 508.5, default 15, the upper counterpart of Bottom on the same range.
        /// </summary>
        [RangeValue(0, 508.5)]
        [DefaultValue(15)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
            .PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                .Types.PropertyType.Primitive)]
        public double Top
        {
            get
            {
                return _fieldTop;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double " + nameof(Top)))
                {
                    if (_fieldTop.Equals(value)) return;
    
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int iRetryCounter = 0;
                        lock(LockObject)
                        {
                            while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false 
                                        && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                        continue;
                                    }

                                    // The top edge follows the same service-then-record-then-field
                                    // order, so a thrown call leaves _fieldTop and the rollback
                                    // history untouched.
                                    GetChannel().set_Top_Long(OID_Long, ParentId_Long, ServerObjectId, (double)(value));
                                    this.RollbackManager.Set(_fieldTop, PropertyId.HawkEyeArea_Top, this);
                                    _fieldTop = value;
                                    SessionInstance.IsServiceAlive = true;
    
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        comException, 
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(
                                        ref iRetryCounter, 
                                        socketException, 
                                        SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("HawkEyeArea:double Top: Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                                    throw; // to inform caller
                                }
                            }
                        }
    
                        scope.Commit();
                    }
                }
            }
        }




        #endregion



        #region Methods

        #region Method PublicMethods
        // methods that can be called by an external program

        #endregion



        #region Method InternalMethods
        // methods called by other internal classes


        #endregion //Method InternalMethods



        #region Method ProtectedMethods
        // methods available to derived classes
  

        protected override void OnUpdatedAssociation()
        {
            // Sends the current _aid, converted to its int value, to the service under the same
            // retry and alive-check pattern as Reload. _aid is assigned by the two association-id
            // constructors in this class.
            using (new Log4NetRuntimeContextScope(nameof(OnUpdatedAssociation)))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting " + nameof(HawkEyeArea) + "." + nameof(OnUpdatedAssociation) + "()", new object[0]);
                }
                
                int iRetryCounter = 0;
            
                lock (this.LockObject)
                {
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false 
                                && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
        
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref iRetryCounter, 
                                comException, 
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref iRetryCounter, 
                                socketException, 
                                SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog(nameof(HawkEyeArea) + "." + nameof(OnUpdatedAssociation) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion //Method ProtectedMethods



        #region Method PrivateMethods
        // methods available only in this class

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IHawkEyeArea GetChannel()
        {
            // Looked up again on every call, using the contract name "IHawkEyeArea" and this
            // object's session. Each retry attempt therefore uses whatever channel SessionManager
            // returns at that moment, not one stored in this object.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects
                .IHawkEyeArea>("IHawkEyeArea", SessionInstance);
        }

        /// <summary>
        /// This method provides strongly typed access to 
        /// an object's ServiceChannel
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            // Explicit interface implementation. Callers must go through IProxy and receive the
            // channel typed only as object.
            return this.GetChannel();
        }


        /// <summary>
        /// Processes the CreateSuObjectNotification 
        /// sent from the SPI, connected to this client
        /// </summary>
        internal override void ProcessCreateNotification(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The int-to-enum cast does not validate the value. The switch has no case of its own,
            // so every association id, named or not, goes to OnCustomProcessCreateNotification.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {

                    default:
                        {
                            OnCustomProcessCreateNotification(notificationCreate);
                        }
                        break;
            }
        }

        /// <summary>
        /// Process the DeleteSubObjectNotification from the SPI Server.  
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Delegates entirely to the custom hook and returns its answer as the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// processes the UpdateNotification form the SPI adapter for this object
        /// </summary>
        internal override void ProcessUpdateNotification(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Applies the packets in the order given. Two packets for the same property are
            // handled one after the other, each with its own version passed to
            // SetVersionAndUpdate.
            foreach (var packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // Enum.ToObject accepts any integer, including values with no named PropertyId, so
                // an unknown id is not rejected and ends in the default branch.
                PropertyId PropId = (PropertyId)Enum.ToObject(typeof(PropertyId), packet.PropertyId_Int);
                switch (PropId)
                {
                    case PropertyId.HawkEyeArea_Name:

                        // The backing field is passed by ref, so the update goes to the field
                        // directly: no setter, no service call and no rollback record. The
                        // (string) cast accepts null and a string, but throws InvalidCastException
                        // for any other boxed type.
                        SetVersionAndUpdate<string>(PropertyId.HawkEyeArea_Name, version, ref this._fieldName, (string)packet.NewValue);
                        break;

                    case PropertyId.HawkEyeArea_StartRate:

                        // Unboxing with (int) needs exactly a boxed int. NewValue holding a boxed
                        // long or short throws InvalidCastException instead of being converted.
                        SetVersionAndUpdate<int>(PropertyId.HawkEyeArea_StartRate, version, ref this._fieldStartRate, (int)packet.NewValue);
                        break;

                    case PropertyId.HawkEyeArea_Rate:

                        SetVersionAndUpdate<int>(PropertyId.HawkEyeArea_Rate, version, ref this._fieldRate, (int)packet.NewValue);
                        break;

                    case PropertyId.HawkEyeArea_WarningThreshold:

                        SetVersionAndUpdate<int>(PropertyId.HawkEyeArea_WarningThreshold, version, ref this._fieldWarningThreshold, (int)packet.NewValue);
                        break;

                    case PropertyId.HawkEyeArea_ErrorThreshold:

                        SetVersionAndUpdate<int>(PropertyId.HawkEyeArea_ErrorThreshold, version, ref this._fieldErrorThreshold, (int)packet.NewValue);
                        break;

                    case PropertyId.HawkEyeArea_Left:

                        // Unboxing with (double) likewise needs a boxed double. A boxed int 5
                        // would throw rather than become 5.0.
                        SetVersionAndUpdate<double>(PropertyId.HawkEyeArea_Left, version, ref this._fieldLeft, (double)packet.NewValue);
                        break;

                    case PropertyId.HawkEyeArea_Bottom:

                        SetVersionAndUpdate<double>(PropertyId.HawkEyeArea_Bottom, version, ref this._fieldBottom, (double)packet.NewValue);
                        break;

                    case PropertyId.HawkEyeArea_Right:

                        SetVersionAndUpdate<double>(PropertyId.HawkEyeArea_Right, version, ref this._fieldRight, (double)packet.NewValue);
                        break;

                    case PropertyId.HawkEyeArea_Top:

                        SetVersionAndUpdate<double>(PropertyId.HawkEyeArea_Top, version, ref this._fieldTop, (double)packet.NewValue);
                        break;

                    default:        // custom code processing
                    
                        // Property ids not named above, including undefined ones, go to the custom
                        // hook one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }

            }
        }




        /// <summary>
        /// This method returns a reference to the object, identified by it's OID (that 
        /// is contained inside the object.
        /// PLEASE NOTE: USE THE SAME METHOD IN THE SMD.Objects CLASS
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so this obsolete overload gives the same result as
            // the long overload for every int input.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This method returns a reference to the object, identified by it's OID (that 
        /// is contained inside the object.
        /// PLEASE NOTE: USE THE SAME METHOD IN THE SMD.Objects CLASS
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Logging wrapper around InternalFindObject. ret starts as null so the finally block
            // can tell a hit from a miss. The finally block also runs when InternalFindObject
            // throws, so a failure logs an error entry followed by a "did not find" entry.
            Architecture.Interfaces.IObject ret = null;


            if (Logger.IsDebugEnabled)
            {
                // The placeholders follow the array order: {0} is the searched OID and {1} is this
                // object's OID. Only this start entry depends on IsDebugEnabled.
                Logger.DoLog("Starting " + nameof(HawkEyeArea) + "[{1}]:" + nameof(FindObject) + "({0})", new object[] {nOid, OID_Long});
            }

            try
            {
                ret = InternalFindObject(nOid);
                return ret;
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea) + "." + nameof(FindObject) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
            finally 
            { 
                if (ret != null)
                {
                    // The hit entry is written for every lookup, not only at debug level: {0} is
                    // the searched OID, {1} the type name of the found object and {2} this
                    // object's OID.
                    Logger.DoLog(nameof(HawkEyeArea) + "[{2}]." + nameof(FindObject) + "({0}) found object type: {1}", new object[] {nOid, ret.GetType().Name, OID_Long});
                }
                else
                {
                    Logger.DoLog(nameof(HawkEyeArea) + "[{1}]." + nameof(FindObject) + "({0}) did not find Object", new object[] {nOid, OID_Long});
                }
            }
        }

        /// <summary>
        /// FindObjectDeep method
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// FindObjectDeep method
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Same wrapper as FindObject but inside a logging context, delegating to
            // InternalFindObjectDeep. The two differ only in which hook they fall back to after
            // the self check.
            using (new Log4NetRuntimeContextScope(nameof(FindObjectDeep))) 
            {

                Architecture.Interfaces.IObject ret = null;


                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting " + nameof(HawkEyeArea) + "[{1}]:" + nameof(FindObjectDeep) + "({0})", new object[] { nOid, OID_Long });
                }

                try
                {
                    ret = InternalFindObjectDeep(nOid);
                    return ret;
                }
                catch (Exception exc)
                {
                    Logger.DoLog(nameof(HawkEyeArea) + "." + nameof(FindObjectDeep) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                    throw;
                }
                finally 
                { 
                    if (ret != null)
                    {
                        Logger.DoLog(nameof(HawkEyeArea) + "[{2}]." + nameof(FindObjectDeep) + "({0}) found object type: {1}", new object[] {nOid, ret.GetType().Name, OID_Long});
                    }
                    else
                    {
                        Logger.DoLog(nameof(HawkEyeArea) + "[{1}]." + nameof(FindObjectDeep) + "({0}) did not find Object", new object[] {nOid, OID_Long});
                    }
                }
            }
        }

        /// <summary>
        /// Collects the server objects below this object into the given dictionary.
        /// </summary>
        public override void GetChildServerObjects( bool bOnlyIncludeLoaded , 
                                                    int nHierarchyLevel     , 
                                                    Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope(nameof(GetChildServerObjects))) 
            {
                // The null check comes before the start log entry and the traversal, so a null
                // dictionary throws ArgumentNullException with no entry written.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting " + nameof(HawkEyeArea) + "[{2}]:" + nameof(GetChildServerObjects) + "({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID_Long });
                }

                try
                {
                    // nHierarchyLevel is passed on as received; InternalGetChildServerObjects
                    // raises it by one before the hook sees it.
                    InternalGetChildServerObjects(
                        bOnlyIncludeLoaded, 
                        nHierarchyLevel, 
                        dictServerObjects);
                }
                catch (Exception exc)
                {
                    Logger.DoLog(nameof(HawkEyeArea) + "." + nameof(GetChildServerObjects) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                    throw;
                }
                finally
                {
                    // Count is read after the traversal, including after a failure, and also
                    // counts entries the caller put into the dictionary beforehand.
                    Logger.DoLog(nameof(HawkEyeArea) + "[{2}]:" + nameof(GetChildServerObjects) + "({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count });
                }
            }
        }

        /// <summary>
        /// Collects this object and its sub objects into the given list.
        /// </summary>
        public override void GetChildSubObjects( List<Architecture.Interfaces.IObject> childObjects)
        {
            // Unlike the other public wrappers, this one opens no logging context and writes no
            // start or result entry, only errors.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // The list receives this object first and then whatever the hook adds.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea) + "." + nameof(GetChildSubObjects) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// FindServerObject method
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject( int nServerObjectId )
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// FindServerObject method
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject( long nServerObjectId )
        {
            // Wrapper around InternalFindServerObject with the same logging pattern as FindObject.
            // A miss leaves ret null and produces the "did not find" entry.
            Architecture.Interfaces.IObject ret = null;


            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting " + nameof(HawkEyeArea) + "[{1}]:" + nameof(FindServerObject) + "({0})", new object[] { nServerObjectId, OID_Long });
            }

            try
            {
                ret = InternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea) + "." + nameof(FindServerObject) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
            finally 
            { 
                if (ret != null)
                {
                    Logger.DoLog(nameof(HawkEyeArea) + "[{2}]." + nameof(FindServerObject) + "({0}) found object type: {1}", new object[] {nServerObjectId, ret.GetType().Name, OID_Long});
                }
                else
                {
                    Logger.DoLog(nameof(HawkEyeArea) + "[{1}]." + nameof(FindServerObject) + "({0}) did not find Object", new object[] {nServerObjectId, OID_Long});
                }
            }
        }

        /// <summary>
        /// Checks whether the object with the given OID is referenced in this hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy( int nOid )
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks whether the object with the given OID is referenced in this hierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy( long nOid )
        {
            using (new Log4NetRuntimeContextScope(nameof(IsReferencedInHierarchy))) 
            {
                // Starts as false, so when the internal call throws, the finally entry reports
                // false before the exception propagates.
                bool ret = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting " + nameof(HawkEyeArea) + "[{1}]:" + nameof(IsReferencedInHierarchy) + "({0})", new object[] { nOid, OID_Long });
                }

                try
                {
                    ret = InternalIsReferencedInHierarchy(nOid);
                    return ret;
                }
                catch (Exception exc)
                {
                    Logger.DoLog(nameof(HawkEyeArea) + "." + nameof(IsReferencedInHierarchy) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                    throw;
                }
                finally
                {
                    Logger.DoLog(nameof(HawkEyeArea) + "[{2}]." + nameof(IsReferencedInHierarchy) + "({0}) returning: {1}", new object[] {nOid, ret, OID_Long});
                }
            }
        }


        /// <summary>
        /// This method is responsible for rolling back any updates on the object that 
        /// were performed by the RollbackManager, because of a transaction failure.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only operation[0] is consulted. The restore writes the backing field directly: no
            // service call, no transaction, no lock and no new rollback record.
            var property = operation[0];
            var propID = property.Id;
            var val = property.Value;
            switch (propID)
            {
                    case PropertyId.HawkEyeArea_Name:

                        // The log entry shows the current value and the value being restored. A
                        // null original prints as nothing through the null check and string
                        // concatenation.
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldName + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var oldValueString = _fieldName;
                        // The (string) cast accepts null, so a recorded null name is restored as
                        // null.
                        _fieldName = (string)(val);
                        val = oldValueString;
                        break;

                    case PropertyId.HawkEyeArea_StartRate:

                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldStartRate.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var oldValueInt = _fieldStartRate;
                        // Unboxing with (int) expects the recorded value to be a boxed int,
                        // matching what the StartRate setter passes from its int field.
                        _fieldStartRate = (int)(val);
                        val = oldValueInt;
                        break;

                    case PropertyId.HawkEyeArea_Rate:

                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldRate.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var fieldRate = _fieldRate;
                        // Restores the rate recorded by the Rate setter before its last successful
                        // service call. The same int unboxing rule applies as for StartRate.
                        _fieldRate = (int)(val);
                        val = fieldRate;
                        break;

                    case PropertyId.HawkEyeArea_WarningThreshold:

                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldWarningThreshold.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var fieldWarningThreshold = _fieldWarningThreshold;
                        _fieldWarningThreshold = (int)(val);
                        val = fieldWarningThreshold;
                        break;

                    case PropertyId.HawkEyeArea_ErrorThreshold:

                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldErrorThreshold.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var fieldErrorThreshold = _fieldErrorThreshold;
                        _fieldErrorThreshold = (int)(val);
                        val = fieldErrorThreshold;
                        break;

                    case PropertyId.HawkEyeArea_Left:

                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldLeft.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var oldValueDouble = _fieldLeft;
                        // The (double) unboxing expects the boxed double that the Left setter
                        // recorded from _fieldLeft.
                        _fieldLeft = (double)(val);
                        val = oldValueDouble;
                        break;

                    case PropertyId.HawkEyeArea_Bottom:

                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldBottom.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var fieldBottom = _fieldBottom;
                        _fieldBottom = (double)(val);
                        val = fieldBottom;
                        break;

                    case PropertyId.HawkEyeArea_Right:

                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldRight.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var fieldRight = _fieldRight;
                        _fieldRight = (double)(val);
                        val = fieldRight;
                        break;

                    case PropertyId.HawkEyeArea_Top:

                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldTop.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");

                        var fieldTop = _fieldTop;
                        _fieldTop = (double)(val);
                        val = fieldTop;
                        break;

                default:
                        // Property ids not handled above go to OnCustomUndo together with the
                        // recorded value.
                        val = OnCustomUndo(propID, val);
                        break;
            }
        }


        /// <summary>
        /// InternalFindObject method
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// InternalFindObject method
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try 
            {
                
                // Example: with OID_Long 1042, a search for 1042 returns this object at once and
                // the hook is never called. A search for 7 is answered entirely by
                // OnInternalFindObject.
                if (this.OID_Long == nOid)
                {
                    return this;
                }


                return OnInternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea)  + "." + nameof(InternalFindObject) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// InternalFindObjectDeep method
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// InternalFindObjectDeep method
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try 
            {
                
                // Same self check as InternalFindObject. Only when the OIDs differ does the deep
                // hook take over.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea)  + "." + nameof(InternalFindObjectDeep) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
        }



        /// <summary>
        /// InternalFindServerObject method
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject( int nServerObjectId )
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// InternalFindServerObject method
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject( long nServerObjectId )
        {
            try 
            {
                // There is no self check here, unlike the OID searches. This object is never
                // compared with the server object id, and the answer comes only from the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea)  + "." + nameof(InternalFindServerObject) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// InternalGetChildServerObjects method
        /// </summary>
        public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded , 
                                                            int nHierarchyLevel     , 
                                                            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try 
            {
                // Example: called with level 0, the hook sees 1. The caller's variable is
                // unaffected because the int is passed by value, and this method adds nothing of
                // its own to the dictionary.
                nHierarchyLevel++;
                
                OnInternalGetChildServerObjects(
                    bOnlyIncludeLoaded, 
                    nHierarchyLevel, 
                    dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea)  + "." + nameof(InternalGetChildServerObjects) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// InternalGetChildSubObjects method
        /// </summary>
        public override void InternalGetChildSubObjects( List<Architecture.Interfaces.IObject> childObjects)
        {
            try 
            {
                
                // There is no null check here; the public GetChildSubObjects performs it. Called
                // directly with null, Add throws NullReferenceException, which the catch logs and
                // rethrows.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea)  + "." + nameof(InternalGetChildSubObjects) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// InternalIsReferencedInHierarchy method
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// InternalIsReferencedInHierarchy method
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try 
            {
                
                // An object counts as referenced in its own hierarchy. A matching OID returns true
                // without consulting the hook.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog(nameof(HawkEyeArea)  + "." + nameof(InternalIsReferencedInHierarchy) + "(): Got exception!", Logger.LogLevel.Error, exc, new object[0]);
                throw;
            }
        }

        #endregion //Method PrivateMethods

        #endregion //Methods
        
        #endregion


    }
}
