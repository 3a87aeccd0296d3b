/*
 * Wraps a feeder object that lives in a remote service and keeps a local copy of its start track,
 * fixed flag, offsets, species, type reference and tape-reserve dictionary. The public
 * constructors, property setters and operations get a service channel from the session for each
 * call. They run that call under the object's lock inside a retry loop, and most of them also run
 * it inside a transaction scope. Local fields change only after the remote call has returned.
 * LoadData copies a data-contract snapshot into the fields and reconciles the reserve dictionary
 * against it. The Process*Notification methods apply pushed changes, and IUndo.Undo swaps back
 * values recorded by RollbackManager. The Find*, GetChild* and IsReferenced* members search this
 * object, its reserve dictionary and its lazily resolved type, then fall through to On* hooks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyData= Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyBase= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyTypeFactory = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The TapeFeeder class
    /// </summary>
    [Serializable]
    public sealed class TapeFeeder : ProxyBase.NonServerObjectBase, Interfaces.IFeeder, ProxyArch.Interfaces.IObject, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Reserve dictionary keyed by TapeFixedReserve instances. It stays null until LoadData or
        /// one of the internal notification or association constructors creates it, which is why
        /// the search and walk methods test it for null first. When it is created with the
        /// association id, its adding, removing and clearing events are wired to handlers that
        /// throw. Its contents can then change only through AddInternal, RemoveInternal and
        /// ClearInternal, which LoadData and the dictionary's own notification processing use.
        /// </summary>
        ProxyArch.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve> _fieldTapeReserves = null;
        /// <summary>
        /// Local copies of the remote primitive values. The property setters write them after a
        /// successful channel call, LoadData overwrites them from each snapshot, update
        /// notifications replace them under version control, and Undo swaps in recorded values. The
        /// getters return these copies and never query the service. GetOffset is the only member
        /// that reads offsets live.
        /// </summary>
        int _fieldStartTrack = 0;
        bool _fieldFixed = false;
        double _fieldOffsetX = 0;
        double _fieldOffsetY = 0;
        double _fieldOffsetZ = 0;
        /// <summary>
        /// Resolved feeder-type instance. When it is null but the coupler below holds a loaded OID,
        /// the type simply has not been resolved yet, and the Type getter or the deep search
        /// creates it on demand. LoadData sets it back to null, so a snapshot that carries a
        /// different type OID is never shadowed by a stale instance.
        /// </summary>
        TapeFeederType _fieldType = null;
        /// <summary>
        /// Starts as Tape and has no setter. LoadData casts the snapshot's integer into this enum,
        /// and a Species update notification replaces it.
        /// </summary>
        private Types.FeederSpecies _fieldSpecies = Types.FeederSpecies.Tape;
        /// <summary>
        /// Holds only the OID of the referenced feeder type. The field is readonly and the same
        /// coupler instance is reused: SetOID rewrites its value. The Type setter and Undo pass 0
        /// when the type is cleared, and the search methods read IsLoaded and OID to decide whether
        /// a type is present.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldTypeId = new ProxyArch.Objects.Coupler();

        #region TapeFeeder - constructors

        /// <summary>
        /// Constructs a TapeFeeder
        /// </summary>
        /// <param name="nStartTrack">Where first track feeder will begin at (0 for empty) .</param>
        /// <param name="bFixed">If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False. .</param>
        /// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine. .</param>
        /// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine. .</param>
        /// <param name="dOffsetZ">Offset Z vector relative to the parent object. .</param>
        /// <param name="objType">Read-only.  Categorization of feeder types that subdivides SubClass. .</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
            "Please use TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType, ProxyArch.Session session) " +
            "if you are connecting to more than one adapter.")]
        public TapeFeeder(System.Nullable<int> nStartTrack, System.Nullable<bool> bFixed, System.Nullable<double> dOffsetX, 
        System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ, TapeFeederType objType)
        {
            // The debug message is a literal string, so it shows the parameter names as text and
            // not their values.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            // This overload chains to the parameterless base constructor, so SessionInstance is
            // whatever that constructor set up. If the body throws, the using block disposes the
            // scope without Commit.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // nRetry counts failed attempts. It is passed by reference to the channel helpers
                // so they can advance it. The loop ends either through break after a successful
                // create or when the count reaches the session's MaxNumberOfRetryAttempts.
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session has marked the service dead and is not
                            // initializing, this pass makes no create call. ForceCheckAlive
                            // receives the retry counter and the loop comes round again, so the
                            // create is attempted only once the session reports the service alive
                            // again or is initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // Only the arguments that have a value are copied into the data
                                // contract, and the others keep the contract's own defaults. For
                                // example, nStartTrack = 3 with bFixed = null sets StartTrack to 3
                                // and leaves Fixed untouched in the outgoing data.
                                ProxyData.Business.Objects.TapeFeeder data = new ProxyData.Business.Objects.TapeFeeder();
                                if (nStartTrack != null)
                                    data.StartTrack = (int)nStartTrack;
                                if (bFixed != null)
                                    data.Fixed = (bool)bFixed;
                                if (dOffsetX != null)
                                    data.OffsetX = (double)dOffsetX;
                                if (dOffsetY != null)
                                    data.OffsetY = (double)dOffsetY;
                                if (dOffsetZ != null)
                                    data.OffsetZ = (double)dOffsetZ;
                                // The feeder type travels by OID only. A null objType leaves
                                // Type_Long at its default and creates a feeder without a type.
                                if (objType != null)
                                    data.Type_Long = objType.OID_Long;
                                // The service returns the created object's data, and LoadData
                                // takes the OID and field values from it and registers this
                                // instance in the session's object cache. That is how the new
                                // proxy learns its server identity.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                // Marking the service alive lets later calls skip the alive check,
                                // and break leaves the retry loop after the first successful
                                // create.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // Commit is reached only when no exception escaped the retry loop.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same sequence as the overload above, but base(session) fixes SessionInstance before the
        /// body runs. Every check, channel lookup and transaction therefore uses the caller's
        /// session.
        /// </summary>
        public TapeFeeder(System.Nullable<int> nStartTrack, System.Nullable<bool> bFixed, System.Nullable<double> dOffsetX, 
            System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ, TapeFeederType objType, ProxyArch.Objects.Session session): base (session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                ProxyData.Business.Objects.TapeFeeder data = new ProxyData.Business.Objects.TapeFeeder();
                                if (nStartTrack != null)
                                    data.StartTrack = (int)nStartTrack;
                                if (bFixed != null)
                                    data.Fixed = (bool)bFixed;
                                if (dOffsetX != null)
                                    data.OffsetX = (double)dOffsetX;
                                if (dOffsetY != null)
                                    data.OffsetY = (double)dOffsetY;
                                if (dOffsetZ != null)
                                    data.OffsetZ = (double)dOffsetZ;
                                if (objType != null)
                                    data.Type_Long = objType.OID_Long;
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }

        #endregion

        #region TapeFeeder - Interface Methods and Implementation

        /// <summary>
        /// Interface-typed view of the feeder type. The getter returns the lazily resolved Type.
        /// The setter goes through PutFeederType, which casts the value to ObjectBase, calls the
        /// service's PutFeederType operation and then reloads, rather than using the Type setter's
        /// set_TypeRef path and rollback record.
        /// </summary>
        public Interfaces.IFeederType IFeederType
        {
            get
            {
                return GetFeederType();
            }
            set
            {
                PutFeederType(value);

            }
        }

        /// <summary>
        /// Climbs three parent links and casts the third to Table. It returns null when any of the
        /// three links is missing. If the third ancestor exists but is not a Table, the cast throws
        /// InvalidCastException.
        /// </summary>
        public Table TableOwner
        {
            get
            {
                if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
                    return (Table)Parent.Parent.Parent;
                else
                    return null;
            }
        }

        /// <summary>
        /// Called by SetOffset after the service call has committed. It writes the three cached
        /// offsets directly without RollbackManager entries, unlike the OffsetX, OffsetY and
        /// OffsetZ setters. It then registers this object with RequiresReloadOnRollback.
        /// </summary>
        void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;

            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// SetAllFixed, PutFeederType, CopyComponents and SetAllUnFixed each end in one of these
        /// hooks. Each hook calls BusinessRuleReload, because the service-side operation can change
        /// state that this proxy cannot derive locally.
        /// </summary>
        void OnSetAllFixedBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        void OnPutFeederTypeBusinessRuleCheck(Interfaces.IFeederType pFeederType)
        {
            BusinessRuleReload();
        }


        void OnCopyComponentsBusinessRuleCheck(Interfaces.IFeeder sourceFeeder)
        {
            BusinessRuleReload();
        }

        void OnSetAllUnFixedBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Division numbers are one more than the fixed-reserve IDs. For example, division 1 looks
        /// for ID 0 and division 3 looks for ID 2. The scan is linear and returns the value of the
        /// first key whose ID matches, or null when none does. The dictionary must already exist,
        /// because the foreach reads TapeReserves directly.
        /// </summary>
        public TapeReserve TapeReserveFromDivision(int nDivision)
        {
            int nFixedTapeReserveID = nDivision - 1;

            foreach (KeyValuePair<TapeFixedReserve, TapeReserve> pair in TapeReserves)
            {
                TapeFixedReserve tfr = pair.Key;
                if (nFixedTapeReserveID == tfr.ID)
                {
                    return pair.Value;
                }
            }
            return null;
        }


        /// <summary>
        /// Returns Type, so the first call after a load may create the TapeFeederType instance from
        /// the coupler.
        /// </summary>
        public Interfaces.IFeederType GetFeederType()
        {
            return Type;
        }

        #endregion

        /// <summary>
        /// Runs after the runtime has rebuilt the object graph. The session is reattached first
        /// because the cache registration that follows goes through _session. Resource objects are
        /// put back into the static non-server cache under their OID, and the parent links are
        /// restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)           //Adding the object back to the cache.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            SetParentsAfterDeserialization();
        }

        #region TapeFeeder - constructors

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        ///                 Please use TapeFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeFeeder() : base()
        {
            // Asks the service for a new feeder with no initial data and loads the reply. Here
            // Commit runs while the object lock is still held.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("TapeFeeder(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructs a TapeFeeder
        /// </summary>
        /// <param name="initObj">.</param>
        public TapeFeeder(TapeFeederType initObj)
        {
            // The transaction, retry limit and alive flag all come from initObj's session, while
            // GetChannel uses this object's SessionInstance from the parameterless base
            // constructor. A null initObj throws NullReferenceException before any scope exists.
            // The type is sent as its OID through Create_Long.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(initObj.SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                initObj.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, initObj.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, initObj.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("TapeFeeder(ProxyBiz.TapeFeederType initObj): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructs a TapeFeeder
        /// </summary>
        /// <param name="session">.</param>
        public TapeFeeder(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same create-without-data path as the parameterless constructor, but using the
            // supplied session.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("TapeFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructs a TapeFeeder
        /// </summary>
        /// <param name="initObj">.</param>
        /// <param name="session">.</param>
        public TapeFeeder(TapeFeederType initObj, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Uses the supplied session for everything. initObj contributes only its OID to
            // Create_Long, and its own session is not compared with the supplied one.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("TapeFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructor to initialize non-server data objects with a default oid
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="session"></param>
        internal TapeFeeder(ProxyData.Business.Objects.TapeFeeder data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session):
            base (session)
        {
            // Builds a proxy from data already in hand, so no channel call and no transaction are
            // made. The parent is set before LoadData, and the instance is registered with the
            // parent's sub-object cache only after loading has given it its OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent); 
        }

        /// <summary>
        /// Constructor to initialize server owned data objects with a given oid
        /// which is true for e.g. file system classes
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal TapeFeeder(ProxyData.Business.Objects.TapeFeeder data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);

            // The association id is stored after loading. OnUpdatedAssociation later sends it to
            // the service.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent); 
        }


        /// <summary>
        /// Builds a proxy from a pushed create notification, not from a snapshot. Field values come
        /// only from the optional update packets. The reserve dictionary starts empty with the
        /// throwing handlers attached. IsLoaded is then set without calling LoadData.
        /// </summary>
        internal TapeFeeder(ProxyArch.Interfaces.IObject parent, ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TapeFeeder);

            // Without an update payload, the fields keep their initial values: StartTrack 0, Fixed
            // false, offsets 0 and Species Tape.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // The one-element list holding true is passed into the dictionary proxy, as in
            // LoadData.
            List<bool> lstResourceObject = new List<bool>();
            lstResourceObject.Add(true);
            _fieldTapeReserves = new ProxyArch.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>(SessionInstance, this, AssociationId.TapeFeeder_m_spTapeReserves, false, lstResourceObject);
            _fieldTapeReserves.DictionaryAdding += OnTapeReservesAdding;
            _fieldTapeReserves.DictionaryRemoving += OnTapeReservesRemoving;
            _fieldTapeReserves.DictionaryClearing += OnTapeReservesClearing;

            // IsLoaded is set by hand here because LoadData never runs on this path. A later
            // LoadData on a resource object will then return at once.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent); 
        }

        /// <summary>
        /// Constructor to initialize server owned data objects with a given oid
        /// which is true for e.g. file system classes
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal TapeFeeder(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Creates an empty, loaded proxy for a given association without contacting the
            // service. Its fields stay at their defaults until notifications or a later load fill
            // them in.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TapeFeeder);

            List<bool> lstResourceObject = new List<bool>();
            lstResourceObject.Add(true);
            _fieldTapeReserves = new ProxyArch.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>(SessionInstance, this, AssociationId.TapeFeeder_m_spTapeReserves, false, lstResourceObject);
            _fieldTapeReserves.DictionaryAdding += OnTapeReservesAdding;
            _fieldTapeReserves.DictionaryRemoving += OnTapeReservesRemoving;
            _fieldTapeReserves.DictionaryClearing += OnTapeReservesClearing;

            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent); 
        }

        #endregion

        /// <summary>
        /// Reloads all the primitive properties and references in this instance
        /// </summary>
        public override void Reload()
        {
            // Fetches a fresh snapshot using the OID, the parent id and the server object id, and
            // passes it to LoadData. Unlike the setters, it uses no transaction scope. For a
            // resource object that is already loaded, LoadData returns immediately, so Reload
            // leaves such an object unchanged.
            int nRetry = 0;

            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            ProxyData.Business.Objects.TapeFeeder data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("TapeFeeder.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        #region TapeFeeder - LoadData, Reload, RemoveInternal

        /// <summary>
        /// Accepts a data object of any ObjectBase type and loads it only when it is a tape-feeder
        /// contract. Any other type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data)
        {
            ProxyData.Business.Objects.TapeFeeder derivedData = data as ProxyData.Business.Objects.TapeFeeder;
            if (derivedData != null)
                LoadData(derivedData);
        }

        internal void LoadData(ProxyData.Business.Objects.TapeFeeder data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading TapeFeeder with OID: {0}", data.OID_Long);

                // Resource objects that are already loaded ignore further loads, so a snapshot
                // cannot overwrite a shared resource instance.
                if (IsLoaded && IsResourceObject)       //ResoruceObjects can be reloaded multiple times.
                    return;
                // IsLoaded stays false for the whole load and becomes true only at the end. If any
                // step throws, the object is left marked as not loaded.
                IsLoaded = false;

                // A negative OID is a temporary id that the session may already have mapped to a
                // real one. For example, with data OID -5 and MapOids[-5] = 1234, the data object
                // itself is rewritten to 1234 before SetOid.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long =  SessionInstance.MapOids[data.OID_Long];
                SetOid(data.OID_Long);

                // Ancestor state is loaded before this class's fields. The newly created
                // registration uses OID_Long, so it must come after SetOid.
                base.LoadData(data);     //In order to load the ancestors as well as this class data
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldStartTrack = data.StartTrack;
                _fieldFixed = data.Fixed;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // The integer is cast straight to the enum. A value outside the defined members is
                // kept as a numeric enum value and is not rejected.
                _fieldSpecies = (Types.FeederSpecies)data.Species_Int;
            
                // The first load creates the dictionary and fills it. Later loads reconcile the
                // existing dictionary in place, so references to TapeReserves held elsewhere stay
                // valid.
                if (_fieldTapeReserves == null)
                {
                    List<bool> lstResourceObject = new List<bool>();
                    lstResourceObject.Add(true);
                    // A resource object gets a dictionary without an association id and without
                    // the throwing change handlers.
                    if (IsResourceObject)
                        _fieldTapeReserves = new ProxyArch.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>(SessionInstance, this, false, lstResourceObject);
                    else
                    {
                        _fieldTapeReserves = new ProxyArch.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>(SessionInstance, this, AssociationId.TapeFeeder_m_spTapeReserves, false, lstResourceObject);
                        _fieldTapeReserves.DictionaryAdding += OnTapeReservesAdding;
                        _fieldTapeReserves.DictionaryRemoving += OnTapeReservesRemoving;
                        _fieldTapeReserves.DictionaryClearing += OnTapeReservesClearing;
                    }

                    if (data.TapeReserves != null)
                    {

                        // Each data pair is turned into proxy instances: the key through the
                        // static non-server helper and the value through the non-server helper
                        // with the reserve association. A pair whose key instance comes back null
                        // is skipped.
                        foreach (KeyValuePair<ProxyData.Business.Objects.TapeFixedReserve, ProxyData.Business.Objects.TapeReserve> pair in data.TapeReserves)
                        {
                            ProxyData.Business.Objects.TapeFixedReserve tapeFixedReserveData = pair.Key;
                            TapeFixedReserve tapeFixedReserveInstance = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<ProxyData.Business.Objects.TapeFixedReserve, TapeFixedReserve>(SessionInstance, tapeFixedReserveData, _fieldTapeReserves);
                            ProxyData.Business.Objects.TapeReserve tapeReserveData = pair.Value;
                            TapeReserve tapeReserveInstance = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.TapeReserve, TapeReserve>(SessionInstance, tapeReserveData, _fieldTapeReserves, AssociationId.TapeFeeder_m_spTapeReserves, false);
                            if (tapeFixedReserveInstance != null)
                            {
                                // AddInternal bypasses the DictionaryAdding event, whose handler
                                // would throw NotSupportedException.
                                _fieldTapeReserves.AddInternal(tapeFixedReserveInstance, tapeReserveInstance);  //We cannot use the direct type access as the object is not considered loaded
                            }
                        }
                    }

                }
                else
                {
                    // Reconciliation runs in three steps. First the keys that are absent from the
                    // incoming data are collected. Then incoming pairs are added or replaced. The
                    // collected keys are removed last. The removal list is built before any
                    // additions, so keys added in this pass cannot appear in it.
                    if (data.TapeReserves != null)
                    {
                        //First clear up the existing local TapeReserves that does not exist in there now
                        List<TapeFixedReserve> listObjectsToBeRemoved = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemoved<ProxyData.Business.Objects.TapeFixedReserve, ProxyData.Business.Objects.TapeReserve, TapeFixedReserve, TapeReserve>(ref _fieldTapeReserves, data.TapeReserves);

                        foreach (KeyValuePair<ProxyData.Business.Objects.TapeFixedReserve, ProxyData.Business.Objects.TapeReserve> pair in data.TapeReserves)
                        {
                            ProxyData.Business.Objects.TapeFixedReserve tapeFixedReserveData = pair.Key;
                            TapeFixedReserve tapeFixedReserveInstance = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<ProxyData.Business.Objects.TapeFixedReserve, TapeFixedReserve>(SessionInstance, tapeFixedReserveData, _fieldTapeReserves);
                            ProxyData.Business.Objects.TapeReserve tapeReserveData = pair.Value;
                            TapeReserve tapeReserveInstance = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.TapeReserve, TapeReserve>(SessionInstance, tapeReserveData, _fieldTapeReserves, AssociationId.TapeFeeder_m_spTapeReserves, false);

                            if (tapeFixedReserveInstance != null)
                            {
                                bool bPairExists = _fieldTapeReserves.ContainsKey(tapeFixedReserveInstance);

                                // An existing key is replaced only when its value is a different
                                // instance. For example, if key K held V1 and the data now
                                // resolves to V2, K is removed and re-added with V2. If the helper
                                // returns V1 again, the pair is left alone.
                                if (bPairExists == true && tapeReserveInstance != _fieldTapeReserves[tapeFixedReserveInstance])
                                {
                                    _fieldTapeReserves.RemoveInternal(tapeFixedReserveInstance);
                                    _fieldTapeReserves.AddInternal(tapeFixedReserveInstance, tapeReserveInstance);  //We cannot use the direct type access as the object is not considered loaded
                                }
                                else if (bPairExists == false)
                                {
                                    _fieldTapeReserves.AddInternal(tapeFixedReserveInstance, tapeReserveInstance);
                                }
                            }
                        }
                        
                        // Removals run after the add loop, with RemoveInternal, so the throwing
                        // DictionaryRemoving handler is never raised.
                        foreach (TapeFixedReserve t in listObjectsToBeRemoved)
                            _fieldTapeReserves.RemoveInternal(t);
                    }
                    else
                        _fieldTapeReserves.ClearInternal();
                }

                // Only the type OID is stored. Dropping the cached instance makes the next Type
                // read resolve it again. For example, if the service now reports type 20 where 10
                // was cached, the coupler holds 20 and the old instance is discarded.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;

                // Resource objects are also put into the session's static non-server cache under
                // their final OID.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                UpdateObjectType(ObjectType.TapeFeeder);
                // The completion hook runs while IsLoaded is still false, and the flag is set only
                // after it returns.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// All three handlers reject direct changes through the public dictionary API. Reserves
        /// change only through service operations followed by reloads or notifications, which use
        /// the Internal methods.
        /// </summary>
        static long OnTapeReservesAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }

        static long OnTapeReservesRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }

        static long OnTapeReservesClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }

        #endregion

        #region TapeFeeder - IObject interface getter properties

        /// <summary>
        /// Link to TapeReserveCollection
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to TapeReserveCollection.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("TapeFixedReserve", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1,
        Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeReserveCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("TapeReserve", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1,
        Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeReserveCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyArch.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve> TapeReserves
        {
            // Returns the live dictionary proxy, which is null until a load or an internal
            // constructor has created it.
            get { return _fieldTapeReserves; }
        }

        /// <summary>
        /// Where first track feeder will begin at (0 for empty).
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Where first track feeder will begin at (0 for empty).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int StartTrack
        {
            get
            {
                return _fieldStartTrack;
            }
            set 
            {
                // An unchanged value returns before any transaction, lock or service call, so
                // assigning the current value costs nothing and records no rollback entry.
                if (_fieldStartTrack.Equals(value) == true) return;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The order matters. The service is updated first, then
                                    // RollbackManager records the old value, then the cache is
                                    // changed. If the service call throws, neither the field nor
                                    // the rollback log is touched.
                                    GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldStartTrack, PropertyId.TapeFeeder_StartTrack, this);
                                    _fieldStartTrack = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("TapeFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the lock is released, and only when no exception left the
                    // loop.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
        /// </summary>
        [DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Fixed
        {
            get
            {
                return _fieldFixed;
            }
            set
            {
                // Same short-circuit and service-then-rollback-then-field order as StartTrack.
                if (_fieldFixed.Equals(value) == true) return;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldFixed, PropertyId.TapeFeeder_Fixed, this);
                                    _fieldFixed = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("TapeFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, so assigning NaN when the cached value
                // is already NaN returns early. The == operator would not do this.
                if (_fieldOffsetX.Equals(value) == true) return;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                     // The service call uses the same three identifiers as every
                                     // other channel call here: OID_Long, ParentId_Long and
                                     // ServerObjectId.
                                     GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                     RollbackManager.Set(_fieldOffsetX, PropertyId.TapeFeeder_OffsetX, this);
                                     _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("TapeFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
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
                // Same pattern as OffsetX, storing the Y offset.
                if (_fieldOffsetY.Equals(value) == true) return;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                     GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                     RollbackManager.Set(_fieldOffsetY, PropertyId.TapeFeeder_OffsetY, this);
                                     _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("TapeFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset Z vector relative to the parent object.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Z vector relative to the parent object.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                // Same pattern as OffsetX, storing the Z offset.
                if (_fieldOffsetZ.Equals(value) == true) return;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                     GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                     RollbackManager.Set(_fieldOffsetZ, PropertyId.TapeFeeder_OffsetZ, this);
                                     _fieldOffsetZ = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("TapeFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [DefaultValue(Types.FeederSpecies.Tape)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Types.FeederSpecies Species
        {
            // There is no setter, so the value changes only through LoadData or a Species update
            // notification.
            get
            {
                return _fieldSpecies;
            }
            }

        /// <summary>
        /// Obtain the feeder type (raw)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Obtain the feeder type (raw)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public TapeFeederType Type
        {
            get
            {
                try
                {
                    // The instance is resolved from the coupler on first read and cached. When the
                    // coupler holds no loaded OID, the getter returns null without contacting the
                    // session helper.
                    if (_fieldType == null && _fieldTypeId.IsLoaded == true)
                        _fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
                    return _fieldType;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("TapeFeeder:ProxyBiz.TapeFeederType Type: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

            set
            {
                // The setter returns early when the new value equals the resolved instance, or
                // when no type is set and null is assigned. If the type is set but not yet
                // resolved, _fieldType is null, so an equal value does not return early and still
                // goes to the service.
                if ((_fieldType != null && _fieldType.Equals(value)) || (_fieldTypeId.IsLoaded == false && value == null)) return;
                // Session validation runs before any transaction is opened.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // A non-null value is sent as an OID through set_TypeRef_Long.
                                    // Null goes through set_Type_Long and resets the coupler to 0.
                                    // In both branches the coupler is updated before
                                    // RollbackManager records the previous instance, and that
                                    // previous instance is null if it was never resolved.
                                    if (value != null)
                                    {
                                        GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldType, PropertyId.TapeFeeder_Type, this);
                                        _fieldType = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldTypeId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldType, PropertyId.TapeFeeder_Type, this);
                                        _fieldType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("TapeFeeder:ProxyBiz.TapeFeederType Type: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region TapeFeeder - Methods

        /// <summary>
        /// Get the feeder offset in mm's
        /// </summary>
        /// <param name="pdX"></param>
        /// <param name="pdY"></param>
        /// <param name="pdZ"></param>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            // Reads the offsets live from the service, not from the cached fields, and leaves
            // those fields unchanged. The out parameters are zeroed first, so if the retry loop
            // ends without a successful call, the caller receives 0, 0, 0.
            try
            {
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY, out dZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                    }
                }
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Set the feeder offset
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        /// <param name="dZ"></param>
        public void SetOffset(double dX, double dY, double dZ)
        {
            // Sets all three offsets in one service call. The cached fields are updated by the
            // business-rule hook only after Commit. If anything throws, the cached offsets keep
            // their old values.
            try
            {
                double dXvar = dX;
                double dYvar = dY;
                double dZvar = dZ;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, dXvar, dYvar, dZvar);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                // Runs outside the transaction and the lock, after the service has accepted the
                // change.
                OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Set all owned component feeders to the fixed state.
        /// </summary>
        public void SetAllFixed()
        {
            // The service marks the owned component feeders as fixed. The local cache is then
            // refreshed through the business-rule reload, because the effect is computed on the
            // service side.
            try
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                OnSetAllFixedBusinessRuleCheck();
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Assign a new feeder type.
        /// </summary>
        /// <param name="pFeederType"></param>
        public void PutFeederType(Interfaces.IFeederType pFeederType)
        {
            try
            {
                // The feeder type must be an ObjectBase so that its OID can be read. A null
                // argument or a different implementation throws before any transaction starts, and
                // the outer handler logs and rethrows it.
                long oid = (long)((ProxyBase.ObjectBase)pFeederType).OID_Long;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, oid);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                // After the service has accepted the new type, the reload brings the coupler and
                // cached fields in line with the service.
                OnPutFeederTypeBusinessRuleCheck(pFeederType);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Sets all owned component feeders to the unfixed state.
        /// </summary>
        public void SetAllUnFixed()
        {
            // Mirror of SetAllFixed. The service clears the fixed state, and a reload follows the
            // commit.
            try
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    GetChannel().SetAllUnFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                OnSetAllUnFixedBusinessRuleCheck();
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Copies all components attached to one feeder to this feeder.
        /// </summary>
        /// <param name="sourceFeeder"></param>
        public void CopyComponents(Interfaces.IFeeder sourceFeeder)
        {
            try
            {
                // The source feeder is passed by OID. It must be an ObjectBase, as in
                // PutFeederType, or the cast throws before any service call.
                long oid = (long)((ProxyBase.ObjectBase)sourceFeeder).OID_Long;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, oid);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                OnCopyComponentsBusinessRuleCheck(sourceFeeder);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion

    #region TapeFeeder - IProxy Interface

        /// <summary>
        /// Reports the stored association id to the service as an int. There is no transaction
        /// scope, and any non-communication exception is logged and rethrown.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {

            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("TapeFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the typed channel from the session manager by the "ITapeFeeder" key on every
        /// call and keeps no reference to it.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeeder GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeeder>("ITapeFeeder",SessionInstance);
        }

        /// <summary>
        /// Exposes the same per-call channel through the IProxy interface.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region TapeFeeder - ProcessNotifications
        
        /// <summary>
        /// Only creates on the reserve association are handled here, by forwarding to the
        /// dictionary. Any other association id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case (int)AssociationId.TapeFeeder_m_spTapeReserves:
                    _fieldTapeReserves.ProcessCreateNotification(notificationCreate);
                    return;
            }
            //Forward to users for proceeing
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The reserve dictionary gets the first chance to claim the deleted OID. The custom hook
        /// is asked only when the dictionary reports it did not handle it.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldTapeReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet updates one field through SetVersionAndUpdate, which receives the packet
            // version along with the value. NewValue is unboxed directly, so its boxed type must
            // match exactly. For example, an int 5 arriving for OffsetX throws
            // InvalidCastException instead of becoming 5.0.
            foreach (ProxyData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int notificationVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.TapeFeeder_StartTrack:
                        SetVersionAndUpdate(PropertyId.TapeFeeder_StartTrack, notificationVersion, ref _fieldStartTrack, (int)packet.NewValue); 
                        break;
                    case PropertyId.TapeFeeder_Fixed:
                        SetVersionAndUpdate(PropertyId.TapeFeeder_Fixed, notificationVersion, ref _fieldFixed, (bool)packet.NewValue); 
                        break;
                    case PropertyId.TapeFeeder_OffsetX:
                        SetVersionAndUpdate(PropertyId.TapeFeeder_OffsetX, notificationVersion, ref _fieldOffsetX, (double)packet.NewValue); 
                        break;
                    case PropertyId.TapeFeeder_OffsetY:
                        SetVersionAndUpdate(PropertyId.TapeFeeder_OffsetY, notificationVersion, ref _fieldOffsetY, (double)packet.NewValue); 
                        break;
                    case PropertyId.TapeFeeder_OffsetZ:
                        SetVersionAndUpdate(PropertyId.TapeFeeder_OffsetZ, notificationVersion, ref _fieldOffsetZ, (double)packet.NewValue); 
                        break;
                    case PropertyId.TapeFeeder_Species:
                        SetVersionAndUpdate(PropertyId.TapeFeeder_Species, notificationVersion, ref _fieldSpecies, (Types.FeederSpecies)packet.NewValue);
                        break;
                    case PropertyId.TapeFeeder_Type:
                        // The type arrives as a long OID. The reference helper receives both the
                        // cached instance and the coupler, so it can update them together.
                        SetVersionAndUpdateReference(PropertyId.TapeFeeder_Type, notificationVersion, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        break;
                    // Packets for properties this class does not own go to the custom hook.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region IObject and IServerObject methods - FindObject, FindObjectDeep, FindServerObject, GetChildSubObjects, GetChildServerObjects, IsReferencedInHierarchy

        /// <summary>
        /// Used to find specific object inside a props collection according to specified oid.
        /// <param name="nOid">The OID of the object to find.</param>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload only widens to long and delegates. The same holds for the other
            // obsolete int overloads below.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Logs the outcome in finally. When InternalFindObject throws, foundObject is still null,
        /// so a "did not find" line is logged before the exception propagates.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting TapeFeeder[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("TapeFeeder[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("TapeFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return foundObject;
        }

        /// <summary>
        /// Used to find specific object inside the nested hierarchy according to the specified oid.
        /// <param name="nOid">The OID of the object to find.</param>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same logging wrapper around the deep search. Unlike the shallow search, the deep search
        /// can create the TapeFeederType instance as a side effect.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("TapeFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("TapeFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return foundObject;
        }

        /// <summary>
        /// Recursively build a dictionary of server objects referenced by this object.
        /// <param name="bOnlyIncludeLoaded">True means to only include loaded object references, false means to load necessary object references and include all.</param>
        /// <param name="nHierarchyLevel">Indicates the level of the object hierarchy at any given time, used during execution.</param>
        /// <param name="dictServerObjects">The dictionary to build referenced server objects into.</param>
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
                // The null check comes before logging and the try block, because the finally block
                // reads dictServerObjects.Count.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting TapeFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("TapeFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    Logger.DoLog("TapeFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                        bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
        }

        /// <summary>
        /// Recursively build a list of all sub objects referenced by this object.
        /// <param name="childObjects">The list to build referenced sub objects into.</param>
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Adds this object and its eligible sub-objects to the caller's list. The null check
            // runs before the try, so the ArgumentNullException is not logged by the handler.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
                return; 
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Used to find a specific server object according to specified server oid in the server objects collection according to specified oid.
        /// <param name="nServerObjectId">The Server OID of the server object to find.</param>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Searches by server object id, not by OID. Logging follows the same pattern as
        /// FindObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("TapeFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("TapeFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return foundObject;
        }

        /// <summary>
        /// Used to find out if an OID is referenced in hierarchy
        /// <param name="nOid">The OID of the object to find.</param>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// When the internal check throws, the finally block logs false before the exception
        /// propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bIsReferenced = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("TapeFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
            }
            return bIsReferenced;
        }

        #endregion

        #region TapeFeeder - Inetrnal methods

        /// <summary>
        /// Swaps instead of simply restoring. The recorded value goes into the field, and the
        /// field's current value is written back into the undo record, so applying the record again
        /// reverses the undo. For example, StartTrack was 4 and was set to 7, so the record held 4.
        /// Undo sets the field to 4 and stores 7 in the record.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // First item is the object itself
            ProxyArch.Rollback.UndoProperty obj = operation[0];
            PropertyId id = obj.Id;
            object value = obj.Value;

            switch (id)
            {
                case PropertyId.TapeFeeder_StartTrack:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldStartTrack.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tmpStartTrack = _fieldStartTrack;
                    _fieldStartTrack = (int)value;
                    value = tmpStartTrack;
                    break;
                case PropertyId.TapeFeeder_Fixed:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tmpFixed = _fieldFixed;
                    _fieldFixed = (bool)value;
                    value = tmpFixed;
                    break;
                case PropertyId.TapeFeeder_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tmpOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)value;
                    value = tmpOffsetX;
                    break;
                case PropertyId.TapeFeeder_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tmpOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)value;
                    value = tmpOffsetY;
                    break;
                case PropertyId.TapeFeeder_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tmpOffsetZ = _fieldOffsetZ;
                    _fieldOffsetZ = (double)value;
                    value = tmpOffsetZ;
                    break;
                // Restoring the type must also rewrite the coupler: the restored instance's OID
                // when there is one, otherwise 0. Without that, the lazy getter and the search
                // methods would keep following the old OID.
                case PropertyId.TapeFeeder_Type:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldType?.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    TapeFeederType tmpType= _fieldType;
                    _fieldType = (TapeFeederType)value;
                    if (_fieldType != null)
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    else
                        _fieldTypeId.SetOID(0 , SessionInstance);
                    value = tmpType;
                    break;
                // Properties that are not handled here are delegated, and the hook's return value
                // becomes the record's new value.
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }

            // Set the original value
            obj.Value = value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Shallow search order: this object, then the reserve dictionary itself, then inside the
        /// dictionary, then the custom hook. The feeder type is not searched here.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject theObject = null;
                if (OID_Long == nOid)
                    return this;

                if (_fieldTapeReserves != null)
                {
                    if (_fieldTapeReserves.OID_Long == nOid)
                        return _fieldTapeReserves;
                    theObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTapeReserves).InternalFindObject(nOid);
                    if (theObject != null)
                        return theObject;
                }

                theObject = OnInternalFindObject(nOid);
                return theObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same order as the shallow search, plus the feeder type. That type is resolved from the
        /// coupler if needed, compared by OID and then searched inside before the hook is tried.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject theObject = null;
                if (OID_Long == nOid)
                    return this;

                if (_fieldTapeReserves != null)
                {
                    if (_fieldTapeReserves.OID_Long == nOid)
                        return _fieldTapeReserves;
                    theObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTapeReserves).InternalFindObjectDeep(nOid);
                    if (theObject != null)
                        return theObject;
                }

                if (_fieldType == null && _fieldTypeId.IsLoaded == true)
                    _fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                        return _fieldType;
                    theObject = ((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (theObject != null)
                        return theObject;
                }

                theObject = OnInternalFindObjectDeep(nOid);
                return theObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// The reserve dictionary is searched first. After that only the type coupler's OID is
        /// compared with the requested server id, and the type is resolved only when it matches.
        /// This object's own OID is never compared.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject theObject = null;
                if (_fieldTapeReserves != null)
                {
                    theObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTapeReserves).InternalFindServerObject(nServerObjectId);
                    if (theObject != null)
                        return theObject;
                }

                //Will only check for the coupler if the server object is not related to data objects
                if (_fieldTypeId.IsLoaded == true && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                        _fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }

                theObject = OnInternalFindServerObject(nServerObjectId);
                return theObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// The level is raised once before the children are visited. For example, a call with level
        /// 0 passes 1 to the reserves and the type. Resource objects are skipped, and the type is
        /// included only when already resolved.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (_fieldTapeReserves != null && _fieldTapeReserves.IsResourceObject == false)
                    ((ProxyArch.Interfaces.InternalIObject)_fieldTapeReserves).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldType != null && _fieldType.IsResourceObject == false)
                    ((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// This object is added first, then non-resource, non-named children. An unresolved type is
        /// not added.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if (_fieldTapeReserves != null && _fieldTapeReserves.IsResourceObject == false && _fieldTapeReserves.IsNamedObject == false)
                    ((ProxyArch.Interfaces.InternalIObject)_fieldTapeReserves).InternalGetChildSubObjects(childObjects);
                if (_fieldType != null && _fieldType.IsResourceObject == false && _fieldType.IsNamedObject == false)
                    ((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Checks this object's OID, then the reserve dictionary and its contents, then the type
        /// and its hierarchy, then the custom hook. The type is checked only if it has already been
        /// resolved, because this method never resolves it from the coupler.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                if (_fieldTapeReserves != null)
                {
                    if (_fieldTapeReserves.OID_Long == nOid)
                        return true;
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldTapeReserves).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                        return true;
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }



        #endregion
    }
}
