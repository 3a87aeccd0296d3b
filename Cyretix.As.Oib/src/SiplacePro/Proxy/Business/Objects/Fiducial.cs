/*
 * Client-side proxy for a fiducial record held by a remote service. It caches the offsets, angle,
 * position tolerance, tolerance mode, omit flag and a coupled type reference, and sends property
 * writes to the service channel it gets from SessionManager. Public constructors create the record
 * on the server and load the returned data contract through LoadData, while internal constructors
 * build the proxy from data or notifications the server has already sent. Remote calls run under
 * LockObject in a retry loop that checks session liveness and passes communication and socket
 * errors to ReliableChannelHelper; writes also open a TransactionScope that is committed after the
 * loop. Setters record the old value with RollbackManager so IUndo.Undo can swap it back,
 * ProcessUpdateNotification applies server-pushed changes by property id and version, and the
 * Find, GetChild and IsReferenced methods walk this object and its type reference before handing
 * over to the On... hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using InternalIObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable so the proxy can be stored as part of an object graph; after deserialization,
    /// IDeserializationCallback binds it to a session again. The private fields mirror server
    /// state. Setters update them only after the matching channel call returns, so a failed call
    /// leaves the cached value unchanged.
    /// </summary>
    [Serializable]
    public sealed class Fiducial : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        
        /// <summary>
        /// Resolved type instance, filled lazily from _fieldTypeId by the Type getter and by the
        /// hierarchy walkers. Null means either that there is no type or that it has not been
        /// resolved yet. LoadData resets it to null so that a new OID is resolved afresh.
        /// </summary>
        private FiducialType _fieldType;
        /// <summary>
        /// Coupler that holds the type's OID. Its IsLoaded flag tells whether a type reference
        /// exists at all. The field is readonly and is changed in place through SetOID, which gets
        /// 0 when the reference is cleared.
        /// </summary>
        private readonly Architecture.Objects.Coupler _fieldTypeId = new Architecture.Objects.Coupler();
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldAngle;
        /// <summary>
        /// Starts at 1.5, the same value the property declares as its default and inside its
        /// declared range of 0.1 to 5. LoadData overwrites it with the server value.
        /// </summary>
        private double _fieldPositionTolerance = 1.5;
        /// <summary>
        /// Starts at UseFieldOfView, which matches the property's declared default. It is only
        /// replaced by LoadData, the setter, update notifications or undo.
        /// </summary>
        private ProxyBizTypes.FiducialPositionToleranceMode _fieldToleranceMode = ProxyBizTypes.FiducialPositionToleranceMode.UseFieldOfView;
        private bool _fieldOmit;

        /// <summary>
        /// Creates a new fiducial on the server with initial values. Only arguments that have a
        /// value are copied into the data contract, so a null leaves that contract member at its
        /// own default. For example, passing only dOffsetX = 10 sends OffsetX 10 and sets nothing
        /// else. No session is passed in, so SessionInstance comes from the base parameterless
        /// constructor; the Obsolete text limits that to a single adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Fiducial(
            FiducialType objType,
            double? dOffsetX,
            double? dOffsetY,
            double? dAngle,
            bool? bOmit,
            double? dPositionTolerance,
            ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode)

            
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle,bOmit,dPositionTolerance,(DataContractBizTypes.FiducialPositionToleranceMode)(int)objToleranceMode)");
            // The scope wraps the whole retry loop. Commit is reached only when the loop ends
            // without an exception escaping, so a rethrown error leaves the scope to be disposed
            // without a commit.
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                // The retry counter is handed by ref to both ForceCheckAlive and
                // HandleCommunicationError. Those helpers therefore decide how many passes remain
                // before the while condition fails.
                int nRetryAttempts = 0;
                // LockObject serialises this proxy's remote calls and field updates with the
                // setters, LoadData and the other members that take the same lock.
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A service marked dead is probed first, except while the session is
                            // initializing, when the creation is attempted anyway. A probe pass
                            // creates nothing, so the loop goes round again and tries the creation
                            // on the next pass.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                var data = new DataContractBiz.Fiducial();
                                // A null objType leaves Type_Long unset, which gives a fiducial
                                // without a type reference.
                                if (objType != null)
                                {
                                    data.Type_Long = objType.OID_Long;
                                }
                                if (dOffsetX.HasValue)
                                {
                                    data.OffsetX = dOffsetX.Value;
                                }
                                if (dOffsetY.HasValue)
                                {
                                    data.OffsetY = dOffsetY.Value;
                                }
                                if (dAngle.HasValue)
                                {
                                    data.Angle = dAngle.Value;
                                }
                                if (bOmit.HasValue)
                                {
                                    data.Omit = bOmit.Value;
                                }
                                if (dPositionTolerance.HasValue)
                                {
                                    data.PositionTolerance = dPositionTolerance.Value;
                                }
                                // The tolerance mode is sent as its integer value; LoadData casts
                                // it back to the enum.
                                if (objToleranceMode.HasValue)
                                {
                                    data.ToleranceMode_Int = (int)objToleranceMode.Value;
                                }

                                // The server returns the created record. LoadData copies its OID
                                // and values into this proxy, so the object holds a server
                                // identity only after this call succeeds.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                // Marking the service alive after a successful call lets later
                                // calls on this session skip the probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle,bool? bOmit,double? dPositionTolerance,ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same creation path as the obsolete overload, but bound to the given session through the
        /// base constructor, so it works when more than one adapter is connected.
        /// </summary>
        public Fiducial(
            FiducialType objType,
            double? dOffsetX,
            double? dOffsetY,
            double? dAngle,
            bool? bOmit,
            double? dPositionTolerance,
            ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode,
            ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle,bOmit,dPositionTolerance,(DataContractBizTypes.FiducialPositionToleranceMode)(int)objToleranceMode)");
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // As in the other overloads, a dead service is probed unless the
                            // session is still initializing.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                var data = new DataContractBiz.Fiducial();
                                if (objType != null)
                                {
                                    data.Type_Long = objType.OID_Long;
                                }
                                if (dOffsetX.HasValue)
                                {
                                    data.OffsetX = dOffsetX.Value;
                                }
                                if (dOffsetY.HasValue)
                                {
                                    data.OffsetY = dOffsetY.Value;
                                }
                                if (dAngle.HasValue)
                                {
                                    data.Angle = dAngle.Value;
                                }
                                if (bOmit.HasValue)
                                {
                                    data.Omit = bOmit.Value;
                                }
                                if (dPositionTolerance.HasValue)
                                {
                                    data.PositionTolerance = dPositionTolerance.Value;
                                }
                                if (objToleranceMode.HasValue)
                                {
                                    data.ToleranceMode_Int = (int)objToleranceMode.Value;
                                }

                                // The values sent above come back through LoadData, including any
                                // defaults the server applied to members that were not set.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle,bool? bOmit,double? dPositionTolerance,ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Shorter creation overload that sends only the type, offsets and angle. Omit,
        /// PositionTolerance and ToleranceMode keep the contract defaults and come back with the
        /// server's values through LoadData.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Fiducial(
            FiducialType objType,
            double? dOffsetX,
            double? dOffsetY,
            double? dAngle)

            
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle)");
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // This variant checks only IsServiceAlive and not IsInitializing, so a
                            // session that is initializing and not marked alive is probed before
                            // any creation attempt. It also does not set IsServiceAlive after a
                            // successful call.
                            if (SessionInstance.IsServiceAlive == false)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                var data = new DataContractBiz.Fiducial();
                                if (objType != null)
                                {
                                    data.Type_Long = objType.OID_Long;
                                }
                                if (dOffsetX.HasValue)
                                {
                                    data.OffsetX = dOffsetX.Value;
                                }
                                if (dOffsetY.HasValue)
                                {
                                    data.OffsetY = dOffsetY.Value;
                                }
                                if (dAngle.HasValue)
                                {
                                    data.Angle = dAngle.Value;
                                }

                                // A successful pass breaks out of the loop so that Commit can run;
                                // there is no return here because the scope still has to be
                                // committed.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of the four-value constructor. It sends only the type, offsets and
        /// angle and follows the same liveness check as the obsolete four-value overload.
        /// </summary>
        public Fiducial(
            FiducialType objType,
            double? dOffsetX,
            double? dOffsetY,
            double? dAngle,
            ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle)");
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Only IsServiceAlive is tested here, as in the obsolete four-value
                            // overload.
                            if (SessionInstance.IsServiceAlive == false)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                var data = new DataContractBiz.Fiducial();
                                if (objType != null)
                                {
                                    data.Type_Long = objType.OID_Long;
                                }
                                if (dOffsetX.HasValue)
                                {
                                    data.OffsetX = dOffsetX.Value;
                                }
                                if (dOffsetY.HasValue)
                                {
                                    data.OffsetY = dOffsetY.Value;
                                }
                                if (dAngle.HasValue)
                                {
                                    data.Angle = dAngle.Value;
                                }

                                LoadData(GetChannel().CreateWithInitialData(data));
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }

        
        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0D)]
        public double AngleDegrees
        {
            // Angle is stored in radians. This property converts on every read with
            // Globals.RADTODEG and has no field of its own.
            get
            {
                return Globals.RADTODEG * Angle;
            }
            // Writing degrees goes through the Angle setter, so it gets the same equality check,
            // server call and rollback record. For example, 90 degrees is stored as 90 × DEGTORAD
            // radians, and reading it back multiplies by RADTODEG.
            set
            {
                Angle = value * Globals.DEGTORAD;
            }
        }

        
        /// <summary>
        /// SetOffset calls this after its transaction has committed, to copy both offsets into the
        /// local fields. No RollbackManager record is made for these fields, so the session is told
        /// to reload the whole object on rollback instead of restoring single values.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;

            // Session Requires a full reload on rollback
            SessionInstance.RequiresReloadOnRollback(this);
        }

        
        /// <summary>
        /// Runs once the formatter has rebuilt the graph. It binds the proxy to the session used
        /// for deserialization, registers a resource object in the static cache under its OID as
        /// LoadData does, and then restores the parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates a fiducial on the server with default values through Create and loads the
        /// result. Unlike the constructors that take values, this one opens no TransactionScope,
        /// and a successful pass returns from inside the loop.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Fiducial()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial()");
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // The whole created record, including its new OID, arrives in one call
                            // and is copied by LoadData.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Fiducial(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound form of the parameterless constructor. It creates a default fiducial on
        /// the given session without a transaction scope.
        /// </summary>
        public Fiducial(Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial()");
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Fiducial(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data the server has already sent as a sub-object of parent. It loads the data and
        /// registers the proxy in the parent's server-object sub-object cache without any remote
        /// call.
        /// </summary>
        internal Fiducial(DataContractBiz.Fiducial data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, except that SetParent gets a different second flag. It
        /// also stores the association id that OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal Fiducial(DataContractBiz.Fiducial data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification. Field values come only from the attached
        /// update packets, if there are any; otherwise the field initialisers stay in place.
        /// IsLoaded is set afterwards, so the object counts as loaded without LoadData having run.
        /// </summary>
        internal Fiducial(IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which normally sets it, does not
            // run on this path.
            UpdateObjectType(ObjectType.Fiducial);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy that is marked loaded but has no data. The fields keep their initial
        /// values (offsets 0, angle 0, tolerance 1.5, UseFieldOfView, Omit false, no type) until
        /// notifications or a Reload fill them.
        /// </summary>
        internal Fiducial(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Fiducial);
            _aid = aid;
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point used through the base type. Data of any other contract type is ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase (DataContractArch.BaseClasses.ObjectBase data)
        {
            var typed = data as DataContractBiz.Fiducial;

            if (typed != null)
            {
                LoadData(typed);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under LockObject. A resource object that is
        /// already loaded is left untouched, so repeated loads and Reload have no effect on it.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals", Justification = "Code-Generated")]
        internal void LoadData(DataContractBiz.Fiducial data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading Fiducial with OID: {0}", data.OID_Long);
                
                // IsLoaded stays false while the fields are copied and goes back to true only at
                // the end; an exception partway through leaves it false.
                IsLoaded = false;
                // Negative OIDs are replaced by their mapped values. For example, data carrying -7
                // with MapOids[-7] = 1042 is stored as 1042. The contract object itself is changed
                // as well, so later users of data see the mapped OID. A negative OID with no entry
                // is used as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                
                // The OID is set before the cache registrations below, because they key the object
                // by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldAngle = data.Angle;
                _fieldPositionTolerance = data.PositionTolerance;
                // The integer from the contract is cast straight to the enum; the cast itself does
                // not check that the value is a defined member.
                _fieldToleranceMode = (ProxyBizTypes.FiducialPositionToleranceMode)data.ToleranceMode_Int;
                _fieldOmit = data.Omit;
                // Only the type OID is stored. The cached instance is cleared so the Type getter
                // resolves the possibly new OID on its next access instead of returning an older
                // object.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;

                // Resource objects are also kept in the static cache, which OnDeserialization
                // fills in the same way.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.Fiducial);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current record by OID, parent id and server object id and loads it. Because
        /// LoadData returns early for a loaded resource object, such an object keeps its cached
        /// values.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial.Reload()");
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            DataContractBiz.Fiducial data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Fiducial.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Reference to the fiducial's type. It is kept as an OID in _fieldTypeId and turned into
        /// an object instance only when needed.
        /// </summary>
        [Documentation("Use TypeRef object property to maintain a connection to a live 'type' object.")]
        [DefaultValue((string)null)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Model(true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Coupler)]
        public FiducialType Type
        {
            [SuppressMessage("Microsoft.Contracts", "CC1058:HasNoDuplicateContractDefinitions", Justification = "Codegen")]
            get
            {
                try
                {
                    // Resolves lazily. When no instance is cached but the coupler holds an OID,
                    // GetOrCreateServerFromCoupler is called and its result is cached in
                    // _fieldType. With no OID the getter returns null. Resolution errors are
                    // logged and rethrown.
                    return (_fieldType == null && _fieldTypeId.IsLoaded) ? _fieldType = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId) : _fieldType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Fiducial:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Skips the remote call when the cached instance equals value, or when no
                // reference exists and null is assigned. If a reference exists but has not been
                // resolved yet, _fieldType is null, so even assigning the same type goes to the
                // server.
                if (((_fieldType != null && _fieldType.Equals(value)) || (_fieldTypeId.IsLoaded == false && value == null)))
                {
                    return;
                }

                // The session check runs before the transaction opens, so a value from another
                // session is rejected before any server work.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // The server is told first. The coupler, rollback record and
                                    // cached instance change only after set_TypeRef_Long returns,
                                    // so a failed call leaves local state as it was.
                                    if (value != null)
                                    {
                                        GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldTypeId.SetOID(value.OID_Long, SessionInstance);

                                        // RollbackManager receives the old instance before
                                        // _fieldType is overwritten. That instance is null when
                                        // the reference was never resolved.
                                        RollbackManager.Set(_fieldType, PropertyId.Fiducial_TypeRef, this);
                                        _fieldType = value;
                                    }
                                    else
                                    {
                                        // Clearing goes through set_Type_Long with null and sets
                                        // the coupler OID to 0, the same value Undo uses for a
                                        // null reference.
                                        GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldTypeId.SetOID(0, SessionInstance);

                                        RollbackManager.Set(_fieldType, PropertyId.Fiducial_TypeRef, this);
                                        _fieldType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Fiducial:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Cached X offset. Reads never contact the server; GetOffset is the member that asks the
        /// server.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // either pair of values is skipped without a server call or rollback record.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }

                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // Order within a pass: server call, then a rollback record of
                                    // the old value, then the local field. A failed call therefore
                                    // leaves nothing to undo and no changed field.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetX, PropertyId.Fiducial_OffsetX, this);
                                    _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Fiducial:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Follows the same write path as OffsetX, using set_OffsetY_Long and
        /// PropertyId.Fiducial_OffsetY.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.on ZENVERIX, OffsetX and OffsetY -- [0, 510]")]
        [Model(true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }

                // One transaction per assignment; each changed value commits on its own.
                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetY, PropertyId.Fiducial_OffsetY, this);
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Fiducial:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Radians. AngleDegrees writes through this property, so a change made in degrees also
        /// arrives here and is recorded under Fiducial_Angle.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians for offset purposes.")]
        [Model(true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            set
            {
                if (_fieldAngle.Equals(value))
                {
                    return;
                }

                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // The value reaches the server in radians, exactly as stored,
                                    // with no conversion.
                                    GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldAngle, PropertyId.Fiducial_Angle, this);
                                    _fieldAngle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Fiducial:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The setter does no range check of its own. The 0.1 to 5 range is metadata on the
        /// property, and the setter passes the value to set_PositionTolerance_Long unchanged.
        /// </summary>
        [RangeValue(0.1, 5D)]
        [DefaultValue(1.5D)]
        [Documentation("Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.")]
        [Model(true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double PositionTolerance
        {
            get
            {
                return _fieldPositionTolerance;
            }
            set
            {
                if (_fieldPositionTolerance.Equals(value))
                {
                    return;
                }

                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // The rollback record keeps the old tolerance, so undo
                                    // restores it locally without another server call.
                                    GetChannel().set_PositionTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldPositionTolerance, PropertyId.Fiducial_PositionTolerance, this);
                                    _fieldPositionTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Fiducial:double PositionTolerance: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Kept locally as the enum and sent to the server as its integer value.
        /// </summary>
        [DefaultValue(ProxyBizTypes.FiducialPositionToleranceMode.UseFieldOfView)]
        [Documentation("Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.")]
        [Model(true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode
        {
            get
            {
                return _fieldToleranceMode;
            }
            set
            {
                // Enum Equals compares the underlying values, so assigning the current mode does
                // nothing.
                if (_fieldToleranceMode.Equals(value))
                {
                    return;
                }

                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // Sent as an int to match the ToleranceMode_Int member of the
                                    // data contract.
                                    GetChannel().set_ToleranceMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldToleranceMode, PropertyId.Fiducial_ToleranceMode, this);
                                    _fieldToleranceMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Fiducial:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Skip flag. Its write path is the same as for the other primitive properties.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("True if the object will be skipped during placement process.  Default: False")]
        [Model(true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public bool Omit
        {
            get
            {
                return _fieldOmit;
            }
            set
            {
                if (_fieldOmit.Equals(value))
                {
                    return;
                }

                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // The boolean is sent directly, then the old value is recorded
                                    // for rollback before the field changes.
                                    GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOmit, PropertyId.Fiducial_Omit, this);
                                    _fieldOmit = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Fiducial:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        
        /// <summary>
        /// Reads both offsets from the server rather than from the cached fields, so the results
        /// can differ from OffsetX and OffsetY. The outputs hold 0 until a successful channel call,
        /// and the results are copied to them after the lock is released.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY)
        {
            try
            {
                double dX = 0;
                double dY = 0;
                pdX = 0;
                pdY = 0;
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Only communication and socket errors are handled inside the loop. Any
                        // other exception reaches the outer catch, which logs it and rethrows.
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                    }
                }
                pdX = dX;
                pdY = dY;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        
        /// <summary>
        /// Sends both offsets in one call within one transaction, then updates the local fields
        /// through OnSetOffsetBusinessRuleCheck only after Commit. Unlike the OffsetX and OffsetY
        /// setters, it has no equality short-cut and makes no RollbackManager record.
        /// </summary>
        public void SetOffset(double dX, double dY)
        {
            try
            {
                // The channel call uses these local copies, while the original arguments go to
                // OnSetOffsetBusinessRuleCheck after the transaction.
                double dXtemp = dX;
                double dYtemp = dY;
                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, dXtemp, dYtemp);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }

                // This runs only when the transaction block has been left normally; an exception
                // from the block skips it and leaves the cached offsets unchanged.
                OnSetOffsetBusinessRuleCheck(dX, dY);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        

        /// <summary>
        /// Tells the server that this object's association changed, sending as an integer the
        /// association id that the constructors stored.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial.OnUpdatedAssociation()");
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Fiducial.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the channel by the contract name "IFiducial" for this proxy's session on every
        /// call. The object keeps no channel of its own, so each retry pass asks SessionManager
        /// again.
        /// </summary>
        private Contracts.Service.Business.Objects.IFiducial GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<Contracts.Service.Business.Objects.IFiducial>("IFiducial", SessionInstance);
        }

        /// <summary>
        /// Gives callers the raw service channel for this session, the same one the proxy's own
        /// calls use.
        /// </summary>
        [SuppressMessage("Microsoft.Contracts", "CC1036:CallsToMethodsWithSideEffectsInContractsShouldBeFlagged", Justification = "Unclear whether responses from proxy get cached or whether the proxy is a singleton.")]
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications for sub-objects are passed entirely to the custom hook; this class
        /// adds nothing of its own.
        /// </summary>
        internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns whatever the custom hook reports for the deleted sub-object OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid));
        }

        /// <summary>
        /// Applies server-pushed property changes without a server call or rollback record. Packets
        /// are handled in order, and each passes its version to SetVersionAndUpdate together with
        /// the new value cast to the field's type. A packet whose NewValue has another boxed type
        /// throws InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (DataContractArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    #region Fields
                    case PropertyId.Fiducial_TypeRef:
                        // The type reference packet carries the new OID as a long. The cached
                        // instance and the coupler are passed together so both can be brought up
                        // to date.
                        SetVersionAndUpdateReference(PropertyId.Fiducial_TypeRef, version, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        break;
                    case PropertyId.Fiducial_OffsetX:
                        SetVersionAndUpdate(PropertyId.Fiducial_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.Fiducial_OffsetY:
                        SetVersionAndUpdate(PropertyId.Fiducial_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.Fiducial_Angle:
                        SetVersionAndUpdate(PropertyId.Fiducial_Angle, version, ref _fieldAngle, (double)packet.NewValue);
                        break;
                    case PropertyId.Fiducial_PositionTolerance:
                        SetVersionAndUpdate(PropertyId.Fiducial_PositionTolerance, version, ref _fieldPositionTolerance, (double)packet.NewValue);
                        break;
                    case PropertyId.Fiducial_ToleranceMode:
                        SetVersionAndUpdate(PropertyId.Fiducial_ToleranceMode, version, ref _fieldToleranceMode, (ProxyBizTypes.FiducialPositionToleranceMode)packet.NewValue);
                        break;
                    case PropertyId.Fiducial_Omit:
                        SetVersionAndUpdate(PropertyId.Fiducial_Omit, version, ref _fieldOmit, (bool)packet.NewValue);
                        break;
                    #endregion

                    // Property ids not listed here are given to the custom hook, which lets other
                    // code handle properties this switch does not know.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Widens the int OID to long. Every int fits, so the result is the same as that of the
        /// long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logs the outcome in finally, so a search that throws is also logged as not found before
        /// the exception leaves.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                obj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("Fiducial[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Fiducial[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return obj;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override IObject FindObjectDeep(long nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                obj = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("Fiducial[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Fiducial[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return obj;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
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
                // The logged count is the dictionary's total size, including entries the caller
                // added before this call.
                Logger.DoLog("Fiducial[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked here so that InternalGetChildSubObjects can add to the list without a null
            // check of its own.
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
        /// Logging wrapper around InternalFindServerObject, which matches against the type
        /// reference's OID and not against this object.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("Fiducial[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Fiducial[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return obj;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRetVal = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Fiducial[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                bRetVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Fiducial[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID_Long);
            }
            return bRetVal;
        }

        /// <summary>
        /// Restores one property from the first entry of the undo operation; any further entries
        /// are not read. The switch on its PropertyId picks the field, and ids not handled here go
        /// to OnCustomUndo. Each case first logs the current and recorded values.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;
            switch (id)
            {
                #region Fields
                // Undo changes only the local fields and makes no server call.
                case PropertyId.Fiducial_TypeRef:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldType?.ToString() + "] Orig Value = [" + ((value != null)
                        ? value.ToString()
                        : null) + "].", "Undo");
                    // Undo swaps the values: the current field value goes into value and the recorded
                    // value goes back into the field. The coupler is kept in step with the
                    // restored reference, with OID 0 when it is null.
                    FiducialType fieldType = _fieldType;
                    _fieldType = (FiducialType)value;
                    if (_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }
                    value = fieldType;
                    break;
                case PropertyId.Fiducial_OffsetX:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + ((value != null)
                        ? value.ToString()
                        : null) + "].", "Undo");
                    // The current value is boxed before the field is overwritten. The recorded
                    // value is unboxed with a cast, so it has to be a boxed double, which is what
                    // the OffsetX setter records.
                    object fieldOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)value;
                    value = fieldOffsetX;
                    break;
                case PropertyId.Fiducial_OffsetY:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + ((value != null)
                        ? value.ToString()
                        : null) + "].", "Undo");
                    object fieldOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)value;
                    value = fieldOffsetY;
                    break;
                case PropertyId.Fiducial_Angle:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + ((value != null)
                        ? value.ToString()
                        : null) + "].", "Undo");
                    object fieldAngle = _fieldAngle;
                    _fieldAngle = (double)value;
                    value = fieldAngle;
                    break;
                case PropertyId.Fiducial_PositionTolerance:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPositionTolerance.ToString() + "] Orig Value = [" + ((value != null)
                        ? value.ToString()
                        : null) + "].", "Undo");
                    object fieldPositionTolerance = _fieldPositionTolerance;
                    _fieldPositionTolerance = (double)value;
                    value = fieldPositionTolerance;
                    break;
                case PropertyId.Fiducial_ToleranceMode:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldToleranceMode.ToString() + "] Orig Value = [" + ((value != null)
                        ? value.ToString()
                        : null) + "].", "Undo");
                    object fieldToleranceMode = _fieldToleranceMode;
                    // The cast unboxes the recorded value, which the setter handed to
                    // RollbackManager.Set as the enum type.
                    _fieldToleranceMode = (ProxyBizTypes.FiducialPositionToleranceMode)value;
                    value = fieldToleranceMode;
                    break;
                case PropertyId.Fiducial_Omit:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOmit.ToString() + "] Orig Value = [" + ((value != null)
                        ? value.ToString()
                        : null) + "].", "Undo");
                    object fieldOmit = _fieldOmit;
                    // Unboxing needs a boxed bool, which the Omit setter records.
                    _fieldOmit = (bool)value;
                    value = fieldOmit;
                    break;
                #endregion
                // Properties outside this class's own fields go to OnCustomUndo, which receives
                // the recorded value and returns one in its place.
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }
        }
        
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches only this object's own OID here; anything else goes to the hook. The type
        /// reference is searched only by InternalFindObjectDeep.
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
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Search order: this object, then the type reference (resolved from the coupler if
        /// needed), then the type's own subtree, and finally OnInternalFindObjectDeep. Because the
        /// reference is resolved here, a deep search can create the type instance as a side effect.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject oRetVal = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
                }

                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }

                    // The recursion into the type's subtree means a match anywhere below the type
                    // is returned before the hook is consulted.
                    oRetVal = (_fieldType as InternalIObject).InternalFindObjectDeep(nOid);
                    if (oRetVal != null)
                    {
                        return oRetVal;
                    }
                }

                oRetVal = OnInternalFindObjectDeep(nOid);
                return oRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Compares the server object id with the coupler's OID, so the type is found even before
        /// it has been resolved. It is resolved and cached on a match. This object itself is never
        /// matched here.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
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
        /// The level is raised before it is used, so the type reference sits one level below the
        /// caller: called with 2, the type is recorded at 3. A server object already in the
        /// dictionary keeps its first level, but its subtree is still walked. With
        /// bOnlyIncludeLoaded set to true, an unresolved type is neither resolved nor included.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (!bOnlyIncludeLoaded && _fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
                }

                if (_fieldType != null && _fieldType.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldType as ServerObjectBase))
                    {
                        dictServerObjects.Add(_fieldType as ServerObjectBase, nHierarchyLevel);
                    }
                    (_fieldType as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the raised level, so any further children it adds are at the
                // same depth as the type reference.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Fiducial.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then lets the hook append further sub-objects. The public
        /// GetChildSubObjects checks the list for null before calling this.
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
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Unlike the deep search, this does not resolve the coupler. A type reference that has not
        /// been resolved yet is not examined, and only the hook is consulted after the self check.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Code-generated")]
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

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
                Logger.DoLog("Fiducial.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
