/*
 * Acts as a client-side proxy for a polygon body held by a remote service. Each property write,
 * point-list edit and geometry query becomes a call on the IBodyPolygon channel returned by
 * GetChannel, while the proxy keeps local copies of angle, colour, reflectivity, height and the
 * point list. Public constructors ask the service to create the object; internal constructors wrap
 * data or notifications handed in by the framework. Most paths then pass a data contract to
 * LoadData, which fills the fields and builds or resynchronises PolygonPoints. Service calls share
 * one pattern: hold LockObject, loop while retries is below MaxNumberOfRetryAttempts, probe a dead
 * service, and pass communication or socket failures to ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using System.ServiceModel;
    using System.Security.Permissions;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.IO;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using System.Drawing;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using SC = System.Collections.Generic;

    /// <summary>
    ///    Refer to the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BodyPolygon"/> constructors.
    ///  
    /// </summary>
    [Serializable]
    public sealed class BodyPolygon : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Creates and initializes an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BodyPolygon"/> object.  (Use this constructor only if connecting to one SPI adapter.)
        /// </summary>
        /// <param name="dAngle">Body angle, as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="objColor">Changes an object's color in SIPLACE Pro Desk.</param>
        /// <param name="nReflectivity">Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.</param>
        /// <param name="dHeight">Height of specified object in mm's.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyPolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyPolygon(Nullable<double> dAngle
, Nullable<System.Drawing.Color> objColor
, Nullable<int> nReflectivity
, Nullable<double> dHeight
)
        {
            // The debug check keeps the log message from being built when debug logging is off;
            // the same guard opens every other public entry point.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon(dAngle,objColor,nReflectivity,dHeight)");
            }
            // The whole create exchange runs inside one TransactionScope bound to the session. It
            // is committed only after the retry loop is left normally, and the using block
            // disposes it either way.
            using(TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // This is the retry budget for this call. ReliableChannelHelper receives it by
                // ref, so each probe or handled failure can advance it, and the while condition
                // ends the loop once it reaches the session's MaxNumberOfRetryAttempts.
                int retries = 0;
                // LockObject is held across every attempt, so other members of this proxy that
                // lock the same object wait until creation succeeds or gives up.
                lock(LockObject)
                {
                    while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is marked dead and is not initialising, the service
                            // is probed instead of called. The continue re-tests the loop
                            // condition, so a probe that uses up retries ends the loop without
                            // reaching CreateWithInitialData.
                            if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // A fresh contract is built on every attempt. Only the arguments that
                            // are not null are copied into it, so omitted values keep whatever the
                            // contract type gives them. For example, passing only dHeight = 2.5
                            // sends a contract whose Height is 2.5 and whose other fields are
                            // untouched.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon();
                            if(dAngle != null)
                            {
                                data.Angle = dAngle.Value;
                            }
                            if(objColor != null)
                            {
                                data.Color = objColor.Value;
                            }
                            if(nReflectivity != null)
                            {
                                data.Reflectivity = nReflectivity.Value;
                            }
                            if(dHeight != null)
                            {
                                data.Height = dHeight.Value;
                            }
                            // The service answers with the created object's data. LoadData takes
                            // the OID and all field values from that reply, not from the
                            // arguments, so any value the server adjusts is what the proxy ends up
                            // holding.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful call marks the session alive again, so later calls on
                            // any proxy of this session skip the probe branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException exception)
                        {
                            // A communication failure is handed to the helper together with the
                            // retry counter. The attempt is then repeated from the top, including
                            // the liveness check and the rebuild of the contract.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            continue;
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                            continue;
                        }
                        catch(Exception exception)
                        {
                            // Any other exception is logged and rethrown. Commit is then never
                            // reached, and disposing the scope ends the uncommitted transaction.
                            Logger.DoLog("BodyPolygon(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // Commit is reached only when the loop is left without an exception escaping it.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates and initializes an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BodyPolygon"/> object.  Use this constructor for multiple SPI adapter support.
        /// </summary>
        /// <param name="session">Session object returned from the ProxyArch.CreateSession function.</param>
        /// <param name="dAngle">Body angle, as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="objColor">Changes an object's color in SIPLACE Pro Desk.</param>
        /// <param name="nReflectivity">Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.</param>
        /// <param name="dHeight">Height of specified object in mm's.</param>
        public BodyPolygon(Nullable<double> dAngle
, Nullable<System.Drawing.Color> objColor
, Nullable<int> nReflectivity
, Nullable<double> dHeight
, Session session) : base(session)
        {
            // This overload follows the same flow as the session-less one, except that the base
            // class receives the explicit session. SessionInstance, GetChannel, the lock target
            // and the transaction therefore all belong to that session.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon(dAngle,objColor,nReflectivity,dHeight)");
            }
            // The TransactionScope is bound to the session passed in, not to any default session.
            using(TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock(LockObject)
                {
                    while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead, non-initialising session is probed before any contract is
                            // built; see the retry pattern in the first constructor.
                            if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon();
                            // Again only non-null arguments reach the contract. A caller that
                            // wants the server's default for a field passes null for it.
                            if(dAngle != null)
                            {
                                data.Angle = dAngle.Value;
                            }
                            if(objColor != null)
                            {
                                data.Color = objColor.Value;
                            }
                            if(nReflectivity != null)
                            {
                                data.Reflectivity = nReflectivity.Value;
                            }
                            if(dHeight != null)
                            {
                                data.Height = dHeight.Value;
                            }
                            // The reply from the service, not the arguments, becomes the proxy
                            // state through LoadData.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException exception)
                        {
                            // A handled communication or socket failure repeats the whole attempt
                            // while the budget lasts.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            continue;
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                            continue;
                        }
                        catch(Exception exception)
                        {
                            Logger.DoLog("BodyPolygon(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // The transaction is committed only after the loop ends without an exception.
                ts.Commit();
            }
        }

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [DefaultValue(0.0)]
        [Documentation("Assign the angle of rotation (degrees)")]
        public double AngleDegrees
        {
            set
            {
                // The value goes through the Angle setter, so assigning degrees costs the same
                // server round trip, rollback entry and equality short-circuit as assigning
                // radians directly.
                Angle = value * Globals.DEGTORAD;
            }
            get
            {
                // Nothing is stored in degrees. The value is recomputed from the cached radian
                // Angle on every read, so it follows Angle changes made by LoadData, notifications
                // or Undo.
                return (Globals.RADTODEG * Angle);
            }
        }

        /// <summary>
        /// SetCenter calls this after its transaction has committed, so BusinessRuleReload runs
        /// against the already recentred state.
        /// </summary>
        private void OnSetCenterBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Runs after binary deserialization. The proxy is bound to the session reserved for
        /// deserialization, resource objects are re-registered under their OID in that session's
        /// static non-server cache, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // When no session is available here, the cache registration is skipped and only the
            // parent links are restored.
            if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates and initializes an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BodyPolygon"/> object.  (Use this constructor only if connecting to one SPI adapter.)
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyPolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyPolygon()
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon()");
            }
            // Unlike the overloads that take initial values, this path opens no TransactionScope.
            // It asks the service for a new object with the server's defaults and loads the reply.
            int retries = 0;
            lock(LockObject)
            {
                while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead session is probed before Create is tried; the probe may consume
                        // retries.
                        if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // The created object's OID and field values arrive in the reply, and
                        // LoadData builds the point list from it.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException exception)
                    {
                        // Communication and socket failures are retried while the budget lasts.
                        // Every other exception is logged and rethrown below.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                        continue;
                    }
                    catch(System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        continue;
                    }
                    catch(Exception exception)
                    {
                        Logger.DoLog("BodyPolygon(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Creates and initializes an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BodyPolygon"/> object.  Use this constructor for multiple SPI adapter support.
        /// </summary>
        /// <param name="session">This should be the session object returned from the ProxyArch.CreateSession function.</param>
        public BodyPolygon(Session session) : base(session)
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon()");
            }
            // Same flow as the parameterless constructor, but bound to the session given to the
            // base constructor, and likewise without a transaction.
            int retries = 0;
            lock(LockObject)
            {
                while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // Create returns the default-initialised object, and LoadData turns the
                        // reply into proxy state.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException exception)
                    {
                        // A handled communication failure restarts the attempt with the updated
                        // retry count.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                        continue;
                    }
                    catch(System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        continue;
                    }
                    catch(Exception exception)
                    {
                        Logger.DoLog("BodyPolygon(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data already received from the server under an existing parent. The parent is set
        /// first, then LoadData runs, then the proxy registers in the parent's sub-object cache, so
        /// the cache entry carries the loaded OID.
        /// </summary>
        internal BodyPolygon(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data, IObject parent, Session session) : base(session)
        {
            SetParent(parent);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but SetParent is called with false, and the association
        /// id is kept in _aid. OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal BodyPolygon(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification pushed by the server. LoadData is not
        /// called. Any update packets carried in the notification are applied to the fields through
        /// ProcessUpdateNotification, and then an empty point list is created.
        /// </summary>
        internal BodyPolygon(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false);
            UpdateObjectType(ObjectType.BodyPolygon);
            // The update part of the notification is optional. Without it the fields keep their
            // initialisers: Angle 0, Reflectivity -1 and Height 1.
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list is tied to the polygon's point association. The five subscriptions make
            // every later add, remove, clear, swap or move on it call the matching
            // PolygonPoints*_Long operation on the service.
            _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
            // IsLoaded is set before the cache registration. For a resource object, a later
            // LoadData then returns early and does not overwrite this state.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded proxy for a given association without any server data. The
        /// fields keep their initialisers, the point list starts empty but is wired to the service
        /// handlers, and _aid records the association.
        /// </summary>
        internal BodyPolygon(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false);
            UpdateObjectType(ObjectType.BodyPolygon);
            _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This is the type-checked entry used through the base type. Data of any other contract
        /// type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon;
            if(castData != null)
            {
                LoadData(castData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy while holding LockObject. A resource object that
        /// is already loaded is left untouched, so Reload of such an object fetches data but leaves
        /// its fields as they were.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data)
        {
            lock(LockObject)
            {
                if(IsLoaded == true && IsResourceObject)
                {
                    return;
                }
                // The log line uses the incoming OID, before any mapping below.
                Logger.DoLog("Loading BodyPolygon with OID: {0}", data.OID_Long);
                // IsLoaded stays false until the last step, so anything that reads it while
                // loading runs sees the object as incomplete.
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced before anything is
                // stored. For example, with MapOids mapping -5 to 1200, data.OID_Long becomes
                // 1200, and both the proxy and its cache entries use 1200. The contract object
                // itself is changed.
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                // The base load runs after SetOid, so base-class state sees the mapped OID.
                base.LoadData(data);
                // The registration is keyed by OID_Long, so it must come after SetOid.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Scalar fields are assigned directly, without a server call or rollback entry.
                // Loading is never recorded for undo.
                _fieldAngle = data.Angle;
                _fieldColor = data.Color;
                _fieldReflectivity = data.Reflectivity;
                _fieldHeight = data.Height;
                // The first load builds the list. Later loads resynchronise the existing list
                // object in place, so references to PolygonPoints that callers already hold stay
                // the same object.
                if(_fieldPolygonPoints == null)
                {
                    // Resource objects get a list without an association id and without the five
                    // service handlers. Edits to their point list are not forwarded through the
                    // OnPolygonPoints* methods of this class.
                    if(IsResourceObject)
                    {
                        _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, false);
                    }
                    else
                    {
                        _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
                        _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
                        _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
                        _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
                        _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
                        _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
                    }
                    // A null PolygonPoints in the contract leaves the new list empty.
                    if(data.PolygonPoints != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint loopData in data.PolygonPoints)
                        {
                            // Each incoming point is obtained through GetOrCreateNonserver with
                            // the list as owner and the point association, then appended with
                            // AddInternal in contract order.
                            PolygonPoint item = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, loopData, _fieldPolygonPoints, AssociationId.BodyPolygon_m_spPolygonPoints, false);
                            _fieldPolygonPoints.AddInternal(item);
                        }
                    }
                }
                else
                {
                    if(data.PolygonPoints != null)
                    {
                        // Existing point proxies are matched against the incoming points. As used
                        // below, the returned dictionary is keyed by position in
                        // data.PolygonPoints.
                        Dictionary<long, PolygonPoint> existingObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(_fieldPolygonPoints, data.PolygonPoints);
                        List<PolygonPoint> newList = new List<PolygonPoint>(data.PolygonPoints.Count);
                        int loopCount = 0;
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint loopData in data.PolygonPoints)
                        {
                            PolygonPoint item = null;
                            // For example, with three incoming points and matches at positions 0
                            // and 2, those two existing proxies are refreshed through their own
                            // LoadData. Position 1 comes from GetOrCreateNonserver, and all three
                            // go into newList in incoming order.
                            if(existingObjects.ContainsKey(loopCount) == true)
                            {
                                item = (PolygonPoint) existingObjects[loopCount];
                                item.LoadData(loopData);
                            }
                            else
                            {
                                item = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, loopData, _fieldPolygonPoints, AssociationId.BodyPolygon_m_spPolygonPoints, false);
                            }
                            newList.Add(item);
                            loopCount++;
                        }
                        // The list receives the complete rebuilt sequence at once, not
                        // item-by-item adds.
                        _fieldPolygonPoints.SyncInternal(newList);
                    }
                    else
                    {
                        // On a reload, a null point list in the contract empties the existing
                        // local list.
                        _fieldPolygonPoints.ClearInternal();
                    }
                }
                // Resource objects are also placed in the static non-server cache, in addition to
                // the newly-created cache entry above.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.BodyPolygon);
                // OnLoadDataComplete runs while the lock is still held and IsLoaded is still
                // false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Updates this object's properties to match object on server
        /// </summary>
        public override void Reload()
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon.Reload()");
            }
            // Fetches the current data by OID, parent id and server object id, then passes it to
            // LoadData. No TransactionScope is used because nothing is written.
            int retries = 0;
            lock(LockObject)
            {
                while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead session is probed first, as in the other service calls.
                        if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // LoadData returns early for loaded resource objects, so the fetched data
                        // is not applied to them.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException exception)
                    {
                        // Communication and socket failures retry the fetch while the budget
                        // lasts. Every other exception is logged and rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                        continue;
                    }
                    catch(System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        continue;
                    }
                    catch(Exception exception)
                    {
                        Logger.DoLog("BodyPolygon.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards an add on the point list to the service, identifying the point by its OID.
        /// Session instances are validated before the lock and the call, so a mismatched point
        /// fails before anything is sent. The handler returns -1 as written.
        /// </summary>
        private long OnPolygonPointsAdding(object sender, ListChangeArgs args)
        {
            long retVal = -1;
            using(TransactionScope ts = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock(LockObject)
                {
                    // The cast requires the list item to be a PolygonPoint. The call has no retry
                    // loop; a failure propagates out of the handler, and the scope is not
                    // committed.
                    GetChannel().PolygonPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PolygonPoint) args.Item).OID_Long);
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Sends the position of the item being removed, found with IndexOf on PolygonPoints. The
        /// item must therefore still be in the list when this handler runs.
        /// </summary>
        private long OnPolygonPointsRemoving(object sender, ListChangeArgs args)
        {
            long retVal = -1;
            using(TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // Unlike the property setters, this call is made once, without the retry loop.
                    GetChannel().PolygonPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, PolygonPoints.IndexOf((PolygonPoint) args.Item));
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Forwards a clear of the whole point list to the service in its own transaction.
        /// </summary>
        private long OnPolygonPointsClearing(object sender, ListChangeArgs args)
        {
            long retVal = -1;
            using(TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    GetChannel().PolygonPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Passes the two positions from the list event, Value1 and Value2, unchanged to the
        /// service's swap operation.
        /// </summary>
        private long OnPolygonPointsSwapping(object sender, ListChangeArgs args)
        {
            long retVal = -1;
            using(TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    GetChannel().PolygonPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Passes Value1 and Value2 from the list event unchanged to the service's move operation.
        /// Their meaning as source and target follows the list's own event.
        /// </summary>
        private long OnPolygonPointsMoving(object sender, ListChangeArgs args)
        {
            long retVal = -1;
            using(TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    GetChannel().PolygonPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Reference to the interface of PolygonPointCollection. A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("PolygonPoint", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PolygonPointCollection_Token1)]
        [Documentation("Reference to the interface of PolygonPointCollection. A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.")]
        public ListProxy<PolygonPoint> PolygonPoints
        {
            // Returns the cached list without a server call. LoadData and the association and
            // notification constructors are what create it.
            get
            {
                return _fieldPolygonPoints;
            }
        }

        /// <summary>
        /// Body angle, as expressed in radians for offset purposes. Default: 0.0
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Body angle, as expressed in radians for offset purposes. Default: 0.0")]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            set
            {
                // Double.Equals short-circuits a no-op assignment: no server call, no rollback
                // entry. Double.Equals also treats NaN as equal to NaN, so assigning NaN over NaN
                // is skipped too.
                if(_fieldAngle.Equals(value))
                {
                    return;
                }
                // Each change runs in its own TransactionScope, committed after the retry loop.
                using(TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock(LockObject)
                    {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A dead session is probed first; the probe can use up the retry
                                // budget.
                                if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The order matters. The service is updated first, then the old
                                // value is recorded with RollbackManager, then the field changes.
                                // If the call throws, neither the field nor the rollback log has
                                // moved.
                                GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldAngle, PropertyId.BodyPolygon_Angle, this);
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException exception)
                            {
                                // On a handled communication or socket failure the set is re-sent
                                // with the same value.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                                continue;
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                                continue;
                            }
                            catch(Exception exception)
                            {
                                // Any other exception is logged and rethrown, leaving the
                                // transaction uncommitted.
                                Logger.DoLog("BodyPolygon:double Angle: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(null)]
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color.Equals compares the ARGB value and also whether the colour is named or
                // known. Color.Red and Color.FromArgb(255, 0, 0) therefore differ, and assigning
                // one over the other still calls the service.
                if(_fieldColor.Equals(value))
                {
                    return;
                }
                using(TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock(LockObject)
                    {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The service is updated first, then the old colour is recorded
                                // for rollback, then the field changes; a failure leaves both
                                // untouched.
                                GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldColor, PropertyId.BodyPolygon_Color, this);
                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException exception)
                            {
                                // Handled failures re-send the same colour while the budget lasts.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                                continue;
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                                continue;
                            }
                            catch(Exception exception)
                            {
                                Logger.DoLog("BodyPolygon:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(-1, 100)]
        [DefaultValue(-1)]
        [Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
        public int Reflectivity
        {
            get
            {
                return _fieldReflectivity;
            }
            set
            {
                // The setter passes the value through unchanged. The range of -1 to 100 appears
                // only in the RangeValue attribute.
                if(_fieldReflectivity.Equals(value))
                {
                    return;
                }
                using(TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock(LockObject)
                    {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // Same order as the other setters: server, then rollback entry,
                                // then field.
                                GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldReflectivity, PropertyId.BodyPolygon_Reflectivity, this);
                                _fieldReflectivity = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException exception)
                            {
                                // Communication and socket failures are retried with the same
                                // value.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                                continue;
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                                continue;
                            }
                            catch(Exception exception)
                            {
                                Logger.DoLog("BodyPolygon:int Reflectivity: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Height of specified object in mm's.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 300)]
        [DefaultValue(1)]
        [Documentation("Height of specified object in mm's.")]
        public double Height
        {
            get
            {
                return _fieldHeight;
            }
            set
            {
                // As with Angle, Double.Equals skips the call when the value is unchanged. The
                // range of 0 to 300 is only declared by RangeValue.
                if(_fieldHeight.Equals(value))
                {
                    return;
                }
                using(TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock(LockObject)
                    {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // Server first, then rollback entry, then field, so a failed call
                                // leaves local state as it was.
                                GetChannel().set_Height_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldHeight, PropertyId.BodyPolygon_Height, this);
                                _fieldHeight = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException exception)
                            {
                                // Handled failures re-send the same height while the budget lasts.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                                continue;
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                                continue;
                            }
                            catch(Exception exception)
                            {
                                Logger.DoLog("BodyPolygon:double Height: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Determine the total lenght
        /// </summary>
        [Model(false)]
        [Documentation("Determine the total lenght")]
        public double Length
        {
            get
            {
                // The value is not cached; every read is a server call. Without a session it
                // returns 0 without calling the service, and 0 is also returned if the loop ends
                // without a successful call.
                double retVal = 0;
                int retries = 0;
                if(SessionInstance != null)
                {
                    lock(LockObject)
                    {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The length is computed on the server for this object's OID,
                                // parent id and server object id.
                                retVal = GetChannel().get_Length_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException exception)
                            {
                                // Communication and socket failures repeat the query. Other
                                // exceptions are logged and rethrown.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                                continue;
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                                continue;
                            }
                            catch(Exception exception)
                            {
                                Logger.DoLog("BodyPolygon:double Length: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Determine the total width
        /// </summary>
        [Model(false)]
        [Documentation("Determine the total width")]
        public double Width
        {
            get
            {
                // Same pattern as Length. The width is a fresh server call on each read, and 0 is
                // returned when there is no session or no successful call.
                double retVal = 0;
                int retries = 0;
                if(SessionInstance != null)
                {
                    lock(LockObject)
                    {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // Only a successful call overwrites the 0 default of retVal.
                                retVal = GetChannel().get_Width_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException exception)
                            {
                                // Handled failures repeat the query while the budget lasts.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                                continue;
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                                continue;
                            }
                            catch(Exception exception)
                            {
                                Logger.DoLog("BodyPolygon:double Width: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Asks the service to recentre the polygon, commits, then runs the business-rule reload.
        /// The inner loop catches only communication and socket errors. Everything else, including
        /// failures from Commit or the reload, reaches the outer catch, where it is logged and
        /// rethrown.
        /// </summary>
        public void SetCenter()
        {
            try
            {
                using(TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock(LockObject)
                    {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A dead session is probed first, as in the other service calls.
                                if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The recentring happens on the server. The local point list is
                                // not changed by this call itself.
                                GetChannel().SetCenter_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException exception)
                            {
                                // Communication and socket failures retry the request while the
                                // budget lasts.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                                continue;
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                                continue;
                            }
                        }
                    }
                    ts.Commit();
                }
                // This call sits outside the using block, so it runs only after the transaction
                // has been committed and disposed.
                OnSetCenterBusinessRuleCheck();
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.SetCenter(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Queries the service for the centre and wraps the reply in a PolygonPoint proxy whose
        /// owner is this polygon. Returns null when no data came back. All exceptions, including
        /// non-communication ones from the loop, are logged and rethrown by the outer catch.
        /// </summary>
        public PolygonPoint GetCenter()
        {
            try
            {
                PolygonPoint retVal = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint data = null;
                int retries = 0;
                lock(LockObject)
                {
                    while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead session is probed before the query.
                            if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // The centre is computed by the service; nothing local is read.
                            data = GetChannel().GetCenter_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            continue;
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                            continue;
                        }
                    }
                }
                // A null reply, or a loop that ends without a successful call, makes GetCenter
                // return null.
                if(data != null)
                {
                    // The point is obtained through GetOrCreateNonserver with this polygon as
                    // owner. This code does not add it to PolygonPoints.
                    retVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, data, this, true);
                }
                return retVal;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.GetCenter(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// The four ref arguments are both sent and returned. Their current values go to the
        /// service, and the caller's variables are overwritten only after the loop, so an exception
        /// leaves them unchanged.
        /// </summary>
        public void FindExtrema(ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi)
        {
            try
            {
                // The values are copied into locals so the retry loop can pass them by ref to the
                // channel. The caller's variables stay untouched until the loop is over.
                double localdXLo = (double) dXLo;
                double localdXHi = (double) dXHi;
                double localdYLo = (double) dYLo;
                double localdYHi = (double) dYHi;
                int retries = 0;
                lock(LockObject)
                {
                    while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead session is probed first; the probe can consume retries.
                            if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // Each retry sends the locals as they stand after the previous
                            // attempt.
                            GetChannel().FindExtrema_Long(OID_Long, ParentId_Long, ServerObjectId, ref localdXLo, ref localdXHi, ref localdYLo, ref localdYHi);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            continue;
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                            continue;
                        }
                    }
                }
                // The results are copied back to the caller only here, after the lock is released.
                dXLo = localdXLo;
                dXHi = localdXHi;
                dYLo = localdYLo;
                dYHi = localdYHi;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.FindExtrema(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Follows the same pattern as the four-argument overload, and additionally sends a
        /// candidate point, a value and a flag to FindExtrema2_Long. Results reach the caller's
        /// variables only after the loop.
        /// </summary>
        public void FindExtrema(ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi, PolygonPoint newPoint, double newValue, bool bNewXVal)
        {
            try
            {
                // Only the point's OID crosses to the service, not the point object. A null
                // newPoint is sent as a null OID.
                long? local_newPoint = newPoint != null ? (long?) newPoint.OID_Long : null;
                double local_newValue = (double) newValue;
                bool local_bNewXVal = (bool) bNewXVal;
                double localdXLo = (double) dXLo;
                double localdXHi = (double) dXHi;
                double localdYLo = (double) dYLo;
                double localdYHi = (double) dYHi;
                int retries = 0;
                lock(LockObject)
                {
                    while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // The extended call also uses the same ref locals, so a retry sends
                            // the values left by the previous attempt.
                            GetChannel().FindExtrema2_Long(OID_Long, ParentId_Long, ServerObjectId, ref localdXLo, ref localdXHi, ref localdYLo, ref localdYHi, local_newPoint, local_newValue, local_bNewXVal);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            continue;
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                            continue;
                        }
                    }
                }
                // The caller's four variables are updated only when no exception escaped the loop.
                dXLo = localdXLo;
                dXHi = localdXHi;
                dYLo = localdYLo;
                dYHi = localdYHi;
            }
            catch(Exception exception)
            {
                // The log text names FindExtrema2 to tell this overload apart from the
                // four-argument one.
                Logger.DoLog("BodyPolygon.FindExtrema2(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        /// <summary>
        /// Updates this server object association with its parent on the server
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Reports this object's association to the service, using the _aid stored by the
            // association constructors cast to int. The call is retried like the others but is not
            // wrapped in a transaction.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon.OnUpdatedAssociation()");
            }
            int retries = 0;
            lock(LockObject)
            {
                while(retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead session is probed before the association is reported.
                        if(SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // The association id must already be set in _aid. The constructors that
                        // take no association leave it at its default.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException exception)
                    {
                        // Handled failures repeat the report while the budget lasts. Other
                        // exceptions are logged and rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                        continue;
                    }
                    catch(System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        continue;
                    }
                    catch(Exception exception)
                    {
                        Logger.DoLog("BodyPolygon.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The channel is looked up from SessionManager on every call, keyed by the contract name
        /// and the current session. Each request uses whatever channel that session holds at that
        /// moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBodyPolygon GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBodyPolygon>("IBodyPolygon", SessionInstance);
        }
        /// <summary>
        /// Gives IProxy callers the same channel object that this class uses for its own calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications for the point association go to the list, which builds the new item
        /// itself. Anything else goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            if(notificationCreate.AID_Int == (int) AssociationId.BodyPolygon_m_spPolygonPoints)
            {
                _fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The list gets the first chance at a deleted sub-object OID. The custom hook runs only if
        /// the list reports false, and its answer is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if(_fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order by property id. Values are written to the backing fields
        /// only; nothing is sent back to the service and no rollback entry is made.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int notificationNewVersion = notificationUpdatePacket.Version;
                switch((PropertyId) notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.BodyPolygon_Angle:
                    {
                        // SetVersionAndUpdate receives the packet's version along with the value.
                        // NewValue is unboxed with a direct cast, so it must hold exactly a
                        // double; a boxed int would throw InvalidCastException.
                        this.SetVersionAndUpdate(PropertyId.BodyPolygon_Angle, notificationNewVersion, ref _fieldAngle, (double) notificationUpdatePacket.NewValue);
                        break;
                    }
                    case PropertyId.BodyPolygon_Color:
                    {
                        // The colour arrives in the packet's own ColorValue member and is assigned
                        // directly, without the version argument that the other properties pass.
                        _fieldColor = notificationUpdatePacket.ColorValue;
                        break;
                    }
                    case PropertyId.BodyPolygon_Reflectivity:
                    {
                        // Unboxed as int, so NewValue must hold exactly an int.
                        this.SetVersionAndUpdate(PropertyId.BodyPolygon_Reflectivity, notificationNewVersion, ref _fieldReflectivity, (int) notificationUpdatePacket.NewValue);
                        break;
                    }
                    case PropertyId.BodyPolygon_Height:
                    {
                        // Same exact-type rule: NewValue must be a boxed double.
                        this.SetVersionAndUpdate(PropertyId.BodyPolygon_Height, notificationNewVersion, ref _fieldHeight, (double) notificationUpdatePacket.NewValue);
                        break;
                    }
                    default:
                    {
                        // Property ids this class does not know go to the custom hook, so
                        // extensions can add properties.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                    }
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the OID to long and forwards; every int value fits.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Delegates to InternalFindObject and logs the outcome in the finally block. When an
        /// exception escapes, retVal is still null, so that path logs both the error and a
        /// not-found line.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject retVal = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                retVal = InternalFindObject(nOid);
                return retVal;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if(retVal != null)
                {
                    Logger.DoLog("BodyPolygon[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BodyPolygon[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and forwards to the long overload.
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject retVal = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                retVal = InternalFindObjectDeep(nOid);
                return retVal;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if(retVal != null)
                {
                    Logger.DoLog("BodyPolygon[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BodyPolygon[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before anything else, which the finally block relies on when it
            // logs dictServerObjects.Count.
            if(dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // Results are added to the caller's dictionary, not returned.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size, including entries the caller
                // put there before this call.
                Logger.DoLog("BodyPolygon[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Load all of this object's child objects which are not server objects. Override <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase.OnInternalGetChildSubObjects"/> to add custom code after the default implementation.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list is checked for null before it is passed on, because the internal method
            // adds to it directly.
            if(childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the id to long and forwards.
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Delegates to InternalFindServerObject. As in FindObject, the finally block logs
        /// not-found even when an exception is being rethrown.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retVal = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                retVal = InternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if(retVal != null)
                {
                    Logger.DoLog("BodyPolygon[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BodyPolygon[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the OID to long and forwards.
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Delegates to InternalIsReferencedInHierarchy. The finally block logs the result, which
        /// is still false when an exception escapes.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retVal = false;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyPolygon[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
                return retVal;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("BodyPolygon[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }
        }

        /// <summary>
        /// Restores one property from the first entry of the operation by writing the backing field
        /// directly. No server call is made, because the rollback reverts local state only. Further
        /// entries in the operation are not read here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object oldValue = undoProperty.Value;
            switch(propertyId)
            {
                case PropertyId.BodyPolygon_Angle:
                {
                    // The log line shows the current value and the value being restored, before
                    // the swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");
                    object temp = _fieldAngle;
                    // oldValue is unboxed as double. It was recorded from _fieldAngle by the Angle
                    // setter.
                    _fieldAngle = (double) oldValue;
                    oldValue = temp;
                    break;
                }
                case PropertyId.BodyPolygon_Color:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");
                    object temp = _fieldColor;
                    // Unboxed as Color, matching what the Color setter recorded.
                    _fieldColor = (System.Drawing.Color) oldValue;
                    oldValue = temp;
                    break;
                }
                case PropertyId.BodyPolygon_Reflectivity:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReflectivity.ToString() + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");
                    object temp = _fieldReflectivity;
                    // Unboxed as int, matching the Reflectivity setter's entry.
                    _fieldReflectivity = (int) oldValue;
                    oldValue = temp;
                    break;
                }
                case PropertyId.BodyPolygon_Height:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldHeight.ToString() + "] Orig Value = [" + (oldValue != null ? oldValue.ToString() : null) + "].", "Undo");
                    object temp = _fieldHeight;
                    // Unboxed as double, matching the Height setter's entry.
                    _fieldHeight = (double) oldValue;
                    oldValue = temp;
                    break;
                }
                default:
                {
                    // Property ids this class does not handle go to the custom undo hook.
                    oldValue = OnCustomUndo(propertyId, oldValue);
                    break;
                }
            }
        }

        /// <summary>
        /// This routine is used to find an in-memory object from within this object's hierarchy
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The IObject if found; otherwise null is returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the OID to long and forwards.
            return InternalFindObject((long) nOid);
        }
        /// <summary>
        /// This routine is used to find an in-memory object from within this object's hierarchy
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The IObject if found; otherwise null is returned.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The search order is this object, then the point list by its own OID, then the
                // list's contents, then the custom hook. The first match wins.
                if(OID_Long == nOid)
                {
                    return this;
                }
                IObject retVal = null;
                if(_fieldPolygonPoints != null)
                {
                    if(_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                    // The list searches its own items. A null result falls through to the hook.
                    retVal = ((InternalIObject) _fieldPolygonPoints).InternalFindObject(nOid);
                    if(retVal != null)
                    {
                        return retVal;
                    }
                }
                // The hook is asked only when neither this object nor the point list matched.
                retVal = OnInternalFindObject(nOid);
                return retVal;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// This routine is used to find an in-memory object from within this object's hierarchy. This is a private internal method.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The IObject if found; otherwise null is returned</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the OID to long and forwards.
            return InternalFindObjectDeep((long) nOid);
        }
        /// <summary>
        /// This routine is used to find an in-memory object from within this object's hierarchy. This is a private internal method.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The IObject if found; otherwise null is returned</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retVal = null;
                // Uses the same order as InternalFindObject, but calls the deep search on the
                // list.
                if(OID_Long == nOid)
                {
                    return this;
                }
                if(_fieldPolygonPoints != null)
                {
                    if(_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                    retVal = ((InternalIObject) _fieldPolygonPoints).InternalFindObjectDeep(nOid);
                    if(retVal != null)
                    {
                        return retVal;
                    }
                }
                // The hook gets the last chance when nothing in the point list matched.
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// This routine is used to find an in-memory object from within this object's hierarchy. This is a private internal method.
        /// </summary>
        /// <param name="nServerObjectId">The OID to find</param>
        /// <returns>The IObject if found; otherwise null is returned</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the id to long and forwards.
            return InternalFindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// This routine is used to find an in-memory object from within this object's hierarchy. This is a private internal method.
        /// </summary>
        /// <param name="nServerObjectId">The OID to find</param>
        /// <returns>The IObject if found; otherwise null is returned</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retVal = null;
                // Unlike the other searches, this object's own OID is not compared. Only the point
                // list and the hook are searched.
                if(_fieldPolygonPoints != null)
                {
                    retVal = ((InternalIObject) _fieldPolygonPoints).InternalFindServerObject(nServerObjectId);
                    if(retVal != null)
                    {
                        return retVal;
                    }
                }
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// This routine is used to retrieve all in-memory child server objects of this instance and assign these IObject references to the dictionary collection passed in. This is a private internal method and shouldn't be called by the user of the library.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so the list and the hook see one
                // level below the caller. For example, a call with level 0 passes 1 to both.
                nHierarchyLevel++;
                // Resource lists are skipped, so their items are not reported.
                if(_fieldPolygonPoints != null && _fieldPolygonPoints.IsResourceObject == false)
                {
                    ((InternalIObject) _fieldPolygonPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook runs whether or not the list was searched.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Load all of this object's child objects which are not server objects. Override OnInternalGetChildSubObjects to add custom code after the default implementation.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object adds itself first, then its points unless the list is a resource or
                // named object, then whatever the hook adds. The caller's list is appended to,
                // never cleared.
                childObjects.Add(this);
                if(_fieldPolygonPoints != null && _fieldPolygonPoints.IsResourceObject == false && _fieldPolygonPoints.IsNamedObject == false)
                {
                    ((InternalIObject) _fieldPolygonPoints).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// This routine is used to determine if a particular object is referenced anywhere within its 
        /// </summary>
        /// <param name="nOid">OID which to search for.</param>
        /// <returns>True if object is found; otherwise false is returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// This routine is used to determine if a particular object is referenced anywhere within its 
        /// </summary>
        /// <param name="nOid">OID which to search for.</param>
        /// <returns>True if object is found; otherwise false is returned.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The check order is this object, then the list's own OID, then anything
                // referenced inside the list, then the hook.
                if(OID_Long == nOid)
                {
                    return true;
                }
                if(_fieldPolygonPoints != null)
                {
                    if(_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(((InternalIObject) _fieldPolygonPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The hook decides only when nothing in the point list matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception exception)
            {
                Logger.DoLog("BodyPolygon.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        // Private Data
        private ListProxy<PolygonPoint> _fieldPolygonPoints;
        /// <summary>
        /// Holds the cached angle in radians. The Angle setter changes it only after a successful
        /// server call; LoadData, update packets and Undo write it directly.
        /// </summary>
        private double _fieldAngle;
        /// <summary>
        /// Starts as the default Color until LoadData or an update packet sets it.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        /// <summary>
        /// The initial values -1 and 1 match the DefaultValue attributes of Reflectivity and
        /// Height. They hold until LoadData or an update packet replaces them.
        /// </summary>
        private int _fieldReflectivity = -1;
        private double _fieldHeight = 1;
    }
}
