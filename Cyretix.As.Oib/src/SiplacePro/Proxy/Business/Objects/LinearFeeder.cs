/*
 * Keeps a client-side proxy of a linear feeder object that lives on a remote object server. Local
 * fields mirror the server copy, and every state change goes over a channel from SessionManager.
 * Public constructors create the server object; internal ones wrap contract data or create
 * notifications that arrive with a parent. Most paths fill the scalar fields, the type coupler and
 * the reserve dictionary through LoadData. Server calls share one retry loop under LockObject,
 * usually inside a TransactionScope committed after the loop, and property setters record old
 * values with RollbackManager for IUndo.Undo to swap back.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.Services;
using System.Windows.Forms;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Class Documentation
    //************************************************************
    // Class LinearFeeder
    //
    /// <summary>
    /// Models IMXI,NPXI, and Train feeders.
    /// </summary>
    // Class LinearFeeder
    //************************************************************

    #endregion // Class Documentation

    #region Class Definition

    [Serializable()]
    public sealed class LinearFeeder : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Fields
        /// <summary>
        /// Reserves of this feeder, keyed by LinearFixedReserve with one LinearReserve per key. It
        /// stays null until LoadData or one of the notification or association constructors creates
        /// it, which is why the Find, GetChild and IsReferenced methods test it for null. Every
        /// creation path except LoadData's resource-object branch attaches the three throwing
        /// handlers to its adding, removing and clearing events.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve> _fieldLinearReserves;
        /// <summary>
        /// Starts as Linear, the same value the Species property declares as its default. LoadData
        /// overwrites it by casting the integer Species_Int from the data, and update packets for
        /// LinearFeeder_Species replace it as well; no public setter exists.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies =  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Linear;

        /// <summary>
        /// Local mirrors of the server's scalar properties. LoadData fills them from contract data,
        /// and the property setters write them only after the server call returns. Update
        /// notifications overwrite them through SetVersionAndUpdate, Undo swaps them with stored
        /// rollback values, and SetOffset's hook writes the three offsets directly.
        /// </summary>
        int _fieldStartTrack;
        bool _fieldFixed;
        double _fieldOffsetX;
        double _fieldOffsetY;
        double _fieldOffsetZ;

        /// <summary>
        /// Holds the OID of the assigned LinearFeederType, so the type can be remembered without a
        /// proxy object for it. LoadData sets it from Type_Long, and the Type setter and Undo set
        /// it from the chosen type or to 0 for none. Its IsLoaded flag is what the lazy resolution
        /// in Type, InternalFindObjectDeep and InternalFindServerObject checks before building the
        /// proxy.
        /// </summary>
        readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        /// <summary>
        /// Cached proxy for the type whose OID sits in _fieldTypeId. LoadData resets it to null so
        /// that the next read of Type rebuilds it from the coupler. Code that needs the type should
        /// read the Type property rather than this field, which can be null while the coupler is
        /// loaded.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType _fieldType;
        #endregion // Fields

        #region Constructors

        #region Public Constructors

        /// <summary>
        /// Constructs the object and creates a new object on the server.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LinearFeeder(System.Nullable<int> nStartTrack, System.Nullable<bool> bFixed, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType objType)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LinearFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }

            // The scope wraps the whole create so it can be committed once the retry loop ends. An
            // exception other than the two communication types leaves the using block by rethrow,
            // and Commit is then skipped. This obsolete overload takes SessionInstance from the
            // base default constructor, not from an argument.
            using (TransactionScope myScope = new TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                lock (LockObject)
                {
                    // Retry loop used by every server call in this class. retryAttempts changes
                    // only through the ref calls to ReliableChannelHelper. The loop ends by break
                    // after a successful call, by a rethrown exception, or when the count reaches
                    // the session's MaxNumberOfRetryAttempts. In that last case it ends without
                    // throwing here, and the code after it still runs.
                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked down and the session is not still
                            // initializing, no call is attempted. ForceCheckAlive gets
                            // retryAttempts by ref, and continue re-tests the loop bound before
                            // the next try.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // Contract object that carries the initial values. Each nullable
                            // argument is copied only when it has a value, so a null argument
                            // leaves that contract property at whatever the contract type sets by
                            // itself. For example, nStartTrack 3 with every other argument null
                            // sends StartTrack 3 and leaves Fixed, the offsets and Type_Long
                            // untouched.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder initHelper = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder();
                            if (nStartTrack != null)
                            {
                                initHelper.StartTrack = nStartTrack.Value;
                            }
                            if (bFixed != null)
                            {
                                initHelper.Fixed = bFixed.Value;
                            }
                            if (dOffsetX != null)
                            {
                                initHelper.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY != null)
                            {
                                initHelper.OffsetY = dOffsetY.Value;
                            }
                            if (dOffsetZ != null)
                            {
                                initHelper.OffsetZ = dOffsetZ.Value;
                            }
                            if (objType != null)
                            {
                                // The type travels only as its long OID; a null objType leaves
                                // Type_Long as the contract object set it.
                                initHelper.Type_Long = objType.OID_Long;
                            }
                            // CreateWithInitialData returns the server's new object. LoadData then
                            // copies its OID, scalar fields, reserves and type OID into this proxy
                            // and registers it in the session cache.
                            LoadData(GetChannel().CreateWithInitialData(initHelper));
                            // A completed call shows the service is reachable, so the flag is set
                            // back to true for the next liveness test in any retry loop of the
                            // session.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors other than the two communication types are not retried. They
                            // are logged and rethrown at once, which also skips Commit.
                            Logger.DoLog("LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // In this overload and its session twin, Commit runs after the lock is released;
                // the other public constructors commit while still holding LockObject.
                myScope.Commit();
            }
        }
        
                
        /// <summary>
        /// OverloadedConstructor
        /// </summary>
        /// <param name="session">The session used to call a specific SPI adapter.</param>
        public LinearFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType objType, Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LinearFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }

            // Same create path as the obsolete overload. Here SessionInstance comes from the
            // session passed to the base constructor, so the scope, the liveness flags, the retry
            // limit and GetChannel all use that session.
            using (TransactionScope myScope = new TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder initHelper = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder();
                            if (nStartTrack != null)
                            {
                                initHelper.StartTrack = nStartTrack.Value;
                            }
                            if (bFixed != null)
                            {
                                initHelper.Fixed = bFixed.Value;
                            }
                            if (dOffsetX != null)
                            {
                                initHelper.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY != null)
                            {
                                initHelper.OffsetY = dOffsetY.Value;
                            }
                            if (dOffsetZ != null)
                            {
                                initHelper.OffsetZ = dOffsetZ.Value;
                            }
                            if (objType != null)
                            {
                                initHelper.Type_Long = objType.OID_Long;
                            }
                            LoadData(GetChannel().CreateWithInitialData(initHelper));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                myScope.Commit();
            }
        }
        
        #region Versioning

        /// <summary>
        /// Constructs the object based on the object in CCLI.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LinearFeeder()
        {
            // Creates a server object with no initial values through Create, using the session
            // chosen by the base default constructor; the returned data is loaded exactly as in
            // the other constructors.
            using (TransactionScope myScope = new TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LinearFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    myScope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructs the object based on the object in CCLI.
        /// </summary>
        /// <param name="initObj">CCLI object will be used to instantiate a new instance.</param>
        public LinearFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType initObj)
        {
            // Scope, retry limit and liveness flags come from initObj's session, while GetChannel
            // and LoadData use this object's SessionInstance from the base default constructor. A
            // null initObj throws NullReferenceException here, before any server call.
            using (TransactionScope myScope = new TransactionScope(initObj.SessionInstance))
            {
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < (int)initObj.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // Create_Long receives the type's long OID, and the object data it
                            // returns flows through LoadData as in the other constructors.
                            LoadData(GetChannel().Create_Long(initObj.OID_Long));
                            initObj.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, initObj.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, initObj.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LinearFeeder(ProxyBiz.LinearFeederType initObj): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    myScope.Commit();
                }
            }
        }

          
        /// <summary>
        /// OverloadedConstructor
        /// </summary>
        /// <param name="session">The session used to call a specific SPI adapter.</param>
        public LinearFeeder(Session session) : base(session)
        {
            // Session-aware counterpart of the parameterless constructor: it calls Create with no
            // initial data, against the session given to the base constructor.
            using (TransactionScope myScope = new TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LinearFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    myScope.Commit();
                }
            }
        }
                            
        /// <summary>
        /// OverloadedConstructor
        /// </summary>
        /// <param name="initObj">CCLI object will be used to instantiate a new instance.</param>
        /// <param name="session">The session used to call a specific SPI adapter.</param>
        public LinearFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType initObj, Session session) : base(session)
        {
            // Session-aware counterpart of the type-based constructor. The scope, liveness flags
            // and channel all use the passed session, and initObj supplies only its OID, so a null
            // initObj fails inside the try and is logged and rethrown.
            using (TransactionScope myScope = new TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            LoadData(GetChannel().Create_Long(initObj.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LinearFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    myScope.Commit();
                }
            }
        }
                                       
        #endregion Versioning
        #endregion Public Constructors


        /// <summary>
        /// Wraps contract data that arrived as part of a parent's data, with no server call.
        /// SetParent runs before LoadData, so anything LoadData and its base call read from the
        /// parent is already in place. The object is added to the parent's sub-object cache only
        /// after it is fully loaded.
        /// </summary>
        internal LinearFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base(session)
        {
            SetParent(parent, false, true);
            
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the previous constructor, but it also keeps the association id under which the
        /// parent holds this feeder. _aid is assigned after LoadData, and OnUpdatedAssociation
        /// later sends it to the server.
        /// </summary>
        internal LinearFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a server create notification instead of contract data, so LoadData
        /// does not run. Fields start at their declared defaults, any update packets bundled with
        /// the notification are applied, and the reserve collection starts empty.
        /// </summary>
        internal LinearFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            //need to wait for the parent to be loaded (set via ProcessCreateNotification)
            //before we set the object type
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LinearFeeder);
            
            // A create notification may carry no update. Then StartTrack, Fixed and the offsets
            // keep their defaults, and Species stays Linear.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // One-element rights list handed to the collection proxy; LoadData and the association
            // constructor build the same list when they create the reserve collection.
            System.Collections.Generic.List<bool> __rights = new System.Collections.Generic.List<bool>();
            __rights.Add(true);
             // The collection is created after the update packets are applied. The packets handled
             // in ProcessUpdateNotification's own cases touch only scalar fields and the type, so
             // they do not need it.
             _fieldLinearReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false, __rights);
            _fieldLinearReserves.DictionaryAdding += OnLinearReservesAdding;
            _fieldLinearReserves.DictionaryRemoving += OnLinearReservesRemoving;
            _fieldLinearReserves.DictionaryClearing += OnLinearReservesClearing;
            
            // Marks the proxy loaded without any data load. A later LoadData resets the flag to
            // false and sets it again at its end.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty feeder held by a parent under the given association. There is no data,
        /// no server call and no update packet; only the parent, object type, reserve collection,
        /// association id and loaded flag are set up.
        /// </summary>
        internal LinearFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LinearFeeder);
            
            System.Collections.Generic.List<bool> __rights = new System.Collections.Generic.List<bool>();
            __rights.Add(true);
             _fieldLinearReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false, __rights);
            _fieldLinearReserves.DictionaryAdding += OnLinearReservesAdding;
            _fieldLinearReserves.DictionaryRemoving += OnLinearReservesRemoving;
            _fieldLinearReserves.DictionaryClearing += OnLinearReservesClearing;
            
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        #endregion // Constructors
        
        #region Specific Implementation Members
        #region Protected Member Overrides
        /// <summary>
        /// Reloads the object and its subobjects from the object server.
        /// </summary>
        public override void Reload()
        {
            // Fetches this object again by OID, parent OID and server object id, and reloads it
            // through LoadData without a TransactionScope. For a resource object that is already
            // loaded, LoadData returns at once, so a reload leaves it as it is.
            int retryAttempts = 0;
            lock (LockObject)
            {
                while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        // The reload is addressed with the same three ids as the property setters,
                        // so it needs the parent and server object id to be set.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder responseData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(responseData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LinearFeeder.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Inherited member.  Use LoadData().
        /// </summary>
       internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Entry point used with base-typed data. Data of another contract type, or null, is
            // ignored without error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder;
            if (derivedData != null)
                LoadData(derivedData);
            return ;
        }

        /// <summary>
        /// Central copy from contract data into the proxy. It holds LockObject throughout, so a
        /// setter or reload on this object waits until the fields, the reserve dictionary and the
        /// type coupler agree. IsLoaded is false while it runs and is set to true only at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder data)
        {
            lock (LockObject)
            {
                // data is dereferenced here, so a null argument throws NullReferenceException
                // before any state changes.
                Logger.DoLog("Loading LinearFeeder with OID: {0}", data.OID_Long);
                // Resource objects load once. A second LoadData on a loaded resource object keeps
                // the current state and skips the cache registrations below.
                if (IsLoaded && IsResourceObject)
                    return;
                
                IsLoaded = false;
                // check the mapped oids if mapping is to be done
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                
                // A mapped negative OID has by now been written back into the data itself, so
                // SetOid, base.LoadData and the cache entry all use the mapped value. For example,
                // a data OID of -4 that the session maps to 120 registers the proxy under 120. An
                // unmapped negative OID is kept as it is.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered as a newly created non-server object under the final OID on every
                // load that gets past the resource check.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldStartTrack = data.StartTrack;
                _fieldFixed = data.Fixed;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // The raw integer is cast to FeederSpecies. C# enum casts do no range check, so an
                // integer with no matching member is stored unchanged.
                _fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;
                
                // First load: the collection does not exist yet. A resource object gets a
                // collection with no association id and no handlers; any other object gets the
                // feeder's association id and the three throwing handlers.
                if (_fieldLinearReserves == null)
                {
                    System.Collections.Generic.List<bool> __rights = new System.Collections.Generic.List<bool>();
                    __rights.Add(true);
                    if (IsResourceObject)
                        _fieldLinearReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve>(SessionInstance, this, false, __rights);
                    else
                    {
                        _fieldLinearReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false, __rights);
                        _fieldLinearReserves.DictionaryAdding += OnLinearReservesAdding;
                        _fieldLinearReserves.DictionaryRemoving += OnLinearReservesRemoving;
                        _fieldLinearReserves.DictionaryClearing += OnLinearReservesClearing;
                    }
                    // Null reserve data on first load leaves the new collection empty. Each key is
                    // looked up or created as a static non-server object, and each value as a
                    // non-server object bound to the collection under the feeder's association id.
                    // Pairs whose key comes back null are dropped.
                    if (data.LinearReserves != null)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve> kvp in data.LinearReserves)
                        {
                            
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve keyData = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve>(SessionInstance, keyData, _fieldLinearReserves);
                            
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve linearReserveData = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve linearReserve = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve>(SessionInstance, linearReserveData, _fieldLinearReserves, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false);
                            
                            if (key != null)
                            {
                                // LoadData changes the collection only through AddInternal,
                                // RemoveInternal and ClearInternal, never through the paths
                                // guarded by the throwing handlers.
                                _fieldLinearReserves.AddInternal(key, linearReserve);
                            }
                        }
                    }
                }
                else
                { // collection exists in proxy, pull values from data and either update or delete local items as appropriate
                    
                    // Later loads reconcile in place, so reserve proxies that still match keep
                    // their identity. Keys to drop come from CollectionHelper.GetItemsToBeRemoved
                    // before any change is made, and they are removed only after the incoming
                    // pairs are applied.
                    if (data.LinearReserves != null)
                    {
                        // first mark the server entries, 
                        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve> deadKeyList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved(ref _fieldLinearReserves, data.LinearReserves);
                        foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve> kvp in data.LinearReserves)
                        {
                            
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve keyData = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve>(SessionInstance, keyData, _fieldLinearReserves);
                            
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve linearReserveData = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve linearReserve = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve>(SessionInstance, linearReserveData, _fieldLinearReserves, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false);
                            
                            if (key != null)
                            {
                                // Each incoming pair falls into one of three cases. If the key is
                                // present with the same value instance, it is left alone; if it is
                                // present with a different instance, it is removed and re-added;
                                // if it is absent, it is added. For example, local {A:r1, B:r2}
                                // and data {A:r1', C:r3}, with r1' a new instance, give A replaced
                                // by r1' and C added. The dead-key pass then removes whatever keys
                                // the helper returned.
                                bool containsKey = _fieldLinearReserves.ContainsKey(key);
                                if (containsKey && !ReferenceEquals(linearReserve, _fieldLinearReserves[key]))
                                {
                                    _fieldLinearReserves.RemoveInternal(key);
                                    _fieldLinearReserves.AddInternal(key, linearReserve);
                                }
                                else if (!containsKey)
                                {
                                    _fieldLinearReserves.AddInternal(key, linearReserve);
                                }
                            }
                        }
                        // now remove the marked items, if any.
                        foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve deadKey in deadKeyList)
                        {
                            _fieldLinearReserves.RemoveInternal(deadKey);
                        }
                    }
                    else
                    {
                        // Null reserve data on a later load clears every existing entry.
                        _fieldLinearReserves.ClearInternal();
                    }
                    
                }
                // The coupler takes the type OID from the data, and the cached proxy is dropped.
                // Type therefore resolves the new type on its next read rather than during the
                // load.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;
                
                // Resource objects are also registered as static non-server objects.
                // OnDeserialization repeats this same registration after deserialization.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                
                UpdateObjectType(ObjectType.LinearFeeder);
                // OnLoadDataComplete runs while the lock is held and IsLoaded is still false; the
                // flag turns true only after it returns.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion // Protected Member Overrides

        #region Dictionary Event Handlers
        /// <summary>
        /// Each handler throws NotSupportedException and never returns a value, so any change that
        /// raises one of these collection events fails. The message directs callers to operations
        /// that change the collection implicitly.
        /// </summary>
        static long OnLinearReservesAdding(object sender, DictionaryChangeArgs args)
        {
            throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }

        static long OnLinearReservesRemoving(object sender, DictionaryChangeArgs args)
        {
            throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }

        static long OnLinearReservesClearing(object sender, DictionaryChangeArgs args)
        {
            throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }
        #endregion
        #endregion // Specific Implementation Members

        #region Public Instance Members

        /// <summary>
        /// Link to associated linear reserves.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("LinearFixedReserve", CollectionTypeAttribute.PartType.Key, 1,  ObjectStereotype.StaticObject, PropertyId.LinearReserveCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("LinearReserve", CollectionTypeAttribute.PartType.Key, 1,  ObjectStereotype.Object, PropertyId.LinearReserveCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to associated linear reserves.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve> LinearReserves
        {
            // Returns the live collection rather than a copy. It is null until a constructor or
            // LoadData has created it.
            get {  return _fieldLinearReserves; }
        }

        /// <summary>
        /// Where first track feeder will begin at (0 for empty).
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Where first track feeder will begin at (0 for empty).")]
        [DefaultValue(0)]
        public int StartTrack
        {
            get    {   return _fieldStartTrack;    }
            // Flow shared by the StartTrack, Fixed and offset setters. An equal value returns with
            // no server call. Otherwise the server is updated first, RollbackManager then records
            // the old value under the property id, and only then does the field change. If the
            // server call throws a non-communication error, neither the rollback record nor the
            // field change happens.
            set    {
                // Don't set if the value is the same.
                if (_fieldStartTrack.Equals(value))
                    return;
                using (TransactionScope myScope = new TransactionScope(SessionInstance))
               {
                   int retryAttempts = 0;
                   lock (LockObject)
                   {
                       while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                       {
                           try
                           {
                               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                               {
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                   continue;
                               }
                               // The object is addressed by its OID, its parent's OID and its
                               // server object id.
                               GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                               // The rollback entry holds the value from before the change, which
                               // is what Undo later swaps back into the field.
                               RollbackManager.Set(_fieldStartTrack, PropertyId.LinearFeeder_StartTrack, this);
                               _fieldStartTrack = value;
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                           catch (CommunicationException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (SocketException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (Exception ex)
                           {
                               Logger.DoLog("LinearFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, ex);
                               throw;
                           }
                       }
                   }
                   myScope.Commit();
               }
            }
        }

        /// <summary>
        /// If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
        [DefaultValue(false)]
        public bool Fixed
        {
            get    {   return _fieldFixed;    }
            // Same equal-check, server-first, rollback-then-assign flow as StartTrack, recorded
            // under PropertyId.LinearFeeder_Fixed.
            set    {
                // Don't set if the value is the same.
                if (_fieldFixed.Equals(value))
                    return;
                using (TransactionScope myScope = new TransactionScope(SessionInstance))
               {
                   int retryAttempts = 0;
                   lock (LockObject)
                   {
                       while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                       {
                           try
                           {
                               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                               {
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                   continue;
                               }
                               GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                               RollbackManager.Set(_fieldFixed, PropertyId.LinearFeeder_Fixed, this);
                               _fieldFixed = value;
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                           catch (CommunicationException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (SocketException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (Exception ex)
                           {
                               Logger.DoLog("LinearFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
                               throw;
                           }
                       }
                   }
                   myScope.Commit();
               }
            }
        }

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        public double OffsetX
        {
            get    {   return _fieldOffsetX;    }
            // double.Equals treats two NaN values as equal and also 0.0 and -0.0 as equal. Setting
            // NaN over NaN, or -0.0 over 0.0, therefore makes no server call.
            set    {
                // Don't set if the value is the same.
                if (_fieldOffsetX.Equals(value))
                    return;
                using (TransactionScope myScope = new TransactionScope(SessionInstance))
               {
                   int retryAttempts = 0;
                   lock (LockObject)
                   {
                       while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                       {
                           try
                           {
                               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                               {
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                   continue;
                               }
                               GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                               RollbackManager.Set(_fieldOffsetX, PropertyId.LinearFeeder_OffsetX, this);
                               _fieldOffsetX = value;
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                           catch (CommunicationException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (SocketException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (Exception ex)
                           {
                               Logger.DoLog("LinearFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                               throw;
                           }
                       }
                   }
                   myScope.Commit();
               }
            }
        }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        public double OffsetY
        {
            get    {   return _fieldOffsetY;    }
            // All three offsets can also be changed together through SetOffset. It makes a single
            // server call and writes no RollbackManager entry for them.
            set    {
                // Don't set if the value is the same.
                if (_fieldOffsetY.Equals(value))
                    return;
                using (TransactionScope myScope = new TransactionScope(SessionInstance))
               {
                   int retryAttempts = 0;
                   lock (LockObject)
                   {
                       while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                       {
                           try
                           {
                               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                               {
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                   continue;
                               }
                               GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                               RollbackManager.Set(_fieldOffsetY, PropertyId.LinearFeeder_OffsetY, this);
                               _fieldOffsetY = value;
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                           catch (CommunicationException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (SocketException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (Exception ex)
                           {
                               Logger.DoLog("LinearFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                               throw;
                           }
                       }
                   }
                   myScope.Commit();
               }
            }
        }

        /// <summary>
        /// Offset Z vector relative to the parent object.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Z vector relative to the parent object.")]
        [DefaultValue(0)]
        public double OffsetZ
        {
            get    {   return _fieldOffsetZ;    }
            set    {
                // Don't set if the value is the same.
                if (_fieldOffsetZ.Equals(value))
                    return;
                using (TransactionScope myScope = new TransactionScope(SessionInstance))
               {
                   int retryAttempts = 0;
                   lock (LockObject)
                   {
                       while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                       {
                           try
                           {
                               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                               {
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                   continue;
                               }
                               GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                               RollbackManager.Set(_fieldOffsetZ, PropertyId.LinearFeeder_OffsetZ, this);
                               _fieldOffsetZ = value;
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                           catch (CommunicationException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (SocketException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (Exception ex)
                           {
                               Logger.DoLog("LinearFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                               throw;
                           }
                       }
                   }
                   myScope.Commit();
               }
            }
        }

        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Linear)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
        {
            // Read-only here; the value changes through LoadData and update notifications.
            get    {   return _fieldSpecies;    }
        }


        /// <summary>
        /// Obtain the feeder type
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Obtain the feeder type")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType Type
        {
            // Lazy resolution. The first read after a load builds the proxy from the coupler with
            // GetOrCreateServerFromCoupler and caches it. When the coupler is not loaded, the
            // getter returns null without any lookup.
            get {
                try
                {
                    if (_fieldType == null && _fieldTypeId.IsLoaded)
                    {
                        _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType>(SessionInstance, _fieldTypeId);
                    }
                    return _fieldType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LinearFeeder:ProxyBiz.LinearFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set    {
                  // Returns early when the value equals the cached type, or when clearing a type
                  // that is not set. If the cache is still null but the coupler is loaded, an
                  // equal value does not match here and is sent to the server again.
                  if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
                    return;
                // Checks the new value against this object's session before any server call; a
                // null value also reaches this check.
                ValidateObjectSessionInstances(value);
                using (TransactionScope myScope = new TransactionScope(SessionInstance))
               {
                   int retryAttempts = 0;
                   lock (LockObject)
                   {
                       while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                       {
                           try
                           {
                               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                               {
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                   continue;
                               }
                               if (value != null)
                               {
                                   // A non-null type is sent by OID through set_TypeRef_Long.
                                   // Clearing is sent through set_Type_Long with null. The rollback
                                   // entry is recorded before the coupler is updated, and OID 0
                                   // stands for "no type".
                                   GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                   // Type is recorded rather than _fieldType, so the getter may
                                   // resolve the old type from the coupler just to store it for
                                   // rollback. A null old type is stored as null.
                                   RollbackManager.Set(Type, PropertyId.LinearFeeder_Type, this);
                                   _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                   _fieldType = value;
                               }
                               else
                               {
                                   GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                   RollbackManager.Set(Type, PropertyId.LinearFeeder_Type, this);
                                   _fieldTypeId.SetOID(0, SessionInstance);
                                   _fieldType = null;
                               }
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                           catch (CommunicationException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (SocketException ex)
                           {
                               ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                           }
                           catch (Exception ex)
                           {
                               Logger.DoLog("LinearFeeder:ProxyBiz.LinearFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
                               throw;
                           }
                       }
                   }
                   myScope.Commit();
               }
            }
        }

        /// <summary>
        /// Gets or sets the feeder type through the feeder interface.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType IFeederType
        {
            // The setter goes through PutFeederType, not the Type setter. That uses a different
            // server operation, writes no rollback entry, and calls BusinessRuleReload afterwards.
            get { return GetFeederType(); }
            set { PutFeederType(value); }
        }

        /// <summary>
        /// The table that owns this feeder.
        /// </summary>
        public Table TableOwner
        {
            // Goes three parent steps up. The null-conditional chain yields null if any link is
            // missing, while an object of another type at that level makes the cast throw
            // InvalidCastException.
            get { return (Table)Parent?.Parent?.Parent; }
        }
        #endregion // Public Instance Members
        
        #region Methods and Properties
        #region Collection Methods
        /// <summary>
        /// Gets the linear reserve for the provided division.
        /// </summary>
        /// <param name="nDivision">The division</param>
        /// <returns>The divisions linear reserve.</returns>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve LinearReserveFromDivision(int nDivision)
        {
            // Division numbers start at 1 and key IDs at 0, so division 1 matches ID 0 and
            // division 3 matches ID 2. A division of 0 searches for ID -1 instead.
            int id = nDivision - 1;

            // Linear scan over the collection, where the first key with a matching ID wins. A null
            // collection makes the foreach throw NullReferenceException.
            foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserve> linearReserveItem in LinearReserves)
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve key = linearReserveItem.Key;

                if (id == key.ID)
                {
                    return linearReserveItem.Value;
                }
            }

            // Thrown when no key has the matching ID, which includes an empty collection.
            throw new ArgumentOutOfRangeException("nDivision");
        }

       //************************************************************
       /// <summary>   
       /// Obtain the feeder type
       /// </summary>
       ///
       /// <returns>The feeder type.</returns>
       //************************************************************
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType GetFeederType()
        {
            // Returns the lazily resolved Type, so the result is null when no type is assigned.
            return Type;
        }
        #endregion // Collection Methods
        #endregion // Methods and Properties
        
        #region Misc. Support Members

        //************************************************************
        /// <summary>   
        /// Set component [offset x, offset y, offset z]
        /// </summary>
        /// <param name="dX">in ref to offset of component</param>
        /// <param name="dY">in ref to offset of component</param>
        /// <param name="dZ">in ref to offset of component</param>
        ///
        //************************************************************
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // Mirrors the offsets the server just accepted, without RollbackManager entries.
            // Instead, the object is handed to SessionInstance.RequiresReloadOnRollback.
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>   
        /// Reloads the object after all components were set to a fixed state
        /// </summary>
        //************************************************************
        private void OnSetAllFixedBusinessRuleCheck()
        {
            // SetAllFixed itself updates no local field, so this hook calls BusinessRuleReload
            // after the committed server call.
            BusinessRuleReload();
        }

        //************************************************************
        /// <summary>   
        /// Reloads the object after the feeder type was set
        /// </summary>
        /// <param name="pFeederType">feeder type object</param>
        //************************************************************
        private void OnPutFeederTypeBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
        {
            // Called after PutFeederType commits, so the reload follows the server-side type
            // change rather than setting the coupler locally.
            BusinessRuleReload();
        }

       //************************************************************
       /// <summary>   
       /// Reloads the object after the components were copied from the source feeder.
       /// </summary>
       /// <param name="sourceFeeder">source feeder object</param>
       //************************************************************
        private void OnCopyComponentsBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
        {
            // Called after CopyComponents commits; the copy happens on the server, and this reload
            // is the only local follow-up.
            BusinessRuleReload();
        }
                
        #endregion // Misc. Support Members
        
        #region Custom Methods and Properties
        
        /// <summary>
        /// Get offset of an component instance
        /// </summary>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double tempPdX = 0; double tempPdY = 0; double tempPdZ = 0;

                // Outputs start at zero because C# requires out parameters to be assigned. If the
                // retry budget runs out without a successful call, the caller receives 0, 0 and 0.
                pdX = 0;  pdY = 0; pdZ = 0; int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // Reads the offsets from the server, not from the local fields, and
                            // leaves those fields unchanged. The inner try has no general catch,
                            // so other errors go straight to the outer catch.
                            GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out tempPdX, out tempPdY, out tempPdZ);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                    }
                }
                // The results are copied out only after the lock is released and the loop has
                // ended.
                pdX = tempPdX; pdY = tempPdY; pdZ = tempPdZ;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Set offset of a component 
        /// </summary>
        public void SetOffset(double dX, double dY, double dZ)
        {
            try
            {
                // Sends all three values in one server call. Unlike the property setters, there is
                // no equality check, so the server is called even when nothing changes.
                double tempPdX = dX; double tempPdY = dY; double tempPdZ = dZ;

                using (TransactionScope myScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, tempPdX, tempPdY, tempPdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            }
                        }
                    }
                    myScope.Commit();
                }
                // Local fields are updated after the scope commits; any exception above skips this
                // step.
                OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets all feeder components to a fixed state.
        /// </summary>
        public void SetAllFixed()
        {
            try
            {
                using (TransactionScope myScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // Server operation that takes only the object address; nothing
                                // local changes until the hook below.
                                GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            }
                        }
                    }
                    myScope.Commit();
                }
                OnSetAllFixedBusinessRuleCheck();
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the feeder type to the specified feeder type
        /// </summary>
		/// <param name="pFeederType">feeder type object</param>
        public void PutFeederType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
        {
            try
            {
                // The type's OID is read through an ObjectBase cast. A null argument, or one that
                // is not an ObjectBase, makes the as-cast yield null, and the access throws
                // NullReferenceException before any server call; the outer catch logs and rethrows
                // it.
                long oidLongpFeederType = (pFeederType as Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase).OID_Long;

                using (TransactionScope myScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // Only the OID crosses the channel; unlike the Type setter, the
                                // coupler and cached proxy are not touched here.
                                GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, oidLongpFeederType);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            }
                        }
                    }
                    myScope.Commit();
                }
                // Runs after Commit and refreshes the object through BusinessRuleReload.
                OnPutFeederTypeBusinessRuleCheck(pFeederType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Copies the components from the source feeder to this instance of the object.
        /// </summary>
        /// <param name="sourceFeeder">source feeder object</param>
        public void CopyComponents(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
        {
            try
            {
                // Same OID extraction as PutFeederType. A source that is not an ObjectBase fails
                // before the server is contacted.
                long oidLongsourceFeeder = (sourceFeeder as Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase).OID_Long;

                using (TransactionScope myScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // The server copies from the feeder with that OID into this one,
                                // identified by the usual three ids.
                                GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, oidLongsourceFeeder);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            }
                        }
                    }
                    myScope.Commit();
                }
                // Reload after the copy, with the scope already committed.
                OnCopyComponentsBusinessRuleCheck(sourceFeeder);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion // Custom Methods and Properties
        
        #region Overload Candidates
        /// <summary>
        /// Update association on the server using grandparent info
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            int retryAttempts = 0;
            lock (LockObject)
            {
                while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        // Sends the association id held in _aid as an int. The two constructors
                        // that take an AssociationId set it; for other instances the field keeps
                        // whatever value it had.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LinearFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearFeeder GetChannel()
        {
            // A channel is fetched from SessionManager on each call, keyed by contract name and
            // session. Each server call in this class therefore targets the session the object
            // holds at that moment.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearFeeder>("ILinearFeeder", SessionInstance);
        }
        object IProxy.GetProxy()
        {
            // IProxy callers get the same channel that the class itself uses for its server calls.
            return GetChannel();
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialized objects take the session that is initializing deserialization. This
            // comes first because the cache registration below goes through _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are re-registered, matching LoadData's registration of
            // resource objects as static non-server objects.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications whose AID_Int is 147 go to the reserve collection; any other
            // association id goes to the custom hook.
            if (notificationCreate.AID_Int == 147)
            {
                _fieldLinearReserves.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The collection gets the first chance to claim a deleted sub-object. The custom hook
            // runs only if it reports false.
            if (_fieldLinearReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each with its own version, through
            // SetVersionAndUpdate; unknown property ids go to OnCustomProcessUpdateNotification.
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int version = updatePacket.Version;
                // NewValue is unboxed with a direct cast, so it must hold exactly the field's
                // type. For example, a boxed long under LinearFeeder_StartTrack throws
                // InvalidCastException.
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                case PropertyId.LinearFeeder_StartTrack:
                    SetVersionAndUpdate(PropertyId.LinearFeeder_StartTrack, version, ref _fieldStartTrack, (int)updatePacket.NewValue);
                    break;
                case PropertyId.LinearFeeder_Fixed:
                    SetVersionAndUpdate(PropertyId.LinearFeeder_Fixed, version, ref _fieldFixed, (bool)updatePacket.NewValue);
                    break;
                case PropertyId.LinearFeeder_OffsetX:
                    SetVersionAndUpdate(PropertyId.LinearFeeder_OffsetX, version, ref _fieldOffsetX, (double)updatePacket.NewValue);
                    break;
                case PropertyId.LinearFeeder_OffsetY:
                    SetVersionAndUpdate(PropertyId.LinearFeeder_OffsetY, version, ref _fieldOffsetY, (double)updatePacket.NewValue);
                    break;
                case PropertyId.LinearFeeder_OffsetZ:
                    SetVersionAndUpdate(PropertyId.LinearFeeder_OffsetZ, version, ref _fieldOffsetZ, (double)updatePacket.NewValue);
                    break;
                case PropertyId.LinearFeeder_Species:
                    SetVersionAndUpdate(PropertyId.LinearFeeder_Species, version, ref _fieldSpecies, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)updatePacket.NewValue);
                    break;
                case PropertyId.LinearFeeder_Type:
                    // The type arrives as a long OID. SetVersionAndUpdateReference gets both the
                    // cached proxy by ref and the coupler, so it can update the OID and the cache
                    // in one step.
                    SetVersionAndUpdateReference(PropertyId.LinearFeeder_Type, version, ref _fieldType, _fieldTypeId, (long)updatePacket.NewValue);
                    break;
                default:
                    OnCustomProcessUpdateNotification(updatePacket);
                    break;
                }
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // int widens to long without loss, so this obsolete overload gives the same result as
            // the long one.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The start line is guarded by
        /// IsDebugEnabled, but the result line in finally is not.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFeeder[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // If the search throws, foundObject is still null here, so finally logs that
                // nothing was found before the exception leaves.
                if (foundObject != null)
                    Logger.DoLog("LinearFeeder[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("LinearFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep variant of the wrapper above. The difference lies in InternalFindObjectDeep, which
        /// also searches the feeder type.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("LinearFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("LinearFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
            return foundObject;
        }
        
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LinearFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Wraps InternalGetChildSubObjects with a null check and error logging. Unlike the other
        /// wrappers, it logs no start or result line.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper for InternalFindServerObject, which compares only child server objects
        /// and never this feeder's own ids.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundServerObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                foundServerObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundServerObject != null)
                    Logger.DoLog("LinearFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundServerObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("LinearFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            return foundServerObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper for InternalIsReferencedInHierarchy; the returned value is logged in
        /// finally, and it is false if the check threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool returnValue = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LinearFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }
            return returnValue;
        }
        #endregion // Overload Candidates
        /// <summary>
        /// Undo swaps rather than restores, and changes only local fields without a server call.
        /// Only the operation's first property is used: its stored value goes into the field, and
        /// the field's previous value is written back into the operation, so applying it again
        /// redoes the change. For example, after StartTrack goes from 5 to 7 the entry holds 5;
        /// Undo sets the field to 5 and leaves 7 in the entry.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty0 = operation[0];
            PropertyId propertyId = undoProperty0.Id;
            object newValue = undoProperty0.Value;
            switch (propertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearFeeder_StartTrack:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStartTrack.ToString() + "] Orig Value = [" + (newValue == null ? null : newValue.ToString()) + "].", "Undo");
                    // The old value is boxed before the field is overwritten, so it survives the
                    // swap. The unboxing cast needs a stored object of exactly that type; null
                    // throws NullReferenceException.
                    object temp_fieldStartTrack = _fieldStartTrack;
                    _fieldStartTrack = (int)newValue;
                    newValue = temp_fieldStartTrack;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearFeeder_Fixed:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + (newValue == null ? null : newValue.ToString()) + "].", "Undo");
                    object temp_fieldFixed = _fieldFixed;
                    _fieldFixed = (bool)newValue;
                    newValue = temp_fieldFixed;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearFeeder_OffsetX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (newValue == null ? null : newValue.ToString()) + "].", "Undo");
                    object temp_fieldOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)newValue;
                    newValue = temp_fieldOffsetX;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearFeeder_OffsetY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (newValue == null ? null : newValue.ToString()) + "].", "Undo");
                    object temp_fieldOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)newValue;
                    newValue = temp_fieldOffsetY;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearFeeder_OffsetZ:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (newValue == null ? null : newValue.ToString()) + "].", "Undo");
                    object temp_fieldOffsetZ = _fieldOffsetZ;
                    _fieldOffsetZ = (double)newValue;
                    newValue = temp_fieldOffsetZ;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearFeeder_Type:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldType == null ? null : _fieldType.ToString()) + "] Orig Value = [" + (newValue == null ? null : newValue.ToString()) + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType temp_fieldType = _fieldType;
                    // The coupler follows the restored type so Type and the coupler agree; a null
                    // restored type sets the coupler to 0.
                    _fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType)newValue;
                    if (_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }
                    newValue = temp_fieldType;
                    break;
                default:
                    // Other property ids are delegated, and the hook's return value is what gets
                    // written back into the operation.
                    newValue = OnCustomUndo(propertyId, newValue);
                    break;
            }

            undoProperty0.Value = newValue;
        }

        #region Overloaded Members
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Search order: this object, then the reserve collection itself, then its contents, then
        /// the hook. The feeder type is not searched here; InternalFindObjectDeep adds it.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldLinearReserves != null)
                {
                    if (_fieldLinearReserves.OID_Long == nOid)
                    {
                        return _fieldLinearReserves;
                    }
                    // The collection is searched through InternalIObject, so the collection
                    // applies the same search rules to its own entries.
                    returnObj = (_fieldLinearReserves as InternalIObject).InternalFindObject(nOid);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }
                returnObj = OnInternalFindObject(nOid);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldLinearReserves != null)
                {
                    if (_fieldLinearReserves.OID_Long == nOid)
                    {
                        return _fieldLinearReserves;
                    }
                    returnObj = (_fieldLinearReserves as InternalIObject).InternalFindObjectDeep(nOid);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }

                // A deep search can create the type proxy as a side effect, because the coupler is
                // resolved here just as in the Type getter.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    // The type is matched by its own OID first, then searched inside through
                    // InternalIObject.
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }
                    returnObj = (_fieldType as InternalIObject).InternalFindObjectDeep(nOid);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }
                returnObj = OnInternalFindObjectDeep(nOid);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
                // This object's own OID is not compared. The reserves are searched first, and then
                // the feeder type is matched by the OID stored in its coupler.
                if (_fieldLinearReserves != null)
                {
                    returnObj = (_fieldLinearReserves as InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    // The proxy is built only after the coupler's OID has matched. A miss
                    // therefore creates nothing.
                    if (_fieldType == null)
                    {
                        _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType>(SessionInstance, _fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                returnObj = OnInternalFindServerObject(nServerObjectId);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are reported one level deeper than the level passed in. The increment
                // does not reach the caller, because the int is passed by value.
                nHierarchyLevel++;

                // Resource-object children are skipped. The type is visited only if it is already
                // resolved into _fieldType; a type held only as an OID in the coupler is not
                // visited.
                if (_fieldLinearReserves != null && !_fieldLinearReserves.IsResourceObject)
                {
                    (_fieldLinearReserves as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldType != null && !_fieldType.IsResourceObject)
                {
                    (_fieldType as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This feeder is added before its children, so the list is built parent first.
                // Resource and named children are not descended into.
                childObjects.Add(this);

                if (_fieldLinearReserves != null && !_fieldLinearReserves.IsResourceObject && !_fieldLinearReserves.IsNamedObject)
                {
                    (_fieldLinearReserves as InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
                {
                    (_fieldType as InternalIObject).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // True as soon as this object, the collection, any entry it reports, or the type
                // matches; otherwise the hook decides.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldLinearReserves != null)
                {
                    if (_fieldLinearReserves.OID_Long == nOid)
                    {
                        return true;
                    }
                    if ((_fieldLinearReserves as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Only an already resolved type is checked, as in the child-object walk; an OID
                // still held only in the coupler is not compared.
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if ((_fieldType as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // Overloaded Members
    }
    #endregion // Class Definition
}
