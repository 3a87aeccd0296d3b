/*
 * Keeps a client-side copy of a set of five clean-sweep settings and keeps it in step with a
 * remote service reached through a typed channel. The public constructors and Reload fetch a data
 * contract and copy it into the fields through LoadData. Property setters send each change to the
 * service first, and only then record the old value for rollback and store the new one. Update
 * notifications and Undo write the fields directly, with no service call. Every remote call runs
 * under LockObject inside the same retry loop, and most lookup methods test this object's own OID
 * before handing over to the On* hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

    using ProxyArch    = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyIntfcs  = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyObjs    = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyRBH     = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper;
    using ProxyRollback  = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using ProxyTypes   = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Annotation   = Cyretix.As.Oib.Common.Utilities;

    using ProxyAs      = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using System.Collections.Generic;
    #endregion

    /// <remarks>
    /// PrinterCleanSweepTQ ObjectModel specific attributes and comments
    /// </remarks>
    [Serializable]
    public sealed class PrinterCleanSweepTQ : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyIntfcs.IProxy, ProxyArch.Interfaces.IUndo {
    
        /// <summary>
        /// Runs after the whole object graph has been deserialized. It reattaches the instance to
        /// the session used for deserialization, puts resource objects back into the static cache,
        /// and then restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender) {
            // The session has to be set first, because the cache registration and the parent
            // restoration below both go through _session or the session instance.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Non-resource objects are not put into the static cache here. A null session skips
            // registration quietly instead of throwing.
            if ((_session != null) && (IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // This runs after the cache registration. Objects found through the cache during
            // parent setup can therefore already resolve this instance by its OID.
            SetParentsAfterDeserialization();
        }
        
        #region Fields
        /// <summary>
        /// The initial values of these fields match the DefaultValue attributes on the matching
        /// properties. They last only until LoadData, an update notification or a setter overwrites
        /// them.
        /// </summary>
        private bool _fieldWet = false;
        private bool _fieldVac = false;
        /// <summary>
        /// Defaults to 23, which lies inside the 4 to 30 range declared on FabricAdvanceBefore.
        /// </summary>
        private double _fieldFabricAdvanceBefore = 23;
        /// <summary>
        /// Defaults to 80, which lies inside the 10 to 200 range declared on CleanSweepSpeed.
        /// </summary>
        private double _fieldCleanSweepSpeed = 80;
        /// <summary>
        /// Kept as the enum type here, but it travels to and from the service as an int (see
        /// LoadData and the VacuumPowerLevel setter).
        /// </summary>
        private ProxyBizTypes.PowerLevel _fieldVacuumPowerLevel = ProxyBizTypes.PowerLevel.High;
        #endregion Fields
        
        #region Construction
        ///<summary>
        /// If you use this constructor, then you <b>cannot</b> connect to more than one SPI adapter! 
        /// Observe the additional meanings/constraints concerning proxy methods compared to those of the constructor with argument in this case.<br>
        /// Note: this just creates a PrinterCleanSweepTQ in server context. It does NOT place it in the application!
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleanSweepTQ(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleanSweepTQ () {
            // The runtime context scope labels the log entries written inside this block and ends
            // when the using block is left, whether the constructor returns or throws.
            using (new Annotation.Log4NetRuntimeContextScope ("PrinterCleanSweepTQ()")) {
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting PrinterCleanSweepTQ()");
                }
                // Shared retry counter. ForceCheckAlive and HandleCommunicationError receive it by
                // ref, and the loop below ends only when they raise it to the session's
                // MaxNumberOfRetryAttempts, or when a return or rethrow leaves earlier.
                int nAttempt = 0;
                
                // Holding LockObject for the whole loop keeps other threads from touching this
                // object's state while the remote create and LoadData run, including the waits
                // between retries.
                lock (LockObject) {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // The service is contacted only when it is known to be alive or the
                            // session is still initializing. Otherwise the loop first forces a
                            // liveness check, which can advance nAttempt, and then goes round
                            // again.
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else {
                                // Create asks the service for a new instance and returns its data
                                // contract. LoadData copies that contract into the fields and
                                // registers this object in the session cache.
                                LoadData(GetChannel().Create()); 
                                // Marks the service as reachable, so the next remote call in the
                                // session skips the forced liveness check.
                                SessionInstance.IsServiceAlive = true;      /// success
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            // Communication and socket failures are passed to the helper, which
                            // updates nAttempt. The loop then retries. Any other exception type is
                            // logged and rethrown at once, with no retry.
                            ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex) {
                            Log.DoLog("PrinterCleanSweepTQ(): Got exception!", Log.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }
        }
        
        /// <summary>
        /// Note: this just creates a PrinterCleanSweepTQ in server context. It does NOT place it in the application.
        /// </summary>
        /// <param name="session">Session instance where to create a server instance for the PrinterCleanSweepTQ<para>&#160;</para></param>
        public PrinterCleanSweepTQ (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            // Does the same work as the parameterless constructor, except that the session is
            // given explicitly and passed to the base class before the retry loop reads
            // SessionInstance.
            using (new Annotation.Log4NetRuntimeContextScope ("PrinterCleanSweepTQ(ProxyArch.Session session)")) {
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting PrinterCleanSweepTQ()");
                }
                // Counts attempts across forced liveness checks and communication errors. The same
                // counting pattern is used by every remote call in this class.
                int nAttempt = 0;
                
                lock (LockObject) {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // While the session is not alive and not initializing, no remote call
                            // is made in this pass. Only the liveness check runs.
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else {
                                // A successful create returns straight out of the constructor. The
                                // lock and the logging scope are released on the way out.
                                LoadData(GetChannel().Create()); 
                                SessionInstance.IsServiceAlive = true;      /// success
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex) {
                            Log.DoLog("PrinterCleanSweepTQ(ProxyArch.Session session): Got exception!", Log.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }
        }
        
        #endregion Construction
        
        #region Construction/Destruction Callbacks
        /// <summary>
        /// Builds a proxy from data the caller already holds, so no remote call is made. SetParent
        /// runs before LoadData, so the parent link exists when the object is registered in the
        /// caches.
        /// </summary>
        internal PrinterCleanSweepTQ (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepTQ data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
        : base(session) {
            // The two true flags passed here differ from the other internal constructors, which
            // pass false for the first flag. The flag values are passed on as they are.
            SetParent(parent, true, true);
            LoadData(data);
            // Registration in the parent's sub-object cache comes last, after the OID has been set
            // by LoadData.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the previous constructor, but it also stores the association id.
        /// OnUpdatedAssociation later sends that id as an int.
        /// </summary>
        internal PrinterCleanSweepTQ (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepTQ data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
        : base(session) {
            SetParent(parent, false, true);
            LoadData(data); 
            // _aid is assigned after LoadData. Nothing in LoadData reads the association id.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a create notification. The base class receives the notification,
        /// and this constructor applies the notification's property packets, if any, on top of the
        /// field defaults.
        /// </summary>
        internal PrinterCleanSweepTQ (ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
        : base(session, notificationCreate) {
            SetParent(parent, false, true);
            // The object type is set explicitly because this path never calls LoadData, which is
            // where the type is set otherwise.
            UpdateObjectType(ProxyTypes.ObjectType.PrinterCleanSweepTQ);        
            // A null NotificationUpdate leaves all five fields at their declared defaults.
            if (null != notificationCreate.NotificationUpdate)              /// Only applicable to non-server objects
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            // Marking the object as loaded before cache registration means a later LoadData on a
            // resource object returns early instead of overwriting values that came from the
            // notification.
            IsLoaded = true;                                                /// treat this object as being loaded because we constructed it from a notification
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds a proxy with only a parent and an association id. All five fields keep their
        /// declared defaults until a notification, a setter or Reload changes them.
        /// </summary>
        internal PrinterCleanSweepTQ (ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
        : base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.PrinterCleanSweepTQ);        
            _aid = aid;
            IsLoaded = true;                                                /// treat this object as being loaded because we constructed it from a notification
            AddToServerObjectSubObjectCache(parent);
        }
    
        /// <summary>
        /// Entry point for loading from the base contract type. Data of any other concrete type
        /// fails the as-cast, and the call is then silently ignored.
        /// </summary>
        internal override void LoadDataFromBase (Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepTQ test_data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepTQ;

            // A null argument and a contract of the wrong type both end up here as null, and both
            // are no-ops.
            if (test_data != null) {
                LoadData (test_data);
            }
        }
        
        /// <summary>
        /// Copies a data contract into this proxy under LockObject. It maps temporary OIDs, sets
        /// the OID, lets the base class load the common data, registers the object in the session
        /// cache, copies the five fields, sets the object type, calls the load-complete hook, and
        /// finally marks the object as loaded.
        /// </summary>
        internal void LoadData (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepTQ data) {
            lock (LockObject) {
                // A resource object that is already loaded is never reloaded, so Reload on such an
                // object fetches data and then discards it. Non-resource objects are always
                // reloaded.
                if ((IsLoaded) &&
                    (IsResourceObject)
                    ) {
                    return;                                 /// nothing to do - this object is already loaded
                }

                // data is read here without a null check, so a null contract throws inside the
                // lock before any state has changed.
                Log.DoLog("Loading PrinterCleanSweepTQ with OID: {0}", data.OID_Long);
                // Clearing IsLoaded marks the object as in the middle of loading. If a later step
                // throws, the flag stays false.
                IsLoaded = false;

                // A negative OID that the session has a mapping for is replaced in the contract
                // itself before use. For example, with OID -7 and MapOids[-7] = 1042, both the
                // contract and this object end up with 1042. Negative OIDs with no mapping are
                // kept as they are.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                //// PrinterCleanSweepTQ data.
                SetOid (data.OID_Long);                                     /// Set the OID

                // Base data is loaded after SetOid, so anything the base class logs or registers
                // during its load sees the final OID.
                base.LoadData (data);

                // Registration under OID_Long happens before the business fields are copied, so a
                // concurrent reader of the cache could see default values until this method
                // finishes.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                //// PrinterCleanSweepTQ data.
                _fieldWet = data.Wet;
                // The two booleans and two doubles are copied without any check. Values outside
                // the ranges declared on the properties are stored as they arrive.
                _fieldVac = data.Vac;
                _fieldFabricAdvanceBefore = data.FabricAdvanceBefore;
                _fieldCleanSweepSpeed = data.CleanSweepSpeed;
                // Casting an int to an enum keeps any integer value, including ones that
                // PowerLevel does not name.
                _fieldVacuumPowerLevel = (ProxyBizTypes.PowerLevel)data.VacuumPowerLevel_Int;
                
                // Resource objects are also added to the static cache, the same cache that
                // OnDeserialization repopulates.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                                   
                //// specific
                UpdateObjectType(ProxyTypes.ObjectType.PrinterCleanSweepTQ);        /// Set the ObjectType
                // The hook runs after every field has been set, so custom load code sees the
                // complete state. IsLoaded is still false while it runs.
                OnLoadDataComplete(data);                               /// Gives user object a chance to implement additional load code.
                // Set last, so IsLoaded is true only when every step above has completed without
                // throwing.
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Reloads this PrinterCleanSweepTQ instance's data contract from the server.
        /// </summary>
        public override void Reload() {
            // Uses the same retry pattern as the constructors. The difference is that it fetches
            // an existing instance by its OID, its parent id and its server object id, instead of
            // creating a new one.
            using (new Annotation.Log4NetRuntimeContextScope ("Reload")) {
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting PrinterCleanSweepTQ.Reload()");
                }
                int nAttempt = 0;
                
                lock (LockObject) {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else {
                                // Reload_Long returns a fresh contract for this object. It is
                                // fetched whether or not LoadData will accept it (see the early
                                // return in LoadData).
                                Contracts.Data.Business.Objects.PrinterCleanSweepTQ data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // If the object is a resource object that is already loaded, this
                                // call returns without copying anything.
                                LoadData (data);
                                SessionInstance.IsServiceAlive = true;      /// success
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex) {
                            Log.DoLog("PrinterCleanSweepTQ.Reload(): Got exception!", Log.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }
        }
        
        //-- PrinterCleanSweepTQ properties
        //--------------------------------------------------------------------------
        #region UpdateProperty_Wet
        [DefaultValue(false)]
        [ProxyAs::PropertyStereoType (ProxyArch.Types.PropertyType.Primitive)]
        [ProxyAs::Model (true)]
        [ProxyAs::Documentation ("")]
        public bool Wet {                                          
            // Returns the locally cached value with no remote call. The value can be stale if
            // notifications have not yet arrived.
            get { 
                return _fieldWet;
            }
            
            // Setting an equal value does nothing: no transaction, no remote call and no rollback
            // entry. A different value goes to the service first, and only after that call returns
            // are the old value recorded for rollback and the new value stored.
            set {
                using (new Annotation.Log4NetRuntimeContextScope ("set_bool Wet")) {
                    // For bool, Equals compares values, so assigning the current value again is a
                    // silent no-op.
                    if (_fieldWet.Equals(value)) { 
                        return;
                    }
                    // The transaction scope wraps the whole retry loop. Commit runs only if the
                    // loop ends without an exception, so a rethrown exception disposes the scope
                    // without committing it.
                    using (ProxyObjs.TransactionScope transactionScope = new ProxyObjs.TransactionScope(SessionInstance)) {
                        int nAttempt = 0;

                        lock (LockObject) {
                            // Leaves through break rather than return, so that control reaches the
                            // Commit after the lock has been released.
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                        ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else {
                                        // The remote update is sent before the local state
                                        // changes. If the call throws, the field keeps its old
                                        // value and no rollback entry is created.
                                        GetChannel().set_Wet_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Records the value before the change under this property
                                        // id, with this object as the IUndo target. Undo later
                                        // swaps it back into _fieldWet.
                                        RollbackManager.Set (_fieldWet, ProxyTypes.PropertyId.PrinterCleanSweepTQ_Wet, this);
                                        _fieldWet = value;
                                        SessionInstance.IsServiceAlive = true;      /// success
                                        // The success flag is set only after the field update, so
                                        // a failure anywhere above leaves the service state as it
                                        // was.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex) {
                                    // After a communication failure the field is unchanged and no
                                    // rollback entry exists, so the next pass can repeat the whole
                                    // sequence.
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Log.DoLog("PrinterCleanSweepTQ:bool Wet: Got exception!", Log.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        // Commit runs after the lock has been released and only on the normal exit
                        // from the loop.
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion UpdateProperty_Wet

        #region UpdateProperty_Vac
        [DefaultValue(false)]
        [ProxyAs::PropertyStereoType (ProxyArch.Types.PropertyType.Primitive)]
        [ProxyAs::Model (true)]
        [ProxyAs::Documentation ("")]
        public bool Vac {                                          
            get { 
                return _fieldVac;
            }
            
            // Follows exactly the same sequence as the Wet setter: an equality short-circuit, then
            // a transaction, then the retry loop, the remote call, the rollback record and the
            // field update, and finally Commit.
            set {
                using (new Annotation.Log4NetRuntimeContextScope ("set_bool Vac")) {
                    if (_fieldVac.Equals(value)) { 
                        return;
                    }
                    using (ProxyObjs.TransactionScope transactionScope = new ProxyObjs.TransactionScope(SessionInstance)) {
                        int nAttempt = 0;

                        lock (LockObject) {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                        ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else {
                                        // The remote setter receives the same three ids used by
                                        // Reload to identify this object, followed by the new
                                        // value.
                                        GetChannel().set_Vac_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set (_fieldVac, ProxyTypes.PropertyId.PrinterCleanSweepTQ_Vac, this);
                                        _fieldVac = value;
                                        SessionInstance.IsServiceAlive = true;      /// success
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Log.DoLog("PrinterCleanSweepTQ:bool Vac: Got exception!", Log.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion UpdateProperty_Vac

        #region UpdateProperty_FabricAdvanceBefore
        /// <summary>
        /// RangeValue declares 4 to 30 as metadata. The setter below forwards any value to the
        /// service as given.
        /// </summary>
        [ProxyAs::RangeValue (4, 30)]
        [DefaultValue(23)]
        [ProxyAs::PropertyStereoType (ProxyArch.Types.PropertyType.Primitive)]
        [ProxyAs::Model (true)]
        [ProxyAs::Documentation ("")]
        public double FabricAdvanceBefore {                                          
            get { 
                return _fieldFabricAdvanceBefore;
            }
            
            // Equality uses double.Equals, which compares exact values. For example, 23.0 and
            // 23.0000001 differ, so the second value triggers a remote call. NaN counts as equal
            // to NaN, so setting NaN again is a no-op.
            set {
                using (new Annotation.Log4NetRuntimeContextScope ("set_double FabricAdvanceBefore")) {
                    if (_fieldFabricAdvanceBefore.Equals(value)) { 
                        return;
                    }
                    using (ProxyObjs.TransactionScope transactionScope = new ProxyObjs.TransactionScope(SessionInstance)) {
                        int nAttempt = 0;

                        lock (LockObject) {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                        ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else {
                                        GetChannel().set_FabricAdvanceBefore_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Rollback stores the previous double. Undo unboxes it
                                        // back with a (double) cast.
                                        RollbackManager.Set (_fieldFabricAdvanceBefore, ProxyTypes.PropertyId.PrinterCleanSweepTQ_FabricAdvanceBefore, this);
                                        _fieldFabricAdvanceBefore = value;
                                        SessionInstance.IsServiceAlive = true;      /// success
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Log.DoLog("PrinterCleanSweepTQ:double FabricAdvanceBefore: Got exception!", Log.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion UpdateProperty_FabricAdvanceBefore

        #region UpdateProperty_CleanSweepSpeed
        /// <summary>
        /// RangeValue declares 10 to 200 as metadata. The setter sends the value to the service
        /// without checking it locally.
        /// </summary>
        [ProxyAs::RangeValue (10, 200)]
        [DefaultValue(80)]
        [ProxyAs::PropertyStereoType (ProxyArch.Types.PropertyType.Primitive)]
        [ProxyAs::Model (true)]
        [ProxyAs::Documentation ("")]
        public double CleanSweepSpeed {                                          
            get { 
                return _fieldCleanSweepSpeed;
            }
            
            // Uses the same sequence as the other setters. Only the remote method name and the
            // rollback property id change.
            set {
                using (new Annotation.Log4NetRuntimeContextScope ("set_double CleanSweepSpeed")) {
                    if (_fieldCleanSweepSpeed.Equals(value)) { 
                        return;
                    }
                    using (ProxyObjs.TransactionScope transactionScope = new ProxyObjs.TransactionScope(SessionInstance)) {
                        int nAttempt = 0;

                        lock (LockObject) {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                        ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else {
                                        GetChannel().set_CleanSweepSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The rollback entry is created only after
                                        // set_CleanSweepSpeed_Long has returned without an
                                        // exception.
                                        RollbackManager.Set (_fieldCleanSweepSpeed, ProxyTypes.PropertyId.PrinterCleanSweepTQ_CleanSweepSpeed, this);
                                        _fieldCleanSweepSpeed = value;
                                        SessionInstance.IsServiceAlive = true;      /// success
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Log.DoLog("PrinterCleanSweepTQ:double CleanSweepSpeed: Got exception!", Log.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion UpdateProperty_CleanSweepSpeed

        #region UpdateProperty_VacuumPowerLevel
        /// <summary>
        /// The enum default used here matches the initial value of _fieldVacuumPowerLevel.
        /// </summary>
        [DefaultValue(ProxyBizTypes.PowerLevel.High)]
        [ProxyAs::PropertyStereoType (ProxyArch.Types.PropertyType.Primitive)]
        [ProxyAs::Model (true)]
        [ProxyAs::Documentation ("")]
        public ProxyBizTypes.PowerLevel VacuumPowerLevel {                                          
            get { 
                return _fieldVacuumPowerLevel;
            }
            
            // Same sequence as the other setters. The only difference is that the enum travels to
            // the service as its underlying int.
            set {
                using (new Annotation.Log4NetRuntimeContextScope ("set_ProxyBizTypes.PowerLevel VacuumPowerLevel")) {
                    if (_fieldVacuumPowerLevel.Equals(value)) { 
                        return;
                    }
                    using (ProxyObjs.TransactionScope transactionScope = new ProxyObjs.TransactionScope(SessionInstance)) {
                        int nAttempt = 0;

                        lock (LockObject) {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                        ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else {
                                        // The enum is cast to int for the service. LoadData
                                        // reverses this with a cast from VacuumPowerLevel_Int.
                                        GetChannel().set_VacuumPowerLevel_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // The rollback record keeps the value as the enum type,
                                        // which matches the enum cast that Undo applies.
                                        RollbackManager.Set (_fieldVacuumPowerLevel, ProxyTypes.PropertyId.PrinterCleanSweepTQ_VacuumPowerLevel, this);
                                        _fieldVacuumPowerLevel = value;
                                        SessionInstance.IsServiceAlive = true;      /// success
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex) {
                                    ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Log.DoLog("PrinterCleanSweepTQ:ProxyBizTypes.PowerLevel VacuumPowerLevel: Got exception!", Log.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion UpdateProperty_VacuumPowerLevel

        /// <summary>
        /// This callback is called by base class (AssociationHandlerClient) when the association is updated externally, 
        /// indicated by receiving an AssociationUpdated notification. It is called after the contained value was updated.<br/>
        /// </summary>
        protected override void OnUpdatedAssociation() {
            // Reports a changed association to the service, using the same retry pattern as the
            // constructors. The association id stored in _aid is sent as an int.
            using (new Annotation.Log4NetRuntimeContextScope ("OnUpdatedAssociation")) {
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting PrinterCleanSweepTQ.OnUpdatedAssociation()");
                }
                int nAttempt = 0;

                lock (LockObject) {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing) {
                                ProxyRBH.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else {
                                // Uses the _aid stored by the association constructors. For
                                // objects built without an association id, _aid is whatever the
                                // base class left there.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;      /// success
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            ProxyRBH.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            ProxyRBH.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex) {
                            Log.DoLog("PrinterCleanSweepTQ.OnUpdatedAssociation(): Got exception!", Log.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }
        }

        #region GetChannel
        /// <summary>
        /// Asks the session manager for a channel of the service interface, keyed by the interface
        /// name and this object's session. A channel is requested on each call, and none is cached
        /// in this class.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterCleanSweepTQ GetChannel() {
            return ProxyObjs.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterCleanSweepTQ>("IPrinterCleanSweepTQ", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through the IProxy interface. Callers receive it typed as
        /// object.
        /// </summary>
        object ProxyIntfcs.IProxy.GetProxy() {
            return GetChannel();
        }
        #endregion GetChannel

        #endregion Construction/Destruction Callbacks

        #region Notification Handling
        /// <summary>
        /// Create notifications are handed entirely to the custom hook. The association id is read
        /// from the notification, but nothing in this method uses it.
        /// </summary>
        internal override void ProcessCreateNotification (Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            int nAssociationId = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// Delete notifications for sub-objects are decided entirely by the custom hook, whose
        /// result is returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet of an update notification in the order the packets arrive. Known
        /// property ids update the matching field through SetVersionAndUpdate, and any other id
        /// goes to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int nPacketVersion = packet.Version;
                // The packet's int id is cast to PropertyId. Ids that match no case label fall
                // through to the default branch.
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int) {
                
                    case ProxyTypes.PropertyId.PrinterCleanSweepTQ_Wet:
                        // Unlike the setters, this path makes no remote call and records nothing
                        // for rollback. NewValue must be a boxed value of exactly the field's
                        // type, or the unboxing cast throws InvalidCastException.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.PrinterCleanSweepTQ_Wet, nPacketVersion, ref _fieldWet, (bool)packet.NewValue);
                        break;
                
                    case ProxyTypes.PropertyId.PrinterCleanSweepTQ_Vac:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.PrinterCleanSweepTQ_Vac, nPacketVersion, ref _fieldVac, (bool)packet.NewValue);
                        break;
                
                    case ProxyTypes.PropertyId.PrinterCleanSweepTQ_FabricAdvanceBefore:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.PrinterCleanSweepTQ_FabricAdvanceBefore, nPacketVersion, ref _fieldFabricAdvanceBefore, (double)packet.NewValue);
                        break;
                
                    case ProxyTypes.PropertyId.PrinterCleanSweepTQ_CleanSweepSpeed:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.PrinterCleanSweepTQ_CleanSweepSpeed, nPacketVersion, ref _fieldCleanSweepSpeed, (double)packet.NewValue);
                        break;
                
                    case ProxyTypes.PropertyId.PrinterCleanSweepTQ_VacuumPowerLevel:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.PrinterCleanSweepTQ_VacuumPowerLevel, nPacketVersion, ref _fieldVacuumPowerLevel, (ProxyBizTypes.PowerLevel)packet.NewValue);
                        break;
                
                    // Property ids that belong to no field of this class are passed to the custom
                    // hook one packet at a time.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion Notification Handling
        
        #region InternalFunctions
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntfcs.IObject FindObject(int nOid) {
            // An int always widens to long without loss, so this overload behaves exactly like the
            // long version.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyIntfcs.IObject FindObject(long nOid) {
            // Stays null if the search throws. The finally block below then logs "did not find"
            // before the exception propagates.
            ProxyIntfcs.IObject obj = null;
          
            if (Log.IsDebugEnabled) {
                Log.DoLog("Starting PrinterCleanSweepTQ[{1}]:FindObject({0})", nOid, OID_Long);           // Entering {0}.{1}, [{2}]  -  That way the logs are searchable with {1} filled in by OID instance.
            }
            
            // The public wrapper adds only logging around InternalFindObject. The search itself is
            // done there.
            try {
                obj = InternalFindObject(nOid);
            }
            catch (Exception ex) {
                Log.DoLog("PrinterCleanSweepTQ.FindObject(): Got exception!", Log.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Added the following Else block to align with the EPL Shared Code Base Implementation
                if (obj != null) {
                    Log.DoLog("PrinterCleanSweepTQ[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                }
                else {
                    Log.DoLog("PrinterCleanSweepTQ[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return obj;
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntfcs.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyIntfcs.IObject FindObjectDeep(long nOid) {
            // Works like FindObject, but delegates to the deep search, which can also reach
            // objects linked through relations rather than only through containment.
            using (new Annotation.Log4NetRuntimeContextScope ("FindObjectDeep")) {
                ProxyIntfcs.IObject obj = null;
            
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting PrinterCleanSweepTQ[{1}]:FindObjectDeep({0})", nOid, OID_Long);   // Entering {0}.{1}, [{2}]  -  That way the logs are searchable with {1} filled in by OID instance.
                }
                
                try {
                    // Returns this object on an OID match. Otherwise it asks
                    // OnInternalFindObjectDeep.
                    obj = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex) {
                    Log.DoLog("PrinterCleanSweepTQ.FindObjectDeep(): Got exception!", Log.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    // Added the following Else block to align with the EPL Shared Code Base Implementation
                    if (obj != null) {
                        Log.DoLog("PrinterCleanSweepTQ[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                    }
                    else {
                        Log.DoLog("PrinterCleanSweepTQ[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return obj;
            }
        }

        /// <summary>
        /// This function gets all ServerObjects under this object (this object is not contained). So create Dictionary and pass it into 
        /// GetChildServerObjects('bOnlyIncludeLoaded', 0, new Dictionary&lt;IServerObject, int&gt;())<br/>.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only return currently loaded child objects (i.e. ones that have a GetChildServerObjects method)</param>
        /// <param name="nHierarchyLevel">0-based hierarchy level of returned child's parent (added to dictionary).</param>
        /// <param name="dictServerObjects">Dictionary of child ServerObjects is returned in here.<para/>
        /// <list type="bullet">
        /// <item>key = ServerObject</item>
        /// <item>value = hierarchy level of corresponding key</item>
        /// </list>
        /// </param>
        public override void GetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Collects server objects below this object into the caller's dictionary. The
            // dictionary is filled in place, and the finally block logs its size even if the
            // collection throws.
            using (new Annotation.Log4NetRuntimeContextScope ("GetChildServerObjects")) {
                // The null check comes before the try block, so a null dictionary throws before
                // anything is logged.
                if (dictServerObjects == null) {
                    throw new ArgumentNullException("dictServerObjects");
                }
          
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting PrinterCleanSweepTQ[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); // Entering {0}.{1}, [{2}]  -  That way the logs are searchable with {1} filled in by OID instance.
                }
                
                try {
                    // The level passed in is raised by one inside InternalGetChildServerObjects
                    // before the hook sees it. For example, a call with level 0 reaches the hook
                    // with 1.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex) { 
                    Log.DoLog("PrinterCleanSweepTQ.GetChildServerObjects(): Got exception!", Log.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    // Added the following Else block to align with the EPL Shared Code Base Implementation
                    Log.DoLog("PrinterCleanSweepTQ[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        
        /// <summary>
        /// Gets all child objects (again: the object is not included itself!).
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects (List<ProxyIntfcs.IObject> childObjects) {
            // Throws for a null list before delegating. InternalGetChildSubObjects itself has no
            // such check.
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }
          
            try {
                // The internal method appends this object first and then lets the hook append
                // further objects. The list therefore grows by at least one entry.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Log.DoLog("PrinterCleanSweepTQ.GetChildSubObjects(): Got exception!", Log.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntfcs.IObject FindServerObject(int nServerObjectId) {
            // The int id widens to long without loss, then the long overload runs.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyIntfcs.IObject FindServerObject(long nServerObjectId) {
            // The lookup is by server object id, not by OID. The logging around it follows the
            // same pattern as FindObject.
            ProxyIntfcs.IObject obj = null;
          
            if (Log.IsDebugEnabled) {
                Log.DoLog("Starting PrinterCleanSweepTQ[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);    // Entering {0}.{1}, [{2}]  -  That way the logs are searchable with {1} filled in by OID instance.
            }
            try {
                // InternalFindServerObject never matches this object itself. It only asks the
                // hook.
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) {
                Log.DoLog("PrinterCleanSweepTQ.FindServerObject(): Got exception!", Log.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Added the following Else block to align with the EPL Shared Code Base Implementation
                if (obj != null) {
                    Log.DoLog("PrinterCleanSweepTQ[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
                }
                else {
                    Log.DoLog("PrinterCleanSweepTQ[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return obj;
        }

        /// <summary>
        /// This function shall check if the passed object is referenced in the current object hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// This function shall check if the passed object is referenced in the current object hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(long nOid) {
            // Returns whether the OID is this object or is found by the custom hook. The result is
            // logged in the finally block, and false is logged if the check throws.
            using (new Annotation.Log4NetRuntimeContextScope ("IsReferencedInHierarchy")) {
                bool bRetVal = false;
            
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting PrinterCleanSweepTQ[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); // Entering {0}.{1}, [{2}]  -  That way the logs are searchable with {1} filled in by OID instance.
                }
                try {
                    // bRetVal keeps its initial false unless the internal check returns normally.
                    bRetVal = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex) {
                    Log.DoLog("PrinterCleanSweepTQ.IsReferencedInHierarchy(): Got exception!", Log.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    // Added the following Else block to align with the EPL Shared Code Base Implementation
                    Log.DoLog("PrinterCleanSweepTQ[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID_Long);
                }
                return bRetVal;
            }
        }

        #endregion InternalFunctions

        #region Undo

        /// <summary>
        /// Reverts one property change recorded through RollbackManager. It reads the first
        /// property of the operation, writes the recorded value into the matching field and logs
        /// both values. No remote call is made.
        /// </summary>
        void ProxyIntfcs.IUndo.Undo (ProxyRollback.UndoOperation operation) {
            // Only index 0 is read. Any further properties in the same operation are not touched
            // here.
            ProxyRollback.UndoProperty prop = operation[0];
            ProxyTypes.PropertyId pid = prop.Id;
            Object orig = prop.Value;
            // The case labels cover the same five property ids the setters record. Any other id
            // goes to OnCustomUndo.
            switch (pid) {
                case ProxyTypes.PropertyId.PrinterCleanSweepTQ_Wet:
                    Log.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldWet.ToString() + "] Orig Value = [" + ((null != orig) ? orig.ToString() : null) + "].", "Undo");
                    // The current value is kept in a local before it is overwritten, so the log
                    // and orig can refer to the value being replaced.
                    Object wet = _fieldWet; 
                    // Unboxing requires orig to be a boxed bool. A null orig throws
                    // NullReferenceException, and any other type throws InvalidCastException.
                    _fieldWet = (bool)orig; 
                    orig = wet;
                    break;
                case ProxyTypes.PropertyId.PrinterCleanSweepTQ_Vac:
                    Log.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldVac.ToString() + "] Orig Value = [" + ((null != orig) ? orig.ToString() : null) + "].", "Undo");
                    Object vac = _fieldVac; 
                    _fieldVac = (bool)orig; 
                    orig = vac;
                    break;
                case ProxyTypes.PropertyId.PrinterCleanSweepTQ_FabricAdvanceBefore:
                    Log.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldFabricAdvanceBefore.ToString() + "] Orig Value = [" + ((null != orig) ? orig.ToString() : null) + "].", "Undo");
                    Object fabricadvancebefore = _fieldFabricAdvanceBefore; 
                    // orig must be a boxed double, which is what the FabricAdvanceBefore setter
                    // records. A boxed int would fail the unboxing cast.
                    _fieldFabricAdvanceBefore = (double)orig; 
                    orig = fabricadvancebefore;
                    break;
                case ProxyTypes.PropertyId.PrinterCleanSweepTQ_CleanSweepSpeed:
                    Log.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldCleanSweepSpeed.ToString() + "] Orig Value = [" + ((null != orig) ? orig.ToString() : null) + "].", "Undo");
                    Object cleansweepspeed = _fieldCleanSweepSpeed; 
                    _fieldCleanSweepSpeed = (double)orig; 
                    orig = cleansweepspeed;
                    break;
                case ProxyTypes.PropertyId.PrinterCleanSweepTQ_VacuumPowerLevel:
                    Log.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldVacuumPowerLevel.ToString() + "] Orig Value = [" + ((null != orig) ? orig.ToString() : null) + "].", "Undo");
                    Object vacuumpowerlevel = _fieldVacuumPowerLevel; 
                    // The cast accepts a boxed PowerLevel, which is what the setter records.
                    _fieldVacuumPowerLevel = (ProxyBizTypes.PowerLevel)orig; 
                    orig = vacuumpowerlevel;
                    break;
                default:
                    // For ids not handled above, the custom hook receives the recorded value and
                    // returns a replacement that is stored in orig.
                    orig = OnCustomUndo(pid, orig);
                    break;
            }
        }
        #endregion Undo
    
        #region Internal Working Functions (not for external use)
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntfcs.IObject InternalFindObject(int nOid) {
            // Widens the int OID to long and returns the long search's result unchanged.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyIntfcs.IObject InternalFindObject(long nOid) {
            // An OID match returns this object at once, so the custom hook is never asked about
            // this object's own OID.
            try {
                if (OID_Long == nOid) {
                    return this;                /// found it
                }
        
                // For a non-matching OID, the result depends entirely on the hook and may be null.
                return OnInternalFindObject(nOid);           /// try children (Custom)
            }
            catch (Exception ex) { 
                Log.DoLog("PrinterCleanSweepTQ.InternalFindObject(): Got exception!", Log.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// for reliable relations this can be used to determine connections to 
        /// e.g. non serverobjects
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntfcs.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// for reliable relations this can be used to determine connections to 
        /// e.g. non serverobjects
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyIntfcs.IObject InternalFindObjectDeep(long nOid) {
            // Same as InternalFindObject, but a miss goes to the deep hook instead of the plain
            // one.
            try {
                if (OID_Long == nOid) {
                    return this;                /// found it
                }
                return OnInternalFindObjectDeep(nOid);           /// try children
            }
            catch (Exception ex) {
                Log.DoLog("PrinterCleanSweepTQ.InternalFindObjectDeep(): Got exception!", Log.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntfcs.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// This function shall return the object with the passed OID.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyIntfcs.IObject InternalFindServerObject(long nServerObjectId) {
            // There is no check against this object's own id here. A match can come only from the
            // hook.
            try {
                return OnInternalFindServerObject(nServerObjectId);           /// try children
            }
            catch (Exception ex) {
                Log.DoLog("PrinterCleanSweepTQ.InternalFindServerObject(): Got exception!", Log.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Raises the hierarchy level by one so that objects found below are recorded one level
        /// deeper than the level the caller passed.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The increment changes only the local copy. The caller's value is not affected.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Log.DoLog("PrinterCleanSweepTQ.InternalGetChildServerObjects(): Got exception!", Log.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all child objects (again: the object is not included itself!).
        /// </summary>
        /// <param name="childObjects"></param>
        public override void InternalGetChildSubObjects (List<ProxyIntfcs.IObject> childObjects) {
            // Unlike GetChildSubObjects, this method has no null check. A null list throws inside
            // the try block, is logged and is rethrown.
            try {
                // This object is appended before its children, so a parent's list ends up
                // containing this object, followed by whatever the hook adds.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Log.DoLog("PrinterCleanSweepTQ.InternalGetChildSubObjects(): Got exception!", Log.LogLevel.Error, ex); 
                throw;
            }
        }
        /// <summary>
        /// This function shall check if the passed object is referenced in the current object hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// This function shall check if the passed object is referenced in the current object hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            // Returns true on an OID match without asking the hook. Otherwise the hook's answer is
            // returned.
            try {
                if (OID_Long == nOid) {
                    return true;                /// found it
                }
                return OnInternalIsReferencedInHierarchy(nOid);          /// try children
            }
            catch (Exception ex) {
                Log.DoLog("PrinterCleanSweepTQ.InternalIsReferencedInHierarchy(): Got exception!", Log.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Internal Working Functions (not for external use)
    }
}
