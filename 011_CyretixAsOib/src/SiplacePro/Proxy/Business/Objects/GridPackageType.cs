/*
 * Keeps a client-side copy of a grid package type record and mirrors each change to a remote
 * service channel. The constructors and Reload fetch a contract data object from the channel and
 * pass it to LoadData, which fills the private fields and registers the instance in the session's
 * object cache. Stored-property setters call the channel first, then record the old value with
 * RollbackManager, then update the field, all inside a TransactionScope and a retry loop. Update
 * notifications and IUndo.Undo write the same fields without calling the channel. The search and
 * hierarchy methods walk the one referenced PlacementList, resolving it lazily from its coupler.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Drawing;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ServiceModel;
    /// <summary>
    /// Marked serializable so whole instances can be serialized; after deserialization
    /// OnDeserialization reattaches the instance to a session and the object cache.
    /// </summary>
    [Serializable()]
    public sealed class GridPackageType : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Has no initializer, so it stays default(Color), which is Color.Empty, until LoadData or
        /// a notification assigns it.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// Resolved PlacementList instance, null until first needed; the referenced OID itself
        /// lives in _fieldPlacementListId, so null here does not mean that no list is referenced.
        /// </summary>
        private PlacementList _fieldPlacementList;
        /// <summary>
        /// The initializers on these fields match the DefaultValue attributes and remain in effect
        /// only for instances built by the constructors that never call LoadData (the AssociationId
        /// one without data).
        /// </summary>
        private string _fieldName = "";
        private double _fieldOffsetX = 0d;
        private double _fieldOffsetY = 0d;
        private double _fieldAngle = 0d;
        private bool _fieldTransparent = false;
        /// <summary>
        /// RangeValue on TransparencyLevel declares 0 to 100; the setter sends any int to the
        /// channel without checking that range itself.
        /// </summary>
        private int _fieldTransparencyLevel = 50;
        /// <summary>
        /// Holds the referenced placement list's OID and whether one is set (IsLoaded); the Coupler
        /// instance itself is never replaced, only updated through SetOID.
        /// </summary>
        private readonly Coupler _fieldPlacementListId = new Coupler();
        private bool _fieldOmit = false;

#region "constructors and destructors"
        /// <summary>
        /// Takes its session from the parameterless base constructor, then creates the object on
        /// the server with the supplied initial values in one call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPackageType(string strName, double? dOffsetX, double? dOffsetY, double? dAngle, Color? objColor, bool? bTransparent, int? nTransparencyLevel, PlacementList objPlacementList, bool? bOmit)
        {
            // The start message is built only when debug logging is on, while error messages below
            // are logged unconditionally.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType(strName,dOffsetX,dOffsetY,dAngle,objColor,bTransparent,nTransparencyLevel,objPlacementList==null?0:objPlacementList.OID,bOmit)");
            }
            // Commit at the end of this block is reached only when the retry loop ends without a
            // rethrown exception; a rethrow leaves the using block so the scope is disposed
            // without Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Each pass either checks liveness or tries the call; retryCount is advanced only
                // by the helper calls that take it by ref, and the loop ends once it reaches
                // MaxNumberOfRetryAttempts or the call succeeds.
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked not alive and the session is not
                        // initializing, the pass is spent on a liveness check instead of the real
                        // call; during initialization the call is tried even if the service is
                        // marked down.
                        if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                        {
                            // Receives retryCount by ref so the helper can count this liveness
                            // check against the attempt limit.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Contract-side data object that carries only the values the caller
                            // supplied.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType();
                            // Each nullable argument is copied only when it has a value; a null
                            // argument leaves that member as the contract object initialises it,
                            // so the server decides its starting value.
                            if (strName != null)
                            {
                                data.Name = strName;
                            }
                            if (dOffsetX != null)
                            {
                                data.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY != null)
                            {
                                data.OffsetY = dOffsetY.Value;
                            }
                            if (dAngle != null)
                            {
                                data.Angle = dAngle.Value;
                            }
                            if (objColor != null)
                            {
                                data.Color = objColor.Value;
                            }
                            if (bTransparent != null)
                            {
                                data.Transparent = bTransparent.Value;
                            }
                            if (nTransparencyLevel != null)
                            {
                                data.TransparencyLevel = nTransparencyLevel.Value;
                            }
                            // The reference is sent as the list's OID only, cast to int?; a null
                            // list leaves the contract's PlacementList unset.
                            if (objPlacementList != null)
                            {
                                data.PlacementList = (int?)objPlacementList.OID;
                            }
                            if (bOmit != null)
                            {
                                data.Omit = bOmit.Value;
                            }
                            // The server returns the created object's data, and LoadData applies
                            // it, which sets the OID, fills the fields and adds this instance to
                            // the object cache.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful call marks the service alive, so following calls skip
                            // the liveness check.
                            SessionInstance.IsServiceAlive = true;
                            // break rather than return, because control must still reach
                            // scope.Commit after the loop.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cexc)
                    {
                        // Communication and socket failures are handed to the helper with
                        // retryCount by ref; if it returns normally the loop tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the full signature and rethrown at
                        // once, ending the retry loop without retries and without Commit.
                        Logger.DoLog("GridPackageType(string strName,double? dOffsetX,double? dOffsetY,double? dAngle,System.Drawing.Color? objColor,bool? bTransparent,int? nTransparencyLevel,ProxyBiz.PlacementList objPlacementList,bool? bOmit): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Also reached when the attempts run out without success, since the loop then
                // simply ends.
                scope.Commit();
            }
        }

        /// <summary>
        /// Same flow as the constructor above, but the session comes through the base constructor,
        /// so SessionInstance refers to the caller's session during the retry loop and the channel
        /// lookup.
        /// </summary>
        public GridPackageType(string strName, double? dOffsetX, double? dOffsetY, double? dAngle, Color? objColor, bool? bTransparent, int? nTransparencyLevel, PlacementList objPlacementList, bool? bOmit, Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType(strName,dOffsetX,dOffsetY,dAngle,objColor,bTransparent,nTransparencyLevel,objPlacementList==null?0:objPlacementList.OID,bOmit)");
            }
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType();
                            if (strName != null)
                            {
                                data.Name = strName;
                            }
                            if (dOffsetX != null)
                            {
                                data.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY != null)
                            {
                                data.OffsetY = dOffsetY.Value;
                            }
                            if (dAngle != null)
                            {
                                data.Angle = dAngle.Value;
                            }
                            if (objColor != null)
                            {
                                data.Color = objColor.Value;
                            }
                            if (bTransparent != null)
                            {
                                data.Transparent = bTransparent.Value;
                            }
                            if (nTransparencyLevel != null)
                            {
                                data.TransparencyLevel = nTransparencyLevel.Value;
                            }
                            if (objPlacementList != null)
                            {
                                data.PlacementList = (int?)objPlacementList.OID;
                            }
                            if (bOmit != null)
                            {
                                data.Omit = bOmit.Value;
                            }
                            // Unlike the setters, nothing is recorded with RollbackManager here;
                            // the new object's state comes entirely from the returned data.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The logged signature names the session parameter, which separates this
                        // constructor's failures from the obsolete one's in the log.
                        Logger.DoLog("GridPackageType(string strName,double? dOffsetX,double? dOffsetY,double? dAngle,System.Drawing.Color? objColor,bool? bTransparent,int? nTransparencyLevel,ProxyBiz.PlacementList objPlacementList,bool? bOmit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Runs after the serializer has filled the fields; the session is not part of the
        /// serialized state, so it is set here before any cache registration.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds to the session published for deserialization; that assignment must come first
            // because the cache step below reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, matching the registration
            // LoadData performs for them.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Restores parent links, which are re-established here rather than taken from the
            // serialized data.
            SetParentsAfterDeserialization();
           }

        /// <summary>
        /// Obsolete parameterless form: asks the server to create an object with server-side
        /// defaults and loads the result.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPackageType()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType()");
            }
            // No TransactionScope here, unlike the initial-data constructors; a Create that
            // succeeds is not wrapped in a commit step.
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        // Create returns the new object's data; LoadData applies it exactly as for
                        // the initial-data path.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        // return leaves the constructor directly since there is no scope to
                        // commit; if all attempts fail the constructor also completes, leaving the
                        // fields at their initializers.
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException cexc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sexc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                }
                catch (Exception ex)
                {

                    Logger.DoLog("GridPackageType(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Session-aware counterpart of the parameterless constructor, with the same loop, liveness
        /// check and error handling.
        /// </summary>
        public GridPackageType(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType()");
            }
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException cexc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sexc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                }
                catch (Exception ex)
                {

                    Logger.DoLog("GridPackageType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Builds an instance from data already received, typically as part of a parent's data,
        /// without any channel call.
        /// </summary>
        internal GridPackageType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType data, IObject parent, Session session) : base(session)
        {
            // The parent is set before LoadData, so the parent link already exists when the cache
            // registration inside LoadData runs.
            SetParent(parent, true, true);
            LoadData(data);
            
            // Registered with the parent's server object as a sub-object only after the data is
            // loaded and the OID is known.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as above but also keeps the AssociationId, which OnUpdatedAssociation later sends
        /// to the server; SetParent gets false as its second argument here.
        /// </summary>
        internal GridPackageType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Set after LoadData, so nothing inside LoadData can see this association id.
            _aid = aid;
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the instance from a create notification; the base constructor receives the
        /// notification, and no channel call is made.
        /// </summary>
        internal GridPackageType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base (session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which normally sets it, is not
            // called on this path.
            UpdateObjectType(ObjectType.GridPackageType);
            // A create notification may carry an update with initial property values; without one
            // the fields keep their initializers.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded only after the update is applied, so the instance never appears loaded
            // with half its values.
            IsLoaded = true;
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder for an associated sub-object with no data: every field keeps its
        /// initializer, for example Name is empty, TransparencyLevel is 50 and Color is
        /// Color.Empty.
        /// </summary>
        internal GridPackageType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GridPackageType);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
#endregion
        /// <summary>
        /// Entry point from base-class code that holds data as the general contract type; data of
        /// any other type fails the as-cast and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType myData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType;
            if (myData != null)
            {
                LoadData(myData);
            }
        }

        /// <summary>
        /// Applies server data to this instance under LockObject, so concurrent loads of the same
        /// instance run one after another.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so Reload and
                // later loads leave its fields as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // Logged unconditionally, not behind IsDebugEnabled, so every load writes one
                // entry.
                Logger.DoLog("Loading GridPackageType with OID: {0}", data.OID);

                // Cleared first so that, while the fields are being replaced, the instance does
                // not report itself as loaded.
                IsLoaded = false;

                // Only negative OIDs are looked up in the session's MapOids; if a mapping exists
                // the data's OID is replaced, e.g. a data OID of -3 mapped to 1200 is stored as
                // 1200, and an unmapped negative OID is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID must be final before base.LoadData and the cache call, because the cache
                // entry is keyed by OID.
                SetOid(data.OID);



                // Base-class state is loaded before this type's own fields are filled from the
                // same data.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldName = data.Name;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldAngle = data.Angle;
                _fieldColor = data.Color;
                _fieldTransparent = data.Transparent;
                _fieldTransparencyLevel = data.TransparencyLevel;
                _fieldOmit = data.Omit;
                // The coupler takes the raw OID from the data, while the cached instance is
                // dropped so the PlacementList getter resolves the current reference lazily.
                _fieldPlacementListId.SetOID(data.PlacementList, SessionInstance);
                _fieldPlacementList = null;

                // Resource objects are registered a second time in the static non-server cache,
                // which OnDeserialization also uses.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.GridPackageType);
                // The completion hook runs after all fields are set and before IsLoaded returns to
                // true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Fetches fresh data for this OID, parent and server object from the channel and reapplies
        /// it through LoadData; no TransactionScope is used because nothing is changed on the
        /// server.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType.Reload()");
            }
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType reloadedData = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // For a loaded resource object LoadData returns at once, so the reloaded
                        // data is discarded in that case.
                        LoadData(reloadedData);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException cexc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sexc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                }
                catch (Exception ex)
                {

                    Logger.DoLog("GridPackageType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Name of the package type
        /// </summary>
        [RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("Name of the package type")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Name
        {
            get
            {
                return _fieldName;
            }
            set
            {
                // An equal value skips the channel call, the rollback entry and the transaction
                // entirely.
                if (_fieldName.Equals(value))
                {
                return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Order matters: the server is updated first, and only once that
                                // call returns without exception is the old value recorded and the
                                // field changed, so a failing call leaves the local value
                                // untouched.
                                GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
                                // The value passed is the old one still held in the field;
                                // IUndo.Undo later receives it under
                                // PropertyId.GridPackageType_Name.
                                RollbackManager.Set(_fieldName, PropertyId.GridPackageType_Name, this);
                                _fieldName = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:string Name: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commits the transaction whether the loop ended by break or by exhausting its
                    // attempts.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset of the placement list in X direction
        /// </summary>
        [RangeValue(-9999, 9999)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Offset of the placement list in X direction")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, so setting NaN when the field already
                // holds NaN is skipped like any other unchanged value.
                if (_fieldOffsetX.Equals(value))
                {
                return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Same channel-then-rollback-then-field order as Name; the id
                                // passed to RollbackManager is what Undo switches on.
                                GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetX, PropertyId.GridPackageType_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset of the placement list in Y direction
        /// </summary>
        [RangeValue(-9999, 9999)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Offset of the placement list in Y direction")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // Same flow as OffsetX; RangeValue declares -9999 to 9999, and the setter itself
                // sends any value to the channel.
                if (_fieldOffsetY.Equals(value))
                {
                return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetY, PropertyId.GridPackageType_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// The angle of the placementlist in radians.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("The angle of the placementlist in radians.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            set
            {
                // Angle is the stored radian value; AngleDegrees further down reads and writes
                // through the channel and does not touch this field.
                if (_fieldAngle.Equals(value))
                {
                return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // A change made here is kept in _fieldAngle, whereas a change made
                                // through AngleDegrees reaches this field only after Reload,
                                // LoadData or an update notification.
                                GetChannel().set_Angle(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldAngle, PropertyId.GridPackageType_Angle, this);
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [System.ComponentModel.DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color.Equals also compares whether a color is named, so setting Color.Red on a
                // field holding the same ARGB value built with Color.FromArgb still goes to the
                // server.
                if (_fieldColor.Equals(value))
                {
                return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
                                // The cast is to the same type as the field, so the boxed old
                                // value that Undo unboxes as System.Drawing.Color is always of the
                                // matching type.
                                RollbackManager.Set((System.Drawing.Color)_fieldColor, PropertyId.GridPackageType_Color, this);
                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Defines if the package type is shown transparent.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("Defines if the package type is shown transparent.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Transparent
        {
            get
            {
                return _fieldTransparent;
            }
            set
            {
                // Same pattern for a bool; setting the value the field already holds costs no
                // round trip.
                if (_fieldTransparent.Equals(value))
                {
                return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_Transparent(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldTransparent, PropertyId.GridPackageType_Transparent, this);
                                _fieldTransparent = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:bool Transparent: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// The level of transparency. Is evaluated if Transparent property is set to true.
        /// </summary>
        [RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(50)]
        [Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TransparencyLevel
        {
            get
            {
                return _fieldTransparencyLevel;
            }
            set
            {
                // Unchanged levels are skipped; per the property's documentation, the level
                // matters only while Transparent is true, which the setter does not check.
                if (_fieldTransparencyLevel.Equals(value))
                {
                return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_TransparencyLevel(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldTransparencyLevel, PropertyId.GridPackageType_TransparencyLevel, this);
                                _fieldTransparencyLevel = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// A Placement list contains all the necessary component placement data to place components on a package.
        /// </summary>
        [Documentation("A Placement list contains all the necessary component placement data to place components on a package.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [System.ComponentModel.DefaultValue(null)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public PlacementList PlacementList
        {
            get
            {
                try
                {
                    // The instance is resolved once, on first read, only if the coupler has an
                    // OID; the result is cached in _fieldPlacementList until LoadData, a
                    // notification, the setter or Undo changes it.
                    if (_fieldPlacementList == null)
                    {
                        if (_fieldPlacementListId.IsLoaded)
                        {
                            // Looks up or creates the PlacementList server object for the
                            // coupler's OID in the session; the exact lookup is done by
                            // ObjectInstanceHelper.
                            _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                        }
                    }
                    // Null both when no list is referenced and when the coupler is not loaded.
                    return _fieldPlacementList;

                }
                catch (Exception ex)
                {

                    Logger.DoLog("GridPackageType:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Skips the call when the value equals the cached instance, or when no list is
                // referenced and null is assigned; if a list is referenced but not yet resolved,
                // assigning that same list still goes to the server.
                if( (_fieldPlacementList != null && _fieldPlacementList.Equals(value)) || ( !_fieldPlacementListId.IsLoaded && value == null ) )
                {
                return;
                }
                // The new list is checked against this instance's session before any transaction
                // or channel call starts.
                ValidateObjectSessionInstances(value);
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // A non-null list is sent as its OID, and the coupler is updated
                                // before the cached instance, so both refer to the same OID once
                                // the branch ends.
                                if (value != null)
                                {
                                    GetChannel().set_PlacementListRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldPlacementListId.SetOID(value.OID, SessionInstance);
                                    RollbackManager.Set(_fieldPlacementList, PropertyId.GridPackageType_PlacementListRef, this);
                                    _fieldPlacementList = value;
                                }
                                else
                                {
                                    // Clearing uses the coupler OID 0 to mark that no list is
                                    // referenced.
                                    GetChannel().set_PlacementList(OID, ParentId, ServerObjectId, null);
                                    _fieldPlacementListId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldPlacementList, PropertyId.GridPackageType_PlacementListRef, this);
                                    // The cached instance is cleared last, after the previous
                                    // value has been handed to RollbackManager.
                                    _fieldPlacementList = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Omits a package type. All packages of this type will not be placed.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("Omits a package type. All packages of this type will not be placed.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Omit
        {
            get
            {
                return _fieldOmit;
            }
            set
            {
                // Omit follows the same flow as the other stored properties; per its
                // documentation, an omitted package type means packages of this type are not
                // placed.
                if (_fieldOmit.Equals(value))
                {
                return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_Omit(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOmit, PropertyId.GridPackageType_Omit, this);
                                _fieldOmit = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Has no backing field: every read and write goes to the channel, and Model(false) sets it
        /// apart from the stored, model properties above.
        /// </summary>
        [Model(false)]
        public char RefDesignator
        {
            get
            {
                // If every attempt fails without an exception escaping, the getter returns this
                // default char.
                char result = default(char);
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Each read is a round trip; nothing is cached, so two reads may
                            // return different values if the server changes between them.
                            result = GetChannel().get_RefDesignator(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                    }
                    catch (Exception ex)
                    {

                        Logger.DoLog("GridPackageType:Char RefDesignator: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // No equality check and no RollbackManager entry, so this change
                                // cannot be reverted through IUndo.Undo and is sent even when
                                // unchanged.
                                GetChannel().set_RefDesignator(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:Char RefDesignator: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// String view of the same server-side designator, again read and written only through the
        /// channel.
        /// </summary>
        [Model(false)]
        public string RefDesignatorCharAsString
        {
            get
            {
                string result = null;
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            result = GetChannel().get_RefDesignatorCharAsString(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                    }
                    catch (Exception ex)
                    {

                        Logger.DoLog("GridPackageType:string RefDesignatorCharAsString: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Stays null if no attempt succeeds, so callers cannot tell that apart from a null
                // returned by the server.
                return result;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_RefDesignatorCharAsString(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:string RefDesignatorCharAsString: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The angle of the placementlist in degrees.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("The angle of the placementlist in degrees.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double AngleDegrees
        {
            // The degree value comes from the channel on each read rather than from _fieldAngle;
            // any conversion from the stored radians happens on the server side.
            get
            {
                double result = 0.0D;
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            result = GetChannel().get_AngleDegrees(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                    }
                    catch (Exception ex)
                    {

                        Logger.DoLog("GridPackageType:double AngleDegrees: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Writes the angle in degrees on the server only; neither
                                // _fieldAngle nor the rollback history is updated here.
                                GetChannel().set_AngleDegrees(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                        }
                        catch (Exception ex)
                        {

                            Logger.DoLog("GridPackageType:double AngleDegrees: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Tells the server that this object's association changed, passing the stored
        /// AssociationId as an int; no TransactionScope is opened.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType.OnUpdatedAssociation()");
            }
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException cexc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, cexc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sexc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sexc, SessionInstance);
                }
                catch (Exception ex)
                {

                    Logger.DoLog("GridPackageType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// The channel is fetched from the session manager on every call, keyed by the contract
        /// interface name and the session, so each retry attempt uses the channel the session
        /// manager hands out at that moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPackageType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPackageType>("IGridPackageType", SessionInstance);
        }
        /// <summary>
        /// Exposes the typed channel through IProxy as a plain object.
        /// </summary>
        object IProxy.GetProxy()
        {
           return GetChannel();
        }
        /// <summary>
        /// The association id is read from the notification, and all further handling is left to
        /// the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// This type holds no sub-object collections of its own, so the hook alone decides whether
        /// the deleted OID was handled.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies server-pushed changes to the local fields without calling the channel or
        /// recording rollback entries.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, so if two packets name the same property the later one
            // is applied last.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            { 
                int version = packet.Version;
                // NewValue is unboxed to the exact type each field expects; a boxed value of a
                // different type, such as an int for OffsetX, throws InvalidCastException.
                switch((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.GridPackageType_Name:
                        // SetVersionAndUpdate receives the packet's version together with the
                        // field by ref, so the base class decides whether the value is written.
                        SetVersionAndUpdate(PropertyId.GridPackageType_Name, version, ref _fieldName, (System.String)packet.NewValue);
                        break;
                    case PropertyId.GridPackageType_OffsetX:
                        SetVersionAndUpdate(PropertyId.GridPackageType_OffsetX, version, ref _fieldOffsetX, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.GridPackageType_OffsetY:
                        SetVersionAndUpdate(PropertyId.GridPackageType_OffsetY, version, ref _fieldOffsetY, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.GridPackageType_Angle:
                        SetVersionAndUpdate(PropertyId.GridPackageType_Angle, version, ref _fieldAngle, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.GridPackageType_Color:
                        // Color comes from the packet's ColorValue rather than NewValue and is
                        // assigned directly, with no version passed on.
                        _fieldColor = packet.ColorValue;
                        break;
                    case PropertyId.GridPackageType_Transparent:
                        SetVersionAndUpdate(PropertyId.GridPackageType_Transparent, version, ref _fieldTransparent, (System.Boolean)packet.NewValue);
                        break;
                    case PropertyId.GridPackageType_TransparencyLevel:
                        SetVersionAndUpdate(PropertyId.GridPackageType_TransparencyLevel, version, ref _fieldTransparencyLevel, (System.Int32)packet.NewValue);
                        break;
                    case PropertyId.GridPackageType_PlacementListRef:
                        // The reference variant receives both the cached instance and the coupler,
                        // so both can be updated from the new OID.
                        SetVersionAndUpdateReference(PropertyId.GridPackageType_PlacementListRef, version, ref _fieldPlacementList, _fieldPlacementListId, (System.Int32)packet.NewValue);
                        break;
                    case PropertyId.GridPackageType_Omit:
                        SetVersionAndUpdate(PropertyId.GridPackageType_Omit, version, ref _fieldOmit, (System.Boolean)packet.NewValue);
                        break;
                    // Property ids not listed above are passed to the custom hook one packet at a
                    // time.
                    default:
                        OnCustomProcessUpdateNotification(packet); 
                        break;
                }
            }
        }
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging; any exception is logged and
        /// rethrown.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block runs after an exception too; foundObject is then still null,
                // so a failed search also logs that nothing was found.
                if (foundObject != null)
                {
                    Logger.DoLog("GridPackageType[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GridPackageType[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, which may resolve and cache the placement
        /// list while it searches.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("GridPackageType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GridPackageType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Fills dictServerObjects with reachable server objects mapped to their hierarchy level,
        /// via InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before logging and the search, since the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try    
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count includes entries the caller passed in, not only those added by this
                // call.
                Logger.DoLog("GridPackageType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Collects this object and any custom sub-objects into childObjects; a null list is
        /// rejected before anything is added.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, which matches against the coupler's OID
        /// without needing the list to be loaded.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("GridPackageType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GridPackageType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the result is logged in finally
        /// whether or not an exception occurred.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("GridPackageType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
            }
            return retVal;
        }
        /// <summary>
        /// Restores one property's local value from an undo record; no channel call is made, so
        /// only this instance's field changes.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty in the operation is read.
            UndoProperty undoProp = operation[0];
            PropertyId id = undoProp.Id;
            object oldValue = undoProp.Value;

            switch (id)
            {
                case PropertyId.GridPackageType_Name:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldName + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        // Swaps the values: the current field is kept in a local, the recorded
                        // value is written to the field, and the former current value ends up in
                        // oldValue.
                        object myOldValue0 = _fieldName;
                        // The cast must match the type RollbackManager.Set stored, which the
                        // setter guarantees for this id.
                        _fieldName = (System.String)oldValue;
                        oldValue = myOldValue0;
                        break;
                case PropertyId.GridPackageType_OffsetX:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        object myOldValue1 = _fieldOffsetX;
                        _fieldOffsetX = (System.Double)oldValue;
                        oldValue = myOldValue1;
                        break;
                case PropertyId.GridPackageType_OffsetY:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        object myOldValue2 = _fieldOffsetY;
                        _fieldOffsetY = (System.Double)oldValue;
                        oldValue = myOldValue2;
                        break;
                case PropertyId.GridPackageType_Angle:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldAngle + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        object myOldValue3 = _fieldAngle;
                        _fieldAngle = (System.Double)oldValue;
                        oldValue = myOldValue3;
                        break;
                case PropertyId.GridPackageType_Color:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        object myOldValue4 = _fieldColor;
                        _fieldColor = (System.Drawing.Color)oldValue;
                        oldValue = myOldValue4;
                        break;
                case PropertyId.GridPackageType_Transparent:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldTransparent.ToString() + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        object myOldValue5 = _fieldTransparent;
                        _fieldTransparent = (System.Boolean)oldValue;
                        oldValue = myOldValue5;
                        break;
                case PropertyId.GridPackageType_TransparencyLevel:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        object myOldValue6 = _fieldTransparencyLevel;
                        _fieldTransparencyLevel = (System.Int32)oldValue;
                        oldValue = myOldValue6;
                        break;
                case PropertyId.GridPackageType_PlacementListRef:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPlacementList + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        object myOldValue7 = _fieldPlacementList;
                        _fieldPlacementList = (PlacementList)oldValue;
                        // Restoring a list reference also resets the coupler, to the restored
                        // list's OID or to 0 for none, so coupler and cached instance agree again.
                        if (_fieldPlacementList != null)
                        {
                            _fieldPlacementListId.SetOID(_fieldPlacementList.OID, SessionInstance);
                        }
                        else
                        {
                            _fieldPlacementListId.SetOID(0, SessionInstance);
                        }

                        oldValue = myOldValue7;
                        break;
                case PropertyId.GridPackageType_Omit:
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOmit.ToString() + "] Orig Value = [" + oldValue + "]." ,"Undo");
                        object myOldValue8 = _fieldOmit;
                        _fieldOmit = (System.Boolean)oldValue;
                        oldValue = myOldValue8;
                        break;
                default:
                    // Ids not handled here go to the custom undo hook, which receives the recorded
                    // value and returns a value stored in oldValue.
                    oldValue = OnCustomUndo(id, oldValue); break;
            }
        }



        /// <summary>
        /// This method finds a specific object in the local cache (a object instance)
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object instance implementing the IObject interface</returns>
        public override IObject InternalFindObject(int nOid)
        {
            // Only compares this object's own OID and then asks the hook; unlike the deep search
            // it never looks into the placement list.
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject foundObject = null;

                // Null from the hook means the OID is not this object and not one of its custom
                // sub-objects.
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches this object, then the referenced placement list and its contents, then the
        /// custom hook, in that order, returning the first match.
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

                // Resolves and caches the placement list as a side effect, so a deep search can
                // load the list even if no one read PlacementList before.
                if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                {
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                }
                if (_fieldPlacementList != null)
                {
                    // The list's own contents are searched before the list's OID is compared, so a
                    // match found inside the list is returned first.
                    foundObject = _fieldPlacementList.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // Reached only when the list's deep search returned null for an OID equal to
                    // the list's own.
                    if (_fieldPlacementList.OID == nOid)
                    {
                        return _fieldPlacementList;
                    }
                }
                // Falls back to the hook when neither this object nor the list holds the OID.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Matches a server object id against the coupler's OID, so the referenced list is found
        /// even before it has been resolved; this object's own OID is not compared.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {

                IObject foundObject = null;
                // Example: with the coupler holding 512, a search for 512 resolves the list if
                // needed and returns it, while any other id goes to the hook.
                if (_fieldPlacementListId.IsLoaded && _fieldPlacementListId.OID == nServerObjectId)
                {
                    if (_fieldPlacementList == null)
                    {
                        _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                    }
                    // Logged unconditionally with the resolved list's object type.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPlacementList.ObjectType);
                    return _fieldPlacementList;
                }

                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds each reachable server object with its depth, then recurses into the placement list
        /// and the custom hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before use, so a call with level 0 records the placement
                // list at level 1 and passes 1 on to its own search.
                nHierarchyLevel += 1;

                // With bOnlyIncludeLoaded true nothing is resolved, so an unresolved reference is
                // not reported at all.
                if (!bOnlyIncludeLoaded)
                {
                    if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                    {
                        _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                    }
                }
                // Only a list that reports itself as a server object is recorded and searched
                // further.
                if (_fieldPlacementList != null && _fieldPlacementList.IsServerObject)
                {
                    // Dictionary.Add throws on a duplicate key, so an object already present keeps
                    // the level it was first recorded with.
                    if (!dictServerObjects.ContainsKey(_fieldPlacementList))
                    {
                        dictServerObjects.Add(_fieldPlacementList, nHierarchyLevel);
                    }
                    // Recursion continues even when the list was already in the dictionary, so its
                    // children are visited again with this level.
                    _fieldPlacementList.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook gets the same raised level, placing custom children at the same depth
                // as the placement list.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before the hook runs; the placement list is a referenced
                // server object and is not added here.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reports whether nOid is this object, the already resolved placement list or something
        /// inside it, or a custom child.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid) 
                {
                    return true;
                }
                // Unlike the deep search, this check never resolves the coupler, so an unresolved
                // list is not examined.
                if (_fieldPlacementList != null)
                {
                    if (_fieldPlacementList.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldPlacementList.OID == nOid)
                    {
                        return true;
                    }
                }
                // Falls through to the hook when neither this object nor the cached list matches.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {

                Logger.DoLog("GridPackageType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
