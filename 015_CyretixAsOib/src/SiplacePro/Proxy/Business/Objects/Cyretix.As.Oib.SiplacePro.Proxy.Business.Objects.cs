/*
 * Mirrors one grid package type held by a remote service and forwards changes and uncached reads
 * over a channel from SessionManager. Creation constructors send initial data and load the reply;
 * the other constructors wrap data or notifications already received, and LoadData alone copies a
 * data object into the fields. Model setters send the value, record the old one with
 * RollbackManager, then store it, inside a TransactionScope, under LockObject and a retry loop
 * driven by the session's liveness flags. Notifications and IUndo.Undo change the same fields, and
 * the Find and GetChild methods walk the placement list, fiducial list and inkspot.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Architecture.Attributes;
    using Architecture.BaseClasses;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using Architecture.Rollback;
    using Architecture.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy;
    using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;

    /// <summary>
    /// Serializable so the proxy can be stored and restored; once the whole graph is rebuilt,
    /// IDeserializationCallback.OnDeserialization reattaches it to a session and its caches. IProxy
    /// exposes the typed service channel, and IUndo.Undo switches on the same PropertyId values
    /// that the model setters pass to RollbackManager.Set, so each value recorded there can be cast
    /// back into its field.
    /// </summary>
    [Serializable]
    public sealed class GridPackageType : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Cached angle, in radians per the Angle documentation. It is written by LoadData, the
        /// Angle setter, Angle update notifications and Undo, and never by the AngleDegrees setter,
        /// which only talks to the service.
        /// </summary>
        private double _fieldAngle;
        /// <summary>
        /// Cached colour. Unlike the other primitives, an update notification writes it straight
        /// from the packet's ColorValue instead of going through SetVersionAndUpdate.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// Starts at Center, the same value as the DefaultValue attribute on
        /// CoordinateSystemOrigin, and keeps it until LoadData, the setter, a notification or Undo
        /// replaces it.
        /// </summary>
        private CoordinateSystemOrigin _fieldCoordinateSystemOrigin = CoordinateSystemOrigin.Center;
        /// <summary>
        /// Starts as an empty string, so the Name setter's _fieldName.Equals call has an instance
        /// to work on before any data has been loaded.
        /// </summary>
        private string _fieldName = "";
        private bool _fieldOmit;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private bool _fieldTransparent;
        /// <summary>
        /// Starts at 50, matching the DefaultValue attribute; the documented range is 0 to 100, and
        /// the value only matters while Transparent is true.
        /// </summary>
        private int _fieldTransparencyLevel = 50;
        /// <summary>
        /// Holds just the OID of the referenced placement list. It is readonly because LoadData,
        /// the setter and Undo change its OID through SetOID instead of replacing the coupler; the
        /// object itself is resolved on demand into _fieldPlacementList.
        /// </summary>
        private readonly Coupler _fieldPlacementListId = new Coupler();
        /// <summary>
        /// Resolved placement list, or null when none is referenced or it has not been resolved
        /// yet. LoadData always resets it to null after updating the coupler, so the next read or
        /// deep search resolves it again from the current OID.
        /// </summary>
        private PlacementList _fieldPlacementList;
        /// <summary>
        /// Owned fiducial list. Unlike the placement list and inkspot it has no coupler: LoadData
        /// builds or refreshes it from the nested data object, create notifications fill it and
        /// delete notifications clear it.
        /// </summary>
        private FiducialList _fieldFiducialList;
        /// <summary>
        /// Cached inkspot, filled on first read by the Inkspot getter from the session's sub-object
        /// cache or, failing that, from the service.
        /// </summary>
        private FiducialPlacement _fieldInkspot;
        /// <summary>
        /// OID of the inkspot. The getter uses it to search the sub-object cache, and the setter
        /// sets it to 0 when the inkspot is removed.
        /// </summary>
        private readonly Coupler _fieldInkspotId = new Coupler();

        /// <summary>
        /// Obsolete creation constructor without a session parameter. It does not chain to
        /// base(session), so it runs on whatever SessionInstance the base parameterless constructor
        /// leaves in place. It creates the record remotely from the supplied values and cannot
        /// attach a fiducial list or an inkspot.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPackageType(string strName, double? dOffsetX, double? dOffsetY, double? dAngle, Color? objColor, bool? bTransparent, int? nTransparencyLevel, ProxyBiz.Business.Objects.PlacementList objPlacementList, bool? bOmit)
        {
            // A scope object named after this constructor wraps all the work below; it is disposed
            // when the block ends, whether the body finishes or throws.
            using (new Log4NetRuntimeContextScope("GridPackageType"))
            {
                // The message is only produced when debug logging is on; it is a fixed text naming
                // the parameters, so argument values do not appear in it.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GridPackageType(strName,dOffsetX,dOffsetY,dAngle,objColor,bTransparent,nTransparencyLevel,objPlacementList==null?0:objPlacementList.OID,bOmit)");
                }
                // All remote work runs inside a TransactionScope on the session. Commit is reached
                // only if no exception leaves the retry loop; a rethrown error exits the using
                // block before Commit, and the scope is only disposed.
                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry counter handed by reference to ReliableChannelHelper.ForceCheckAlive
                    // and HandleCommunicationError, so both can advance it; the loop below stops
                    // once it reaches SessionInstance.MaxNumberOfRetryAttempts.
                    int count = 0;

                    // LockObject keeps this call from running at the same time as the other
                    // members of this class that take the same lock, including LoadData, which
                    // takes it again re-entrantly on this thread.
                    lock (LockObject)
                    {
                        // The loop ends in one of three ways: break after a successful call, a
                        // rethrown non-communication exception, or count reaching the limit, in
                        // which case no call has succeeded and nothing has been loaded.
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Three cases for the flags: alive, so the call is made; not alive but
                            // the session is initializing, so the call is still made; neither, so
                            // this pass only probes the connection and the real call waits for a
                            // later pass whose flags allow it.
                            try
                            {
                                // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // do not test connection after reconnecting
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                }
                                else
                                {
                                    // Fresh data object per attempt, holding only what the caller
                                    // supplied; every null argument leaves the corresponding
                                    // property at the data object's own starting value.
                                    ProxyData.Business.Objects.GridPackageType objNewData = new ProxyData.Business.Objects.GridPackageType();

                                    // A null name is not sent at all, so it behaves like omitting
                                    // the name, whereas an empty string is copied as given.
                                    if (strName != null)
                                    {
                                        objNewData.Name = strName;
                                    }
                                    if (dOffsetX.HasValue)
                                    {
                                        objNewData.OffsetX = dOffsetX.Value;
                                    }
                                    if (dOffsetY.HasValue)
                                    {
                                        objNewData.OffsetY = dOffsetY.Value;
                                    }
                                    if (dAngle.HasValue)
                                    {
                                        objNewData.Angle = dAngle.Value;
                                    }
                                    if (objColor.HasValue)
                                    {
                                        objNewData.Color = objColor.Value;
                                    }
                                    if (bTransparent.HasValue)
                                    {
                                        objNewData.Transparent = bTransparent.Value;
                                    }
                                    if (nTransparencyLevel.HasValue)
                                    {
                                        objNewData.TransparencyLevel = nTransparencyLevel.Value;
                                    }
                                    // Only the placement list's OID is placed in the data object,
                                    // through its _Long field; the proxy object itself does not
                                    // travel with the request.
                                    if (objPlacementList != null)
                                    {
                                        objNewData.PlacementList_Long = objPlacementList.OID_Long;
                                    }
                                    if (bOmit.HasValue)
                                    {
                                        objNewData.Omit = bOmit.Value;
                                    }
                                    // The service creates the record from the data object and
                                    // returns a data object, which LoadData copies into the
                                    // fields, remapping a temporary OID and registering the proxy
                                    // in the session caches. All of this happens under the lock,
                                    // so other locked calls on this object wait for it.
                                    LoadData(GetChannel().CreateWithInitialData(objNewData));
                                    // A completed call shows the connection works, so the liveness
                                    // flag is set and the next caller goes straight to its call
                                    // instead of probing.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException objCommunicationException)
                            {
                                // Communication and socket failures go to ReliableChannelHelper
                                // with the counter; unless the helper itself throws, control
                                // returns to the loop for another pass.
                                ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                            }
                            catch (SocketException objSocketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                // Any other exception is logged at error level and rethrown
                                // unchanged. That skips Commit and aborts the constructor, so the
                                // caller never receives the object.
                                Logger.DoLog("GridPackageType(string strName,double? dOffsetX,double? dOffsetY,double? dAngle,System.Drawing.Color? objColor,bool? bTransparent,int? nTransparencyLevel,ProxyBiz.PlacementList objPlacementList,bool? bOmit): Got exception!", Logger.LogLevel.Error, objException);
                                throw;
                            }
                        }
                    }
                    // Runs whenever the loop ends without an exception escaping it.
                    objTransactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructor of GridPackageType
        /// </summary>
        public GridPackageType(string strName, double? dOffsetX, double? dOffsetY, double? dAngle, Color? objColor, bool? bTransparent, int? nTransparencyLevel, ProxyBiz.Business.Objects.PlacementList objPlacementList, bool? bOmit, Session session)
            : this(strName, dOffsetX, dOffsetY, dAngle, objColor, bTransparent, nTransparencyLevel, objPlacementList, bOmit, null, null, session)
        {
        }

        /// <summary>
        /// Constructor of GridPackageType
        /// </summary>
        public GridPackageType(string strName, double? dOffsetX, double? dOffsetY, double? dAngle, Color? objColor, bool? bTransparent, int? nTransparencyLevel, ProxyBiz.Business.Objects.PlacementList objPlacementList, bool? bOmit, ProxyBiz.Business.Objects.FiducialList fiducialList, ProxyBiz.Business.Objects.FiducialPlacement objInkspot, Session session)
            : base(session)
        {
            // Main creation path: like the obsolete overload, but bound to the session given to
            // base(session) and able to attach a fiducial list and inkspot at creation. The
            // ten-argument overload chains here with both of those set to null.
            using (new Log4NetRuntimeContextScope("GridPackageType"))
            {
                if (Logger.IsDebugEnabled)
                {
                    // The debug text is the same as the obsolete overload's and does not mention
                    // the fiducial list, inkspot or session, so both creation paths log the same
                    // start line.
                    Logger.DoLog("Starting GridPackageType(strName,dOffsetX,dOffsetY,dAngle,objColor,bTransparent,nTransparencyLevel,objPlacementList==null?0:objPlacementList.OID,bOmit)");
                }
                // The scope belongs to the session passed in, so a process connected to several
                // sessions keeps each creation inside its own session's transaction.
                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    int count = 0;

                    lock (LockObject)
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // do not test connection after reconnecting
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                }
                                else
                                {
                                    // Rebuilt on every pass of the loop, so nothing set during a
                                    // failed pass is reused by the next one.
                                    ProxyData.Business.Objects.GridPackageType objNewData = new ProxyData.Business.Objects.GridPackageType();

                                    // The fiducial list is sent as a new nested data object
                                    // holding only its OID; any other fields of that nested object
                                    // keep their starting values.
                                    if (fiducialList != null)
                                    {
                                        objNewData.FiducialList = new ProxyData.Business.Objects.FiducialList
                                        {
                                            OID_Long = fiducialList.OID_Long
                                        };
                                    }
                                    // An inkspot is sent as two numbers: its own OID and the OID
                                    // of its server parent. Example: an inkspot with OID 12 under
                                    // a server parent with OID 40 sends 12 and 40; with no server
                                    // parent the null-conditional yields null, ?? turns it into 0,
                                    // and 12 and 0 are sent.
                                    if (objInkspot != null)
                                    {
                                        objNewData.Inkspot_Long = objInkspot.OID_Long;
                                        objNewData.Inkspot_ServerOID_Long = objInkspot.ServerParent?.OID_Long ?? 0;
                                    }

                                    // From here on the same rule as in the other creation
                                    // constructor: only supplied values overwrite the data
                                    // object's starting values.
                                    if (strName != null)
                                    {
                                        objNewData.Name = strName;
                                    }
                                    if (dOffsetX.HasValue)
                                    {
                                        objNewData.OffsetX = dOffsetX.Value;
                                    }
                                    if (dOffsetY.HasValue)
                                    {
                                        objNewData.OffsetY = dOffsetY.Value;
                                    }
                                    if (dAngle.HasValue)
                                    {
                                        objNewData.Angle = dAngle.Value;
                                    }
                                    if (objColor.HasValue)
                                    {
                                        objNewData.Color = objColor.Value;
                                    }
                                    if (bTransparent.HasValue)
                                    {
                                        objNewData.Transparent = bTransparent.Value;
                                    }
                                    if (nTransparencyLevel.HasValue)
                                    {
                                        objNewData.TransparencyLevel = nTransparencyLevel.Value;
                                    }
                                    if (objPlacementList != null)
                                    {
                                        // Only the OID is sent; the placement list coupler on this
                                        // side is filled afterwards by LoadData from the returned
                                        // data, not from this argument.
                                        objNewData.PlacementList_Long = objPlacementList.OID_Long;
                                    }
                                    if (bOmit.HasValue)
                                    {
                                        objNewData.Omit = bOmit.Value;
                                    }
                                    // LoadData runs before the liveness flag is set; if it throws,
                                    // the exception reaches the general catch below, is logged and
                                    // rethrown like any other failure.
                                    LoadData(GetChannel().CreateWithInitialData(objNewData));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException objCommunicationException)
                            {
                                // Same counting retry handling as in the other creation
                                // constructor.
                                ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                            }
                            catch (SocketException objSocketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                // The logged signature ends with the session parameter, which
                                // tells this overload's errors apart from the obsolete one's.
                                Logger.DoLog("GridPackageType(string strName,double? dOffsetX,double? dOffsetY,double? dAngle,System.Drawing.Color? objColor,bool? bTransparent,int? nTransparencyLevel,ProxyBiz.PlacementList objPlacementList,bool? bOmit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, objException);
                                throw;
                            }
                        }
                    }
                    // Commits the creation once the loop ends without an escaping exception.
                    objTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Called by the formatter after the whole object graph has been rebuilt. It takes its
        /// session from the static Session.InitializingSessionForDeserialization, re-registers
        /// resource objects in the static non-server cache under their OID, and then restores
        /// parent links. The session has to be set first because the cache registration reads
        /// _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Without a session, or for objects that are not resource objects, the cache step is
            // skipped, but parents are still restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Runs last, after session and cache are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Obsolete creation with no initial data: the service's Create returns a data object that
        /// is loaded as is. Unlike the creation constructors with values, this path opens no
        /// TransactionScope and so has no Commit.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPackageType()
        {
            using (new Log4NetRuntimeContextScope("GridPackageType()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GridPackageType()");
                }
                // Counter for the same bounded retry loop used by every remote call in this class.
                int count = 0;

                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // do not test connection after reconnecting
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            }
                            else
                            {
                                // Create takes no arguments; every value of the new record arrives
                                // in the returned data object.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException objCommunicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                        }
                        catch (SocketException objSocketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                        }
                        catch (Exception objException)
                        {
                            // Non-communication errors are logged and rethrown, so a failed
                            // creation never yields an object.
                            Logger.DoLog("GridPackageType(): Got exception!", Logger.LogLevel.Error, objException);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Session-aware creation without initial data: the same loop as the obsolete overload, but
        /// bound to the given session through base(session).
        /// </summary>
        public GridPackageType(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GridPackageType(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    // The debug text matches the obsolete overload's, while the scope name above
                    // tells the two apart.
                    Logger.DoLog("Starting GridPackageType()");
                }
                int count = 0;

                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // do not test connection after reconnecting
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            }
                            else
                            {
                                // Service-side creation followed by a full load of the reply into
                                // this instance.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException objCommunicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                        }
                        catch (SocketException objSocketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                        }
                        catch (Exception objException)
                        {
                            Logger.DoLog("GridPackageType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, objException);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a data object already received from the service, making no remote call: the parent
        /// is set, the data loaded, and the object registered in the parent's server-object
        /// sub-object cache. It passes true as the second SetParent argument, where the other
        /// wrapping constructors pass false.
        /// </summary>
        internal GridPackageType(ProxyData.Business.Objects.GridPackageType data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before loading, so LoadData and its completion hook already see
            // it.
            SetParent(parent, true, true);
            LoadData(data);

            // Registered last, after LoadData has fixed the final OID, possibly remapped through
            // MapOids, and set IsLoaded.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous wrapper, but also records in _aid which association of the parent
        /// this object fills; OnUpdatedAssociation later sends that value to the service as an int.
        /// </summary>
        internal GridPackageType(ProxyData.Business.Objects.GridPackageType data, IObject parent, ProxyArch.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a create notification, with no remote call. The base constructor
        /// receives the notification, the type is fixed, an embedded update is applied through
        /// ProcessUpdateNotification, and only then is the object marked loaded. With no embedded
        /// update the fields keep their starting values: empty name, Center origin and transparency
        /// level 50.
        /// </summary>
        internal GridPackageType(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // Set here because LoadData, which sets the type on the other paths, is not called on
            // this one.
            UpdateObjectType(ProxyArch.Types.ObjectType.GridPackageType);

            // The embedded update is optional; a notification without one is valid and simply
            // changes no field.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Set directly because LoadData, which normally sets it, is skipped here.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Placeholder under a parent for a given association, with no data and no remote call: the
        /// fields keep their starting values and the object counts as loaded at once.
        /// </summary>
        internal GridPackageType(IObject parent, ProxyArch.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyArch.Types.ObjectType.GridPackageType);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point when only the base data type is known. Data of any other type is ignored
        /// without error, and a null argument also does nothing, since the as-cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            ProxyData.Business.Objects.GridPackageType objtarget = data as ProxyData.Business.Objects.GridPackageType;
            if (objtarget != null)
            {
                LoadData(objtarget);
            }
        }
        /// <summary>
        /// Copies a data object into this proxy under LockObject. Order: skip loaded resource
        /// objects, remap a temporary OID, set the OID, load base data, register as newly created,
        /// copy primitives, point both couplers at their OIDs and drop the cached objects, refresh
        /// or rebuild the fiducial list, register resource objects statically, fix the type, run
        /// the completion hook, mark loaded.
        /// </summary>
        internal void LoadData(ProxyData.Business.Objects.GridPackageType data)
        {
            lock (LockObject)
            {
                // Resource objects load once: after the first complete load, Reload and creation
                // replies leave their fields unchanged. Any other object is overwritten on every
                // call.
                if (IsLoaded && IsResourceObject) return;

                // Logged on every load, before any OID remapping, so the value shown may be the
                // temporary negative OID.
                Logger.DoLog("Loading GridPackageType with OID: {0}", data.OID_Long);

                // Cleared during the copy so IsLoaded reads false until every field is filled; it
                // becomes true only at the very end, and an exception partway through leaves it
                // false.
                IsLoaded = false;

                // Trick to eliminate key-value-mismatches due to asynchronous creation notifications 
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    // Example: data arrives with OID -7 and MapOids maps -7 to 105; the data
                    // object itself is rewritten to 105 before SetOid, so this proxy and its cache
                    // entries use the service's OID. Positive OIDs, and negative ones with no
                    // mapping, pass through unchanged.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Set before the cache registration below, which keys this object by OID_Long.
                SetOid(data.OID_Long);

                // Base data is loaded after the OID is final, so base fields never pair with a
                // temporary OID that MapOids already resolves.
                base.LoadData(data);

                // Registered on every load, not only the first, under the OID just set.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);

                _fieldName = data.Name;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldAngle = data.Angle;
                _fieldColor = data.Color;
                _fieldTransparent = data.Transparent;
                _fieldTransparencyLevel = data.TransparencyLevel;
                _fieldOmit = data.Omit;
                // The origin arrives as an int and is cast without a check; C# allows any int in
                // an enum, so an undefined value is stored as is.
                _fieldCoordinateSystemOrigin = (CoordinateSystemOrigin)data.CoordinateSystemOrigin_Int;

                // The coupler takes the referenced OID and the cached object is dropped, so the
                // next PlacementList read, deep search or server-object search resolves the
                // current reference instead of keeping the one from before the reload.
                _fieldPlacementListId.SetOID(data.PlacementList_Long, SessionInstance);
                _fieldPlacementList = null;

                if (data.FiducialList != null)
                {
                    // The existing list is reloaded in place only when both its OID and its object
                    // type match the incoming data; callers holding that list keep a live
                    // instance. On any mismatch a proxy is fetched or created for the
                    // fiducial-list association.
                    if ((_fieldFiducialList != null) && (_fieldFiducialList.OID_Long == data.FiducialList.OID_Long) && (_fieldFiducialList.ObjectType == (ProxyArch.Types.ObjectType)data.FiducialList.ObjectType_Int))
                    {
                        _fieldFiducialList.LoadData(data.FiducialList);
                    }
                    else
                    {
                        // The final false argument is passed through to ObjectInstanceHelper as
                        // given; this object becomes the new list's parent.
                        _fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.FiducialList, FiducialList>(SessionInstance,data.FiducialList, this, ProxyArch.Types.AssociationId.GridPackageType_m_spFiducialList, false);
                    }
                }
                else
                {
                    // No list in the data clears the field, which also drops it from every Find
                    // and GetChild walk.
                    _fieldFiducialList = null;
                }

                // Treated like the placement list: only the OID is kept, and the cached inkspot is
                // dropped so the Inkspot getter fetches it again on demand.
                _fieldInkspotId.SetOID(data.Inkspot_Long, SessionInstance);
                _fieldInkspot = null;

                if (IsResourceObject)
                {
                    // Resource objects also go into the static non-server cache, the same
                    // registration OnDeserialization performs after a restore.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is fixed on every load, so data of a derived or mismatched object type
                // cannot change it.
                UpdateObjectType(ProxyArch.Types.ObjectType.GridPackageType);
                // The completion hook runs while IsLoaded is still false, so it sees the object as
                // loading.
                OnLoadDataComplete(data);
                // Only this line marks the load complete; together with the guard at the top it
                // makes a second load of a resource object a no-op.
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Fetches the current state by OID, parent id and server object id inside the usual retry
        /// loop and passes it to LoadData. No TransactionScope is used because nothing is changed
        /// on the service; for a loaded resource object the reply is fetched but LoadData discards
        /// it.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GridPackageType.Reload()");
                }
                int count = 0;

                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // do not test connection after reconnecting
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            }
                            else
                            {
                                // The same three ids identify this object in almost every remote
                                // call of the class.
                                ProxyData.Business.Objects.GridPackageType objnewdata = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // Loading goes through the same path as creation replies,
                                // including MapOids remapping and cache registration.
                                LoadData(objnewdata);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException objCommunicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                        }
                        catch (SocketException objSocketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                        }
                        catch (Exception objException)
                        {
                            Logger.DoLog("GridPackageType.Reload(): Got exception!", Logger.LogLevel.Error, objException);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Name of the package type<br/>
        /// Type: auto; Mutable: True; Size: 50.
        /// </summary>
        [RangeValue(50)]
        [DefaultValue("")]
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
                // Pattern shared by the model property setters: skip when unchanged, send the
                // value, record the previous value, store the new one. The record is written only
                // after the service accepted the value, and before the assignment, while the field
                // still holds the old value that Undo will restore.
                using (new Log4NetRuntimeContextScope("set_string Name"))
                {
                    // return if value hasn't changed
                    if (_fieldName.Equals(value)) return;
                    // An error rethrown from the loop leaves this block before Commit, so the
                    // transaction is only disposed.
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Name is sent as given; the RangeValue attribute above is
                                        // metadata, and this setter applies no length check of its
                                        // own.
                                        GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldName, ProxyArch.Types.PropertyId.GridPackageType_Name, this);
                                        // The field changes last, so a failed send leaves the
                                        // cached name as it was.
                                        _fieldName = value;

                                        // Marks the connection as working for the next caller's
                                        // flag check.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:string Name: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Offset of the placement list in X direction<br/>
        /// Type: double; Mutable: True; Range: (-9999..9999).
        /// </summary>
        [RangeValue(-9999, 9999)]
        [DefaultValue(0)]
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
                // double.Equals treats 0.0 and -0.0 as equal and NaN as equal to NaN, so setting
                // -0.0 over 0.0, or a second NaN, returns before any remote call.
                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    // return if value hasn't changed
                    if (_fieldOffsetX.Equals(value)) return;
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The attribute bounds of -9999 to 9999 are metadata; this
                                        // setter does not compare the value against them.
                                        GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldOffsetX, ProxyArch.Types.PropertyId.GridPackageType_OffsetX, this);
                                        // Stored only after the call and the rollback record, the
                                        // same order as every model setter.
                                        _fieldOffsetX = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double OffsetX: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Offset of the placement list in Y direction<br/>
        /// Type: double; Mutable: True; Range: (-9999..9999).
        /// </summary>
        [RangeValue(-9999, 9999)]
        [DefaultValue(0)]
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
                // Mirrors OffsetX but uses its own property id, so Undo and update notifications
                // can tell the two offsets apart.
                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    // return if value hasn't changed
                    if (_fieldOffsetY.Equals(value)) return;
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Sent with the standard id triple; the service sees only
                                        // this value, not OffsetX.
                                        GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldOffsetY, ProxyArch.Types.PropertyId.GridPackageType_OffsetY, this);
                                        _fieldOffsetY = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double OffsetY: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The angle of the placementlist in radians.<br/>
        /// Type: double; Mutable: True; Range: Unrestricted.
        /// </summary>
        [DefaultValue(0)]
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
                // Angle is kept locally in radians; changing it here does not change what
                // AngleDegrees returns locally, because that property always asks the service.
                using (new Log4NetRuntimeContextScope("set_double Angle"))
                {
                    // return if value hasn't changed
                    if (_fieldAngle.Equals(value)) return;
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The recorded rollback value is the previous radian
                                        // value, which Undo unboxes as a double.
                                        GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldAngle, ProxyArch.Types.PropertyId.GridPackageType_Angle, this);
                                        _fieldAngle = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double Angle: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.<br/>
        /// Type: auto; Mutable: True; Range: Inapplicable.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [DefaultValue(null)]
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
                // System.Drawing.Color.Equals compares the colour's name and known-colour state as
                // well as its ARGB value, so Color.Red and Color.FromArgb(255, 255, 0, 0) are
                // unequal and switching between them still makes a remote call.
                using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    // return if value hasn't changed
                    if (_fieldColor.Equals(value)) return;
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The Color struct is recorded as is; Undo later unboxes
                                        // it back to Color.
                                        GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldColor, ProxyArch.Types.PropertyId.GridPackageType_Color, this);
                                        _fieldColor = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Defines if the package type is shown transparent.<br/>
        /// Type: bool; Mutable: True; Range: Inapplicable.
        /// </summary>
        [DefaultValue(false)]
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
                // Example: a change from true to false sends false, records true for rollback and
                // then stores false; setting false again returns at the equality check.
                using (new Log4NetRuntimeContextScope("set_bool Transparent"))
                {
                    // return if value hasn't changed
                    if (_fieldTransparent.Equals(value)) return;
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Sent regardless of the current TransparencyLevel; the
                                        // two properties are set independently.
                                        GetChannel().set_Transparent_Long(OID_Long, ParentId_Long,ServerObjectId, value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldTransparent, ProxyArch.Types.PropertyId.GridPackageType_Transparent, this);
                                        _fieldTransparent = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:bool Transparent: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The level of transparency. Is evaluated if Transparent property is set to true.<br/>
        /// Type: int; Mutable: True; Range: (0..100).
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(50)]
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
                // Per the documentation the level only counts while Transparent is true, but this
                // setter sends it whatever Transparent holds; the documented range is 0 to 100.
                using (new Log4NetRuntimeContextScope("set_int TransparencyLevel"))
                {
                    // return if value hasn't changed
                    if (_fieldTransparencyLevel.Equals(value)) return;
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The int is recorded boxed, and Undo unboxes it as an
                                        // int.
                                        GetChannel().set_TransparencyLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldTransparencyLevel, ProxyArch.Types.PropertyId.GridPackageType_TransparencyLevel, this);
                                        _fieldTransparencyLevel = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A Placement list contains all the necessary component placement data to place components on a package.<br/>
        /// Type: object; Mutable: True; Range: Inapplicable.
        /// </summary>
        [Documentation("A Placement list contains all the necessary component placement data to place components on a package.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public ProxyBiz.Business.Objects.PlacementList PlacementList
        {
            get
            {
                // Resolves on demand: with nothing cached and a loaded coupler,
                // ObjectInstanceHelper returns or creates the server object for the coupler's OID
                // and the result is kept. With no cached object and a coupler that is not loaded,
                // null is returned without any service call.
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.PlacementList PlacementList"))
                {
                    try
                    {
                        // create server object with property coupler
                        if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                        {
                            // No lock and no retry loop here; a failure during resolution is
                            // logged and rethrown.
                            _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                        }
                        // The cached object stays until LoadData, the setter, an update
                        // notification or Undo replaces it.
                        return _fieldPlacementList;
                    }
                    catch (Exception objException)
                    {
                        Logger.DoLog("GridPackageType:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, objException);
                        throw;
                    }
                }
            }
            set
            {
                // The early return covers two cases: the same object is already cached, or no
                // reference is held and null is being set. A value whose OID sits in the coupler
                // but has not been resolved yet is still sent, since the first test needs a cached
                // object.
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.PlacementList PlacementList"))
                {
                    // return if object hasn't changed or null-values are not necessary
                    if (((_fieldPlacementList != null) && (_fieldPlacementList.Equals(value))) || ((!_fieldPlacementListId.IsLoaded) && (value == null))) return;
                    // Runs before the transaction opens, so a value rejected here sends nothing to
                    // the service.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            // A non-null value goes through the Ref method as its
                                            // OID only, and the coupler takes the same OID at once
                                            // so the stored OID and the cached object agree.
                                            GetChannel().set_PlacementListRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            // The coupler changes before the rollback record is
                                            // written, but the record stores the previous object,
                                            // not the previous OID; Undo rebuilds the coupler from
                                            // that object.
                                            _fieldPlacementListId.SetOID(value.OID_Long, SessionInstance);
                                            // add restorepoint if successful
                                            RollbackManager.Set(_fieldPlacementList, ProxyArch.Types.PropertyId.GridPackageType_PlacementListRef, this);
                                            _fieldPlacementList = value;
                                        }
                                        else
                                        {
                                            // Clearing uses a different remote method, which
                                            // receives null, and the coupler is set to OID 0.
                                            GetChannel().set_PlacementList_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            _fieldPlacementListId.SetOID(0, SessionInstance);
                                            // add restorepoint if successful
                                            RollbackManager.Set(_fieldPlacementList, ProxyArch.Types.PropertyId.GridPackageType_PlacementListRef, this);
                                            _fieldPlacementList = null;
                                        }


                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Omits a package type. All packages of this type will not be placed.<br/>
        /// Type: bool; Mutable: True; Range: Inapplicable.
        /// </summary>
        [DefaultValue(false)]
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
                // Same skip, send, record and store order as the other primitive setters; Undo
                // restores the recorded bool.
                using (new Log4NetRuntimeContextScope("set_bool Omit"))
                {
                    // return if value hasn't changed
                    if (_fieldOmit.Equals(value)) return;
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Sent with the standard id triple, like the other
                                        // primitive setters.
                                        GetChannel().set_Omit_Long(OID_Long, ParentId_Long,ServerObjectId, value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldOmit, ProxyArch.Types.PropertyId.GridPackageType_Omit, this);
                                        _fieldOmit = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:bool Omit: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Container for defining fiducials on a package type.<br/>
        /// Type: object; Mutable: True.
        /// </summary>
        [Documentation("Container for defining fiducials on a package type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public FiducialList FiducialList
        {
            // Read-only and not loaded on demand: the list is owned and replaced only by LoadData
            // and by create, delete and update notifications.
            get
            {
                return _fieldFiducialList;
            }
        }

        /// <summary>
        /// Defines the inkspot of the grid package type. Null in case no inkspot is assigned<br/>
        /// Type: object; Mutable: True; Range: Inapplicable.
        /// </summary>
        [Documentation("Defines the inkspot of the grid package type. Null in case no inkspot is assigned")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public FiducialPlacement Inkspot
        {
            get
            {
                // Lookup in three steps inside the retry loop: return the cached object, otherwise
                // search the session's sub-object cache by the coupler OID, otherwise ask the
                // service. A null reply leaves the field null, so a grid package type without an
                // inkspot makes a service call on every read.
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialPlacement Inkspot"))
                {
                    int count = 0;

                    lock (LockObject)
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // do not test connection after reconnecting
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                }
                                else
                                {
                                    // don't refresh if we have a value
                                    if (_fieldInkspot != null)
                                    {
                                        // break leaves the loop with the cached value; the return
                                        // after the loop is the single exit for every path.
                                        break;
                                    }

                                    // search for a value in subobject cache
                                    if (_fieldInkspotId.IsLoaded)
                                    {
                                        // A cache hit skips the service entirely; a miss leaves
                                        // the field null and falls through to the service call.
                                        _fieldInkspot = SessionInstance.ObjectCache.GetSubObject<FiducialPlacement>(_fieldInkspotId.OID, false);
                                    }

                                    // get a value from server if nothing found in subobject cache
                                    if (_fieldInkspotId.IsEmpty || _fieldInkspot == null)
                                    {
                                        ProxyData.Business.Objects.FiducialPlacement objData;
                                        // The liveness flag is set as soon as this call returns,
                                        // before the reply is examined.
                                        objData = GetChannel().get_InkspotNi_Long(OID_Long,ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // 3.user-defined type
                                        if (objData != null)
                                        {
                                            // Coupler first, then the proxy, created or reused as
                                            // a non-server reference under ServerParentNamed with
                                            // this object as parent, so the next read finds it
                                            // cached.
                                            _fieldInkspotId.SetOID(objData.OID_Long, SessionInstance);
                                            _fieldInkspot = ObjectInstanceHelper.GetOrCreateNonserverReference<ProxyData.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance,objData, this, ServerParentNamed);
                                        }
                                    }
                                    break;
                                }
                            }
                            catch (CommunicationException objCommunicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                            }
                            catch (SocketException objSocketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog("GridPackageType:ProxyBiz.FiducialPlacement Inkspot: Got exception!", Logger.LogLevel.Error, objException);
                                throw;
                            }
                        }
                    }

                    // After the loop runs out of attempts this returns whatever is cached, which
                    // may be null.
                    return _fieldInkspot;
                }
            }
            set
            {
                // Early return and session check work as in the PlacementList setter.
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialPlacement Inkspot"))
                {
                    // return if object hasn't changed or null-values are not necessary
                    if (((_fieldInkspot != null) && (_fieldInkspot.Equals(value))) || ((!_fieldInkspotId.IsLoaded) && (value == null))) return;
                    // A value from another session is rejected here, before any transaction or
                    // remote call.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            if ((OID_Long < 0) && (ServerObjectId == 0))
                                            // Sadly we have a special case, here: Connecting a non-server ref object (this) to a server object (value)
                                            // The server object referenced must send us the changes and actions on that object,
                                            // so its OID must be saved to ServerId
                                            {
                                                // Example: this object still has a temporary OID of
                                                // -3 and a ServerObjectId of 0, and the inkspot has
                                                // a ServerObjectId of 50; the call then carries 50
                                                // where the other branch would carry 0.
                                                GetChannel().set_InkspotRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
                                            }
                                            else
                                            {
                                                // now ask the server object to connect this to value
                                                GetChannel().set_InkspotRef_Long(OID_Long, ParentId_Long,ServerObjectId, value.OID_Long);
                                            }
                                            // Coupler, rollback record and cached field change
                                            // only after the remote call has succeeded.
                                            _fieldInkspotId.SetOID(value.OID_Long, SessionInstance);
                                            // add restorepoint if successful
                                            RollbackManager.Set(_fieldInkspot, ProxyArch.Types.PropertyId.GridPackageType_Inkspot, this);
                                            _fieldInkspot = value;
                                        }
                                        else
                                        {
                                            // Removal: the service is told null, the coupler goes
                                            // to 0, the rollback record keeps the old inkspot, and
                                            // that inkspot is taken out of the named server
                                            // parent's sub-objects before the field is cleared,
                                            // because RemoveSubObject needs the reference.
                                            GetChannel().set_Inkspot_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            _fieldInkspotId.SetOID(0, SessionInstance);
                                            // add restorepoint if successful
                                            RollbackManager.Set(_fieldInkspot, ProxyArch.Types.PropertyId.GridPackageType_Inkspot, this);
                                            // Skipped when there is no named server parent; the
                                            // field is cleared either way.
                                            ServerParentNamed?.RemoveSubObject(_fieldInkspot);
                                            _fieldInkspot = null;
                                        }


                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:ProxyBiz.FiducialPlacement Inkspot: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Defines the origin of the coordinate system.<br/>
        /// Type: auto; Mutable: True; Range: Inapplicable.
        /// </summary>
        [DefaultValue(CoordinateSystemOrigin.Center)]
        [Documentation("Defines the origin of the coordinate system.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public CoordinateSystemOrigin CoordinateSystemOrigin
        {
            get
            {
                return _fieldCoordinateSystemOrigin;
            }
            set
            {
                // The enum travels to the service as its int value and returns the same way
                // through LoadData's cast.
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.CoordinateSystemOrigin CoordinateSystemOrigin"))
                {
                    // return if value hasn't changed
                    if (_fieldCoordinateSystemOrigin.Equals(value)) return;
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The int cast matches the _Int suffix of the remote
                                        // method; no range check is done on either side of the
                                        // call here.
                                        GetChannel().set_CoordinateSystemOrigin_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // add restorepoint if successful
                                        RollbackManager.Set(_fieldCoordinateSystemOrigin, ProxyArch.Types.PropertyId.GridPackageType_CoordinateSystemOrigin, this);
                                        _fieldCoordinateSystemOrigin = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:ProxyBizTypes.CoordinateSystemOrigin CoordinateSystemOrigin: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Type: auto; Mutable: True; Range: Unrestricted.
        /// </summary>
        [Model(false)]
        public char RefDesignator
        {
            get
            {
                // Not part of the model and not cached: each read is a service call, and with no
                // session the getter returns '\0' without calling. The setter has no change check
                // and writes no rollback record, and this class's Undo switch has no case for it.
                using (new Log4NetRuntimeContextScope("get_Char RefDesignator"))
                {
                    char result = '\0';
                    int count = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // result stays '\0' if the loop ends without a successful
                                        // call.
                                        result = GetChannel().get_RefDesignator_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:Char RefDesignator: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            set
            {
                // Every assignment makes a remote call, even one that repeats the current value,
                // and no local field changes.
                using (new Log4NetRuntimeContextScope("set_Char RefDesignator"))
                {
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // No rollback record is written here, unlike the model
                                        // setters.
                                        GetChannel().set_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:Char RefDesignator: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Type: auto; Mutable: True; Range: Unrestricted.
        /// </summary>
        [Model(false)]
        public string RefDesignatorCharAsString
        {
            get
            {
                // Same pattern as RefDesignator, returning null when there is no session or no
                // successful call; the character and string forms are separate remote properties
                // with their own getters and setters.
                using (new Log4NetRuntimeContextScope("get_string RefDesignatorCharAsString"))
                {
                    string result = null;
                    int count = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The string is returned exactly as the service sends it,
                                        // with no local conversion from the char form.
                                        result = GetChannel().get_RefDesignatorCharAsString_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:string RefDesignatorCharAsString: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            set
            {
                // Each assignment goes to the service unconditionally; nothing is cached or
                // recorded for rollback.
                using (new Log4NetRuntimeContextScope("set_string RefDesignatorCharAsString"))
                {
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        GetChannel().set_RefDesignatorCharAsString_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:string RefDesignatorCharAsString: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// The angle of the placementlist in degrees.<br/>
        /// Type: double; Mutable: True; Range: Unrestricted.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The angle of the placementlist in degrees.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double AngleDegrees
        {
            get
            {
                // Read from the service on every call and independent of the cached radian Angle;
                // with no session the getter returns 0 without calling.
                using (new Log4NetRuntimeContextScope("get_double AngleDegrees"))
                {
                    double result = 0;
                    int count = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // No local conversion from Angle takes place; the degree
                                        // value is whatever the service returns.
                                        result = GetChannel().get_AngleDegrees_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double AngleDegrees: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            set
            {
                // No change check here: setting the current value still makes a remote call.
                using (new Log4NetRuntimeContextScope("set_double AngleDegrees"))
                {
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // _fieldAngle is not changed here; the cached Angle
                                        // reflects this write only after LoadData, an Angle update
                                        // notification, the Angle setter or Undo.
                                        GetChannel().set_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double AngleDegrees: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Defines the FiducialType of the inkspot of the GridPackageType. Null in case no inkspot is assigned<br/>
        /// Type: object; Mutable: True; Range: Inapplicable.
        /// </summary>
        [Documentation("Defines the FiducialType of the inkspot of the GridPackageType. Null in case no inkspot is assigned")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(false)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public FiducialType InkspotFiducialType
        {
            get
            {
                // Always asks the service, with no cache: a null reply returns null, otherwise
                // ObjectInstanceHelper returns or creates the server-object proxy for the data.
                // There is no null-session check in this getter, unlike the other uncached
                // getters.
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialType InkspotFiducialType"))
                {
                    FiducialType result = null;
                    int count = 0;

                    lock (LockObject)
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // do not test connection after reconnecting
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                }
                                else
                                {
                                    // Fetched with the standard id triple on every read.
                                    ProxyData.Business.Objects.FiducialType data = GetChannel().get_InkspotFiducialTypeNi_Long(OID_Long,ParentId_Long, ServerObjectId);
                                    // 3.user-defined type

                                    if (data != null)
                                    {
                                        // Resolved as a server object, unlike the inkspot itself,
                                        // which is created as a non-server reference.
                                        result = ObjectInstanceHelper.GetOrCreateServer<ProxyData.Business.Objects.FiducialType,FiducialType>(SessionInstance,data);
                                    }


                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException objCommunicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                            }
                            catch (SocketException objSocketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog("GridPackageType:ProxyBiz.FiducialType InkspotFiducialType: Got exception!", Logger.LogLevel.Error, objException);
                                throw;
                            }
                        }
                    }
                    return result;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialType InkspotFiducialType"))
                {
                    // Reads the current value through the getter, itself a remote call, before
                    // comparing; so each assignment makes at least that call even when it returns
                    // early.
                    FiducialType oldValue = InkspotFiducialType;
                    // Returns early when old and new are equal or both null; no rollback record is
                    // written and no local state changes after the remote call.
                    if (((oldValue != null) && (oldValue.Equals(value))) || ((oldValue == null) && (value == null))) return;
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            // A non-null value is sent through the Ref method as
                                            // its OID only.
                                            GetChannel().set_InkspotFiducialTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        }
                                        else
                                        {
                                            // Clearing uses the non-Ref method with null, the same
                                            // split as in the PlacementList and Inkspot setters.
                                            GetChannel().set_InkspotFiducialType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        }


                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:ProxyBiz.FiducialType InkspotFiducialType: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Specify the fiducial offset X of the Inkspot on this GridPackageType<br/>
        /// Type: double; Mutable: True; Range: Unrestricted.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Specify the fiducial offset X of the Inkspot on this GridPackageType")]
        [Model(false)]
        public double InkspotOffsetX
        {
            get
            {
                // Not cached; returns 0 when there is no session or no successful call, so 0 can
                // mean either a real zero offset or no answer.
                using (new Log4NetRuntimeContextScope("get_double InkspotOffsetX"))
                {
                    double result = 0;
                    int count = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Fetched with the standard id triple; nothing is stored
                                        // locally.
                                        result = GetChannel().get_InkspotOffsetX_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double InkspotOffsetX: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            set
            {
                // No change check and no rollback record: each assignment is one remote call.
                using (new Log4NetRuntimeContextScope("set_double InkspotOffsetX"))
                {
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        GetChannel().set_InkspotOffsetX_Long(OID_Long,ParentId_Long,ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double InkspotOffsetX: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Specify the fiducial offset Y of the Inkspot on this GridPackageType<br/>
        /// Type: double; Mutable: True; Range: Unrestricted.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Specify the fiducial offset Y of the Inkspot on this GridPackageType")]
        [Model(false)]
        public double InkspotOffsetY
        {
            get
            {
                // Same behaviour as InkspotOffsetX for the Y direction, including 0 as the result
                // when no call succeeds.
                using (new Log4NetRuntimeContextScope("get_double InkspotOffsetY"))
                {
                    double result = 0;
                    int count = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        result = GetChannel().get_InkspotOffsetY_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double InkspotOffsetY: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            set
            {
                // Each assignment goes straight to the service with no local state change.
                using (new Log4NetRuntimeContextScope("set_double InkspotOffsetY"))
                {
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        GetChannel().set_InkspotOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:double InkspotOffsetY: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.<br/>
        /// Type: bool; Mutable: True; Range: Inapplicable.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool InkspotOmit
        {
            get
            {
                // Returns false when there is no session or no successful call, which cannot be
                // told apart from a real false.
                using (new Log4NetRuntimeContextScope("get_bool InkspotOmit"))
                {
                    bool result = false;
                    int count = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        result = GetChannel().get_InkspotOmit_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:bool InkspotOmit: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            set
            {
                // Each assignment makes a remote call, with no change check and no rollback
                // record.
                using (new Log4NetRuntimeContextScope("set_bool InkspotOmit"))
                {
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int count = 0;

                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // do not test connection after reconnecting
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        GetChannel().set_InkspotOmit_Long(OID_Long,ParentId_Long,ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                                }
                                catch (SocketException objSocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                                }
                                catch (Exception objException)
                                {
                                    Logger.DoLog("GridPackageType:bool InkspotOmit: Got exception!", Logger.LogLevel.Error, objException);
                                    throw;
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        protected override void OnUpdatedAssociation()
        {
            // Tells the service that the association recorded in _aid changed, sending _aid as an
            // int. ServerObjectId is sent in both the first and third position, and there is no
            // TransactionScope because no local field changes.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GridPackageType.OnUpdatedAssociation()");
                }
                int count = 0;

                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // LockObject and IsInitializing check is needed to prevent interferences with reconnecting SPI_Proxy
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // do not test connection after reconnecting
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            }
                            else
                            {
                                // For objects built without an association id, _aid keeps whatever
                                // value it started with.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long,ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException objCommunicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, objCommunicationException, SessionInstance);
                        }
                        catch (SocketException objSocketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, objSocketException, SessionInstance);
                        }
                        catch (Exception objException)
                        {
                            Logger.DoLog("GridPackageType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, objException);
                            throw;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Resolved from SessionManager by interface name and session on every call and never
        /// stored, so each pass of a retry loop asks for the channel again instead of reusing one
        /// from an earlier failed pass.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPackageType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPackageType>("IGridPackageType", SessionInstance);
        }

        /// <summary>
        /// Returns the typed channel as object, so IProxy callers reach the same service interface
        /// this class uses.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Only the fiducial-list association is handled here; every other association goes to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == (int)ProxyArch.Types.AssociationId.GridPackageType_m_spFiducialList)
            {
                // A list is created only when none is held or the held one has OID 0; a
                // notification for a list already populated is ignored.
                if ((_fieldFiducialList == null) || (_fieldFiducialList.OID_Long == 0))
                {
                    _fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance,notificationCreate, this);
                }
            }

            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        /// <summary>
        /// Returns true when the deleted OID is this object's fiducial list, after removing it from
        /// the named server parent and clearing the field; any other OID, including the inkspot's,
        /// is passed to the custom hook, whose answer is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if ((_fieldFiducialList != null) && ((_fieldFiducialList).OID_Long == nDeleteSubObjectOid))
            {
                // Removal from the named server parent comes first, while the field still holds
                // the reference.
                ServerParentNamed?.RemoveSubObject(_fieldFiducialList);
                _fieldFiducialList = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies each packet in order: the property id picks the field, and SetVersionAndUpdate
        /// receives the packet version with the new value. References go through
        /// SetVersionAndUpdateReference with the coupler and the raw long OID. Unknown ids reach
        /// the custom hook, so one notification can mix standard and custom properties.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version is read once per packet and passed to the versioned helpers; the
                // Color case does not use it.
                int ver = packet.Version;

                switch ((ProxyArch.Types.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyArch.Types.PropertyId.GridPackageType_Name:
                        // NewValue is cast to the field's type; a packet carrying another type
                        // fails with InvalidCastException, which is not caught here.
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_Name, ver, ref _fieldName, (string)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_OffsetX:
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_OffsetX, ver, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_OffsetY:
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_OffsetY, ver, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_Angle:
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_Angle, ver, ref _fieldAngle, (double)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_Color:
                        // Color is the only case that bypasses the versioned helper: it is
                        // assigned from packet.ColorValue rather than NewValue, and the version is
                        // not used.
                        _fieldColor = packet.ColorValue;
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_Transparent:
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_Transparent, ver, ref _fieldTransparent, (bool)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_TransparencyLevel:
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_TransparencyLevel, ver, ref _fieldTransparencyLevel, (int)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_PlacementListRef:
                        // NewValue must be a boxed long here; unboxing a boxed int to long throws
                        // InvalidCastException in C#.
                        SetVersionAndUpdateReference(ProxyArch.Types.PropertyId.GridPackageType_PlacementListRef, ver, ref _fieldPlacementList, _fieldPlacementListId, (long)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_Omit:
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_Omit, ver, ref _fieldOmit, (bool)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_FiducialList:
                        // The fiducial list arrives as a proxy object, not as an OID, unlike the
                        // two reference properties.
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_FiducialList, ver, ref _fieldFiducialList, (FiducialList)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_Inkspot:
                        SetVersionAndUpdateReference(ProxyArch.Types.PropertyId.GridPackageType_Inkspot, ver, ref _fieldInkspot, _fieldInkspotId, (long)packet.NewValue);
                        break;
                    case ProxyArch.Types.PropertyId.GridPackageType_CoordinateSystemOrigin:
                        SetVersionAndUpdate(ProxyArch.Types.PropertyId.GridPackageType_CoordinateSystemOrigin, ver, ref _fieldCoordinateSystemOrigin, (CoordinateSystemOrigin)packet.NewValue);
                        break;
                    default:
                        // Packets for unknown ids, including any custom ones, are handled one at a
                        // time in their original order.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        /// <summary>
        /// Widens the int to long and forwards; the conversion cannot lose a value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
        /// an exception is thrown; objReturn is then still null, so "did not find" is logged after
        /// the error.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objReturn = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                objReturn = InternalFindObject(nOid);
            }
            catch (Exception objException)
            {
                Logger.DoLog("GridPackageType.FindObject(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                // Runs after both success and failure, before the method returns or the exception
                // propagates.
                if (objReturn != null)
                {
                    Logger.DoLog("GridPackageType[{2}].FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GridPackageType[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objReturn;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same logging wrapper as FindObject, around the deep search and inside a named scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objReturn = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GridPackageType[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    objReturn = InternalFindObjectDeep(nOid);
                }
                catch (Exception objException)
                {
                    Logger.DoLog("GridPackageType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, objException);
                    throw;
                }
                finally
                {
                    if (objReturn != null)
                    {
                        Logger.DoLog("GridPackageType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("GridPackageType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return objReturn;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null dictionary before any logging; otherwise
        /// delegates and logs the dictionary's size afterwards, a count that includes any entries
        /// the caller added before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before the scope's logging and before the recursion, which would
                // otherwise fail deeper inside.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                else
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting GridPackageType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                    }

                    try
                    {
                        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                    catch (Exception objException)
                    {
                        Logger.DoLog("GridPackageType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, objException);
                        throw;
                    }
                    finally
                    {
                        // Logged in finally, so the count also appears after a failure, showing
                        // how far the walk got.
                        Logger.DoLog("GridPackageType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Null check, then delegation; this wrapper opens no scope and logs only errors.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            else
            {
                try
                {
                    InternalGetChildSubObjects(childObjects);
                }
                catch (Exception objException)
                {
                    Logger.DoLog("GridPackageType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, objException);
                    throw;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject; as in FindObject, an exception still
        /// produces a "did not find" line from finally.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objReturn = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageType[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                objReturn = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception objException)
            {
                Logger.DoLog("GridPackageType.FindServerObject(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                if (objReturn != null)
                {
                    Logger.DoLog("GridPackageType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GridPackageType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objReturn;
        }

        /// <summary>
        /// Widens the int to long and forwards to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; when an exception is thrown, the
        /// finally block logs false before the rethrow leaves the method.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool blnReturn = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GridPackageType[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    blnReturn = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception objException)
                {
                    Logger.DoLog("GridPackageType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, objException);
                    throw;
                }
                finally
                {
                    // The result is logged at the level DoLog uses by default, on every call.
                    Logger.DoLog("GridPackageType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blnReturn, OID_Long);
                }

                return blnReturn;
            }
        }

        /// <summary>
        /// Reverts one property locally, with no service call: the first entry of the operation
        /// supplies the property id and the value recorded by RollbackManager.Set, which is cast
        /// back to the field's type and stored.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used.
            UndoProperty property = operation[0];
            ProxyArch.Types.PropertyId myPropertyId = property.Id;

            //value before undo operation
            object oldValue = property.Value;

            switch (myPropertyId)
            {
                case ProxyArch.Types.PropertyId.GridPackageType_Name:
                    // The log line shows the current value and the value about to be restored.
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldName
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    string oldValuestring = _fieldName;
                    // The cast matches the string the Name setter recorded; a recorded null name
                    // restores null.
                    _fieldName = (string)oldValue;
                    oldValue = oldValuestring;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldOffsetX
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValueOffsetX = _fieldOffsetX;
                    // Unboxing needs a boxed double, which the OffsetX setter supplies when it
                    // records the old value.
                    _fieldOffsetX = (double)oldValue;
                    oldValue = oldValueOffsetX;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldOffsetY
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValueOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)oldValue;
                    oldValue = oldValueOffsetY;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_Angle:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldAngle
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValueAngle = _fieldAngle;
                    _fieldAngle = (double)oldValue;
                    oldValue = oldValueAngle;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_Color:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldColor
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValueColor = _fieldColor;
                    // The recorded value is the boxed Color struct, so the restore keeps name and
                    // known-colour state as well as ARGB.
                    _fieldColor = (Color)oldValue;
                    oldValue = oldValueColor;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_Transparent:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldTransparent
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValueTransparent = _fieldTransparent;
                    // Unboxed as bool, matching what the Transparent setter recorded.
                    _fieldTransparent = (bool)oldValue;
                    oldValue = oldValueTransparent;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_TransparencyLevel:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldTransparencyLevel
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValueTransparencyLevel = _fieldTransparencyLevel;
                    // Unboxed as int, matching the boxed value the TransparencyLevel setter
                    // recorded.
                    _fieldTransparencyLevel = (int)oldValue;
                    oldValue = oldValueTransparencyLevel;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_PlacementListRef:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldPlacementList
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    // The reference case also resyncs the coupler: a restored list sets the OID to
                    // its OID_Long and a restored null sets 0, so later resolution and
                    // server-object searches follow the restored value.
                    PlacementList oldValuePlacementList = _fieldPlacementList;
                    _fieldPlacementList = (PlacementList)oldValue;
                    if (_fieldPlacementList != null)
                    {
                        _fieldPlacementListId.SetOID(_fieldPlacementList.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldPlacementListId.SetOID(0L, SessionInstance);
                    }
                    oldValue = oldValuePlacementList;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_Omit:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldOmit
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValueOmit = _fieldOmit;
                    _fieldOmit = (bool)oldValue;
                    oldValue = oldValueOmit;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_Inkspot:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldInkspot
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");
                    // The current inkspot is detached from the sub-object cache and its parent
                    // cleared, unless it is the very object being restored, which would otherwise
                    // be detached and then attached again.
                    if ((_fieldInkspot != null) && (!ReferenceEquals(_fieldInkspot, (FiducialPlacement)oldValue)))
                    {
                        _fieldInkspot.RemoveFromSubObjectCacheAndSetParentNull();

                    }
                    FiducialPlacement oldValueInkspot = _fieldInkspot;
                    // The cast accepts null, which restores the state with no inkspot.
                    _fieldInkspot = (FiducialPlacement)oldValue;
                    // Add the object in the new value
                    if (_fieldInkspot != null)
                    {
                        // Add the new object to the session
                        _fieldInkspot.SetParent(this, false, true);
                        // The restored inkspot is re-parented to this object and registered again
                        // in the sub-object cache, the reverse of the detach above.
                        _fieldInkspot.AddToServerObjectSubObjectCache(this);
                    }
                    oldValue = oldValueInkspot;
                    break;
                case ProxyArch.Types.PropertyId.GridPackageType_CoordinateSystemOrigin:
                    Logger.DoLog("Object [" + ObjectTypeName
                                 + "] OID [" + OID_Long
                                 + "] PropertyId [" + myPropertyId
                                 + "] Value ] [" + _fieldCoordinateSystemOrigin
                                 + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValueCoordinateSystemOrigin = _fieldCoordinateSystemOrigin;
                    // The recorded value is unboxed to the enum, matching what the
                    // CoordinateSystemOrigin setter stored.
                    _fieldCoordinateSystemOrigin = (CoordinateSystemOrigin)oldValue;
                    oldValue = oldValueCoordinateSystemOrigin;
                    break;
                default:
                    // Ids not listed here go to the custom undo hook.
                    oldValue = OnCustomUndo(myPropertyId, oldValue);
                    break;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Shallow search: this object, then the fiducial list and the inkspot, each compared by
        /// OID and then searched through its own InternalFindObject, then the custom hook; the
        /// first match wins. The placement list, a reference to a server object, is not searched
        /// here.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns at once, before any child is looked at.
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    IObject objReturn = null;

                    // Example: asking for the fiducial list's OID returns that list before the
                    // inkspot is examined.
                    if (_fieldFiducialList != null)
                    {
                        if (_fieldFiducialList.OID_Long == nOid)
                        {
                            return _fieldFiducialList;
                        }

                        else
                        {
                            objReturn = _fieldFiducialList.InternalFindObject(nOid);
                            if (objReturn != null)
                            {
                                return objReturn;
                            }
                        }
                    }
                    // Only an inkspot already cached is searched; this method does not trigger the
                    // getter's lookup.
                    if (_fieldInkspot != null)
                    {
                        if (_fieldInkspot.OID_Long == nOid)
                        {
                            return _fieldInkspot;
                        }

                        else
                        {
                            objReturn = _fieldInkspot.InternalFindObject(nOid);
                            if (objReturn != null)
                            {
                                return objReturn;
                            }
                        }
                    }

                    // Reached only when neither child matched.
                    return OnInternalFindObject(nOid);
                }
            }
            catch (Exception objException)
            {
                Logger.DoLog("GridPackageType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Deep search in this order: this object, placement list, fiducial list, inkspot, custom
        /// hook; the first match wins. Unlike the shallow search it includes the placement list,
        /// resolving it from the coupler first when needed, so a deep search can create or load
        /// that server object and leave it cached.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objReturn = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // The resolution side effect persists: after this search PlacementList returns the
                // cached object without resolving again.
                if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                {
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance,_fieldPlacementListId);
                }
                if (_fieldPlacementList != null)
                {
                    if (_fieldPlacementList.OID_Long == nOid)
                    {
                        return _fieldPlacementList;
                    }

                    else
                    {
                        // Recursion into the placement list can reach objects far outside this
                        // grid package type.
                        objReturn = _fieldPlacementList.InternalFindObjectDeep(nOid);
                        if (objReturn != null)
                        {
                            return objReturn;
                        }
                    }
                }

                if (_fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid)
                    {
                        return _fieldFiducialList;
                    }

                    else
                    {
                        objReturn = _fieldFiducialList.InternalFindObjectDeep(nOid);
                        if (objReturn != null)
                        {
                            return objReturn;
                        }
                    }
                }
                if (_fieldInkspot != null)
                {
                    if (_fieldInkspot.OID_Long == nOid)
                    {
                        return _fieldInkspot;
                    }

                    else
                    {
                        objReturn = _fieldInkspot.InternalFindObjectDeep(nOid);
                        if (objReturn != null)
                        {
                            return objReturn;
                        }
                    }
                }

                // Reached only when no child matched; its result, possibly null, is returned as
                // is.
                objReturn = OnInternalFindObjectDeep(nOid);
                return objReturn;
            }
            catch (Exception objException)
            {
                Logger.DoLog("GridPackageType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Matches the placement list by its coupler OID alone, resolving the object only on a
        /// match, then logs and returns it. Otherwise the fiducial list and the inkspot are asked,
        /// then the hook. This object's own OID is not compared here.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objReturn = null;

                // Both tests are needed: a coupler that is not loaded is skipped even when its
                // stored OID happens to match.
                if ((_fieldPlacementListId.IsLoaded) && (_fieldPlacementListId.OID == nServerObjectId))
                {
                    if (_fieldPlacementList == null)
                    {
                        _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance,_fieldPlacementListId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPlacementList.ObjectType);
                    return _fieldPlacementList;
                }
                else
                {
                    if (_fieldFiducialList != null)
                    {
                        // The fiducial list is searched for server objects below it, not compared
                        // itself.
                        objReturn = _fieldFiducialList.InternalFindServerObject(nServerObjectId);
                        if (objReturn != null)
                        {
                            return objReturn;
                        }
                    }
                    if (_fieldInkspot != null)
                    {
                        objReturn = _fieldInkspot.InternalFindServerObject(nServerObjectId);
                        if (objReturn != null)
                        {
                            return objReturn;
                        }
                    }
                    objReturn = OnInternalFindServerObject(nServerObjectId);
                    return objReturn;
                }
            }
            catch (Exception objException)
            {
                Logger.DoLog("GridPackageType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects below this one with their depth. The level is incremented first,
        /// so with a caller level of 2 the placement list is recorded at 3 and the walk below it
        /// starts from 3. With bOnlyIncludeLoaded true an unresolved coupler is left alone and no
        /// placement list is added.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment applies to this call's own copy of the level, so every child here
                // shares the same depth.
                nHierarchyLevel++;
                if ((!bOnlyIncludeLoaded) && (_fieldPlacementList == null) && (_fieldPlacementListId.IsLoaded))
                {
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance,_fieldPlacementListId);
                }
                if ((_fieldPlacementList != null) && (_fieldPlacementList.IsServerObject))
                {
                    // An object already in the dictionary keeps the level it was first recorded
                    // with; duplicates are not added.
                    if (!dictServerObjects.ContainsKey(_fieldPlacementList))
                    {
                        dictServerObjects.Add(_fieldPlacementList, nHierarchyLevel);
                    }
                    // The walk goes on into the placement list even when it was already present in
                    // the dictionary.
                    _fieldPlacementList.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The fiducial list and the inkspot are not added to the dictionary; they are only
                // walked for server objects below them, and skipped altogether when they are
                // resource objects.
                if ((_fieldFiducialList != null) && (!_fieldFiducialList.IsResourceObject))
                {
                    _fieldFiducialList.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldInkspot != null) && (!_fieldInkspot.IsResourceObject))
                {
                    _fieldInkspot.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception objException)
            {
                Logger.DoLog("GridPackageType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }
        /// <summary>
        /// Adds this object first, then, recursively, the fiducial list and inkspot unless they are
        /// resource or named objects, then whatever the hook adds; parents therefore come before
        /// their children in the list. The placement list is never included.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added, even when it has no children, so the list is never
                // left unchanged by a successful call.
                childObjects.Add(this);

                // Add r_pFiducialList to the list of child-subobjects, but only if it is no resource and no named object
                // Named objects are not childs of this object but independent!
                // Resource objects are child objects of sessionobject therefore not child of this object
                if ((_fieldFiducialList != null) && (!_fieldFiducialList.IsResourceObject) && (!_fieldFiducialList.IsNamedObject))
                {
                    _fieldFiducialList.InternalGetChildSubObjects(childObjects);
                }
                // Add r_pInkspot to the list of child-subobjects, but only if it is no resource and no named object
                // Named objects are not childs of this object but independent!
                // Resource objects are child objects of sessionobject therefore not child of this object
                if ((_fieldInkspot != null) && (!_fieldInkspot.IsResourceObject) && (!_fieldInkspot.IsNamedObject))
                {
                    _fieldInkspot.InternalGetChildSubObjects(childObjects);
                }
                // The hook runs after the standard children, so its additions come last.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception objException)
            {
                Logger.DoLog("GridPackageType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// True for this object's OID, or for any OID matched at or below the placement list,
        /// fiducial list or inkspot, otherwise the hook's answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    // Unlike the deep search, this uses the placement list only when it is already
                    // resolved, so an unresolved reference is not searched and nothing is loaded.
                    if (_fieldPlacementList != null)
                    {
                        if (_fieldPlacementList.OID_Long == nOid)
                        {
                            return true;
                        }
                        if (_fieldPlacementList.InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                    if (_fieldFiducialList != null)
                    {
                        if (_fieldFiducialList.OID_Long == nOid)
                        {
                            return true;
                        }
                        if (_fieldFiducialList.InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                    if (_fieldInkspot != null)
                    {
                        if (_fieldInkspot.OID_Long == nOid)
                        {
                            return true;
                        }
                        if (_fieldInkspot.InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }

                    // Reached only when none of the three children matched.
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (Exception objException)
            {
                Logger.DoLog("GridPackageType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }
    }
}
