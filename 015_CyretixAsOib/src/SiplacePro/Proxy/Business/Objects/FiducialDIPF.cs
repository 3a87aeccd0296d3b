/*
 * Client-side proxy for one fiducial record held by a remote service: it caches eight property
 * values and one shape sub-object, and forwards each change to a channel fetched from the session
 * manager. Constructors either ask the service to create the record and fill the cache through
 * LoadData, or wrap data, a notification or an association id already in hand and register the
 * object under its parent. Remote calls share one pattern: lock LockObject, loop while the retry
 * counter is below the session limit, check liveness, call, then mark the service alive. Setters
 * record old values with the rollback manager so IUndo.Undo can swap them back, and server
 * notifications update the same fields directly.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ContractsServicesBizObjs = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ArchSessionManager = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager;
using ArchSession = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable sealed proxy; after deserialization the IDeserializationCallback handler
    /// rebinds it to a session. It derives from the non-server base, so a search by server object
    /// id starts at its shape child instead of at itself.
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public sealed class FiducialDIPF : ProxyBase.NonServerObjectBase, ProxyInterfaces.IProxy, ProxyInterfaces.IUndo, System.Runtime.Serialization.IDeserializationCallback
    {
        /// <summary>
        /// Holds the current shape proxy, typed as the common base because it may be any of the
        /// seven shape proxies listed on FidShape. It is null when the server data carries no
        /// shape, and it is cleared when a delete notification names the shape's OID.
        /// </summary>
        ProxyBase.ObjectBase _fieldFidShape;
        /// <summary>
        /// The field initialisers match the DefaultValue attributes on the matching properties.
        /// They only hold until LoadData copies the server's values over them, or until an update
        /// notification replaces them.
        /// </summary>
        double _fieldLength = 10;
        double _fieldWidth = 10;
        double _fieldSizeTolX = 0.2;
        double _fieldSizeTolY = 0.2;
        /// <summary>
        /// Starts false, matching the DefaultValue(false) attribute on IsComplete.
        /// </summary>
        bool _fieldIsComplete;
        /// <summary>
        /// There is no public setter for this value. It changes only through LoadData, an update
        /// notification, or the Reload that NewFiducialShapeType performs after asking the service
        /// for a new shape type.
        /// </summary>
        ProxyBizTypes.FidShapeType _fieldFidShapeType = ProxyBizTypes.FidShapeType.Rectangle;
        bool _fieldPlaceWhenPresent = true;
        /// <summary>
        /// No initialiser, so it holds the enum's zero value until server data is loaded.
        /// </summary>
        ProxyBizTypes.FiducialEvaluationMode _fieldEvaluationMode;

        /// <summary>
        /// Constructor
        /// </summary>
#pragma warning disable CS0618 // Type or member is obsolete
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialDIPF(double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, bool? bIsComplete, bool? bPlaceWhenPresent, ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode)
#pragma warning restore CS0618 // Type or member is obsolete
        {
            // Uses the base constructor without a session argument, so SessionInstance is whatever
            // the base class assigns. Apart from that, and from its log text, the body is the same
            // create sequence as the session overload below.
            using (new Log4NetRuntimeContextScope(nameof(FiducialDIPF)))
            {
                // The IsDebugEnabled test stops the message from being passed to the logger when
                // debug logging is off.
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF(dLength,dWidth,dSizeTolX,dSizeTolY,bIsComplete,bPlaceWhenPresent,(DataContractBizTypes.FiducialEvaluationMode)(int)objEvaluationMode)"); }
                // The create runs inside a transaction scope on the session. Commit is reached
                // only after the retry loop exits, so an exception thrown from the loop disposes
                // the scope without committing it.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // The loop itself never increments count; it is passed by reference to
                    // ForceCheckAlive and HandleCommunicationError, which can move it toward
                    // MaxNumberOfRetryAttempts and so bound the number of attempts.
                    int count = 0;
                    // The lock on LockObject serialises this create with every other remote call
                    // and with LoadData on the same instance.
                    lock (this.LockObject)
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session flags the service as down and is not still
                                // initialising, no remote call is made on this pass: the liveness
                                // helper runs instead and the loop starts over with whatever value
                                // it leaves in count.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }

                                // The contract object carries only the arguments that were given.
                                // A null argument leaves that member as the contract type
                                // initialises it, so the service sees no explicit value for it. No
                                // shape or shape type is sent from here.
                                DataContractBiz.FiducialDIPF cs = new DataContractBiz.FiducialDIPF();
                                if (dLength != null) { cs.Length = dLength.Value; }
                                if (dWidth != null) { cs.Width = dWidth.Value; }
                                if (dSizeTolX != null) { cs.SizeTolX = dSizeTolX.Value; }
                                if (dSizeTolY != null) { cs.SizeTolY = dSizeTolY.Value; }
                                if (bIsComplete != null) { cs.IsComplete = bIsComplete.Value; }
                                if (bPlaceWhenPresent != null) { cs.PlaceWhenPresent = bPlaceWhenPresent.Value; }
                                // The evaluation mode crosses the wire as its integer value in
                                // EvaluationMode_Int, and LoadData casts it back to the enum.
                                if (objEvaluationMode != null) { cs.EvaluationMode_Int = (int)objEvaluationMode.Value; }

                                // CreateWithInitialData returns the service's copy of the new
                                // record; LoadData then sets the OID, copies every field and the
                                // shape, and registers this instance in the session's object
                                // cache.
                                LoadData(GetChannel().CreateWithInitialData(cs));
                                
                                // Reached only when the call and the load both succeed, so the
                                // service is marked alive again before the loop breaks.
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication failures go to the shared helper with the counter,
                                // and the loop retries instead of throwing.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                // Any exception other than a communication or socket error is
                                // logged at error level and rethrown at once, with no retry and no
                                // commit.
                                Common.Proxy.Logging.Logger.DoLog("FiducialDIPF(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,bool? bIsComplete,bool? bPlaceWhenPresent,ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                            }

                            // The break runs only after a successful pass; each failure path above
                            // uses continue to try again.
                            break;
                        }
                    }

                    // Commits the transaction once the locked retry loop has ended.
                    scope.Commit();
                }
            }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public FiducialDIPF(double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, bool? bIsComplete, bool? bPlaceWhenPresent, ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same create sequence as the obsolete overload, but the base constructor receives the
            // caller's session, so SessionInstance, the retry limit, the liveness flags and the
            // channel all come from that session.
            using (new Log4NetRuntimeContextScope(nameof(FiducialDIPF)))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF(dLength,dWidth,dSizeTolX,dSizeTolY,bIsComplete,bPlaceWhenPresent,(DataContractBizTypes.FiducialEvaluationMode)(int)objEvaluationMode)"); }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock (this.LockObject)
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The liveness test is repeated on every pass, so a retry that
                                // follows a failed liveness check checks the flags again before
                                // calling.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }

                                // Null arguments are skipped exactly as in the obsolete overload,
                                // so a call with every argument null sends a contract object with
                                // its own initial values.
                                DataContractBiz.FiducialDIPF cs = new DataContractBiz.FiducialDIPF();
                                if (dLength != null) { cs.Length = dLength.Value; }
                                if (dWidth != null) { cs.Width = dWidth.Value; }
                                if (dSizeTolX != null) { cs.SizeTolX = dSizeTolX.Value; }
                                if (dSizeTolY != null) { cs.SizeTolY = dSizeTolY.Value; }
                                if (bIsComplete != null) { cs.IsComplete = bIsComplete.Value; }
                                if (bPlaceWhenPresent != null) { cs.PlaceWhenPresent = bPlaceWhenPresent.Value; }
                                if (objEvaluationMode != null) { cs.EvaluationMode_Int = (int)objEvaluationMode.Value; }

                                // The returned record is loaded under the lock that is already
                                // held; LoadData takes the same lock again, and Monitor allows a
                                // thread to re-enter a lock it owns.
                                LoadData(GetChannel().CreateWithInitialData(cs));
                                
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("FiducialDIPF(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,bool? bIsComplete,bool? bPlaceWhenPresent,ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                            }

                            break;
                        }
                    }

                    // Commit follows the retry loop, as in the obsolete overload.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialDIPF(double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, bool? bIsComplete, bool? bPlaceWhenPresent)
            : this(dLength, dWidth, dSizeTolX, dSizeTolY, bIsComplete, bPlaceWhenPresent, null, ArchSession.CurrentSession)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FiducialDIPF(double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, bool? bIsComplete, bool? bPlaceWhenPresent, ProxyArch.Objects.Session session)
            : this(dLength, dWidth, dSizeTolX, dSizeTolY, bIsComplete, bPlaceWhenPresent, null, session)
        {
        }

        #region "Business Rule Handlers"
        /// <summary>
        /// Runs after the transaction in NewFiducialShapeType has been committed. It ignores both
        /// arguments: it calls BusinessRuleReload and returns FidShape as it stands afterwards, so
        /// the caller receives the shape the cache now holds, not the proxy built from the service
        /// reply.
        /// </summary>
        ProxyBase.ObjectBase OnNewFiducialShapeType_IntBusinessRuleCheck(ProxyBase.ObjectBase proxyReturn, ProxyBizTypes.FidShapeType newVal)
        {
            BusinessRuleReload();
            return  this.FidShape;
        }
        #endregion

        #region IDeserializationCallback Members

        /// <summary>
        /// Called by the runtime once the whole object graph has been deserialized. Session, cache
        /// entry and parent links are restored here because the serialized fields do not keep them
        /// for the new process.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds this instance to the session that the deserialization run marks as
            // initialising, before any step below reads _session.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // Only a resource object is put in the static non-server cache, keyed by its long OID;
            // other objects are reached through their parents.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session is set and the cache entry is in
            // place.
            SetParentsAfterDeserialization();
        }

    #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialDIPF()
        {

            // Creates an empty record with Create() rather than CreateWithInitialData, then loads
            // what the service returns. Unlike the overloads that take values, it opens no
            // transaction scope around the call.
            using (new Log4NetRuntimeContextScope(nameof(FiducialDIPF) + "()"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF()"); }
                    int count = 0;
                    lock (this.LockObject)
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }

                                // LoadData receives the service's defaults for a new record, so
                                // the field initialisers above are replaced by whatever the
                                // service chose.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("FiducialDIPF(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                            }

                            break;
                        }
                    }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FiducialDIPF(ProxyArch.Objects.Session session)
            : base(session)
        {

            // Session-bound twin of the parameterless constructor: same Create call and retry
            // loop, still without a transaction scope, using the caller's session.
            using (new Log4NetRuntimeContextScope(nameof(FiducialDIPF) + "(ProxyArch.Session session)"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF()"); }
                    int count = 0;
                    lock (this.LockObject)
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }

                                // No initial values are sent, so every field after this line comes
                                // from the service's reply.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("FiducialDIPF(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                            }

                            break;
                        }
                    }
            }
        }



        /// <summary>
        /// Constructor
        /// </summary>
        internal FiducialDIPF(DataContractBiz.FiducialDIPF data, ProxyInterfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Builds a proxy from data the caller already holds, so no remote call is made. The
            // parent is set first, then the data is loaded, then the object is placed in the
            // parent's sub-object cache. It differs from the next overload only in the second
            // SetParent flag and the missing association id.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal FiducialDIPF(DataContractBiz.FiducialDIPF data, ProxyInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same steps as the overload above, with false as the second SetParent flag and an
            // association id stored after loading.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is set after LoadData and is the value OnUpdatedAssociation later sends to the
            // service.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal FiducialDIPF(ProxyInterfaces.IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the proxy from a create notification that the base constructor receives. No
            // data contract is loaded, so the object type is set explicitly, any update packets
            // bundled with the notification are applied to the fields, and the object is then
            // marked loaded.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.FiducialDIPF);
            // A create notification may come without an update part; the fields then keep their
            // initialiser values.
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set by hand because LoadData, which normally sets it, is not called on
            // this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal FiducialDIPF(ProxyInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Creates a placeholder bound to a parent and an association id, with no server data.
            // It is marked loaded straight away, so its fields hold the initialiser values until a
            // notification or a Reload changes them.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.FiducialDIPF);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

    /// <summary>
    /// Entry point used with the base data type, for example from another proxy's LoadData
    /// refreshing a shape in place. Data of any other concrete type makes the as-cast yield null
    /// and the call does nothing.
    /// </summary>
    internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
    {
        DataContractBiz.FiducialDIPF serverData = data as DataContractBiz.FiducialDIPF;
        if (serverData != null)
        {
            LoadData(serverData);
        }
    }

        /// <summary>
        /// Copies a server record into this proxy. It maps the OID, sets it, runs the base load,
        /// caches the object, copies the scalar fields, resolves the shape sub-object by its type
        /// code and marks the object loaded again.
        /// </summary>
        internal void LoadData(DataContractBiz.FiducialDIPF data)
        {
            lock (this.LockObject)
            {  
                // A resource object that is already loaded is never overwritten, so Reload and
                // refreshes from a parent leave it unchanged.
                if (this.IsLoaded && this.IsResourceObject)
                    return;

                Common.Proxy.Logging.Logger.DoLog("Loading FiducialDIPF with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the fields are being replaced and is set to true
                // again only at the end of this method.
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced by its mapped value, and
                // the data object itself is changed. For example, if MapOids maps -5 to 1200, data
                // that arrives with -5 is stored, cached and logged afterwards under 1200.
                // Negative OIDs that are not mapped stay as they are.
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // The OID is set before base.LoadData and before the cache entry, so the cache key
                // is the final, mapped OID.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Scalars are copied without range checks; the 0–300 and 0–100 limits declared on
                // the properties are not applied to loaded data.
                this._fieldLength = data.Length;
                this._fieldWidth = data.Width;
                this._fieldSizeTolX = data.SizeTolX;
                this._fieldSizeTolY = data.SizeTolY;
                // Integer type codes are cast straight to the enums, so a code with no matching
                // enum member is kept as a plain numeric value.
                this._fieldFidShapeType = (ProxyBizTypes.FidShapeType)data.FidShapeType_Int;
                this._fieldIsComplete = data.IsComplete;
                this._fieldPlaceWhenPresent = data.PlaceWhenPresent;
                this._fieldEvaluationMode = (ProxyBizTypes.FiducialEvaluationMode)data.EvaluationMode_Int;

                // A record without a shape clears the cached shape reference, as the else branch
                // below shows.
                if (data.FidShape != null)
                {
                    // Each type code follows the same rule: if the cached shape has the same OID
                    // it is refreshed in place, so existing references to that proxy stay valid;
                    // otherwise GetOrCreateUnion supplies a proxy for the new data with this
                    // object as its parent. A type code that matches none of the seven tests
                    // leaves _fieldFidShape as it was.
                    if (data.FidShape.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeEllipse)
                    {
                        if (this._fieldFidShape != null && this._fieldFidShape.OID_Long == data.FidShape.OID_Long)
                        {
                            this._fieldFidShape.LoadDataFromBase((DataContractBiz.FidShapeEllipse)data.FidShape);
                        }
                        else
                        {
                            this._fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<DataContractBiz.FidShapeEllipse, FidShapeEllipse>(SessionInstance, (DataContractBiz.FidShapeEllipse)data.FidShape, this);
                        }
                    }
                    // The tests are separate if statements rather than an else chain, but one type
                    // code can match only one of them.
                    if (data.FidShape.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeRectangle)
                    {
                        if (this._fieldFidShape != null && this._fieldFidShape.OID_Long == data.FidShape.OID_Long)
                        {
                            this._fieldFidShape.LoadDataFromBase((DataContractBiz.FidShapeRectangle)data.FidShape);
                        }
                        else
                        {
                            this._fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<DataContractBiz.FidShapeRectangle, FidShapeRectangle>(SessionInstance, (DataContractBiz.FidShapeRectangle)data.FidShape, this);
                        }
                    }
                    if (data.FidShape.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeDiamond)
                    {
                        if (this._fieldFidShape != null && this._fieldFidShape.OID_Long == data.FidShape.OID_Long)
                        {
                            this._fieldFidShape.LoadDataFromBase((DataContractBiz.FidShapeDiamond)data.FidShape);
                        }
                        else
                        {
                            this._fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<DataContractBiz.FidShapeDiamond, FidShapeDiamond>(SessionInstance, (DataContractBiz.FidShapeDiamond)data.FidShape, this);
                        }
                    }
                    if (data.FidShape.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeCross)
                    {
                        if (this._fieldFidShape != null && this._fieldFidShape.OID_Long == data.FidShape.OID_Long)
                        {
                            this._fieldFidShape.LoadDataFromBase((DataContractBiz.FidShapeCross)data.FidShape);
                        }
                        else
                        {
                            this._fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<DataContractBiz.FidShapeCross, FidShapeCross>(SessionInstance, (DataContractBiz.FidShapeCross)data.FidShape, this);
                        }
                    }
                    if (data.FidShape.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeBarcode)
                    {
                        if (this._fieldFidShape != null && this._fieldFidShape.OID_Long == data.FidShape.OID_Long)
                        {
                            this._fieldFidShape.LoadDataFromBase((DataContractBiz.FidShapeBarcode)data.FidShape);
                        }
                        else
                        {
                            this._fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<DataContractBiz.FidShapeBarcode, FidShapeBarcode>(SessionInstance, (DataContractBiz.FidShapeBarcode)data.FidShape, this);
                        }
                    }
                    if (data.FidShape.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeEdge)
                    {
                        if (this._fieldFidShape != null && this._fieldFidShape.OID_Long == data.FidShape.OID_Long)
                        {
                            this._fieldFidShape.LoadDataFromBase((DataContractBiz.FidShapeEdge)data.FidShape);
                        }
                        else
                        {
                            this._fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<DataContractBiz.FidShapeEdge, FidShapeEdge>(SessionInstance, (DataContractBiz.FidShapeEdge)data.FidShape, this);
                        }
                    }
                    // The carrier type is the last of the seven shape types handled here, matching
                    // the UnionType list on FidShape.
                    if (data.FidShape.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeCarrier)
                    {
                        if (this._fieldFidShape != null && this._fieldFidShape.OID_Long == data.FidShape.OID_Long)
                        {
                            this._fieldFidShape.LoadDataFromBase((DataContractBiz.FidShapeCarrier)data.FidShape);
                        }
                        else
                        {
                            this._fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<DataContractBiz.FidShapeCarrier, FidShapeCarrier>(SessionInstance, (DataContractBiz.FidShapeCarrier)data.FidShape, this);
                        }
                    }
                }
                else
                    this._fieldFidShape = null;

                // Resource objects are also put in the static non-server cache, the same cache
                // that OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set on every load, and the load-complete hook runs before
                // IsLoaded turns true, so the hook still sees the object as loading.
                UpdateObjectType(ProxyTypes.ObjectType.FiducialDIPF);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary>
        /// Fetches this record again by OID, parent id and server object id and passes it through
        /// LoadData. A loaded resource object is left unchanged because LoadData returns early for
        /// it. NewFiducialShapeType calls this while already holding LockObject, which is allowed
        /// because the lock is re-entrant.
        /// </summary>
        public override void Reload()
        {

            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF.Reload()"); }
                int count = 0;
                lock (this.LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                        // The three ids together name the record to the service.
                        DataContractBiz.FiducialDIPF data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                    }

                    break;
                    }
                }
            }
        }
    #region Properties

        /// <summary> 
        /// Length
        /// </summary>
        [Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(10)]
        [Proxy.Architecture.Attributes.Documentation("Length")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double Length 
        {
            get 
            { 
                return this._fieldLength; 
            }
            // The 0–300 range is declared only by attribute; this setter does not check it and
            // sends the value as given.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Length"))
                {
                    // An equal value returns before any remote call or rollback entry.
                    // double.Equals counts NaN as equal to NaN, so setting NaN twice makes only
                    // one remote call.
                    if(_fieldLength.Equals(value))
                        return;

                    // Each change has its own transaction scope, committed after the locked retry
                    // loop.
                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int count = 0;
                        lock (this.LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                        continue;
                                    }

                                    // The order matters: the service is updated first, the old
                                    // value is recorded for rollback second, and the field changes
                                    // last. If the remote call throws, no rollback entry exists
                                    // and the cached value still matches the service.
                                    GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The rollback manager keeps the value being replaced under
                                    // the Length property id; IUndo.Undo later receives it and
                                    // writes it back into _fieldLength.
                                    this.RollbackManager.Set(_fieldLength, ProxyTypes.PropertyId.FiducialDIPF_Length, this);
                                    this._fieldLength = value;
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:double Length: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                                }

                                break;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary> 
        /// Width
        /// </summary>
        [Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(10)]
        [Proxy.Architecture.Attributes.Documentation("Width")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double Width 
        {
            get 
            { 
                return this._fieldWidth; 
            }
            // Same sequence as the Length setter, using the Width channel call and the Width
            // rollback id; the 0–300 range attribute is not checked here either.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Width"))
                {
                    if(_fieldWidth.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int count = 0;
                        lock (this.LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                        continue;
                                    }

                                    // The service is updated before the rollback entry and before
                                    // the field, as in Length.
                                    GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldWidth, ProxyTypes.PropertyId.FiducialDIPF_Width, this);
                                    this._fieldWidth = value;
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:double Width: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                                }

                                break;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary> 
        /// SizeTolX
        /// </summary>
        [Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.2)]
        [Proxy.Architecture.Attributes.Documentation("SizeTolX")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeTolX 
        {
            get 
            { 
                return this._fieldSizeTolX; 
            }
            // Same sequence as Length, but the attribute declares a range of 0–100, which again
            // this setter does not check.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double SizeTolX"))
                {
                    if(_fieldSizeTolX.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int count = 0;
                        lock (this.LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                        continue;
                                    }

                                    // The service call comes first, so a failed call leaves
                                    // _fieldSizeTolX and the rollback log untouched.
                                    GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldSizeTolX, ProxyTypes.PropertyId.FiducialDIPF_SizeTolX, this);
                                    this._fieldSizeTolX = value;
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:double SizeTolX: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                                }

                                break;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary> 
        /// SizeTolY
        /// </summary>
        [Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.2)]
        [Proxy.Architecture.Attributes.Documentation("SizeTolY")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeTolY 
        {
            get 
            { 
                return this._fieldSizeTolY; 
            }
            // Same sequence as SizeTolX: attribute range 0–100, unchecked here, with the Y
            // tolerance channel call and rollback id.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double SizeTolY"))
                {
                    if(_fieldSizeTolY.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int count = 0;
                        lock (this.LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                        continue;
                                    }

                                    // The old Y tolerance is recorded for rollback only after the
                                    // service accepts the new one.
                                    GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldSizeTolY, ProxyTypes.PropertyId.FiducialDIPF_SizeTolY, this);
                                    this._fieldSizeTolY = value;
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:double SizeTolY: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                                }

                                break;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary> 
        /// FidShape
        /// </summary>
        [Proxy.Architecture.Attributes.Documentation("Links to object that defines the geometrical shape of a fiducial")]
        [Proxy.Architecture.Attributes.UnionType(new Type[] {typeof(FidShapeEllipse),typeof(FidShapeRectangle),typeof(FidShapeDiamond),typeof(FidShapeCross),typeof(FidShapeBarcode),typeof(FidShapeEdge),typeof(FidShapeCarrier)})]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Union)]
        public ProxyBase.ObjectBase FidShape 
        {
            // Read-only. The shape proxy is replaced only by LoadData, create and delete
            // notifications, and the Reload inside NewFiducialShapeType.
            get 
            { 
                return this._fieldFidShape; 
            }
        }

        /// <summary> 
        /// FidShapeType
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.FidShapeType.Rectangle)]
        [Proxy.Architecture.Attributes.Documentation("Enumeration that defines the geometrical shape of a fiducial.")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public ProxyBizTypes.FidShapeType FidShapeType 
        {
            // Read-only view of the shape type code from the last load or update notification.
            get 
            { 
                return this._fieldFidShapeType; 
            }
        }

        /// <summary> 
        /// IsComplete
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Proxy.Architecture.Attributes.Documentation("If the fiducial/ inkspot has never been taught at a SIPLACE Vision system, this flag is false. Triggers a teach process at the station. Needed since there is no geometrical editor in SIPLACE Pro for fiducials yet.")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool IsComplete 
        {
            get 
            { 
                return this._fieldIsComplete; 
            }
            // Same guarded, retried, undo-recorded sequence as the numeric setters, for a bool.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsComplete"))
                {
                    if(_fieldIsComplete.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int count = 0;
                        lock (this.LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                        continue;
                                    }

                                    // The service is told first, and only on success is the old
                                    // flag logged for rollback and replaced.
                                    GetChannel().set_IsComplete_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldIsComplete, ProxyTypes.PropertyId.FiducialDIPF_IsComplete, this);
                                    this._fieldIsComplete = value;
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:bool IsComplete: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                                }

                                break;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary> 
        /// PlaceWhenPresent
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [Proxy.Architecture.Attributes.Documentation("Place when present is used to describe an 'inverse' ink spot. It means in case the inkspot is detected a component/Panel will be placed. Supported only in conjuction with SIPLACE Vision 4.1")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool PlaceWhenPresent 
        {
            get 
            { 
                return this._fieldPlaceWhenPresent; 
            }
            // Same sequence as IsComplete, for the PlaceWhenPresent flag.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool PlaceWhenPresent"))
                {
                    if(_fieldPlaceWhenPresent.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int count = 0;
                        lock (this.LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                        continue;
                                    }

                                    // A failed remote call leaves both the flag and the rollback
                                    // log as they were.
                                    GetChannel().set_PlaceWhenPresent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldPlaceWhenPresent, ProxyTypes.PropertyId.FiducialDIPF_PlaceWhenPresent, this);
                                    this._fieldPlaceWhenPresent = value;
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:bool PlaceWhenPresent: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                                }

                                break;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary> 
        /// EvaluationMode
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.FiducialEvaluationMode.Standard)]
        [Proxy.Architecture.Attributes.Documentation("Determines in which way a fiducial type is used for position evaluation.")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public ProxyBizTypes.FiducialEvaluationMode EvaluationMode 
        {
            get 
            { 
                return this._fieldEvaluationMode; 
            }
            // The enum is compared with Equals before any remote call, so assigning the current
            // mode does nothing.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.FiducialEvaluationMode EvaluationMode"))
                {
                    if(_fieldEvaluationMode.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int count = 0;
                        lock (this.LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                        continue;
                                    }

                                    // The service takes the mode as its integer value, matching
                                    // the EvaluationMode_Int member used by the create
                                    // constructors and by LoadData.
                                    GetChannel().set_EvaluationMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    // The rollback entry stores the enum value, which the Undo
                                    // case for this id casts back to FiducialEvaluationMode.
                                    this.RollbackManager.Set(_fieldEvaluationMode, ProxyTypes.PropertyId.FiducialDIPF_EvaluationMode, this);
                                    this._fieldEvaluationMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:ProxyBizTypes.FiducialEvaluationMode EvaluationMode: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                                }

                                break;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// NewFiducialShapeType
        /// </summary>
        public ProxyBase.ObjectBase NewFiducialShapeType(ProxyBizTypes.FidShapeType newVal)
        {

            // Asks the service to switch this fiducial to a new shape type. It then reloads the
            // record, builds a proxy for any object the service returned and passes that result
            // through the business rule handler, whose return value is what the caller receives.
            using (new Log4NetRuntimeContextScope("NewFiducialShapeType_Int_Long"))
            {
                // The outer try logs and rethrows anything that escapes, including exceptions from
                // the retry loop, Reload or the business rule handler.
                try {
                    // The enum goes to the service as its integer value.
                    int intNewVal = (int)newVal;
                        ProxyBase.ObjectBase proxyReturn = null;
                        DataContractArch.BaseClasses.ObjectBase ret = null;
                        using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                        {
                            int count = 0;
                            lock (this.LockObject)
                            {
                                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    // Only communication and socket errors are caught inside the
                                    // loop. Any other exception leaves the loop at once, skips
                                    // Commit and reaches the outer catch.
                                    try
                                    {
                                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                        {
                                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                            continue;
                                        }
                                        // ret is the service's description of the object created
                                        // for the new shape type; it is typed as the base data
                                        // class because it may be any shape type.
                                        ret = GetChannel().NewFiducialShapeType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, intNewVal);
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    catch (CommunicationException ce)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                                        continue;
                                    }
                                    catch (System.Net.Sockets.SocketException se)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                                        continue;
                                    }
                                    break;
                                }
                                // Reload fetches the whole record after the change, so
                                // FidShapeType and the cached shape reflect what the service now
                                // holds. It runs inside the lock already held, which Monitor
                                // allows.
                                Reload();
                                // When the service returns null, proxyReturn stays null up to the
                                // business rule check.
                                if (ret != null)
                                {
                                    // Turns the returned data into the matching shape proxy, with
                                    // this object as parent.
                                    proxyReturn = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateUnionType(SessionInstance, ret, this, true);
                                }
                            }
                            scope.Commit();
                        }
                        // The handler's result replaces proxyReturn, so the method returns
                        // FidShape as it stands after BusinessRuleReload.
                        proxyReturn = OnNewFiducialShapeType_IntBusinessRuleCheck(proxyReturn, newVal);
                        return  proxyReturn;
                    }
                catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.NewFiducialShapeType_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
            }
        }


        #region "Association"
        /// <summary>
        /// Sends the stored association id to the service as an integer under the usual lock and
        /// retry loop; it changes no local field.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF.OnUpdatedAssociation()"); }
                int count = 0;
                lock (this.LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                        // Server object id, parent id and _aid make up the call's arguments.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        
                        SessionInstance.IsServiceAlive = true;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                    }

                    break;
                    }
                }
            }
        }
        #endregion

        #region IProxy Members
        /// <summary>
        /// Fetches the channel for the IFiducialDIPF contract from the session manager on every
        /// call, keyed by contract name and this session. No channel is kept in the object, so each
        /// retry asks the session manager again.
        /// </summary>
        ContractsServicesBizObjs.IFiducialDIPF GetChannel()
        {
            return ArchSessionManager.GetChannel<ContractsServicesBizObjs.IFiducialDIPF>("IFiducialDIPF", SessionInstance);
        }

        /// <summary>
        /// Exposes the raw service channel through IProxy.
        /// </summary>
        object ProxyInterfaces.IProxy.GetProxy() { return GetChannel(); }
        #endregion

        #region Notification handling

        /// <summary>
        /// Handles a create notification for a sub-object. Only the FidShape association is handled
        /// here: a shape proxy of the notified type is created only when no shape is cached or the
        /// cached one has OID 0. An existing shape with a nonzero OID is kept.
        /// </summary>
        internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if(notificationCreate.AID_Int == (int)ProxyTypes.AssociationId.FiducialDIPF_FidShape )
            {
                if(notificationCreate.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeEllipse)
                {
                    // The OID 0 test lets a shape without an OID be replaced by the proxy built
                    // from the notification.
                    if(this._fieldFidShape == null || this._fieldFidShape.OID_Long == 0)
                    {
                        this._fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeEllipse>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeRectangle)
                {
                    if(this._fieldFidShape == null || this._fieldFidShape.OID_Long == 0)
                    {
                        this._fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeRectangle>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeDiamond)
                {
                    if(this._fieldFidShape == null || this._fieldFidShape.OID_Long == 0)
                    {
                        this._fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeDiamond>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeCross)
                {
                    if(this._fieldFidShape == null || this._fieldFidShape.OID_Long == 0)
                    {
                        this._fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeCross>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeBarcode)
                {
                    if(this._fieldFidShape == null || this._fieldFidShape.OID_Long == 0)
                    {
                        this._fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeBarcode>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeEdge)
                {
                    if(this._fieldFidShape == null || this._fieldFidShape.OID_Long == 0)
                    {
                        this._fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeEdge>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int == (int)ProxyTypes.ObjectType.FidShapeCarrier)
                {
                    if(this._fieldFidShape == null || this._fieldFidShape.OID_Long == 0)
                    {
                        this._fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeCarrier>(SessionInstance, notificationCreate, this);
                    }
                }
            }
            else
            {
                // Any other association is passed to the custom creation hook.
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        /// <summary>
        /// Returns true when the deleted OID is the cached shape. In that case the shape is first
        /// removed from the named server parent, if there is one, and then the reference is
        /// cleared. Other OIDs go to the custom hook, whose answer is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if(_fieldFidShape != null && ((ProxyInterfaces.IObject)_fieldFidShape).OID_Long == nDeleteSubObjectOid)
            {
                if(this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldFidShape);
                }
                this._fieldFidShape = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies the packets of an update notification in order, passing each packet's version to
        /// SetVersionAndUpdate with the field by reference. NewValue is unboxed to the exact field
        /// type, so a packet whose boxed value has a different type throws InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var currentVersion = packet.Version;
                var propertyId = (ProxyTypes.PropertyId)packet.PropertyId_Int;
                switch (propertyId)
                {
                case ProxyTypes.PropertyId.FiducialDIPF_Length:
                    SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_Length, currentVersion, ref _fieldLength, (double)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_Width:
                    SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_Width, currentVersion, ref _fieldWidth, (double)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_SizeTolX:
                    SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_SizeTolX, currentVersion, ref _fieldSizeTolX, (double)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_SizeTolY:
                    SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_SizeTolY, currentVersion, ref _fieldSizeTolY, (double)packet.NewValue);
                    break;
                // The shape type code can change through a notification, but the shape proxy
                // itself is replaced only by create and delete notifications or by a load.
                case ProxyTypes.PropertyId.FiducialDIPF_FidShapeType:
                    SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_FidShapeType, currentVersion, ref _fieldFidShapeType, (ProxyBizTypes.FidShapeType)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_IsComplete:
                    SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_IsComplete, currentVersion, ref _fieldIsComplete, (bool)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_PlaceWhenPresent:
                    SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_PlaceWhenPresent, currentVersion, ref _fieldPlaceWhenPresent, (bool)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_EvaluationMode:
                    SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_EvaluationMode, currentVersion, ref _fieldEvaluationMode, (ProxyBizTypes.FiducialEvaluationMode)packet.NewValue);
                    break;
                // Property ids that this class does not know go to the custom update hook.
                default:
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }
#endregion

        #region GetData, Undo, GetChildObjects, FindObject(s), IsReferenced
        /// <summary>
        /// The int overload widens the OID to long, which never loses a value, and calls the long
        /// version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Delegates to InternalFindObject and logs the result in finally. If the search throws,
        /// the finally block still logs "did not find", because foundObject is still null, and the
        /// exception then propagates.
        /// </summary>
        public override ProxyInterfaces.IObject FindObject(long nOid)
        {
            ProxyInterfaces.IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{1}]:FindObject({0})", nOid, OID_Long); }
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
            finally
            {
                if(foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Delegates to InternalFindObjectDeep with the same logging pattern, inside a logging
        /// context scope.
        /// </summary>
        public override ProxyInterfaces.IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope(nameof(FindObjectDeep)))
            {
                ProxyInterfaces.IObject foundObject = null;
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{1}]:FindObjectDeep({0})", nOid, OID_Long); }
                try
                {
                    foundObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
                finally
                {
                    if (foundObject != null)
                    {
                        Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return foundObject;
            }
        }

        /// <summary>
        /// Collects server objects below this one into the caller's dictionary. The null check
        /// comes before the try because the finally block reads dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                    throw new ArgumentNullException(nameof(dictServerObjects));
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
                finally
                {
                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Fills the caller's list through InternalGetChildSubObjects; a null list is rejected
        /// before any work.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyInterfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException(nameof(childObjects));
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
        }




        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Delegates to InternalFindServerObject and logs whether anything was found, using the
        /// same finally pattern as FindObject.
        /// </summary>
        public override ProxyInterfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyInterfaces.IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
            finally
            {
                if(foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
                return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Delegates to InternalIsReferencedInHierarchy and logs the boolean result in finally.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReferenced = false;
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }
                try
                {
                    bReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
                finally
                {
                    Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
                }
                return bReferenced;
            }
        }



        #region IUndo Members

        /// <summary>
        /// Reverses one recorded property change on the local fields only; the service is not
        /// called. It reads the first property of the operation and writes its stored value into
        /// the matching field, leaving the replaced value in val. Example: if Length is 12 and the
        /// stored value is 10, _fieldLength becomes 10 and val holds 12.
        /// </summary>
        void ProxyInterfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only index 0 is read, so the cases below handle a single property per operation.
            ProxyArch.Rollback.UndoProperty property = operation[0];
            ProxyTypes.PropertyId propertyId = property.Id;
            object val = property.Value;

            switch (propertyId)
            {
                case ProxyTypes.PropertyId.FiducialDIPF_Length:
                    // Logs the current value and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLength.ToString()  + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    double dOldField_Length = _fieldLength;
        // The stored object is unboxed to the field type, so it must have been recorded as that
        // exact type, as the setters do.
        _fieldLength = (double)val;
        val = dOldField_Length;
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_Width:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldWidth.ToString()  + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    double dOldField_Width = _fieldWidth;
        _fieldWidth = (double)val;
        val = dOldField_Width;
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_SizeTolX:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolX.ToString()  + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    double dOldField_SizeTolX = _fieldSizeTolX;
        _fieldSizeTolX = (double)val;
        val = dOldField_SizeTolX;
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_SizeTolY:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolY.ToString()  + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    double dOldField_SizeTolY = _fieldSizeTolY;
        _fieldSizeTolY = (double)val;
        val = dOldField_SizeTolY;
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_IsComplete:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldIsComplete.ToString()  + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    bool bOldField_IsComplete = _fieldIsComplete;
        _fieldIsComplete = (bool)val;
        val = bOldField_IsComplete;
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_PlaceWhenPresent:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldPlaceWhenPresent.ToString()  + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    bool bOldField_PlaceWhenPresent = _fieldPlaceWhenPresent;
        _fieldPlaceWhenPresent = (bool)val;
        val = bOldField_PlaceWhenPresent;
                    break;
                case ProxyTypes.PropertyId.FiducialDIPF_EvaluationMode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldEvaluationMode.ToString()  + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    ProxyBizTypes.FiducialEvaluationMode eOldField_EvaluationMode = _fieldEvaluationMode;
        // The mode was recorded as the enum by the setter, so it unboxes back to
        // FiducialEvaluationMode.
        _fieldEvaluationMode = (ProxyBizTypes.FiducialEvaluationMode)val;
        val = eOldField_EvaluationMode;
                    break;
                default:
                    // Property ids this class does not know go to the custom undo hook, whose
                    // result becomes val.
                    val = OnCustomUndo(propertyId, val);
                    break;
            }
        }

        #endregion

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches in a fixed order: this object, then the shape, then the shape's own subtree,
        /// and only then the custom hook. The first match wins, and null comes back when nothing
        /// matches.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                    return this;

                ProxyInterfaces.IObject childObject = null;

                if (_fieldFidShape != null)
                {
                    if (_fieldFidShape.OID_Long == nOid)
                        return _fieldFidShape;

                    childObject = ((ProxyInterfaces.InternalIObject)_fieldFidShape).InternalFindObject(nOid);
                    if (childObject != null)
                        return childObject;
                }

                childObject = OnInternalFindObject(nOid);
                return childObject;
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but the shape's subtree is searched with its deep
        /// variant.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyInterfaces.IObject childObject = null;
                if (this.OID_Long == nOid)
                    return this;

                if (_fieldFidShape != null)
                {
                    if (_fieldFidShape.OID_Long == nOid)
                        return _fieldFidShape;

                    childObject = ((ProxyInterfaces.InternalIObject)_fieldFidShape).InternalFindObjectDeep(nOid);
                    if (childObject != null)
                        return childObject;
                }

                childObject = OnInternalFindObjectDeep(nOid);
                return childObject;
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
        }






        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID searches, this never matches the object itself: the search by server
        /// object id starts in the shape's subtree and then falls back to the custom hook.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyInterfaces.IObject childObject = null;
                if (_fieldFidShape != null)
                {
                    childObject = ((ProxyInterfaces.InternalIObject)_fieldFidShape).InternalFindServerObject(nServerObjectId);
                    if (childObject != null)
                        return childObject;
                }

                childObject = OnInternalFindServerObject(nServerObjectId);
                return childObject;
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
        }

        /// <summary>
        /// Raises the hierarchy level by one for the children. For example, a call with level 2
        /// passes level 3 to the shape and to the hook; the caller's own value is not changed
        /// because the int is passed by value. Resource shapes are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if(_fieldFidShape != null && !_fieldFidShape.IsResourceObject)
                    ((ProxyInterfaces.InternalIObject)_fieldFidShape).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
        }

        /// <summary>
        /// Adds this object before its children, so the list runs from parent to child. The shape's
        /// subtree is added only when the shape is neither a resource object nor a named object.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyInterfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if(_fieldFidShape != null && ! _fieldFidShape.IsResourceObject && ! _fieldFidShape.IsNamedObject )
                    ((ProxyInterfaces.InternalIObject)_fieldFidShape).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True when the OID is this object, the shape, or anything in the shape's subtree;
        /// otherwise the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                    return true;

                if (_fieldFidShape != null)
                {
                    if (_fieldFidShape.OID_Long == nOid)
                        return true;

                    if(((ProxyInterfaces.InternalIObject)_fieldFidShape).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) { Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
        }

        #endregion
    }
}
