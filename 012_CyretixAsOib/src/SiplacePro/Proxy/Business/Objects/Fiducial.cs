/*
 * Keeps a client-side copy of a fiducial object held by a remote service, and sends every change
 * to that service. Constructors and Reload get a data contract over the channel from GetChannel
 * and pass it to LoadData, which fills the private fields and registers the object in the
 * session's object cache. Getters then answer from those fields without a service call. Each
 * setter calls the service first, records the old value with RollbackManager, and only then
 * overwrites its field. IUndo.Undo swaps recorded values back, and ProcessUpdateNotification
 * applies values pushed by the service.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Conversion;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable so the proxy can be written out with its cached field values. After
    /// deserialization, IDeserializationCallback.OnDeserialization attaches it to a session again
    /// and restores its parent links, because the session and parents are set through base-class
    /// calls rather than through the serialized fields.
    /// </summary>
    [Serializable()]
    public sealed class Fiducial : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Cached FiducialType object for the Type property. Null means either that no type is
        /// assigned or that the OID in _fieldTypeId has not been turned into an object yet. The
        /// Type getter and the search methods fill it on demand, and LoadData clears it so it is
        /// resolved again from the new OID.
        /// </summary>
        private FiducialType _fieldType = null;
        /// <summary>
        /// Holds only the OID of the referenced FiducialType. The instance is readonly and is
        /// updated in place through SetOID. The setter and Undo pass 0 when there is no type, and
        /// IsLoaded on it decides whether resolving is attempted at all.
        /// </summary>
        private readonly Architecture.Objects.Coupler _fieldTypeId = new Architecture.Objects.Coupler();
        /// <summary>
        /// Local mirrors of the service-side values. They change in four places only: LoadData, a
        /// setter after a successful service call, ProcessUpdateNotification, and Undo. Getters
        /// never contact the service.
        /// </summary>
        private double _fieldOffsetX = 0.0;
        private double _fieldOffsetY = 0.0;
        private double _fieldAngle = 0.0;
        private bool _fieldOmit = false;
        /// <summary>
        /// The initial 1.5 matches the DefaultValue attribute on PositionTolerance. It survives
        /// only on instances built without a data contract, such as the constructor that takes an
        /// AssociationId and no data.
        /// </summary>
        private double _fieldPositionTolerance = 1.5;
        /// <summary>
        /// Starts as UseFieldOfView, matching the DefaultValue attribute on ToleranceMode. LoadData
        /// overwrites it from the contract's integer with an unchecked enum cast.
        /// </summary>
        private FiducialPositionToleranceMode _fieldToleranceMode = FiducialPositionToleranceMode.UseFieldOfView;
        /// <summary>
        /// Creates a new fiducial on the service in one call, seeded with whichever optional values
        /// were supplied. Only arguments that are non-null are copied into the outgoing data
        /// contract. Any argument left null keeps the value the freshly constructed contract
        /// already holds, so the service decides those defaults. The object the service returns,
        /// not the arguments, is what ends up in the fields.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Fiducial(FiducialType objType, Double? dOffsetX, Double? dOffsetY, Double? dAngle, Boolean? bOmit, Double? dPositionTolerance, FiducialPositionToleranceMode? objToleranceMode)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle,bOmit,dPositionTolerance,(DataContractBizTypes.FiducialPositionToleranceMode)(int)objToleranceMode)");
            }
            // The whole create runs inside a TransactionScope. Commit is reached only after the
            // retry loop ends. An exception rethrown from the loop leaves the using block, so the
            // scope is disposed without Commit.
            using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Retry counter shared by reference with ReliableChannelHelper. The loop body
                // never increments it itself: only ForceCheckAlive and HandleCommunicationError
                // can move it toward MaxNumberOfRetryAttempts, and a successful call leaves the
                // loop through break.
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked dead, each pass only probes the service and
                        // does no work. The IsInitializing exception lets calls made during
                        // session initialization go straight to the service, even though
                        // IsServiceAlive has not yet been set.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataContractTypesFiducial = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial();
                            // A null type is allowed. Type_Long is then simply not set, so the new
                            // fiducial is created with whatever type reference the contract
                            // defaults to.
                            if (objType != null)
                            {
                                dataContractTypesFiducial.Type_Long = objType.OID_Long;
                            }
                            if (dOffsetX.HasValue)
                            {
                                dataContractTypesFiducial.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                dataContractTypesFiducial.OffsetY = dOffsetY.Value;
                            }
                            if (dAngle.HasValue)
                            {
                                dataContractTypesFiducial.Angle = dAngle.Value;
                            }
                            if (bOmit.HasValue)
                            {
                                dataContractTypesFiducial.Omit = bOmit.Value;
                            }
                            if (dPositionTolerance.HasValue)
                            {
                                dataContractTypesFiducial.PositionTolerance = dPositionTolerance.Value;
                            }
                            if (objToleranceMode.HasValue)
                            {
                                // The enum is sent as its integer value. LoadData converts it back
                                // with a plain cast, so the value round-trips unchanged.
                                dataContractTypesFiducial.ToleranceMode_Int = (int)objToleranceMode;
                            }
                            // CreateWithInitialData returns the service's view of the new object,
                            // including its OID. LoadData stores that OID and registers the object
                            // in the session cache before the constructor returns.
                            LoadData(GetChannel().CreateWithInitialData(dataContractTypesFiducial));
                            // A successful call marks the session alive, so the next operation
                            // skips ForceCheckAlive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication and socket failures do not escape. The helper records the
                        // error and can raise the counter, and the loop then tries again with a
                        // fresh channel from GetChannel.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is treated as final: it is logged with the
                        // constructor signature and rethrown, which ends both the loop and the
                        // transaction without Commit.
                        Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle,bool? bOmit,double? dPositionTolerance,ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// Same create-with-initial-values flow as the parameterless-session overload, but the
        /// session is passed to the base constructor. SessionInstance, and with it the channel,
        /// retry limit and cache, therefore belong to that session rather than to a default one.
        /// </summary>
        public Fiducial(FiducialType objType, Double? dOffsetX, Double? dOffsetY, Double? dAngle, Boolean? bOmit, Double? dPositionTolerance, FiducialPositionToleranceMode? objToleranceMode, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle,bOmit,dPositionTolerance,(DataContractBizTypes.FiducialPositionToleranceMode)(int)objToleranceMode)");
            }
            using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same gate as the other overloads: probe only while the session is dead
                        // and not initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataContractTypesFiducial = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial();
                            if (objType != null)
                            {
                                dataContractTypesFiducial.Type_Long = objType.OID_Long;
                            }
                            if (dOffsetX.HasValue)
                            {
                                dataContractTypesFiducial.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                dataContractTypesFiducial.OffsetY = dOffsetY.Value;
                            }
                            if (dAngle.HasValue)
                            {
                                dataContractTypesFiducial.Angle = dAngle.Value;
                            }
                            if (bOmit.HasValue)
                            {
                                dataContractTypesFiducial.Omit = bOmit.Value;
                            }
                            if (dPositionTolerance.HasValue)
                            {
                                dataContractTypesFiducial.PositionTolerance = dPositionTolerance.Value;
                            }
                            if (objToleranceMode.HasValue)
                            {
                                dataContractTypesFiducial.ToleranceMode_Int = (int)objToleranceMode;
                            }
                            // On success the returned contract is loaded into this proxy, the
                            // session is marked alive and the loop exits. Commit follows after the
                            // loop.
                            LoadData(GetChannel().CreateWithInitialData(dataContractTypesFiducial));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle,bool? bOmit,double? dPositionTolerance,ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// Shorter create overload that seeds only type, offsets and angle. Omit, PositionTolerance
        /// and ToleranceMode are left at whatever the new data contract holds.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Fiducial(FiducialType objType, Double? dOffsetX, Double? dOffsetY, Double? dAngle)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle)");
            }
            using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // This gate tests IsServiceAlive alone. Unlike the seven-argument
                        // overloads it does not let IsInitializing bypass ForceCheckAlive, so a
                        // session not yet marked alive is probed first even while it initializes.
                        if (!SessionInstance.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataContractTypesFiducial = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial();
                            if (objType != null)
                            {
                                dataContractTypesFiducial.Type_Long = objType.OID_Long;
                            }
                            if (dOffsetX.HasValue)
                            {
                                dataContractTypesFiducial.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                dataContractTypesFiducial.OffsetY = dOffsetY.Value;
                            }
                            if (dAngle.HasValue)
                            {
                                dataContractTypesFiducial.Angle = dAngle.Value;
                            }
                            // After loading, this overload breaks out without setting
                            // IsServiceAlive, unlike the seven-argument overloads.
                            LoadData(GetChannel().CreateWithInitialData(dataContractTypesFiducial));
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// Session-bound form of the four-value create. Its aliveness gate and success path are the
        /// same as the overload above; only the session source differs.
        /// </summary>
        public Fiducial(FiducialType objType, Double? dOffsetX, Double? dOffsetY, Double? dAngle, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle)");
            }
            using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataContractTypesFiducial = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial();
                            if (objType != null)
                            {
                                dataContractTypesFiducial.Type_Long = objType.OID_Long;
                            }
                            if (dOffsetX.HasValue)
                            {
                                dataContractTypesFiducial.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                dataContractTypesFiducial.OffsetY = dOffsetY.Value;
                            }
                            if (dAngle.HasValue)
                            {
                                dataContractTypesFiducial.Angle = dAngle.Value;
                            }
                            // The service result goes through LoadData, so the OID mapping and
                            // cache registration there apply to newly created fiducials too.
                            LoadData(GetChannel().CreateWithInitialData(dataContractTypesFiducial));
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// A degree-based view over Angle with no field of its own. The getter scales the stored
        /// radian value by Globals.RADTODEG. The setter scales by Globals.DEGTORAD and assigns
        /// through the Angle property, so it gets the same equality short-circuit, service call,
        /// rollback entry and retry loop as setting Angle directly.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)"), DefaultValue(0.0)]
        public double AngleDegrees
        {
            get
            {
                return Globals.RADTODEG * Angle;
            }
            set
            {
                Angle = value * Globals.DEGTORAD;
            }
        }
        /// <summary>
        /// Runs only after SetOffset has committed its service call. It copies both values into the
        /// local fields together. Because SetOffset records no RollbackManager entries for them, it
        /// registers this object with RequiresReloadOnRollback instead, so a rollback can bring the
        /// offsets back from the service.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            SessionInstance.RequiresReloadOnRollback(this);
        }
        #region IDeserializationCallback Members
        /// <summary>
        /// Reattaches a deserialized proxy. It first takes the session that the deserialization
        /// context left in Session.InitializingSessionForDeserialization. Resource objects are then
        /// put in the static non-server cache under their OID, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((null != _session) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }
        #endregion

        /// <summary>
        /// Creates an empty fiducial on the service with Create(), passing no initial values, and
        /// loads the result. No TransactionScope is opened here, unlike the creating overloads that
        /// take values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Fiducial()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial()");
            }
            int numberOfRetryAttempts = 0;
            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        // Create() returns the new object's full data contract, so all fields,
                        // including defaults chosen by the service, come from LoadData.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Fiducial(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Session-bound form of the empty create. Like the obsolete overload it runs outside a
        /// TransactionScope and loads whatever the service returns.
        /// </summary>
        public Fiducial(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial()");
            }
            int numberOfRetryAttempts = 0;
            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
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
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Fiducial(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Wraps data already received for a child of an existing object, without any service call.
        /// The order matters: the parent is set before LoadData, and only after loading, when the
        /// OID is known, is the object added to the parent server object's sub-object cache.
        /// </summary>
        internal Fiducial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the previous constructor, but also stores the AssociationId. That id is what
        /// OnUpdatedAssociation later sends to the service as an integer.
        /// </summary>
        internal Fiducial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds a proxy from a creation notification pushed by the service rather than from a
        /// data contract. The object type is fixed to Fiducial first. An update bundled with the
        /// notification is then applied through ProcessUpdateNotification, so the fields take the
        /// notified values instead of the field initializers.
        /// </summary>
        internal Fiducial(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Fiducial);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // We need to set the loaded flag now so that this object will appear in subsequent PropertyUpdates
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds a placeholder child known only by its parent and association. No data is loaded,
        /// so every field keeps its initializer value, such as PositionTolerance 1.5, until a
        /// notification or Reload fills it.
        /// </summary>
        internal Fiducial(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Fiducial);
            _aid = aid;
            // We need to set the loaded flag now so that this object will appear in subsequent PropertyUpdates
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Entry point used with the base data type. The as-cast passes only Fiducial contracts on
        /// to LoadData; any other type, or null, is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataObj = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial;
            if (dataObj != null) LoadData(dataObj);
        }
        /// <summary>
        /// Copies a data contract into this proxy under LockObject, so concurrent loads of the same
        /// instance cannot interleave their field writes.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial data)
        {
            lock (LockObject)
            {
                // A resource object loads only once. After its first complete load, later calls
                // return at once, which also makes Reload have no local effect on such objects.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading Fiducial with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole load. If any step below throws, the object
                // stays marked as not loaded, because IsLoaded is set to true only at the end.
                IsLoaded = false;
                // A negative OID is a temporary id that the session may already have mapped to a
                // permanent one. For example, with data.OID_Long -5 and MapOids holding -5 → 1234,
                // the contract is rewritten to 1234 before SetOid, so this proxy and its cache
                // entries use 1234. An unmapped negative OID is kept as it is.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Every load registers the proxy as a newly created non-server object under its,
                // possibly remapped, OID. This happens before the fields are copied, so a lookup
                // during the rest of the load already finds this instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldAngle = data.Angle;
                _fieldOmit = data.Omit;
                _fieldPositionTolerance = data.PositionTolerance;
                // The integer is cast to the enum without checking. A value outside the defined
                // members is stored as it is and comes back out of ToleranceMode unchanged.
                _fieldToleranceMode = (FiducialPositionToleranceMode)data.ToleranceMode_Int;
                // Only the type OID is taken from the contract. Clearing _fieldType forces the
                // next read of Type to resolve the object again from the new OID, instead of
                // returning an object cached from an earlier load.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;
                if (IsResourceObject)
                {
                    // Resource objects are also kept in the static non-server cache. This is the
                    // same registration that OnDeserialization performs.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.Fiducial);

                // The completion hook runs before IsLoaded turns true, so code in the hook still
                // sees the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Fetches the current state from the service and reloads it, replacing all locally cached
        /// values. No transaction is opened, because nothing is changed on the service.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial.Reload()");
            }
            int numberOfRetryAttempts = 0;
            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        // The service locates this object by three ids: its own OID, its parent's
                        // OID and the owning server object's id.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Fiducial.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Use TypeRef object property to maintain a connection to a live 'type' object.
        /// </summary>
        [Documentation("Use TypeRef object property to maintain a connection to a live 'type' object."), TypeConverter(typeof(ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), DefaultValue(null), Model(true), PropertyStereoType(PropertyType.Coupler)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType Type
        {
            // The type object is resolved lazily. Only when nothing is cached and the coupler
            // holds an OID is it fetched or created through ObjectInstanceHelper; after that it is
            // served from _fieldType. With no OID in the coupler the getter returns null without
            // any lookup.
            get
            {
                try
                {
                    if ((null == _fieldType) && (_fieldTypeId.IsLoaded))
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(SessionInstance, _fieldTypeId);
                    }

                    return _fieldType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Fiducial:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Two no-op cases. Assigning an object equal to the cached one does nothing.
                // Assigning null when the coupler holds no OID also does nothing. If the OID is
                // known but not yet resolved, _fieldType is still null, so assigning that same
                // type goes to the service anyway.
                if (((null != _fieldType) && (_fieldType.Equals(value))) || (!_fieldTypeId.IsLoaded && value == null))
                {
                    return;
                }

                // Checked before any transaction or service call, so an object from a different
                // session never reaches the service.
                ValidateObjectSessionInstances(value);
                using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            else
                            {
                                if (null != value)
                                {
                                    // The service is updated first. The coupler, the rollback
                                    // record and the cached object change only after that call
                                    // returns, so a failed call leaves all three as they were.
                                    GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                    // The previous object is recorded, which may be null. Undo
                                    // casts this recorded value back to FiducialType and rebuilds
                                    // the coupler OID from it.
                                    RollbackManager.Set(_fieldType, PropertyId.Fiducial_TypeRef, this);
                                    _fieldType = value;
                                }
                                else
                                {
                                    // Clearing the type sends null to the service and stores OID 0
                                    // in the coupler. The old object is still recorded, so the
                                    // change can be rolled back.
                                    GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldType, PropertyId.Fiducial_TypeRef, this);
                                    _fieldType = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine."), DefaultValue(0), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            // Same pattern as every primitive setter here: skip if the value is unchanged, call
            // the service inside a transaction with retries, then record the old value for
            // rollback and overwrite the field.
            set
            {
                // double.Equals treats NaN as equal to NaN, unlike ==. So assigning NaN when the
                // field already holds NaN skips the service call, while any value that differs,
                // even slightly, is sent.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }

                using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old value is recorded only after the service accepted the
                                // new one. A failed call therefore leaves no rollback entry behind
                                // for a change that never happened.
                                RollbackManager.Set(_fieldOffsetX, PropertyId.Fiducial_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.on ZENVERIX, OffsetX and OffsetY -- [0, 510]
        /// </summary>
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.on ZENVERIX, OffsetX and OffsetY -- [0, 510]"), DefaultValue(0), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            // Mirrors OffsetX for the Y component. The value is sent to the service as given; no
            // range is checked here.
            set
            {
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }

                using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            else
                            {
                                // The X and Y offsets are separate service calls, each with its
                                // own transaction. SetOffset sends both values in one call.
                                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetY, PropertyId.Fiducial_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Angle as expressed in radians for offset purposes.
        /// </summary>
        [Documentation("Angle as expressed in radians for offset purposes."), DefaultValue(0), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            // The value is taken as radians and stored unchanged. AngleDegrees writes through this
            // setter after converting.
            set
            {
                if (_fieldAngle.Equals(value))
                {
                    return;
                }

                using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldAngle, PropertyId.Fiducial_Angle, this);
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// True if the object will be skipped during placement process.  Default: False
        /// </summary>
        [Documentation("True if the object will be skipped during placement process.  Default: False"), DefaultValue(false), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public bool Omit
        {
            get
            {
                return _fieldOmit;
            }
            // Same write flow as the numeric setters. Assigning the current bool is a no-op, so
            // toggling needs a real change to reach the service.
            set
            {
                if (_fieldOmit.Equals(value))
                {
                    return;
                }

                using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOmit, PropertyId.Fiducial_Omit, this);
                                _fieldOmit = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.
        /// </summary>
        [RangeValue(0.10000000000000001, 5), DefaultValue(1.5), Documentation("Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement."), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double PositionTolerance
        {
            get
            {
                return _fieldPositionTolerance;
            }
            // The RangeValue attribute carries the bounds 0.1 to 5. This setter sends the value to
            // the service as given, with only the equality short-circuit in front of the call.
            set
            {
                if (_fieldPositionTolerance.Equals(value))
                {
                    return;
                }

                using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_PositionTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldPositionTolerance, PropertyId.Fiducial_PositionTolerance, this);
                                _fieldPositionTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial:double PositionTolerance: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.
        /// </summary>
        [DefaultValue(FiducialPositionToleranceMode.UseFieldOfView), Documentation("Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area."), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public FiducialPositionToleranceMode ToleranceMode
        {
            get
            {
                return _fieldToleranceMode;
            }
            // The enum goes to the service as its integer value, and the enum value itself is kept
            // for rollback.
            set
            {
                if (_fieldToleranceMode.Equals(value))
                {
                    return;
                }

                using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_ToleranceMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldToleranceMode, PropertyId.Fiducial_ToleranceMode, this);
                                _fieldToleranceMode = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Returns the 2D vector of the offset.
        /// </summary>
        /// <param name="pdX">Return the x value of the offset vector</param>
        /// <param name="pdY">Return the y value of the offset vector</param>
        public void GetOffset(out double pdX, out double pdY)
        {
            try
            {
                double tempfOffsetX = 0.0;
                double tempfOffsetY = 0.0;
                // Out parameters must be assigned before a normal return, so both start at 0.0 and
                // receive the service values only after the loop.
                pdX = 0.0;
                pdY = 0.0;

                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Only communication and socket errors are caught inside the loop and retried.
                    // Anything else goes to the outer catch, which logs the exception and rethrows
                    // it.
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            // No transaction is opened and the cached fields are not changed: the
                            // service values are returned to the caller only.
                            GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out tempfOffsetX, out tempfOffsetY);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                    }
                }

                pdX = tempfOffsetX;
                pdY = tempfOffsetY;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Sets the 2D vector of the offset.
        /// </summary>
        /// <param name="dX">The X value to assign</param>
        /// <param name="dY">The Y value to assign</param>
        public void SetOffset(double dX, double dY)
        {
            try
            {
                double tempfOffsetX = dX;
                double tempfOffsetY = dY;
                using (Architecture.Objects.TransactionScope transaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            else
                            {
                                GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, tempfOffsetX, tempfOffsetY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                    }
                    // Commit is followed by the local update. An exception from the loop skips
                    // both, so the cached offsets keep their old values.
                    transaction.Commit();
                }
                OnSetOffsetBusinessRuleCheck(dX, dY);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        ///<summary>
        /// Called after the Association has been updated.
        /// Allows subclasses to persist this propery.
        /// (Required for aggregations).
        ///</summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial.OnUpdatedAssociation()");
            }
            int numberOfRetryAttempts = 0;
            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Fiducial.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// A channel is requested from SessionManager for the "IFiducial" contract and this session
        /// on every call. Because each retry calls it again, no channel is held across attempts.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducial GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducial>("IFiducial", SessionInstance);
        }
        #region IProxy Members
        /// <summary>
        /// Returns the WCF proxy to the server object.
        /// </summary>
        object IProxy.GetProxy()
        {
            // The caller receives the same channel that the proxy's own calls use, typed as
            // object.
            return GetChannel();
        }
        #endregion
        /// <summary>
        /// Creation notifications are passed straight to the custom hook. No fields of this proxy
        /// are set here.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int association = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The result of the custom hook decides whether the deletion counted as handled.
            return (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid));
        }
        /// <summary>
        /// Applies property changes pushed by the service, one packet at a time. Each packet
        /// carries its own version, which SetVersionAndUpdate takes with the new value.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // Packets are matched by their integer property id. Unlisted ids fall through to
                // the custom hook rather than being dropped.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.Fiducial_TypeRef:
                        {
                            // The new value is unboxed to long, the type's OID. The reference
                            // helper receives both the cached object and the coupler, so it can
                            // update both.
                            SetVersionAndUpdateReference(PropertyId.Fiducial_TypeRef, version, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        }
                        break;

                    case PropertyId.Fiducial_OffsetX:
                        {
                            // Unboxing needs the exact boxed type: a packet whose NewValue is not
                            // a boxed double for this property throws InvalidCastException, which
                            // is not caught here.
                            SetVersionAndUpdate(PropertyId.Fiducial_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                        }
                        break;

                    case PropertyId.Fiducial_OffsetY:
                        {
                            SetVersionAndUpdate(PropertyId.Fiducial_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                        }
                        break;

                    case PropertyId.Fiducial_Angle:
                        {
                            SetVersionAndUpdate(PropertyId.Fiducial_Angle, version, ref _fieldAngle, (double)packet.NewValue);
                        }
                        break;

                    case PropertyId.Fiducial_Omit:
                        {
                            SetVersionAndUpdate(PropertyId.Fiducial_Omit, version, ref _fieldOmit, (bool)packet.NewValue);
                        }
                        break;

                    case PropertyId.Fiducial_PositionTolerance:
                        {
                            SetVersionAndUpdate(PropertyId.Fiducial_PositionTolerance, version, ref _fieldPositionTolerance, (double)packet.NewValue);
                        }
                        break;

                    case PropertyId.Fiducial_ToleranceMode:
                        {
                            // The value is unboxed straight to the enum. This works when the
                            // packet holds a boxed FiducialPositionToleranceMode or a boxed value
                            // of its underlying integer type.
                            SetVersionAndUpdate(PropertyId.Fiducial_ToleranceMode, version, ref _fieldToleranceMode, (FiducialPositionToleranceMode)packet.NewValue);
                        }
                        break;
                    default:
                        {
                            // Ids not owned by this class, for example properties of derived
                            // features, are handled by OnCustomProcessUpdateNotification.
                            OnCustomProcessUpdateNotification(packet);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// The int overload widens the id to long, which cannot lose information, and forwards to
        /// the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public search entry point. It logs the start only at debug level, but always logs the
        /// result in finally, even when InternalFindObject throws.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This finally block runs on both success and exception. After an exception
                // returnObject is still null, so "did not find Object" is logged along with the
                // error.
                if (returnObject != null)
                {
                    Logger.DoLog("Fiducial[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Fiducial[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnObject;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Public deep search. Unlike FindObject, it also looks through the referenced
        /// FiducialType, resolving it first if needed.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("Fiducial[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Fiducial[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnObject;
        }
        /// <summary>
        /// Collects the server objects reachable from this fiducial into dictServerObjects, mapped
        /// to their hierarchy depth.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Null is rejected before any logging or work, because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged is the size of the whole dictionary, including entries the
                // caller added before this call.
                Logger.DoLog("Fiducial[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Collects this object and its sub-objects into the caller's list. A null list is rejected
        /// before the try block.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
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
                Logger.DoLog("Fiducial.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a server object by id. The only one this class knows directly is its referenced
        /// FiducialType; other ids go to OnInternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("Fiducial[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Fiducial[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return returnObject;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Public wrapper that always logs the boolean result in finally. An exception is logged
        /// and rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Fiducial[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Fiducial[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }
            return returnValue;
        }
        /// <summary>
        /// Restores one recorded property value. It writes the field directly, without calling the
        /// service, so the service is not told about the restored value here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is used. Its property id selects the field,
            // and its value is the one RollbackManager.Set recorded before the change.
            UndoProperty undoPropertyTemp = operation[0];
            PropertyId propertyId = undoPropertyTemp.Id;
            object undoValue = undoPropertyTemp.Value;

            switch (propertyId)
            {
                case PropertyId.Fiducial_TypeRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldType + "] Orig Value = [" + undoValue + "].", "Undo");
                        FiducialType tempUndoValue = this._fieldType;
                        // The recorded object may be null. The coupler is then reset to 0;
                        // otherwise it takes the restored object's OID, so that _fieldType and
                        // _fieldTypeId agree again.
                        this._fieldType = (FiducialType)undoValue;
                        if (_fieldType != null)
                        {
                            _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldTypeId.SetOID(0, SessionInstance);
                        }
                        undoValue = tempUndoValue;
                    }
                    break;

                case PropertyId.Fiducial_OffsetX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetX + "] Orig Value = [" + undoValue + "].", "Undo");
                        object tempUndoValue = this._fieldOffsetX;
                        // The recorded value was boxed from the same double field by the setter,
                        // so unboxing to double matches.
                        this._fieldOffsetX = (double)undoValue;
                        undoValue = tempUndoValue;
                    }
                    break;

                case PropertyId.Fiducial_OffsetY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetY + "] Orig Value = [" + undoValue + "].", "Undo");
                        object tempUndoValue = this._fieldOffsetY;
                        this._fieldOffsetY = (double)undoValue;
                        undoValue = tempUndoValue;
                    }
                    break;

                case PropertyId.Fiducial_Angle:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldAngle + "] Orig Value = [" + undoValue + "].", "Undo");
                        object tempUndoValue = this._fieldAngle;
                        this._fieldAngle = (double)undoValue;
                        undoValue = tempUndoValue;
                    }
                    break;

                case PropertyId.Fiducial_Omit:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOmit + "] Orig Value = [" + undoValue + "].", "Undo");
                        object tempUndoValue = this._fieldOmit;
                        this._fieldOmit = (bool)undoValue;
                        undoValue = tempUndoValue;
                    }
                    break;

                case PropertyId.Fiducial_PositionTolerance:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPositionTolerance + "] Orig Value = [" + undoValue + "].", "Undo");
                        object tempUndoValue = this._fieldPositionTolerance;
                        this._fieldPositionTolerance = (double)undoValue;
                        undoValue = tempUndoValue;
                    }
                    break;

                case PropertyId.Fiducial_ToleranceMode:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldToleranceMode + "] Orig Value = [" + undoValue + "].", "Undo");
                        object tempUndoValue = this._fieldToleranceMode;
                        // The ToleranceMode setter recorded the enum itself, so this unboxing cast
                        // matches what was stored.
                        this._fieldToleranceMode = (FiducialPositionToleranceMode)undoValue;
                        undoValue = tempUndoValue;
                    }
                    break;

                default:
                    // Undo entries for property ids not handled by this class go to OnCustomUndo.
                    undoValue = OnCustomUndo(propertyId, undoValue);
                    break;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow search: checks this object's OID, then the custom hook. The referenced type is
        /// not searched here; that happens only in InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep search order: this object, then the referenced type and everything below it, then
        /// the custom hook. The first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject returnVal = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Resolving the coupler here means a deep search can create or fetch the
                // FiducialType object even if Type was never read.
                if ((null == _fieldType) && (_fieldTypeId.IsLoaded))
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }
                    // Recurses through the type's own InternalFindObjectDeep, so any object
                    // reachable from the type can also be found.
                    returnVal = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (returnVal != null)
                    {
                        return returnVal;
                    }
                }
                returnVal = OnInternalFindObjectDeep(nOid);
                return returnVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Compares the id with the coupler's OID rather than with a resolved object. A match can
        /// therefore be found before _fieldType exists, and the object is then resolved so it can
        /// be returned.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Both conditions are needed: without IsLoaded the coupler holds no OID worth
                // comparing.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Adds the referenced type to the dictionary if it is a server object, then walks its
        /// children.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment changes only the local copy, so the type is recorded one level
                // below the caller. For example, a call with level 0 stores the type at level 1
                // and passes 1 to the type's own walk.
                nHierarchyLevel++;
                // With bOnlyIncludeLoaded false, a type not yet resolved is fetched or created so
                // it can be included. With true, only an already cached _fieldType is considered.
                if (!bOnlyIncludeLoaded && (_fieldType == null) && (_fieldTypeId.IsLoaded))
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null && (_fieldType.IsServerObject))
                {
                    // An object already in the dictionary keeps its first recorded level. The
                    // recursion into the type still runs, even if the type was already present.
                    if (!dictServerObjects.ContainsKey(_fieldType))
                    {
                        dictServerObjects.Add(_fieldType, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook receives the incremented level, the same one used for the type.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Each fiducial puts itself in the list before the hook adds any of its own sub-objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Reports whether nOid is this object, its type, or anything reachable from the type.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                // Only an already resolved type is checked. Unlike InternalFindObjectDeep, this
                // method never resolves the coupler, so an unresolved type reference is treated as
                // not present.
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
