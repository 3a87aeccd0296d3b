/*
 * A client-side proxy for one nozzle cross-section that keeps local copies of six values (shape,
 * inner and outer width and length, separation number) and sends creation and every property write
 * to a remote INozzleCrossSection service channel. Creation, reload, property setters and
 * association updates all wrap their remote call in the same retry loop, which checks the
 * session's liveness, hands communication and socket failures to ReliableChannelHelper, and
 * rethrows any other exception after logging it. Setters write remotely first, then record the old
 * value with RollbackManager, then change the local field. Server update notifications and
 * IUndo.Undo change the cached fields directly, with no remote call. The hierarchy search and
 * collection methods wrap Internal* versions with logging, and those check only this object before
 * deferring to On* hooks.
 */
#region Using Directives

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Utility.CustomAttributes;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBizObjectsExtensions=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Extensions;
using ProxyBizTypes=Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyContractsDataArchNotifications=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxySvcContractsBizObjects=Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region NozzleCrossSection class

    /// <summary>
    /// NozzleCrossSection
    /// </summary>
    [Serializable]
    public sealed class NozzleCrossSection : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {       
        #region Fields

        /// <summary>
        /// Local copies of the remote values. Only LoadData, the property setters,
        /// ProcessUpdateNotification and IUndo.Undo write them; the getters return them without
        /// asking the server. The starting values match the DefaultValue attributes on the
        /// properties and stay in place until data is loaded.
        /// </summary>
        private ProxyBizTypes.NozzleCrossSectionShape _fieldShape = ProxyBizTypes.NozzleCrossSectionShape.Rectangle;
        private double _fieldInnerWidth = 0;
        private double _fieldInnerLength = 0;
        private double _fieldOuterWidth = 0;
        private double _fieldOuterLength = 0;
        /// <summary>
        /// Starts at 2, matching the SeparationNumber DefaultValue. An object built through the
        /// empty-navigation constructor keeps this value, because no data is loaded there.
        /// </summary>
        private int _fieldSeparationNumber = 2;

        #endregion

        #region Construction & Initialization

        /// <summary>
        /// Creates the object on the server through the session that the parameterless base
        /// constructor supplies. Each null argument is left unset on the outgoing data contract, so
        /// it keeps whatever that contract starts with.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCrossSection(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public NozzleCrossSection(Nullable<ProxyBizTypes.NozzleCrossSectionShape> objShape, Nullable<double> dInnerWidth, Nullable<double> dInnerLength, Nullable<double> dOuterWidth, Nullable<double> dOuterLength, Nullable<int> nSeparationNumber)
        {
            // The start message is built only when debug logging is on. The failure log below is
            // written whatever the level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection((DataContractBizTypes.NozzleCrossSectionShape)(int)objShape,dInnerWidth,dInnerLength,dOuterWidth,dOuterLength,nSeparationNumber)");
            }
            // The creation runs inside a session transaction. If an exception is rethrown from the
            // loop, control leaves the using block without reaching Commit.
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
            {
                // The loop itself never increments retryAttempt. It advances only through the ref
                // arguments given to ForceCheckAlive and HandleCommunicationError, so those
                // helpers decide how many passes run.
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is marked dead and is not initializing, the remote call
                        // is skipped for this pass and liveness is probed first. While the session
                        // is initializing, the call is attempted even if the session is not marked
                        // alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            continue;
                        }
                        // A new data contract is built on every pass, so a retry resends exactly
                        // the arguments supplied.
                        Contracts.Data.Business.Objects.NozzleCrossSection createWithInitialDataData = new Contracts.Data.Business.Objects.NozzleCrossSection();
                        // Each optional argument is copied only when it has a value. For example,
                        // objShape = null with dInnerWidth = 3.5 sends only InnerWidth = 3.5 and
                        // leaves Shape_Int as the contract sets it.
                        if (objShape.HasValue)
                        {
                            createWithInitialDataData.Shape_Int = (int)objShape;
                        }
                        if (dInnerWidth.HasValue)
                        {
                            createWithInitialDataData.InnerWidth = dInnerWidth.Value;
                        }
                        if (dInnerLength.HasValue)
                        {
                            createWithInitialDataData.InnerLength = dInnerLength.Value;
                        }
                        if (dOuterWidth.HasValue)
                        {
                            createWithInitialDataData.OuterWidth = dOuterWidth.Value;
                        }
                        if (dOuterLength.HasValue)
                        {
                            createWithInitialDataData.OuterLength = dOuterLength.Value;
                        }
                        if (nSeparationNumber.HasValue)
                        {
                            createWithInitialDataData.SeparationNumber = nSeparationNumber.Value;
                        }
                        // The server creates the object from the initial data and returns its full
                        // data. LoadData then gives this instance its OID and fills all six fields
                        // from that reply, not from the arguments.
                        LoadData(GetChannel().CreateWithInitialData(createWithInitialDataData));
                        // A successful call marks the session alive again, so later calls skip the
                        // liveness probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication failures are not rethrown here. The helper updates
                        // retryAttempt, and the loop tries again while the counter stays below
                        // MaxNumberOfRetryAttempts.
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception ends the attempt at once. It is logged at Error
                        // level and rethrown with its original stack.
                        Logger.DoLog("NozzleCrossSection(ProxyBizTypes.NozzleCrossSectionShape? objShape,double? dInnerWidth,double? dInnerLength,double? dOuterWidth,double? dOuterLength,int? nSeparationNumber): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit is reached only when the loop ends without an exception escaping.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Same creation path as the obsolete overload, but bound to the given session through
        /// base(session) rather than a default one.
        /// </summary>
        public NozzleCrossSection(Nullable<ProxyBizTypes.NozzleCrossSectionShape> objShape, Nullable<double> dInnerWidth, Nullable<double> dInnerLength, Nullable<double> dOuterWidth, Nullable<double> dOuterLength, Nullable<int> nSeparationNumber, ProxyArch.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection((DataContractBizTypes.NozzleCrossSectionShape)(int)objShape,dInnerWidth,dInnerLength,dOuterWidth,dOuterLength,nSeparationNumber)");
            }
            // Same transaction wrapping as the obsolete overload. An exception escaping the loop
            // skips Commit.
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked dead and not initializing, this pass is
                        // spent on a liveness probe instead of the remote call.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            continue;
                        }
                        // Rebuilt on every pass. Arguments with no value are never assigned.
                        Contracts.Data.Business.Objects.NozzleCrossSection createWithInitialDataData = new Contracts.Data.Business.Objects.NozzleCrossSection();
                        if (objShape.HasValue)
                        {
                            createWithInitialDataData.Shape_Int = (int)objShape;
                        }
                        if (dInnerWidth.HasValue)
                        {
                            createWithInitialDataData.InnerWidth = dInnerWidth.Value;
                        }
                        if (dInnerLength.HasValue)
                        {
                            createWithInitialDataData.InnerLength = dInnerLength.Value;
                        }
                        if (dOuterWidth.HasValue)
                        {
                            createWithInitialDataData.OuterWidth = dOuterWidth.Value;
                        }
                        if (dOuterLength.HasValue)
                        {
                            createWithInitialDataData.OuterLength = dOuterLength.Value;
                        }
                        if (nSeparationNumber.HasValue)
                        {
                            createWithInitialDataData.SeparationNumber = nSeparationNumber.Value;
                        }
                        // The server's reply, not the arguments, decides the loaded OID and field
                        // values.
                        LoadData(GetChannel().CreateWithInitialData(createWithInitialDataData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        // The helper decides whether the counter rises and another pass follows.
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Failures other than communication or socket errors are logged with this
                        // overload's signature and rethrown.
                        Logger.DoLog("NozzleCrossSection(ProxyBizTypes.NozzleCrossSectionShape? objShape,double? dInnerWidth,double? dInnerLength,double? dOuterWidth,double? dOuterLength,int? nSeparationNumber, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit runs only when no exception escaped the retry loop.
                transaction.Commit();
            }
        }

        #region Deserialization

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph. It binds the instance to the
        /// session reserved for deserialization before registering it or touching its parents.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, keyed by OID. The null
            // check covers the case where SetSessionInstance leaves _session unset.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after the session is bound and the object is cached.
            SetParentsAfterDeserialization();
        }

        #endregion

        /// <summary>
        /// New Instance of <see cref="NozzleCrossSection" /> class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCrossSection(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public NozzleCrossSection()
        {
            // Unlike the initial-data overloads, this plain-create path has no TransactionScope.
            // The server's Create reply supplies every field value.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection()");
            }
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A dead, non-initializing session costs a liveness probe on this pass instead
                    // of a Create call.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                    }
                    // Create takes no arguments, so every field comes from the server's reply
                    // through LoadData.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    // Retried through the helper, which updates retryAttempt by reference.
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Non-communication failures are logged and rethrown without retry.
                    Logger.DoLog("NozzleCrossSection(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// New Instance of <see cref="NozzleCrossSection" /> class.
        /// </summary>
        public NozzleCrossSection(ProxyArch.Session session) : base(session)
        {
            // Same plain Create flow as the parameterless overload, but on the session given to
            // base(session) and without a transaction.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection()");
            }
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The liveness probe takes the place of the remote call on this pass when the
                    // session is dead and not initializing.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                    }
                    // The server's reply gives the new object its OID and field values.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Logged with this overload's signature before being rethrown.
                    Logger.DoLog("NozzleCrossSection(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data that already exists for a sub-object under parent. This overload leaves _aid
        /// unset and passes true as the first SetParent flag, where the AssociationId overload
        /// passes false.
        /// </summary>
        internal NozzleCrossSection(Contracts.Data.Business.Objects.NozzleCrossSection data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // The parent is attached before LoadData, so the load already runs with the parent
            // set.
            SetParent(parent, true, true);
            LoadData(data);
            // Registration with the parent's sub-object cache happens after LoadData, once SetOid
            // has given this object its OID.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous overload, but the object is also tied to an association slot of the
        /// parent through aid.
        /// </summary>
        internal NozzleCrossSection(Contracts.Data.Business.Objects.NozzleCrossSection data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after loading. OnUpdatedAssociation later sends it to the server as
            // an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a server create notification instead of a data contract, so
        /// LoadData is never called on this path.
        /// </summary>
        internal NozzleCrossSection(IObject parent, ProxyContractsDataArchNotifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set here because LoadData, which normally sets it, does not run
            // on this path.
            UpdateObjectType(ObjectType.NozzleCrossSection);
            if (notificationCreate.NotificationUpdate != null)
            {
                // When the update notification is absent, the fields keep their declared starting
                // values.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate); //Apply Database default values where initial values were not specified.
            }
            // Marked loaded only after any update packets have been applied.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a placeholder for an association slot with no server data. All six fields keep
        /// their declared starting values, for example SeparationNumber stays 2.
        /// </summary>
        internal NozzleCrossSection(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NozzleCrossSection);
            _aid = aid;
            //It's an empty navigation so we should consider it loaded.
            IsLoaded = true;
            // Registered with the parent's cache like the other sub-object constructors, even
            // though no OID has been loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Lets base-class code load data without knowing the concrete type. Data of any other
        /// type, or null, is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.NozzleCrossSection lcl_data = data as Contracts.Data.Business.Objects.NozzleCrossSection;
            if (lcl_data != null)
            {
                LoadData(lcl_data);
            }
        }

        /// <summary>
        /// Copies a server data contract into this instance. Every creation path except the
        /// notification and empty-navigation constructors, and also Reload, reaches it.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.NozzleCrossSection data)
        {
            // The lock on LockObject keeps a concurrent load from interleaving the OID, cache and
            // field updates.
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. A second load,
                // including one from Reload, returns here with the fields unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading NozzleCrossSection with OID: {0}", data.OID);
                // IsLoaded is false for the whole load. If any step below throws, it stays false.
                IsLoaded = false;
                // A negative OID is looked up in the session's OID map. For example, with data.OID
                // = -5 and MapOids[-5] = 1200, the object takes OID 1200. A negative OID with no
                // entry is used as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // The mapped OID is written back into the caller's data contract, so the
                        // caller also sees 1200 afterwards.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData and before the cache calls, which key this
                // object by OID.
                SetOid(data.OID);
                base.LoadData(data);
                // Every loaded instance is registered as newly created under its OID. Resource
                // objects are also added to the static cache below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The int is cast to the enum with no range check. A value outside the named
                // members, such as 7, is stored as an unnamed enum value.
                _fieldShape = (ProxyBizTypes.NozzleCrossSectionShape)data.Shape_Int;
                _fieldInnerWidth = data.InnerWidth;
                _fieldInnerLength = data.InnerLength;
                _fieldOuterWidth = data.OuterWidth;
                _fieldOuterLength = data.OuterLength;
                _fieldSeparationNumber = data.SeparationNumber;
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.NozzleCrossSection);
                // OnLoadDataComplete receives the data after all fields are copied and the type is
                // set, but before IsLoaded becomes true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches this object's current server data by OID, ParentId and ServerObjectId and
        /// reloads it. It uses no TransactionScope. For an already loaded resource object, LoadData
        /// returns early, so the fetched data is not applied.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection.Reload()");
            }
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A dead, non-initializing session is probed before the reload call is tried.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                    }
                    // All three identifiers are taken again on every pass, so a pass sees any OID
                    // change made by an earlier LoadData.
                    var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    // Communication failures go to the helper, and the loop continues while
                    // retryAttempt stays below the maximum.
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Other failures are logged and rethrown, and the cached fields stay as they
                    // were.
                    Logger.DoLog("NozzleCrossSection.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Cross section shape, Body shape assigned to nozzle cross section.  (0 -- rectangle, 1 -- ellipse/circle,  2 -- user defined)
        /// </summary>
        [Model(true)]
        [DefaultValue(ProxyBizTypes.NozzleCrossSectionShape.Rectangle)]
        [Documentation("Cross section shape, Body shape assigned to nozzle cross section.  (0 -- rectangle, 1 -- ellipse/circle,  2 -- user defined)")]
        public ProxyBizTypes.NozzleCrossSectionShape Shape
        {
            // Returns the cached value with no server call, so it may be stale until Reload or an
            // update notification arrives.
            get
            {
                return _fieldShape;
            }
            set
            {
                // Assigning the current value returns before any transaction or remote call is
                // made.
                if (Equals(_fieldShape, value))
                {
                    return;
                }
                // Each write opens its own session transaction, which is committed only if no
                // exception escapes the loop.
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is dead and not initializing, this pass only
                            // probes liveness.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // The server is written first, with the enum sent as its int value. If
                            // this call throws, the rollback record and the local field below are
                            // never touched.
                            GetChannel().set_Shape_Int(OID, ParentId, ServerObjectId, (int)value);
                            // The old value is recorded before the field is overwritten.
                            // IUndo.Undo later swaps it back under the same PropertyId.
                            RollbackManager.Set(_fieldShape, PropertyId.NozzleCrossSection_Shape, this);
                            _fieldShape = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other failures are logged and rethrown. The rollback record and the
                            // field are left unchanged, because both steps come after the remote
                            // call.
                            Logger.DoLog("NozzleCrossSection:ProxyBizTypes.NozzleCrossSectionShape Shape: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Inner width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the inner contour;for ellipse/circle, it stands for the 1st diameter of the inner contour.
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("Inner width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the inner contour;for ellipse/circle, it stands for the 1st diameter of the inner contour")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double InnerWidth
        {
            // Cached value, with no server call.
            get
            {
                return _fieldInnerWidth;
            }
            set
            {
                // Double.Equals treats 0.0 and -0.0 as equal, and NaN as equal to NaN. Assigning
                // -0.0 over 0.0, or NaN over NaN, therefore sends nothing.
                if (Equals(_fieldInnerWidth, value))
                {
                    return;
                }
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // The remote write comes before the rollback record and the field
                            // change, so a failure here leaves local state untouched.
                            GetChannel().set_InnerWidth(OID, ParentId, ServerObjectId, value);
                            // Records the old width under NozzleCrossSection_InnerWidth so an undo
                            // can restore it.
                            RollbackManager.Set(_fieldInnerWidth, PropertyId.NozzleCrossSection_InnerWidth, this);
                            _fieldInnerWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown. Only communication and socket errors are
                            // retried.
                            Logger.DoLog("NozzleCrossSection:double InnerWidth: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Inner length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the inner contour;for ellipse/circle, it stands for the 2nd diameter of the inner contour.(if it is circle, the two diameters are the same)
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("Inner length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the inner contour;for ellipse/circle, it stands for the 2nd diameter of the inner contour.(if it is circle, the two diameters are the same)")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double InnerLength
        {
            // Cached value, with no server call.
            get
            {
                return _fieldInnerLength;
            }
            set
            {
                // Equal doubles, including 0.0 against -0.0, skip the remote write completely.
                if (Equals(_fieldInnerLength, value))
                {
                    return;
                }
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // The server is updated before anything local, so a thrown exception
                            // leaves the rollback record and the field unchanged.
                            GetChannel().set_InnerLength(OID, ParentId, ServerObjectId, value);
                            // The old length is saved for undo just before the field is
                            // overwritten.
                            RollbackManager.Set(_fieldInnerLength, PropertyId.NozzleCrossSection_InnerLength, this);
                            _fieldInnerLength = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleCrossSection:double InnerLength: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed only after a successful pass, or after the retry counter runs out
                    // without an exception.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Outer width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the outer contour;for ellipse/circle, it stands for the 1st diameter of the outer contour.
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("Outer width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the outer contour;for ellipse/circle, it stands for the 1st diameter of the outer contour")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OuterWidth
        {
            // Cached value, with no server call.
            get
            {
                return _fieldOuterWidth;
            }
            set
            {
                // An unchanged value returns before a transaction is opened.
                if (Equals(_fieldOuterWidth, value))
                {
                    return;
                }
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // The order is remote write, rollback record, then local field.
                            // Keeping it means a failed call changes nothing locally.
                            GetChannel().set_OuterWidth(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldOuterWidth, PropertyId.NozzleCrossSection_OuterWidth, this);
                            _fieldOuterWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication failures are logged and rethrown with the field
                            // unchanged.
                            Logger.DoLog("NozzleCrossSection:double OuterWidth: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Outer length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the outer contour;for ellipse/circle, it stands for the 2nd diameter of the outer contour.(if it's circle, the two diameters are the same)
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("Outer length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the outer contour;for ellipse/circle, it stands for the 2nd diameter of the outer contour.(if it's circle, the two diameters are the same)")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OuterLength
        {
            // Cached value, with no server call.
            get
            {
                return _fieldOuterLength;
            }
            set
            {
                // Equal values, including 0.0 against -0.0, return early.
                if (Equals(_fieldOuterLength, value))
                {
                    return;
                }
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // The remote write must succeed before the old value is recorded and
                            // the field is replaced.
                            GetChannel().set_OuterLength(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldOuterLength, PropertyId.NozzleCrossSection_OuterLength, this);
                            _fieldOuterLength = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown. No local change has happened at this point.
                            Logger.DoLog("NozzleCrossSection:double OuterLength: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Number of separations in the nozzle suction area.  Below are two different nozzle cross sections, the first with two separations and the second with none. Default: 2
        /// </summary>
        [Model(true)]
        [DefaultValue(2)]
        [Documentation("Number of separations in the nozzle suction area.  Below are two different nozzle cross sections, the first with two separations and the second with none. Default: 2")]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SeparationNumber
        {
            // Cached value, with no server call.
            get
            {
                return _fieldSeparationNumber;
            }
            set
            {
                // For example, setting 2 while the field already holds 2 makes no server call and
                // records nothing for undo.
                if (Equals(_fieldSeparationNumber, value))
                {
                    return;
                }
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // The value is sent with no range check here. Any int, including a
                            // negative one, reaches the server as it is.
                            GetChannel().set_SeparationNumber(OID, ParentId, ServerObjectId, value);
                            // The old count is recorded under NozzleCrossSection_SeparationNumber
                            // so an undo can swap it back.
                            RollbackManager.Set(_fieldSeparationNumber, PropertyId.NozzleCrossSection_SeparationNumber, this);
                            _fieldSeparationNumber = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown. The field keeps its old count.
                            Logger.DoLog("NozzleCrossSection:int SeparationNumber: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Tells the server that this object's association has changed, with the same retry
        /// handling as the setters but without a transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection.OnUpdatedAssociation()");
            }
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                    }
                    // ServerObjectId is passed as the first and the third argument. The stored
                    // association id goes as an int.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Non-communication failures are logged and rethrown.
                    Logger.DoLog("NozzleCrossSection.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up the channel through SessionManager on every call. Each retry pass therefore
        /// asks for the channel again instead of reusing one from a failed pass.
        /// </summary>
        private ProxySvcContractsBizObjects.INozzleCrossSection GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<ProxySvcContractsBizObjects.INozzleCrossSection>("INozzleCrossSection", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel that GetChannel returns, through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// All handling of a create notification is passed to the OnCustomProcessCreateNotification
        /// hook.
        /// </summary>
        internal override void ProcessCreateNotification(ProxyContractsDataArchNotifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Whether a sub-object delete was handled is decided entirely by the
        /// OnCustomProcessDeleteSubObjectNotification hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies every packet in order straight to the cached fields through SetVersionAndUpdate,
        /// with no remote call, no transaction and no rollback record.
        /// </summary>
        internal override void ProcessUpdateNotification(ProxyContractsDataArchNotifications.NotificationUpdate notificationUpdate)
        {
            foreach (ProxyContractsDataArchNotifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which SetVersionAndUpdate receives with the
                // field to update.
                int versionUpdate = notificationUpdatePacket.Version;
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.NozzleCrossSection_Shape:
                        // NewValue is cast to the enum type before the versioned update.
                        SetVersionAndUpdate<ProxyBizTypes.NozzleCrossSectionShape>(PropertyId.NozzleCrossSection_Shape, versionUpdate, ref _fieldShape, (ProxyBizTypes.NozzleCrossSectionShape)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_InnerWidth:
                        // The (double) cast unboxes, so NewValue must hold a boxed double. A boxed
                        // int here throws InvalidCastException.
                        SetVersionAndUpdate<double>(PropertyId.NozzleCrossSection_InnerWidth, versionUpdate, ref _fieldInnerWidth, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_InnerLength:
                        SetVersionAndUpdate<double>(PropertyId.NozzleCrossSection_InnerLength, versionUpdate, ref _fieldInnerLength, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_OuterWidth:
                        SetVersionAndUpdate<double>(PropertyId.NozzleCrossSection_OuterWidth, versionUpdate, ref _fieldOuterWidth, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_OuterLength:
                        SetVersionAndUpdate<double>(PropertyId.NozzleCrossSection_OuterLength, versionUpdate, ref _fieldOuterLength, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_SeparationNumber:
                        // The (int) cast unboxes in the same way, so NewValue must hold a boxed
                        // int.
                        SetVersionAndUpdate<int>(PropertyId.NozzleCrossSection_SeparationNumber, versionUpdate, ref _fieldSeparationNumber, (int)notificationUpdatePacket.NewValue);
                        break;
                   // Property ids this class does not own go to the
                   // OnCustomProcessUpdateNotification hook, one packet at a time.
                   default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// A logging wrapper around InternalFindObject. It returns null when nothing matches.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject foundChildObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                foundChildObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block runs even when an exception is rethrown. In that case
                // foundChildObject is still null, so "did not find" is logged as well.
                if (foundChildObject != null)
                {
                    Logger.DoLog("NozzleCrossSection[{2}].FindObject({0}) found object type: {1}", nOid, foundChildObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NozzleCrossSection[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return foundChildObject;
        }

        /// <summary>
        /// A logging wrapper around InternalFindObjectDeep, with the same null-on-miss result.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundChildObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                foundChildObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Also reached on a rethrown exception, when the "did not find" message is
                // written.
                if (foundChildObject != null)
                {
                    Logger.DoLog("NozzleCrossSection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundChildObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NozzleCrossSection[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return foundChildObject;
        }

        /// <summary>
        /// Collects server objects below this one into dictServerObjects through
        /// InternalGetChildServerObjects. A null dictionary is rejected before anything is logged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, so it includes entries the
                // caller put in before this call.
                Logger.DoLog("NozzleCrossSection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Fills childObjects with this object and whatever the hook adds. A null list is rejected
        /// up front.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// A logging wrapper around InternalFindServerObject, returning null when no server object
        /// matches.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundChildObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                foundChildObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The outcome is logged whether the search succeeded or threw.
                if (foundChildObject != null)
                {
                    Logger.DoLog("NozzleCrossSection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundChildObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NozzleCrossSection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return foundChildObject;
        }

        /// <summary>
        /// A logging wrapper around InternalIsReferencedInHierarchy. It returns false when the id
        /// is not this object's OID and the hook does not report it.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCrossSection[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The returned value is logged even on a rethrown exception, in which case it is
                // still false.
                Logger.DoLog("NozzleCrossSection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID);
            }
            return returnValue;
        }

        /// <summary>
        /// Restores one property from an undo operation by swapping the cached field with the
        /// stored value. It changes only local state, with no remote call.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read. Any further entries are ignored here.
            UndoProperty entry = operation[0];
            PropertyId id = entry.Id;
            object value = entry.Value;
            switch(id)
            {
                case PropertyId.NozzleCrossSection_Shape:
                    // The log line shows the current field value next to the value being restored.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID
                         + "] PropertyId [" + id + "] Value ] [" + this._fieldShape
                         + "] Orig Value = [" + value + "].", "Undo");
                    // The current value is saved before the field takes the stored one. For
                    // example, with InnerWidth 4.0 and a stored 2.5, the field becomes 2.5 and 4.0
                    // ends up in value.
                    object swap_NozzleCrossSection_Shape = _fieldShape;
                    // The setters record the field's own type under this PropertyId, so this cast
                    // expects that type.
                    _fieldShape = (ProxyBizTypes.NozzleCrossSectionShape)value;
                    value = swap_NozzleCrossSection_Shape;
                    break;

                case PropertyId.NozzleCrossSection_InnerWidth:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID
                         + "] PropertyId [" + id + "] Value ] [" + this._fieldInnerWidth
                         + "] Orig Value = [" + value + "].", "Undo");
                    object swap_NozzleCrossSection_InnerWidth = _fieldInnerWidth;
                    // Unboxes as double, which matches what the InnerWidth setter recorded for
                    // this id.
                    _fieldInnerWidth = (double)value;
                    value = swap_NozzleCrossSection_InnerWidth;
                    break;

                case PropertyId.NozzleCrossSection_InnerLength:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID
                         + "] PropertyId [" + id + "] Value ] [" + this._fieldInnerLength
                         + "] Orig Value = [" + value + "].", "Undo");
                    object swap_NozzleCrossSection_InnerLength = _fieldInnerLength;
                    _fieldInnerLength = (double)value;
                    value = swap_NozzleCrossSection_InnerLength;
                    break;

                case PropertyId.NozzleCrossSection_OuterWidth:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID
                         + "] PropertyId [" + id + "] Value ] [" + this._fieldOuterWidth
                         + "] Orig Value = [" + value + "].", "Undo");
                    object swap_NozzleCrossSection_OuterWidth = _fieldOuterWidth;
                    _fieldOuterWidth = (double)value;
                    value = swap_NozzleCrossSection_OuterWidth;
                    break;

                case PropertyId.NozzleCrossSection_OuterLength:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID
                         + "] PropertyId [" + id + "] Value ] [" + this._fieldOuterLength
                         + "] Orig Value = [" + value + "].", "Undo");
                    object swap_NozzleCrossSection_OuterLength = _fieldOuterLength;
                    _fieldOuterLength = (double)value;
                    value = swap_NozzleCrossSection_OuterLength;
                    break;

                case PropertyId.NozzleCrossSection_SeparationNumber:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID
                         + "] PropertyId [" + id + "] Value ] [" + this._fieldSeparationNumber
                         + "] Orig Value = [" + value + "].", "Undo");
                    object swap_NozzleCrossSection_SeparationNumber = _fieldSeparationNumber;
                    // Unboxes as int, matching what the SeparationNumber setter recorded.
                    _fieldSeparationNumber = (int)value;
                    value = swap_NozzleCrossSection_SeparationNumber;
                    break;

                // Property ids this class does not own are passed to OnCustomUndo.
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }
        }

        /// <summary>
        /// Returns this object when nOid is its own OID. Otherwise the OnInternalFindObject hook
        /// decides, and its null means not found.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject foundObject = null;
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Checks this object's own OID first, then uses the deep hook instead of the shallow one.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;
                if (OID == nOid)
                {
                    return this;
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Has no check against this object itself and always defers to the
        /// OnInternalFindServerObject hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Passes the next level down to the hook. For example, a caller's level 0 arrives as 1.
        /// The increment changes only this call's copy of the parameter.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This object is added before the hook runs, so it comes ahead of anything the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }   

        /// <summary>
        /// A matching own OID returns true at once. Otherwise the OnInternalIsReferencedInHierarchy
        /// hook gives the answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
    }

    #endregion
}
