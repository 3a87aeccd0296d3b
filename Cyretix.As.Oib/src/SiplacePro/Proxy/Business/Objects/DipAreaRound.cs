/*
 * Acts as the client-side proxy for a round dip area held by a remote service. It mirrors three
 * values (flux thickness, diameter, color) in local fields and pushes changes through a channel
 * fetched from the session. Every remote call uses the same retry loop under the object lock:
 * while the session's flag says the service is down and the session is not initializing, it forces
 * an alive check; otherwise it makes the call, marks the service alive and leaves. Setters run
 * inside a TransactionScope and record the old value with RollbackManager before overwriting the
 * field, and IUndo.Undo puts that value back. Service notifications update the fields directly,
 * and the lookup methods answer for this object's own OID and pass everything else to the
 * base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    /// <summary>
    /// Circular area
    /// </summary>
    [Serializable]
    public sealed class DipAreaRound : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        
        #region Constructors, Destructor and Deserialization Ctor
        
        /// <summary>
        /// This constructor takes its session from the base default constructor rather than from a
        /// parameter. It asks the service to create a new object, then copies the returned data
        /// into this proxy.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipAreaRound(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipAreaRound()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound()");
            }
            
            // The loop continues only while this counter is below the session's
            // MaxNumberOfRetryAttempts. Both ForceCheckAlive and HandleCommunicationError receive
            // it by ref, so whether the loop ever ends without success depends on those helpers
            // advancing it.
            int counter = 0;
            lock (LockObject)
            {
                while (counter < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The service is treated as reachable when it is flagged alive or while
                        // the session is still initializing. Only the case of flagged dead and not
                        // initializing triggers the forced check.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref counter);
                        }
                        else
                        {
                            // Create returns a data-contract object, not a proxy. LoadData copies
                            // its OID and field values into this instance and registers it in the
                            // session caches.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound loadedObject = GetChannel().Create();
                            LoadData(loadedObject);
                            
                            // The alive flag is set only after Create and LoadData both succeed,
                            // so a failure in either leaves the flag unchanged.
                            base.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        // WCF communication failures are handed to the helper together with the
                        // counter, and the loop then tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref counter, commException, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, socketException, base.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any exception other than a communication or socket error is logged and
                        // rethrown at once, with no further retries.
                        Logger.DoLog("DipAreaRound(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as the parameterless constructor, except that the given session is
        /// passed to the base before SessionInstance is read.
        /// </summary>
        public DipAreaRound(Session session)
        :base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound()");
            }
            
            int counter = 0;
            lock (LockObject)
            {
                while (counter < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref counter);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound loadedObject = GetChannel().Create();
                            LoadData(loadedObject);
                            
                            base.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, commException, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, socketException, base.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipAreaRound(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data the service has already produced, under an existing parent, without calling
        /// the service. The first flag asks SetParent to set the association id itself. The object
        /// is registered in the parent's sub-object cache only after LoadData has run.
        /// </summary>
        internal DipAreaRound(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true /* set aid manually */, true /* add to parents cs */);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Works like the previous constructor, but the association id is supplied by the caller.
        /// It is assigned after LoadData, so the given aid is the one the object keeps.
        /// </summary>
        internal DipAreaRound(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false /* set aid from callback */, true /* add to parents cs */);
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a service call. The fields keep
        /// their initial values (100, 90 and the default Color) unless the notification carries an
        /// update, whose packets are then applied. IsLoaded is set afterwards, even when there is
        /// no update.
        /// </summary>
        internal DipAreaRound(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {            
            SetParent(parent, false/* set aid from callback */, true /* add to parents cs */);
            
            UpdateObjectType(ObjectType.DipAreaRound);
            
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty proxy with a known association id. No data is loaded, so all three
        /// fields stay at their initial values while IsLoaded is still marked true.
        /// </summary>
        internal DipAreaRound(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false /* set aid from callback */, true /* add to parents cs */);
            UpdateObjectType(ObjectType.DipAreaRound);
            _aid = aid;
            
            this.IsLoaded = true;
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// After binary deserialization the proxy has no live session. This attaches the static
        /// session that is initializing for deserialization, re-registers resource objects in its
        /// static cache by OID, and then restores the parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion


        #region Private and protected methods
        
        /// <summary>
        /// The base class calls this with a general data object. Only a DipAreaRound data contract
        /// is loaded; any other type, or null, is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound loadedObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound;
            if (loadedObject != null)
            {
                LoadData(loadedObject);
            }
        }

        /// <summary>
        /// Copies a service data object into this proxy under the object lock. A resource object
        /// that is already loaded is never reloaded, which makes repeated loads of shared resources
        /// a no-op.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound data)
        {
            lock (this.LockObject)
            {
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading DipAreaRound with OID: {0}",data.OID_Long);

                // IsLoaded stays false while the fields are being copied and becomes true only at
                // the end. If anything in between throws, the object is left marked as not loaded.
                this.IsLoaded = false;
                // A negative OID is remapped through the session's MapOids table when an entry
                // exists. For example, if data arrives with OID -5 and the map holds -5 → 1234,
                // then both the data object and this proxy get 1234. A negative OID with no entry
                // is kept as is.
                if ((data.OID_Long < 0) && base.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = base.SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                
                base.LoadData(data);
                
                // Every loaded instance is added to the cache of newly created non-server objects.
                // Resource objects are additionally added to the static cache below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                _fieldFluxThickness = data.FluxThickness;
                _fieldDiameter = data.Diameter;
                _fieldColor = data.Color;
                
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                
                this.UpdateObjectType(ObjectType.DipAreaRound);
                // The hook runs after the fields and caches are updated and before IsLoaded is set
                // back to true.
                OnLoadDataComplete(data);
                
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches the current state from the service, identified by OID, parent id and server
        /// object id, and overwrites the local fields through LoadData. For a resource object that
        /// is already loaded, LoadData returns early, so the fetched values are discarded.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound.Reload()");
            }
            
            int counter = 0;
            lock (LockObject)
            {
                while (counter < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref counter);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            
                            base.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, commException, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, socketException, base.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipAreaRound.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion


        #region Properties

        /// <summary>
        /// The setter does not enforce the RangeValue bounds; the value is sent to the service as
        /// given. The initial field value, 100, matches DefaultValue.
        /// </summary>
        [RangeValue(0, 999999)]
        [System.ComponentModel.DefaultValue(100)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model((bool)true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Documentation("Defines the thickness (level) of the dip flux. This attribute uses the optimizer to " +
"bind with the flux thickness, which is defined in the component shapes dip handling " +
"info. Unit is [micro meter]")]
        public int FluxThickness
        {
            get
            {
                return _fieldFluxThickness;
            }
            set
            {
                
                // Setting the current value again does nothing: there is no service call, no
                // transaction and no rollback entry.
                if(_fieldFluxThickness.Equals(value))
                {
                    return;
                }
                
                // All changes made by this setter belong to one transaction on the session. It is
                // committed only after the retry loop exits normally; an exception skips Commit
                // and disposes the scope.
                using (TransactionScope ts = new TransactionScope(base.SessionInstance))
                {
                    int counter = 0;
                    lock(base.LockObject)
                    {
                        while (counter < base.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref counter);
                                }
                                else
                                {
                                    // The service is updated first, then the old value is
                                    // recorded, then the field changes. If the remote call throws,
                                    // neither the field nor the rollback log is touched.
                                    GetChannel().set_FluxThickness_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldFluxThickness, PropertyId.DipAreaRound_FluxThickness, this);
                                    _fieldFluxThickness= value;
                                    base.SessionInstance.IsServiceAlive = true;
                                    // The setter uses break instead of return so that execution
                                    // falls through to ts.Commit.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref counter, commException, base.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref counter, socketException, base.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaRound:int FluxThickness: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    
                    // Commit also runs when the loop ends because the retry counter ran out, even
                    // though the field was not changed in that case.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// As with FluxThickness, the 0–1000 range is only declared, not checked in the setter. The
        /// initial field value is 90.
        /// </summary>
        [RangeValue(0, 1000)]
        [System.ComponentModel.DefaultValue(90)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model((bool)true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Documentation("Diameter of the dip plate in [mm]")]
        public double Diameter
        {
            get
            {
                return _fieldDiameter;
            }
            set
            {
                
                // double.Equals treats 90 and 90.0 as equal, so assigning 90 to a fresh instance
                // makes no service call.
                if(_fieldDiameter.Equals(value))
                {
                    return;
                }
                
                using (TransactionScope ts = new TransactionScope(base.SessionInstance))
                {
                    int counter = 0;
                    lock(base.LockObject)
                    {
                        while (counter < base.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref counter);
                                }
                                else
                                {
                                    GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDiameter, PropertyId.DipAreaRound_Diameter, this);
                                    _fieldDiameter= value;
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref counter, commException, base.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref counter, socketException, base.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaRound:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Color is a struct, so the field starts as default(Color), not null. Color.Equals also
        /// compares how a color was created: a named red and FromArgb(255, 255, 0, 0) are not
        /// equal, so switching between them still calls the service.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model((bool)true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Documentation("Color of the area.")]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                
                if(_fieldColor.Equals(value))
                {
                    return;
                }
                
                using (TransactionScope ts = new TransactionScope(base.SessionInstance))
                {
                    int counter = 0;
                    lock(base.LockObject)
                    {
                        while (counter < base.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref counter);
                                }
                                else
                                {
                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldColor, PropertyId.DipAreaRound_Color, this);
                                    _fieldColor= value;
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref counter, commException, base.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref counter, socketException, base.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaRound:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    
                    ts.Commit();
                }
            }
        }
        
        #endregion


        #region OnUpdateAssociation
                /// <summary>
                /// Tells the service the object's current association id, cast to int, using the
                /// same retry loop. This override is reached from the base class when the
                /// association changes.
                /// </summary>
                protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound.OnUpdatedAssociation()");
            }
            
            int counter = 0;
            lock (LockObject)
            {
                while (counter < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref counter);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            
                            base.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, commException, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, socketException, base.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipAreaRound.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion
        
        #region Channel Methods

        /// <summary>
        /// The channel is looked up from SessionManager by interface name and session on every call
        /// rather than kept in a field. Each retry therefore asks the manager again.
        /// </summary>
        private IDipAreaRound GetChannel()
        {
            return SessionManager.GetChannel<IDipAreaRound>("IDipAreaRound", base.SessionInstance);
        }
        
        /// <summary>
        /// Through IProxy this exposes the same typed service channel that the property setters
        /// use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
            
        #region Process Notifications

        /// <summary>
        /// Creation handling is left entirely to the custom hook; this class has no sub-objects of
        /// its own to create.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int aid = notificationCreate.AID_Int;
            
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies property changes pushed by the service, one packet at a time, without calling
        /// back to the service or writing rollback entries. Flux thickness and diameter go through
        /// SetVersionAndUpdate together with the packet version. NewValue is unboxed with a direct
        /// cast, so it must hold exactly an Int32 or a Double, or the cast throws.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var updatePacket in notificationUpdate.Packets)
            {
                int version = updatePacket.Version;
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.DipAreaRound_FluxThickness:
                        SetVersionAndUpdate(PropertyId.DipAreaRound_FluxThickness, version, ref _fieldFluxThickness, (Int32)updatePacket.NewValue);
                        break;
                        
                    case PropertyId.DipAreaRound_Diameter:
                        SetVersionAndUpdate(PropertyId.DipAreaRound_Diameter, version, ref _fieldDiameter, (Double)updatePacket.NewValue);
                        break;
                        
                    case PropertyId.DipAreaRound_Color:
                        // Color arrives in its own ColorValue slot and is assigned without any
                        // version handling.
                        _fieldColor = updatePacket.ColorValue;
                        break;

                    default:
                        // Property ids this class does not know are passed on to the custom hook.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
        #endregion
        
        #region Interface IProxy Implementation

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Adds logging around InternalFindObject. The finally block runs even when the search
        /// throws; in that case the result is still null and "did not find" is logged before the
        /// exception propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject searchResult = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                searchResult = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (searchResult != null)
                {
                    Logger.DoLog("DipAreaRound[{2}].FindObject({0}) found object type: {1}", nOid, searchResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaRound[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return searchResult;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Has the same logging shape as FindObject, but delegates to the deep search.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject searchResult = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                searchResult = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (searchResult != null)
                {
                    Logger.DoLog("DipAreaRound[{2}].FindObjectDeep({0}) found object type: {1}", nOid, searchResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaRound[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return searchResult;
        }
        /// <summary>
        /// The null check has to come first because the finally block reads dictServerObjects.Count
        /// for its log line.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("DipAreaRound[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);                
            }
        }
        /// <summary>
        /// Delegates to InternalGetChildSubObjects, which adds this object to the list before its
        /// children.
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
                Logger.DoLog("DipAreaRound.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Adds logging around InternalFindServerObject. This non-server object never matches the
        /// id itself.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject searchResult = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                searchResult = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (searchResult != null)
                {
                    Logger.DoLog("DipAreaRound[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, searchResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaRound[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return searchResult;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// The result starts as false, so when the internal check throws, the finally block logs
        /// false before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaRound[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {             
                Logger.DoLog("DipAreaRound[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);                
            }
            
            return bReferenced;
        }
        
        // Start with ProxyArch::ObjectBase::Undo
        #region Undo
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property entry of the operation is undone. Its Id is cast to
            // PropertyId to pick the field to restore.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)undoProperty.Id;
            object __origValue = undoProperty.Value;
            
            switch (propertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaRound_FluxThickness:
                {
                    Logger.DoLog("Object ["+ ObjectTypeName +"] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFluxThickness.ToString() + "] Orig Value = [" +  (__origValue != null ? __origValue.ToString() : null) + "].","Undo");
                    
                    // The undo only restores the local field; it does not call the service. The
                    // cast requires the stored value to be a boxed int, which is what the
                    // FluxThickness setter records.
                    object curValue = _fieldFluxThickness;
                    this._fieldFluxThickness = (int)__origValue;
                    __origValue = curValue;
                    break;
                }
                
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaRound_Diameter:
                {
                    Logger.DoLog("Object ["+ ObjectTypeName +"] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDiameter.ToString() + "] Orig Value = [" +  (__origValue != null ? __origValue.ToString() : null) + "].","Undo");
                    
                    object curValue = _fieldDiameter;
                    // The stored value must be a boxed double, as recorded by the Diameter setter.
                    this._fieldDiameter = (double)__origValue;
                    __origValue = curValue;
                    break;
                }
                
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaRound_Color:
                {
                    Logger.DoLog("Object ["+ ObjectTypeName +"] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" +  (__origValue != null ? __origValue.ToString() : null) + "].","Undo");
                    
                    object curValue = _fieldColor;
                    // The stored value must be a boxed Color, as recorded by the Color setter.
                    this._fieldColor = (System.Drawing.Color)__origValue;
                    __origValue = curValue;
                    break;
                }

                default:
                    // Any other property id goes to the custom undo hook.
                    __origValue= OnCustomUndo(propertyId, __origValue);
                    break;
            }
        }
        #endregion
        
        // end with ProxyArch::ObjectBase::Undo
        // Start with ProxyArch::ObjectBase
        #region Protected internal operations

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Returns this object when the OID matches. Otherwise the search is passed to the base
        /// hook.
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
                Logger.DoLog("DipAreaRound.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Works like InternalFindObject, but falls back to the deep-search hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// There is no self-check here; server-object lookup is left entirely to the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is increased before the hook is called, so a call made at level 0
                // reaches the hook with level 1. The caller's own variable is unaffected because
                // the int is passed by value.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is appended before any children the hook adds, so it is always the
                // first entry this call contributes.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true when this object's own OID matches; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaRound.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #endregion
        
        
        /// <summary>
        /// These initial values match the DefaultValue attributes (100 and 90). The Color field
        /// starts as default(Color).
        /// </summary>
        int _fieldFluxThickness =100;
        double _fieldDiameter =90D;
        System.Drawing.Color _fieldColor ;
    }
}
