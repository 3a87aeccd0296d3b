/*
 * Keeps a client-side copy of one processing step: a name, X/Y/Z offsets, an angle, a duration, a
 * criticality and a step type, all mirrored from a server object reached through a WCF channel.
 * Instances are created on the service by the public constructors, or filled from contract data or
 * create notifications by the internal ones. LoadData copies contract fields and registers the
 * object in the session's object cache. Each setter calls the service first, then records the old
 * value with RollbackManager, then changes the field; Undo swaps a recorded value back, and
 * ProcessUpdateNotification applies versioned changes pushed by the service. Every remote call
 * runs under LockObject inside the same retry loop, which reads and sets
 * SessionInstance.IsServiceAlive.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Attributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using WCFAccess = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using WCFDataAccess = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using WCFDataArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ProxyArchitectureNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Assembly = System.Reflection.Assembly;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class has been generated, please do not modify.
    /// </summary>
    [Serializable()]
    public sealed class ProcessingStep : ProxyArchBase.NonServerObjectBase, IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
    {
        #region Member Fields

        /// <summary>
        /// Backing fields are written by LoadData, by the setters after a successful remote call,
        /// by ProcessUpdateNotification and by Undo; the getters read them without a lock or any
        /// remote call.
        /// </summary>
        private double _fieldOffsetX;
        
        private double _fieldOffsetY;
        
        private double _fieldOffsetZ;
        
        /// <summary>
        /// Holds the angle in the unit the service uses; AngleDegrees converts from and to this
        /// value.
        /// </summary>
        private double _fieldAngle;
        
        [DefaultValue(0.0)]
        public double AngleDegrees
        {
            // The getter multiplies the stored Angle by Globals.RADTODEG and the setter divides by
            // it, so a value written here reads back equal up to floating-point rounding. Writing
            // goes through the Angle setter, so it also makes the remote call, records rollback
            // and skips equal values.
            get { return Globals.RADTODEG * Angle; }
            set { Angle = value / Globals.RADTODEG; }
        }
        
        /// <summary>
        /// Runs after the whole object graph has been deserialized, which is why parent links are
        /// restored only at the end, once the referenced objects exist.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Reset Session Instance back to default for this process
            this.SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // If the object was obtained from on of the static object lists, it should be cached 
            // on the session. This ensures that when the static object is used in a collection
            // it will be properly represented. The object is cached via it's OID.
            if (_session != null && this.IsResourceObject)
            {
                // Registration is keyed by OID_Long, so a later object with the same OID goes
                // through the same cache entry.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Comes after the session has been reset, so the parent links are set up under the
            // deserialization session.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Starts as an empty string rather than null, which matches the [DefaultValue("")] on Name
        /// and lets the Name setter call Equals on it before any load.
        /// </summary>
        private string _fieldName = "";

        /// <summary>
        /// The initial 10 matches [DefaultValue(10)] on Duration; LoadData replaces it with the
        /// service's value.
        /// </summary>
        private int _fieldDuration = 10;

        /// <summary>
        /// Matches the [DefaultValue] on Criticality until LoadData or a notification replaces it.
        /// </summary>
        private ProxyBizTypes.RequestCriticality _fieldCriticality = ProxyBizTypes.RequestCriticality.Optional;

        /// <summary>
        /// Matches the [DefaultValue] on StepType until LoadData or a notification replaces it.
        /// </summary>
        private ProxyBizTypes.ProcessingStepType _fieldStepType = ProxyBizTypes.ProcessingStepType.StepOnFeederTable;

        #endregion

        #region Constructors

        /// <summary>
        /// Uses the session taken by the parameterless base constructor and asks the service to
        /// create a new processing step, whose returned data then fills this proxy.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingStep(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessingStep()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep()");
            }

            // nRetry changes only through the ref arguments passed to the ReliableChannelHelper
            // calls, so how many passes the loop makes depends on those helpers.
            Int32 nRetry = 0;
            // The lock is held across every attempt, including the network calls, so other threads
            // using LockObject wait until creation finishes or fails.
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is not known to be alive and the session is not
                        // initializing, no call is made in this pass; the helper probes the
                        // service and may advance nRetry, and then the loop tries again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                        }
                        else
                        {
                            // Create returns the server-side data of the new step; LoadData then
                            // assigns its OID and fields and registers the proxy in the session
                            // cache.
                            LoadData(GetChannel().Create());
                            // A successful call marks the service alive, so later calls on this
                            // session skip the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication and socket failures are handed to the helper with the
                        // retry counter, which lets the loop try again instead of throwing at
                        // once.
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged and rethrown unchanged, ending the loop
                        // without further attempts.
                        Logger.DoLog("ProcessingStep(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
            
        /// <summary>
        /// Same creation and retry sequence as the parameterless constructor, but bound to the
        /// given session, so channel lookups and cache registration use that session.
        /// </summary>
        public ProcessingStep(ProxyArch.Session session) : 
                base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep()");
            }
            
            Int32 nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                        }
                        else
                        {
                            // GetChannel is called again on each attempt, so a retry looks up the
                            // channel anew from the session manager.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ProcessingStep(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }                
            }
        }
        
        #endregion
        #region Internal Constructors definitions
        /// <summary>
        /// Builds a proxy from data the service already sent, with no remote call; the parent is
        /// set before LoadData so the load and cache steps see it.
        /// </summary>
        internal ProcessingStep(
                    WCFDataAccess.ProcessingStep data,
                    ProxyArchInterfaces.IObject parent,
                    ProxyArch.Session session) : 
                base(session)
        {
            // Passes true as the first flag, where the association-id and notification
            // constructors pass false; the meaning of the flags lies with SetParent.
            this.SetParent(parent,true,true);
            LoadData(data);
            // Registration happens last, after the OID has been set by LoadData.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Like the constructor above but also stores the association id, which
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal ProcessingStep(
                    WCFDataAccess.ProcessingStep data,
                    ProxyArchInterfaces.IObject parent,
                    ProxyTypes.AssociationId aid,
                    ProxyArch.Session session) : 
                base(session)
        {
            this.SetParent(parent,false,true);
            LoadData(data);
            // Assigned after LoadData, so loading never sees or overwrites the association id.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds a proxy from a create notification sent by the service; the base constructor
        /// receives the notification, and no data contract is loaded.
        /// </summary>
        internal ProcessingStep(
                    ProxyArchInterfaces.IObject parent,
                    ProxyArchitectureNotifications.NotificationCreateSubObject notificationCreate,
                    ProxyArch.Session session) : 
                base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // The object type is set here because LoadData, which would otherwise set it, is not
            // called on this path.
            this.UpdateObjectType(ProxyTypes.ObjectType.ProcessingStep);
            // A create notification may come without property values; when there are none the
            // fields keep their initial defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded by hand since LoadData never ran; this also makes a later LoadData
            // return early if the object is a resource object.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds an empty proxy that has only a parent, an association id and the object type,
        /// with no data and no remote call; the fields stay at their initial defaults.
        /// </summary>
        internal ProcessingStep(
                    ProxyArchInterfaces.IObject parent, 
                    ProxyTypes.AssociationId aid,
                    ProxyArch.Session session) : 
                base(session)
        {
            this.SetParent(parent,false,true);
            this.UpdateObjectType(ProxyTypes.ObjectType.ProcessingStep);
            _aid = aid;
            // Counts as loaded even though no data arrived, so Reload is the way to fetch the
            // service's current values.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Data Loaders

        /// <summary>
        /// Lets base-class code pass any contract object; anything that is not a processing-step
        /// contract, including null, is ignored.
        /// </summary>
        internal override void LoadDataFromBase(WCFDataArchitecture.ObjectBase data)
        {
            WCFDataAccess.ProcessingStep objProcessingStep = data as WCFDataAccess.ProcessingStep;
            if (objProcessingStep != null) LoadData(objProcessingStep);
        }

        /// <summary>
        /// Copies a data contract into this proxy under LockObject, so it cannot interleave with a
        /// setter or another load on the same object.
        /// </summary>
        internal void LoadData(WCFDataAccess.ProcessingStep data)
        {
            lock (LockObject)
            {
                // Resource objects load once: after the first load, further LoadData calls for
                // them, including the one made by Reload, change nothing.
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading ProcessingStep with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are being replaced; if anything below
                // throws, the exception leaves the method and IsLoaded remains false.
                IsLoaded = false;
                // A negative OID present in the session's MapOids is replaced by the mapped value,
                // and the incoming contract is changed in place. For example, data carrying -5
                // with MapOids[-5] = 1234 makes this proxy's OID 1234.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered under the final OID, after the mapping above, and before the field
                // values are copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);   
                _fieldName = data.Name;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldAngle = data.Angle;
                _fieldDuration = data.Duration;
                // Plain C# enum casts: an integer with no matching enum member is stored as that
                // number without error.
                _fieldCriticality = (ProxyBizTypes.RequestCriticality) data.Criticality_Int;
                _fieldStepType = (ProxyBizTypes.ProcessingStepType) data.StepType_Int;
                // Resource objects are also put in the static non-server cache, the same cache
                // OnDeserialization fills.
                if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                this.UpdateObjectType(ProxyTypes.ObjectType.ProcessingStep);


                // The hook gets the contract after all fields are set, but while IsLoaded is still
                // false.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        #endregion                                   
        #region Load and Reload methods

        /// <summary>
        /// Fetches current data from the service by OID, parent id and server object id and loads
        /// it, with the same lock and retry handling as creation.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep.Reload()");
            }

            Int32 nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                        }
                        else
                        {
                            // The call is made even for an already loaded resource object, but
                            // LoadData then keeps the existing values.
                            WCFDataAccess.ProcessingStep data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ProcessingStep.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }                
            }
            
        }
        
        #endregion
        
        #region Methods and Properties

        #region Name
                 /// <summary>
        /// Name of the processing step (will be matched with the supplied
        /// generic process on the feeder table 
        /// </summary>
        [DefaultValue("")]        
        [RangeValue(125)]
        [Attributes.Documentation("Name of the processing step (will be matched with the supplied generic process on the feeder table")][PropertyStereoType(ProxyArchTypes.PropertyType.Primitive) ]        
        [Attributes.Model(true)]
        public string Name
        {
            get 
            {
                return _fieldName;
            }
            // Writes go to the service first: if the remote call throws, no rollback entry is made
            // and _fieldName keeps its old value.
            set
            {
                // Ignore updates to the same value. Prevents unnecessary data access.
                if (_fieldName.Equals(value)) return;
                         
                // The scope wraps the retry loop; Commit is reached only if the loop ends without
                // an exception, otherwise the using disposes the scope uncommitted.
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    Int32 nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                                }
                                else
                                {
                                    // Sends the new value together with this object's OID, its
                                    // parent id and server object id, so the service can locate
                                    // the step.
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);                                                
                                    // Records the old value under the property id before the field
                                    // changes; IUndo.Undo later receives that value and puts it
                                    // back.
                                    RollbackManager.Set(_fieldName, ProxyTypes.PropertyId.ProcessingStep_Name, this);
                                    // The local field changes only after the service has accepted
                                    // the value.
                                    _fieldName = value;                                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingStep:string Name: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }                        
                    }
                    // Commits after the lock is released, still inside the scope.
                    ts.Commit();
                }
            }                
        }
        #endregion
        #region OffsetX
        /// <summary>
        /// Offset in X direction 
        /// </summary>
        [DefaultValue(0)]        
        [RangeValue(-9999, 9999)]
        [Attributes.Documentation("Offset in X direction")][PropertyStereoType(ProxyArchTypes.PropertyType.Primitive) ]        
        [Attributes.Model(true)]
        public double OffsetX
        {
            get 
            {
                return _fieldOffsetX;
            }
            // Equals on double treats two NaN values as equal, so assigning NaN when the field
            // already holds NaN makes no remote call; values that differ only in sign, 0.0 and
            // -0.0, count as equal as well.
            set
            {
                // Ignore updates to the same value. Prevents unnecessary data access.
                if (_fieldOffsetX.Equals(value)) return;
                         
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    Int32 nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                                }
                                else
                                {
                                    // Same order as the other setters: remote call, then rollback
                                    // record, then field update.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);                                                
                                    RollbackManager.Set(_fieldOffsetX, ProxyTypes.PropertyId.ProcessingStep_OffsetX, this);
                                    _fieldOffsetX = value;                                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingStep:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }                        
                    }
                    // Reached only when the loop ends without an exception.
                    ts.Commit();
                }
            }                
        }
        #endregion
        #region OffsetY
        /// <summary>
        /// Offset in Y  
        /// </summary>
        [DefaultValue(0)]        
        [RangeValue(-9999, 9999)]
        [Attributes.Documentation("Offset in Y")][PropertyStereoType(ProxyArchTypes.PropertyType.Primitive) ]        
        [Attributes.Model(true)]
        public double OffsetY
        {
            get 
            {
                return _fieldOffsetY;
            }
            set
            {
                // Ignore updates to the same value. Prevents unnecessary data access.
                if (_fieldOffsetY.Equals(value)) return;
                         
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    Int32 nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                                }
                                else
                                {
                                    // Y offset follows the same service-first, rollback-second,
                                    // field-last order.
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);                                                
                                    RollbackManager.Set(_fieldOffsetY, ProxyTypes.PropertyId.ProcessingStep_OffsetY, this);
                                    _fieldOffsetY = value;                                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingStep:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }                        
                    }
                    ts.Commit();
                }
            }                
        }
        #endregion
        #region OffsetZ
        /// <summary>
        /// Offset in Z. 
        /// </summary>
        [DefaultValue(0)]        
        [RangeValue(-9999, 9999)]
        [Attributes.Documentation("Offset in Z.")][PropertyStereoType(ProxyArchTypes.PropertyType.Primitive) ]        
        [Attributes.Model(true)]
        public double OffsetZ
        {
            get 
            {
                return _fieldOffsetZ;
            }
            // [RangeValue(-9999, 9999)] is metadata only; this setter sends any value, and the
            // service decides whether it accepts it.
            set
            {
                // Ignore updates to the same value. Prevents unnecessary data access.
                if (_fieldOffsetZ.Equals(value)) return;
                         
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    Int32 nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                                }
                                else
                                {
                                    // Z offset is sent to the service before the rollback record
                                    // and the field change.
                                    GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);                                                
                                    RollbackManager.Set(_fieldOffsetZ, ProxyTypes.PropertyId.ProcessingStep_OffsetZ, this);
                                    _fieldOffsetZ = value;                                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingStep:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }                        
                    }
                    ts.Commit();
                }
            }                
        }
        #endregion
        #region Angle
        /// <summary>
        /// Angle in [rad].
        ///  
        /// </summary>
        [DefaultValue(0)]        
        [Attributes.Documentation("Angle in [rad].")][PropertyStereoType(ProxyArchTypes.PropertyType.Primitive) ]        
        [Attributes.Model(true)]
        public double Angle
        {
            // Returns the stored value without conversion; AngleDegrees is the converted view.
            get 
            {
                return _fieldAngle;
            }
            // The equality check also applies to writes made through AngleDegrees, since they
            // arrive here.
            set
            {
                // Ignore updates to the same value. Prevents unnecessary data access.
                if (_fieldAngle.Equals(value)) return;
                         
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    Int32 nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                                }
                                else
                                {
                                    // The value is sent in the same unit as stored here, so
                                    // callers working in degrees go through AngleDegrees.
                                    GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);                                                
                                    RollbackManager.Set(_fieldAngle, ProxyTypes.PropertyId.ProcessingStep_Angle, this);
                                    _fieldAngle = value;                                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingStep:double Angle: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }                        
                    }
                    ts.Commit();
                }
            }                
        }
        #endregion
        #region Duration
        /// <summary>
        /// Time which is needed to perform the processing step. 
        /// Used as panalty time while optimization.  
        /// </summary>
        [DefaultValue(10)]        
        [RangeValue(0, 99999999)]
        [Attributes.Documentation("Time which is needed to perform the processing step. Used as panalty time while optimization.")][PropertyStereoType(ProxyArchTypes.PropertyType.Primitive) ]        
        [Attributes.Model(true)]
        public int Duration
        {
            get 
            {
                return _fieldDuration;
            }
            // Duration is an integer, so equality is exact; [RangeValue(0, 99999999)] is not
            // checked by this setter.
            set
            {
                // Ignore updates to the same value. Prevents unnecessary data access.
                if (_fieldDuration.Equals(value)) return;
                         
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    Int32 nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                                }
                                else
                                {
                                    // Duration is sent as an int, with no conversion.
                                    GetChannel().set_Duration_Long(OID_Long, ParentId_Long, ServerObjectId, value);                                                
                                    RollbackManager.Set(_fieldDuration, ProxyTypes.PropertyId.ProcessingStep_Duration, this);
                                    _fieldDuration = value;                                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingStep:int Duration: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }                        
                    }
                    ts.Commit();
                }
            }                
        }
        #endregion
        #region Criticality
        /// <summary>
        /// Controls if it is allowed to process the component without this step.  
        /// </summary>
        [DefaultValue(ProxyBizTypes.RequestCriticality.Optional)]        
        [Attributes.Documentation("Controls if it is allowed to process the component without this step.")][PropertyStereoType(ProxyArchTypes.PropertyType.Primitive) ]        
        [Attributes.Model(true)]
        public ProxyBizTypes.RequestCriticality Criticality
        {
            get 
            {
                return _fieldCriticality;
            }
            // Compares enum values, so two names with the same underlying number count as equal.
            set
            {
                // Ignore updates to the same value. Prevents unnecessary data access.
                if (_fieldCriticality.Equals(value)) return;
                         
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    Int32 nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                                }
                                else
                                {
                                    // The enum goes over the wire as its integer value, and
                                    // LoadData casts that integer back from Criticality_Int.
                                    GetChannel().set_Criticality_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32) value);                                                
                                    // The rollback entry stores the enum itself, not its integer,
                                    // which is what the Undo cast expects.
                                    RollbackManager.Set(_fieldCriticality, ProxyTypes.PropertyId.ProcessingStep_Criticality, this);
                                    _fieldCriticality = value;                                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingStep:ProxyBizTypes.RequestCriticality Criticality: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }                        
                    }
                    ts.Commit();
                }
            }                
        }
        #endregion
        #region StepType
        /// <summary>
        /// Defines the type of the processing step.  
        /// </summary>
        [DefaultValue(ProxyBizTypes.ProcessingStepType.StepOnFeederTable)]        
        [Attributes.Documentation("Defines the type of the processing step.")][PropertyStereoType(ProxyArchTypes.PropertyType.Primitive) ]        
        [Attributes.Model(true)]
        public ProxyBizTypes.ProcessingStepType StepType
        {
            get 
            {
                return _fieldStepType;
            }
            // Same pattern as Criticality, for the step type.
            set
            {
                // Ignore updates to the same value. Prevents unnecessary data access.
                if (_fieldStepType.Equals(value)) return;
                         
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    Int32 nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                                }
                                else
                                {
                                    // Sent as Int32; LoadData reads it back from StepType_Int with
                                    // the matching cast.
                                    GetChannel().set_StepType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32) value);                                                
                                    RollbackManager.Set(_fieldStepType, ProxyTypes.PropertyId.ProcessingStep_StepType, this);
                                    _fieldStepType = value;                                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingStep:ProxyBizTypes.ProcessingStepType StepType: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }                        
                    }
                    ts.Commit();
                }
            }                
        }
        #endregion
                    
        /// <summary>
        /// Tells the service that the association id stored in _aid changed, with the same lock and
        /// retry handling as the setters but without a transaction scope or rollback record.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep.OnUpdatedAssociation()");
            }
            
            Int32 nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);                            
                        }
                        else
                        {
                            // Sends the association id as its integer value together with the
                            // server object id and the parent id.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32) _aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ProcessingStep.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
                
        /// <summary>
        /// Looks up the channel by interface name and session on each call, so every use and every
        /// retry goes through the session manager instead of a cached channel.
        /// </summary>
        private WCFAccess.IProcessingStep GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<WCFAccess.IProcessingStep>("IProcessingStep", SessionInstance);
        }
        
        /// <summary>
        /// Hands out the same channel GetChannel returns, typed as Object for the IProxy interface.
        /// </summary>
        Object ProxyArchInterfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications aimed at this object are passed to the custom hook only; this class
        /// adds no handling of its own.
        /// </summary>
        internal override void ProcessCreateNotification(ProxyArchitectureNotifications.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns whatever the custom hook decides; this class has no sub-objects of its own to
        /// remove.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order; several packets for the same property are all applied, in
        /// the order they come.
        /// </summary>
        internal override void ProcessUpdateNotification(ProxyArchitectureNotifications.NotificationUpdate notificationUpdate)
        {
           foreach(ProxyArchitectureNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version goes to SetVersionAndUpdate together with the property id, which
                // decides whether the field is overwritten.
                Int32 nNewVersion = packet.Version;               
                switch((ProxyTypes.PropertyId) packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.ProcessingStep_Name:
                        // NewValue is cast to the exact field type, so a packet whose value is
                        // boxed as a different type throws InvalidCastException here and the
                        // remaining packets are not applied.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.ProcessingStep_Name, nNewVersion, ref _fieldName, (String)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ProcessingStep_OffsetX:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.ProcessingStep_OffsetX, nNewVersion, ref _fieldOffsetX, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ProcessingStep_OffsetY:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.ProcessingStep_OffsetY, nNewVersion, ref _fieldOffsetY, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ProcessingStep_OffsetZ:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.ProcessingStep_OffsetZ, nNewVersion, ref _fieldOffsetZ, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ProcessingStep_Angle:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.ProcessingStep_Angle, nNewVersion, ref _fieldAngle, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ProcessingStep_Duration:
                        // Unboxing to Int32 needs a boxed int; a boxed long or double would throw.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.ProcessingStep_Duration, nNewVersion, ref _fieldDuration, (Int32)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ProcessingStep_Criticality:
                        // The C# runtime allows unboxing a boxed enum or a boxed value of its
                        // underlying integer type into the enum here.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.ProcessingStep_Criticality, nNewVersion, ref _fieldCriticality, (ProxyBizTypes.RequestCriticality)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ProcessingStep_StepType:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.ProcessingStep_StepType, nNewVersion, ref _fieldStepType, (ProxyBizTypes.ProcessingStepType)packet.NewValue);
                        break;
                    // Property ids this class does not know, such as ones added by custom code, go
                    // to the custom hook.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region I/O Methods

        #region FindObject

        /// <summary>
        /// The Int32 overload widens to Int64 without loss, so both overloads give the same result
        /// for the same number.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }
        /// <summary>
        /// Logs the start only when debug logging is on, but the found or not-found line in finally
        /// is always written, also when the search threw.
        /// </summary>
        public override ProxyArchInterfaces.IObject FindObject(Int64 nOid)
        {
            ProxyArchInterfaces.IObject objValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                objValue = InternalFindObject(nOid);
                return objValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // objValue is still null when InternalFindObject threw, so a failed search is
                // logged as not found before the exception leaves the method.
                if (objValue != null)
                {
                    Logger.DoLog("ProcessingStep[{2}].FindObject({0}) found object type: {1}",
                                    nOid, objValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProcessingStep[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        #endregion
        #region FindObjectDeep

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Same wrapping as FindObject, over InternalFindObjectDeep.
        /// </summary>
        public override ProxyArchInterfaces.IObject FindObjectDeep(Int64 nOid)
        {
            ProxyArchInterfaces.IObject objValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                objValue = InternalFindObjectDeep(nOid);
                return objValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objValue != null)
                {
                    Logger.DoLog("ProcessingStep[{2}].FindObjectDeep({0}) found object type: {1}",
                                nOid, objValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProcessingStep[{1}].FindObjectDeep({0}) did not find Object",
                                nOid, OID_Long);
                }
            }
        }
        
        #endregion
        #region GetChildServerObjects
        /// <summary>
        /// Collects server objects below this object into the caller's dictionary, which the hooks
        /// fill and which is not cleared first.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArchBase.ServerObjectBase, Int32> dictServerObjects)
        {
            // Checked before anything else, because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep[{2}]:GetChildServerObjects({0},{1})",
                                        bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, including any entries the
                // caller put there before the call.
                Logger.DoLog("ProcessingStep[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                            bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// Fills the caller's list with this object and whatever sub-objects the hooks add; the
        /// list is not cleared first.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
        {
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
        #region FindServerObject

        /// <summary>
        /// Widens the id to Int64 and forwards, so both overloads give the same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Same logging scheme as FindObject, over InternalFindServerObject.
        /// </summary>
        public override ProxyArchInterfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            ProxyArchInterfaces.IObject objValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                objValue = InternalFindServerObject(nServerObjectId);
                return objValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objValue != null)
                {
                    Logger.DoLog("ProcessingStep[{2}].FindServerObject({0}) found object type: {1}",
                                nServerObjectId, objValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProcessingStep[{1}].FindServerObject({0}) did not find Object",
                                nServerObjectId, OID_Long);
                }
            }
        }
        
        #endregion
        #region IsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Returns true when this object or anything the hook checks has the given OID.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean bRetVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProcessingStep[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bRetVal = InternalIsReferencedInHierarchy(nOid);
                return bRetVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Always logs the result; after an exception the logged value is the initial
                // false.
                Logger.DoLog("ProcessingStep[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID_Long);
            }
        }
        
        #endregion
        
        #region Undo

        /// <summary>
        /// Reverts one property using only the first entry of the operation: the field is set
        /// straight to the recorded value, with no remote call, no equality check and no new
        /// rollback record.
        /// </summary>
        void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
        {
            // Reads index 0 only; any further entries in the operation are not looked at here.
            ProxyArchRollback.UndoProperty undoProp = operation[0];
            ProxyTypes.PropertyId propertyId = undoProp.Id;
            // For the built-in properties this value is the one boxed by RollbackManager.Set in
            // the matching setter, so the casts below meet the same type.
            object objValue = undoProp.Value;
           
            switch (propertyId)
            {
                case ProxyTypes.PropertyId.ProcessingStep_Name:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "]"+ " OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propertyId.ToString() + "]" +  " Value ] [" + _fieldName + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                    // Name is a string, so a null recorded value is allowed and sets the field to
                    // null.
                    String copyValue = _fieldName;
                    _fieldName = (String)objValue;
                    objValue = copyValue;
                    return;
                }                
                // The recorded value was boxed from a double by the OffsetX setter, so the
                // (Double) unboxing matches.
                case ProxyTypes.PropertyId.ProcessingStep_OffsetX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "]"+ " OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propertyId.ToString() + "]" +  " Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                    Object copyValue = _fieldOffsetX;
                    _fieldOffsetX = (Double)objValue;
                    objValue = copyValue;
                    return;
                }                
                case ProxyTypes.PropertyId.ProcessingStep_OffsetY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "]"+ " OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propertyId.ToString() + "]" +  " Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                    Object copyValue = _fieldOffsetY;
                    _fieldOffsetY = (Double)objValue;
                    objValue = copyValue;
                    return;
                }                
                case ProxyTypes.PropertyId.ProcessingStep_OffsetZ:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "]"+ " OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propertyId.ToString() + "]" +  " Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                    Object copyValue = _fieldOffsetZ;
                    _fieldOffsetZ = (Double)objValue;
                    objValue = copyValue;
                    return;
                }                
                case ProxyTypes.PropertyId.ProcessingStep_Angle:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "]"+ " OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propertyId.ToString() + "]" +  " Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                    Object copyValue = _fieldAngle;
                    _fieldAngle = (Double)objValue;
                    objValue = copyValue;
                    return;
                }                
                // Boxed as int by the Duration setter, so (Int32) unboxing fits; a value of
                // another numeric type would throw.
                case ProxyTypes.PropertyId.ProcessingStep_Duration:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "]"+ " OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propertyId.ToString() + "]" +  " Value ] [" + _fieldDuration.ToString() + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                    Object copyValue = _fieldDuration;
                    _fieldDuration = (Int32)objValue;
                    objValue = copyValue;
                    return;
                }                
                // The recorded value is the enum itself, stored by the Criticality setter.
                case ProxyTypes.PropertyId.ProcessingStep_Criticality:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "]"+ " OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propertyId.ToString() + "]" +  " Value ] [" + _fieldCriticality.ToString() + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                    Object copyValue = _fieldCriticality;
                    _fieldCriticality = (ProxyBizTypes.RequestCriticality)objValue;
                    objValue = copyValue;
                    return;
                }                
                case ProxyTypes.PropertyId.ProcessingStep_StepType:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "]"+ " OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propertyId.ToString() + "]" +  " Value ] [" + _fieldStepType.ToString() + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                    Object copyValue = _fieldStepType;
                    _fieldStepType = (ProxyBizTypes.ProcessingStepType)objValue;
                    objValue = copyValue;
                    return;
                }                
                // Properties not handled here, such as custom ones, are passed with their recorded
                // value to OnCustomUndo.
                default:
                    objValue = OnCustomUndo(propertyId, objValue);
                    return;
            }
        }

        #endregion          
        
        #region InternalFindObject
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        /// <summary>
        /// Returns this object when the OID is its own, and otherwise defers to the hook.
        /// </summary>
        public override ProxyArchInterfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // Comparing its own OID first means a search for this object never reaches the
                // hook.
                if (OID_Long == nOid) return this;

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        #endregion
        #region InternalFindObjectDeep
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Same as InternalFindObject: this object when the OID matches, otherwise the deep-search
        /// hook.
        /// </summary>
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid) return this;

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        #endregion
        #region InternalFindServerObject
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Unlike the OID searches, it does not compare anything with this object's own ids and
        /// goes straight to the hook.
        /// </summary>
        public override ProxyArchInterfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        #endregion
        #region InternalGetChildServerObjects
        /// <summary>
        /// Passes the level one deeper to the hook; for example a caller passing 0 makes the hook
        /// see 1. The parameter is a copy, so the caller's value is unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArchBase.ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        #endregion
        #region InternalGetChildSubObjects
        /// <summary>
        /// Adds this object before its children, so the list is ordered parent first; nothing
        /// checks whether it is already there.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        #endregion
        #region InternalIsReferencedInHierarchy
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// True as soon as this object's own OID matches; other OIDs are checked by the hook.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid) return true; 

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingStep.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #endregion 
    }
}
