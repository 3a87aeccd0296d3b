/*
 * Client-side proxy for a nozzle's advanced settings object held by a remote service: it keeps a
 * local copy of each setting in private fields and forwards every change through a service
 * channel. Data arrives through LoadData (called from the constructors, Reload or a parent's load)
 * and through update, create and delete notifications. Property setters send the new value to the
 * server first, then hand the old value to RollbackManager and only then store the new one. Every
 * remote call runs in the same retry loop under LockObject, and the single ComponentSensorSettings
 * child is searched and walked by the find and child-collection methods.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    /// <summary>
    /// Serializable so instances can be written out and read back; after reading,
    /// IDeserializationCallback.OnDeserialization attaches the instance to the session that is
    /// initializing for deserialization, re-registers resource objects and restores parent links.
    /// </summary>
    [Serializable]
    public sealed class AdvancedNozzleSettings : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of DeltaZHeight. LoadData, a successful setter call, update notifications and
        /// Undo write it, and the getter returns it without asking the server.
        /// </summary>
        private double _fieldDeltaZHeight;
        
        /// <summary>
        /// Stored value behind ReferenceRunAngle. ReferenceRunAngleDegrees neither reads nor writes
        /// this field; it asks the server on every get and set.
        /// </summary>
        private double _fieldReferenceRunAngle;
        
        private Boolean _fieldReducedDurationPlaceDown;
        
        private Boolean _fieldDisableAutomaticNozzleChange;
        
        /// <summary>
        /// Presence check mode held as a plain Int32 bit set; no bits are checked or masked in this
        /// class, so whatever the server or a caller supplies is stored and sent as is.
        /// </summary>
        private Int32 _fieldComponentPresenceCheckMode;
        
        /// <summary>
        /// Absence check mode, stored the same way as the presence mode: one Int32, passed through
        /// whole, with no bit validation here.
        /// </summary>
        private Int32 _fieldComponentAbsenceCheckMode;
        
        /// <summary>
        /// Starts at 100 so that a proxy which has not loaded any data yet matches the
        /// DefaultValue(100) declared on ComponentPickupWaitingTime; LoadData overwrites it with
        /// the server's value.
        /// </summary>
        private Int32 _fieldComponentPickupWaitingTime = 100;
        
        /// <summary>
        /// Starts at 100 for the same reason as the pickup time, matching DefaultValue(100) on
        /// ComponentPlaceWaitingTime until LoadData or an update notification replaces it.
        /// </summary>
        private Int32 _fieldComponentPlaceWaitingTime = 100;
        
        /// <summary>
        /// Kept separately from _fieldAdvancedComponentSensorSettings: setting the child does not
        /// change this flag and setting the flag does not create or drop the child. Only the
        /// creating constructors chained from the sensor-settings overloads derive it, from whether
        /// a child object was passed.
        /// </summary>
        private Boolean _fieldHasAdvancedComponentSensorSettings;
        
        /// <summary>
        /// Overwrite flag paired with _fieldComponentAbsenceCheckMode; the two are stored and sent
        /// independently, so a caller that wants the mode to take effect sets both.
        /// </summary>
        private Boolean _fieldOverwriteComponentAbsenceCheckMode;
        
        private Boolean _fieldOverwriteComponentPresenceCheckMode;
        
        /// <summary>
        /// Overwrite flag paired with _fieldComponentPickupWaitingTime; the waiting time value is
        /// stored even while this flag is false.
        /// </summary>
        private Boolean _fieldOverwriteComponentPickupWaitingTime;
        
        private Boolean _fieldOverwriteComponentPlaceWaitingTime;
        
        private Boolean _fieldDeactivateMechanicalCentering;
        
        private Boolean _fieldDeactivateExternalAirBlastRemoval;
        
        /// <summary>
        /// The single owned sub-object, or null when the server reports none. LoadData, the
        /// AdvancedComponentSensorSettings setter, ProcessCreateNotification and
        /// ProcessDeleteSubObjectNotification keep it current, and every find and child-walk method
        /// descends into it.
        /// </summary>
        private ComponentSensorSettings _fieldAdvancedComponentSensorSettings;
        
        /// This constructor only works when connecting to one SPI adapter. Please use 
        /// AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one 
        /// adapter.
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings() : 
                base()
        {
            using (new Log4NetRuntimeContextScope("AdvancedNozzleSettings()"))
            {
                // The debug check keeps the log call from running when debug logging is off; the
                // runtime context scope above tags any messages written during construction.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings()");
                }
                // The retry counter is handed to ReliableChannelHelper by ref, so any count the
                // helpers add is seen here. Once it reaches
                // SessionInstance.MaxNumberOfRetryAttempts the loop ends and the constructor
                // returns without LoadData having run, which leaves the object unloaded.
                int nRetryAttempts = 0;
                // LockObject serialises this object's remote calls and field updates. LoadData
                // takes the same lock again; that is allowed because a C# lock can be re-entered
                // by the thread that already holds it.
                lock (LockObject)
                {
                    while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            // When the session is marked dead and is not initializing, no call is
                            // made; ForceCheckAlive probes the connection instead and the next
                            // pass retries. While the session is initializing the call is
                            // attempted even if the service is marked dead.
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // Create returns the contract data of a newly created server
                                // object; LoadData copies it into the fields, resolves the OID and
                                // registers the proxy in the session's object cache.
                                this.LoadData(GetChannel().Create());
                                // A successful call marks the session alive again, so later calls
                                // on any object of this session skip the ForceCheckAlive branch.
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            // Communication and socket failures are treated as retryable: the
                            // helper updates the counter and session state, and the loop goes
                            // round again instead of throwing.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // so the constructor fails and no partly loaded object is returned to
                            // the caller.
                            Logger.DoLog("AdvancedNozzleSettings(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same create-and-load sequence as the parameterless form, but bound to the
        /// given session, so the channel, object cache and MapOids lookups all come from that
        /// session.
        /// </summary>
        public AdvancedNozzleSettings(Session session) : 
                base(session)
        {
            using (new Log4NetRuntimeContextScope("AdvancedNozzleSettings(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings()");
                }
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The channel comes from the session passed in, so with several
                                // sessions the new object is created on that session's server.
                                this.LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("AdvancedNozzleSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a proxy from data that has already been received, for instance while a parent is
        /// being loaded, so no remote call is made. SetParent runs before LoadData, and the
        /// sub-object cache entry is added last, after LoadData has set the OID.
        /// </summary>
        internal AdvancedNozzleSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings data, IObject parent, Session session) : 
                base(session)
        {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the previous constructor, but it also stores the association id in _aid, which
        /// OnUpdatedAssociation later sends to the server; SetParent gets false instead of true as
        /// its second argument here.
        /// </summary>
        internal AdvancedNozzleSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings data, IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Built from a create notification rather than a data object, so the object type is set
        /// explicitly. The fields come from the embedded update notification when there is one;
        /// otherwise they keep their initial values, for example 100 for both waiting times.
        /// </summary>
        internal AdvancedNozzleSettings(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : 
                base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.AdvancedNozzleSettings);
            if ((notificationCreate.NotificationUpdate != null))
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded only after the embedded updates have been applied, so code checking
            // IsLoaded never sees the notification's values half applied.
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty placeholder for the association aid without any remote call: every
        /// field keeps its initial value (0, false, or 100 for the two waiting times) until an
        /// update notification or Reload fills it.
        /// </summary>
        internal AdvancedNozzleSettings(IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.AdvancedNozzleSettings);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point used through the base class: only contract data of this settings type is
        /// loaded. Data of any other type, and null, make the as-cast yield null and are ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings;
            if ((derivedData != null))
            {
                this.LoadData(derivedData);
                return;
            }
        }
        
        /// <summary>
        /// Copies a contract data object into this proxy under LockObject. The order matters: the
        /// OID is resolved and set, the base class loads its part, the proxy is registered under
        /// that OID, then fields and child are filled, and IsLoaded turns true only at the end, so
        /// an exception part-way leaves it false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings data)
        {
            lock (LockObject)
            {
                // An already loaded resource object keeps its first loaded state; any later
                // LoadData, including one from Reload, returns here without touching a field.
                if ((this.IsLoaded == true) && (this.IsResourceObject == true))
                {
                    return;
                }
                // The OID is logged before the MapOids lookup below, so the log shows the id as
                // received, which may be a negative one that is then replaced.
                Logger.DoLog("Loading AdvancedNozzleSettings with OID: {0}", data.OID_Long);
                this.IsLoaded = false;
                // A negative OID that has an entry in SessionInstance.MapOids is replaced by the
                // mapped value, and the data object itself is rewritten. Example: data.OID_Long =
                // -7 with MapOids[-7] = 4200 yields an object with OID 4200; a negative OID
                // without an entry, or any non-negative one, is kept as it is.
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered after SetOid and base.LoadData, so the cache entry is made under the
                // resolved OID rather than the one received.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // The scalar fields are copied directly, with no range check and no equality
                // check; no server call is made and RollbackManager is not called, so loading
                // writes no undo entries.
                this._fieldDeltaZHeight = data.DeltaZHeight;
                this._fieldReferenceRunAngle = data.ReferenceRunAngle;
                this._fieldReducedDurationPlaceDown = data.ReducedDurationPlaceDown;
                this._fieldDisableAutomaticNozzleChange = data.DisableAutomaticNozzleChange;
                this._fieldComponentPickupWaitingTime = data.ComponentPickupWaitingTime;
                this._fieldComponentPlaceWaitingTime = data.ComponentPlaceWaitingTime;
                this._fieldHasAdvancedComponentSensorSettings = data.HasAdvancedComponentSensorSettings;
                this._fieldOverwriteComponentAbsenceCheckMode = data.OverwriteComponentAbsenceCheckMode;
                this._fieldComponentAbsenceCheckMode = data.ComponentAbsenceCheckMode;
                this._fieldOverwriteComponentPresenceCheckMode = data.OverwriteComponentPresenceCheckMode;
                this._fieldComponentPresenceCheckMode = data.ComponentPresenceCheckMode;
                this._fieldOverwriteComponentPickupWaitingTime = data.OverwriteComponentPickupWaitingTime;
                this._fieldOverwriteComponentPlaceWaitingTime = data.OverwriteComponentPlaceWaitingTime;
                this._fieldDeactivateMechanicalCentering = data.DeactivateMechanicalCentering;
                this._fieldDeactivateExternalAirBlastRemoval = data.DeactivateExternalAirBlastRemoval;
                // The child is handled separately because it is an object with its own identity,
                // not a value that can simply be copied.
                if (data.AdvancedComponentSensorSettings != null)
                {
                    // The current child proxy is reloaded in place when it has the same OID and
                    // the same object type as the incoming data, so references other code holds to
                    // it stay valid. Otherwise ObjectInstanceHelper finds or creates a proxy with
                    // this object as parent and the association id for this slot.
                    if (((this._fieldAdvancedComponentSensorSettings != null) 
                                && ((this._fieldAdvancedComponentSensorSettings.OID_Long == data.AdvancedComponentSensorSettings.OID_Long) 
                                && (((int)(this._fieldAdvancedComponentSensorSettings.ObjectType) == data.AdvancedComponentSensorSettings.ObjectType_Int)))))
                    {
                        this._fieldAdvancedComponentSensorSettings.LoadData(data.AdvancedComponentSensorSettings);
                    }
                    else
                    {
                        this._fieldAdvancedComponentSensorSettings = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentSensorSettings, ComponentSensorSettings>(this.SessionInstance, data.AdvancedComponentSensorSettings, this, AssociationId.AdvancedNozzleSettings_m_spAdvancedComponentSensorSettings, false);
                    }
                }
                else
                {
                    // A null child in the data clears the slot, so after the load
                    // AdvancedComponentSensorSettings returns null.
                    this._fieldAdvancedComponentSensorSettings = null;
                }
                // Resource objects are also added to the static non-server cache;
                // OnDeserialization re-registers them there in the same way.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                this.UpdateObjectType(ObjectType.AdvancedNozzleSettings);
                // OnLoadDataComplete runs after every field and the child are set but while
                // IsLoaded is still false.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Reads this object again from the server by its OID, parent id and server object id and
        /// passes the result to LoadData. For a loaded resource object LoadData returns early, so
        /// the data is fetched but nothing in the proxy changes.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings.Reload()");
                }
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            // Uses the same dead-session check and retry counting as the
                            // constructors; if attempts run out, Reload returns without an error
                            // and the fields keep their old values.
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                var loadeddata =
                                    GetChannel().Reload_Long(OID_Long, ParentId_Long, this.ServerObjectId);
                                this.LoadData(loadeddata);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("AdvancedNozzleSettings.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// Defines the distance from the nozzle tip (nominal nozzle length) to the deepest immersion on the 
        /// tip. (e.g. used for MELF components)
        [Model(true)]
        [Documentation("Defines the distance from the nozzle tip (nominal nozzle length) to the deepest immersion on the tip. (e.g." +
            " used for MELF components)")]
        [RangeValue(-50, 50)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double DeltaZHeight
        {
            // Returns the stored value with no server call; it shows the last LoadData, successful
            // set, update notification or Undo.
            get
            {
                return _fieldDeltaZHeight;
            }
            // Setter sequence: return if the value is unchanged, open a TransactionScope, then
            // inside the retry loop send the value to the server, pass the old value to
            // RollbackManager and store the new one. Because the server call comes first, a
            // failing call leaves both the field and the rollback record unchanged.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double DeltaZHeight"))
                {
                    // double.Equals compares exactly: changing 1.0 to 1.0000001 is sent, while 1.0
                    // to 1.0 is not. It also treats NaN as equal to NaN and 0.0 as equal to -0.0,
                    // so those pairs never reach the server.
                    if (this._fieldDeltaZHeight.Equals(value))
                    {
                        return;
                    }
                    // The scope is created with the session and committed after the retry loop; an
                    // exception thrown out of the loop leaves the using block without Commit
                    // having run.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // RangeValue(-50, 50) is only metadata for this setter: a
                                        // value such as 75 is passed to set_DeltaZHeight_Long
                                        // unchanged, with no local check.
                                        GetChannel().set_DeltaZHeight_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        // The old value goes to RollbackManager together with the
                                        // property id; IUndo.Undo has a case for
                                        // PropertyId.AdvancedNozzleSettings_DeltaZHeight that
                                        // writes such a value back into this field.
                                        RollbackManager.Set(this._fieldDeltaZHeight
                                                               , PropertyId.AdvancedNozzleSettings_DeltaZHeight, this);
                                        this._fieldDeltaZHeight = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // break, not return, so the code after the loop still runs
                                        // and commits the transaction.
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:double DeltaZHeight: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commit is reached after every normal exit from the loop, including the
                        // one where attempts ran out and the field was left unchanged.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Defines the angle to which the nozzle is rotated during reference run
        [Model(true)]
        [Documentation("Defines the angle to which the nozzle is rotated during reference run")]
        [RangeValue(-6.28318530717959, 6.28318530717959)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ReferenceRunAngle
        {
            // Returns the stored value; it is not converted and not read from the server, unlike
            // ReferenceRunAngleDegrees.
            get
            {
                return _fieldReferenceRunAngle;
            }
            // Same skip, send, record, store order as DeltaZHeight, with its own property id for
            // rollback and undo.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double ReferenceRunAngle"))
                {
                    // Exact double comparison, so a value that differs only in the last digit is
                    // still sent to the server.
                    if (this._fieldReferenceRunAngle.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The RangeValue bounds of ±6.28318530717959 are not
                                        // enforced here; any double is sent as given.
                                        GetChannel().set_ReferenceRunAngle_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldReferenceRunAngle
                                                               , PropertyId.AdvancedNozzleSettings_ReferenceRunAngle, this);
                                        // Only this field changes here; ReferenceRunAngleDegrees
                                        // needs no refresh because it asks the server on every
                                        // get.
                                        this._fieldReferenceRunAngle = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngle: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // The transaction is committed once the loop ends, whether the value was
                        // stored or the attempts ran out.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Reduce the duration of the nozzle in lower position, while placing a component. This increases 
        /// the performance of the station, but can lead to placement errors. Use this only on small nozzles.
        [Model(true)]
        [Documentation("Reduce the duration of the nozzle in lower position, while placing a component. This increases the " +
            "performance of the station, but can lead to placement errors. Use this only on small nozzles.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean ReducedDurationPlaceDown
        {
            // Returns the stored flag without a server call.
            get
            {
                return _fieldReducedDurationPlaceDown;
            }
            // A bool setter with the same sequence as the numeric ones: unchanged values return
            // early, changed ones go to the server, then to RollbackManager, then into the field.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool ReducedDurationPlaceDown"))
                {
                    // bool.Equals makes setting true on a field that is already true a no-op, with
                    // no transaction and no server traffic.
                    if (this._fieldReducedDurationPlaceDown.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The new flag is sent along with OID_Long, ParentId_Long
                                        // and ServerObjectId, the same three ids every remote call
                                        // of this class uses to address the object.
                                        GetChannel().set_ReducedDurationPlaceDown_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        // The previous flag is recorded, so an undo of this step
                                        // puts back the value the field held before this call, not
                                        // the DefaultValue(false).
                                        RollbackManager.Set(this._fieldReducedDurationPlaceDown
                                                               , PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown, this);
                                        this._fieldReducedDurationPlaceDown = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool ReducedDurationPlaceDown: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Disables the automatic nozzle change at the station. This is mandatory for special nozzles which 
        /// can't be put in the nozzle changer.
        [Model(true)]
        [Documentation("Disables the automatic nozzle change at the station. This is mandatory for special nozzles which can" +
            "\'t be put in the nozzle changer.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean DisableAutomaticNozzleChange
        {
            // Returns the stored flag; it changes only through the setter, LoadData, an update
            // notification or Undo.
            get
            {
                return _fieldDisableAutomaticNozzleChange;
            }
            // Follows the same remote-first sequence; if every attempt fails, the setter returns
            // normally and the flag keeps its old value.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool DisableAutomaticNozzleChange"))
                {
                    if (this._fieldDisableAutomaticNozzleChange.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The server is told first; the local flag below is
                                        // switched only after this call returns without an
                                        // exception.
                                        GetChannel().set_DisableAutomaticNozzleChange_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldDisableAutomaticNozzleChange
                                                               , PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange, this);
                                        // Stored after the rollback entry, so the recorded value
                                        // is the old flag and not the new one.
                                        this._fieldDisableAutomaticNozzleChange = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool DisableAutomaticNozzleChange: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Placeholder property that the model attribute marks as false: it holds no field and
        /// makes no remote call.
        /// </summary>
        [Model(false)]
        [Obsolete("This property was never used in SIPLACE Pro and is obsolete.")]
        public string OverwriteComponentPresenceCheck
        {
            get
            {
                return string.Empty;
            }
            // Assignments are accepted and discarded, so setting this property changes neither
            // local state nor the server.
            set
            {
            }
        }

        /// Replaces the waiting time on pick up in milliseconds of a component shape picked by this nozzle, if 
        /// activated via OverwriteComponentPickupWaitingTime.
        [Model(true)]
        [Documentation("Replaces the waiting time on pick up in milliseconds of a component shape picked by this nozzl" +
            "e, if activated via OverwriteComponentPickupWaitingTime.")]
        [RangeValue(0, 100000)]
        [DefaultValue(100)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 ComponentPickupWaitingTime
        {
            // Returns the stored waiting time; before any load this is the initial 100.
            get
            {
                return _fieldComponentPickupWaitingTime;
            }
            // Int32 setter with the same sequence as the others; the unit in the property's
            // documentation is milliseconds.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ComponentPickupWaitingTime"))
                {
                    // Int32 equality: setting 100 when the field already holds 100 returns at once
                    // with no transaction.
                    if (this._fieldComponentPickupWaitingTime.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // RangeValue(0, 100000) is not checked locally; a value
                                        // such as -1 or 200000 is sent to the server unchanged.
                                        GetChannel().set_ComponentPickupWaitingTime_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldComponentPickupWaitingTime
                                                               , PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime, this);
                                        // The field changes only after the server call and the
                                        // rollback entry, so the getter never shows a value the
                                        // server has not accepted.
                                        this._fieldComponentPickupWaitingTime = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:int ComponentPickupWaitingTime: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Replaces the waiting time on place in milliseconds of a component shape picked by this nozzle, if 
        /// activated via OverwriteComponentPlaceWaitingTime
        [Model(true)]
        [Documentation("Replaces the waiting time on place in milliseconds of a component shape picked by this nozzle, if " +
            "activated via OverwriteComponentPlaceWaitingTime")]
        [RangeValue(0, 100000)]
        [DefaultValue(100)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 ComponentPlaceWaitingTime
        {
            // Returns the stored place waiting time; it starts at 100 like the pickup time.
            get
            {
                return _fieldComponentPlaceWaitingTime;
            }
            // Same sequence as ComponentPickupWaitingTime, using its own channel method and
            // property id.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ComponentPlaceWaitingTime"))
                {
                    if (this._fieldComponentPlaceWaitingTime.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The range 0 to 100000 from the attribute is not checked
                                        // here; the value is sent as given.
                                        GetChannel().set_ComponentPlaceWaitingTime_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        // Records the old waiting time under
                                        // PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime,
                                        // which Undo's matching case restores.
                                        RollbackManager.Set(this._fieldComponentPlaceWaitingTime
                                                               , PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime, this);
                                        this._fieldComponentPlaceWaitingTime = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:int ComponentPlaceWaitingTime: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Defines the absence check mode. Bit set of ComponentPresenceChecking
        [Model(true)]
        [Documentation("Defines the absence check mode. Bit set of ComponentPresenceChecking")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 ComponentAbsenceCheckMode
        {
            // Returns the whole stored bit set; individual bits are not exposed separately.
            get
            {
                return _fieldComponentAbsenceCheckMode;
            }
            // The whole Int32 is sent on each change, so changing one bit means reading the value,
            // combining bits and setting the result. Example: current 1, wanted extra bit 4, set 1
            // | 4 = 5, and 5 is what the server receives.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ComponentAbsenceCheckMode"))
                {
                    if (this._fieldComponentAbsenceCheckMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The bit set goes to the server as one integer with no
                                        // masking, so unknown bits are passed through too.
                                        GetChannel().set_ComponentAbsenceCheckMode_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldComponentAbsenceCheckMode
                                                               , PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode, this);
                                        // Stored after the rollback entry; an undo restores the
                                        // previous full bit set, not individual bits.
                                        this._fieldComponentAbsenceCheckMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:int ComponentAbsenceCheckMode: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Specifies if the nozzle type has advanced component sensor settings
        [Model(true)]
        [Documentation("Specifies if the nozzle type has advanced component sensor settings")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean HasAdvancedComponentSensorSettings
        {
            // Returns the stored flag; it does not look at whether
            // _fieldAdvancedComponentSensorSettings is null.
            get
            {
                return _fieldHasAdvancedComponentSensorSettings;
            }
            // Changing this flag does not create or remove the child object; that is done only
            // through AdvancedComponentSensorSettings, LoadData and the notification handlers.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool HasAdvancedComponentSensorSettings"))
                {
                    if (this._fieldHasAdvancedComponentSensorSettings.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // Only the flag is sent; the child sub-object on the
                                        // server is not addressed by this call.
                                        GetChannel().set_HasAdvancedComponentSensorSettings_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldHasAdvancedComponentSensorSettings
                                                               , PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings, this);
                                        // Stored after the server call and rollback entry, as in
                                        // every other scalar setter.
                                        this._fieldHasAdvancedComponentSensorSettings = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool HasAdvancedComponentSensorSettings: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Defines the angle (in degrees) to which the nozzle is rotated during reference run
        [Model(false)]
        [Documentation("Defines the angle (in degrees) to which the nozzle is rotated during reference run")]
        [RangeValue(-360, 360)]
        [DefaultValue(0)]
        public double ReferenceRunAngleDegrees
        {
            // Unlike the other getters, this one asks the server on every read and caches nothing.
            get
            {
                using (new Log4NetRuntimeContextScope("get_double ReferenceRunAngleDegrees"))
                {
                    // Starts at 0, which is what the getter returns when there is no session or
                    // when every attempt fails, so 0 can mean either a real angle of 0 or no
                    // answer.
                    var result = (double)(0);
                    int nRetryAttempts = 0;
                    // Without a session no call is attempted and the default 0 is returned instead
                    // of throwing.
                    if ((SessionInstance != null))
                    {
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The server supplies the degree value; this class does no
                                        // conversion from the stored ReferenceRunAngle.
                                        result = GetChannel().get_ReferenceRunAngleDegrees_Long(OID_Long, ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngleDegrees: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returned after the lock is released; the value may already be stale if
                    // another thread sets the angle in between.
                    return result;
                }
            }
            // This setter has no equality check and no rollback entry, and it writes no local
            // field. _fieldReferenceRunAngle changes only when an update notification, Reload or
            // LoadData brings the new value.
            set
            {
                // The transaction scope is still opened, so the call is part of the same session
                // transaction as other changes.
                using (new Log4NetRuntimeContextScope("set_double ReferenceRunAngleDegrees"))
                {
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // Only the server call is made; IUndo.Undo has no case for
                                        // a degree property, so this change is not undone locally.
                                        GetChannel().set_ReferenceRunAngleDegrees_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngleDegrees: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Indicates whether the nozzle component absence checking mode is overwriting the setting in the 
        /// component shape
        [Model(true)]
        [Documentation("Indicates whether the nozzle component absence checking mode is overwriting the setting in the c" +
            "omponent shape")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean OverwriteComponentAbsenceCheckMode
        {
            // Returns the stored flag that decides whether the absence check mode replaces the
            // component shape's own setting.
            get
            {
                return _fieldOverwriteComponentAbsenceCheckMode;
            }
            // Same remote-first sequence; this flag and ComponentAbsenceCheckMode are separate
            // calls, so setting both takes two transactions.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool OverwriteComponentAbsenceCheckMode"))
                {
                    if (this._fieldOverwriteComponentAbsenceCheckMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // Sends only the flag; the mode value itself is left as it
                                        // is on the server.
                                        GetChannel().set_OverwriteComponentAbsenceCheckMode_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldOverwriteComponentAbsenceCheckMode
                                                               , PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode, this);
                                        this._fieldOverwriteComponentAbsenceCheckMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentAbsenceCheckMode: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Indicates whether the nozzle component presence checking mode is overwriting the setting in the 
        /// component shape
        [Model(true)]
        [Documentation("Indicates whether the nozzle component presence checking mode is overwriting the setting in the co" +
            "mponent shape")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean OverwriteComponentPresenceCheckMode
        {
            // Returns the stored presence overwrite flag.
            get
            {
                return _fieldOverwriteComponentPresenceCheckMode;
            }
            // Same sequence as the absence flag, with its own channel method and property id.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool OverwriteComponentPresenceCheckMode"))
                {
                    if (this._fieldOverwriteComponentPresenceCheckMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The flag is sent alone; ComponentPresenceCheckMode is
                                        // set through its own property.
                                        GetChannel().set_OverwriteComponentPresenceCheckMode_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldOverwriteComponentPresenceCheckMode
                                                               , PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode, this);
                                        this._fieldOverwriteComponentPresenceCheckMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPresenceCheckMode: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Defines the presence check mode. Bit set of ComponentPresenceChecking
        [Model(true)]
        [Documentation("Defines the presence check mode. Bit set of ComponentPresenceChecking")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 ComponentPresenceCheckMode
        {
            // Returns the stored presence bit set as one Int32.
            get
            {
                return _fieldComponentPresenceCheckMode;
            }
            // Same whole-value behaviour as ComponentAbsenceCheckMode: callers combine bits
            // themselves before setting.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ComponentPresenceCheckMode"))
                {
                    if (this._fieldComponentPresenceCheckMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // Sent to the server unmasked; example: setting 3 after 1
                                        // sends 3, and the rollback entry keeps 1.
                                        GetChannel().set_ComponentPresenceCheckMode_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldComponentPresenceCheckMode
                                                               , PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode, this);
                                        this._fieldComponentPresenceCheckMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:int ComponentPresenceCheckMode: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Special settings of the component sensor
        [Model(true)]
        [Documentation("Special settings of the component sensor")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Aggregate)]
        public ComponentSensorSettings AdvancedComponentSensorSettings
        {
            // Returns the held child proxy or null; no server call is made.
            get
            {
                return _fieldAdvancedComponentSensorSettings;
            }
            // Reference setter: it detaches a replaced child, sends the new child's OID (or null)
            // to the server, records the old child for rollback, then takes ownership of the new
            // one by setting its parent and adding it to the sub-object cache.
            set
            {
                // Returns early when the same child is assigned again. If the field is null this
                // check never matches, so assigning null over null still runs the full path and
                // sends a null OID to the server.
                if ((((this._fieldAdvancedComponentSensorSettings != null) 
                    && this._fieldAdvancedComponentSensorSettings.Equals(value))))
                {
                    return;
                }
                using (new Log4NetRuntimeContextScope("AdvancedComponentSensorSettings"))
                {
                    // Runs before any transaction or remote call, so an object from another
                    // session is rejected before anything is changed.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The old child loses its parent link and cache entry
                                        // before the server call, and only when a different
                                        // object, including null, replaces it.
                                        if ((this._fieldAdvancedComponentSensorSettings != null) && this._fieldAdvancedComponentSensorSettings != value)
                                        {
                                            this._fieldAdvancedComponentSensorSettings.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if ((value != null))
                                        {
                                            // The server receives only the child's OID; the
                                            // child's own fields are not sent by this call.
                                            GetChannel().set_AdvancedComponentSensorSettings_Long(OID_Long, ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            // The old child object itself is recorded, so a
                                            // rollback of this step can bring back the previous
                                            // reference.
                                            RollbackManager.Set(this._fieldAdvancedComponentSensorSettings
                                                                   , PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, this);
                                            this._fieldAdvancedComponentSensorSettings = value;
                                            // Parent link and cache entry are set after the field
                                            // is assigned, so the new child is reachable from this
                                            // object before it is registered as its sub-object.
                                            this._fieldAdvancedComponentSensorSettings.SetParent(this, false, true);
                                            this._fieldAdvancedComponentSensorSettings.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // default(Int64?) sends a null OID, which clears the
                                            // reference on the server.
                                            GetChannel().set_AdvancedComponentSensorSettings_Long(OID_Long, ParentId_Long, this.ServerObjectId, default(Int64?));
                                            RollbackManager.Set(this._fieldAdvancedComponentSensorSettings
                                                                   , PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, this);
                                            // default(ComponentSensorSettings) is null, so the
                                            // getter returns null after this.
                                            this._fieldAdvancedComponentSensorSettings = default(ComponentSensorSettings);
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:ProxyBiz.ComponentSensorSettings AdvancedComponentSensorSettings: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the loop, as in the scalar setters.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Determines if the Pickup waiting time of a component shape, picked with this nozzle will be 
        /// overwritten by the value in ComponentPickupWaitingTime.
        [Model(true)]
        [Documentation("Determines if the Pickup waiting time of a component shape, picked with this nozzle will be overwr" +
            "itten by the value in ComponentPickupWaitingTime.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean OverwriteComponentPickupWaitingTime
        {
            // Returns the stored flag that decides whether ComponentPickupWaitingTime replaces the
            // component shape's pickup time.
            get
            {
                return _fieldOverwriteComponentPickupWaitingTime;
            }
            // Same remote-first sequence; the waiting time itself is set through its own property.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool OverwriteComponentPickupWaitingTime"))
                {
                    if (this._fieldOverwriteComponentPickupWaitingTime.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // Only the flag is sent; example: enabling it while
                                        // ComponentPickupWaitingTime holds 100 leaves that 100
                                        // unchanged.
                                        GetChannel().set_OverwriteComponentPickupWaitingTime_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldOverwriteComponentPickupWaitingTime
                                                               , PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime, this);
                                        this._fieldOverwriteComponentPickupWaitingTime = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPickupWaitingTime: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Determines if the place waiting time of a component shape, picked with this nozzle will be 
        /// overwritten by the value in ComponentPlaceWaitingTime.
        [Model(true)]
        [Documentation("Determines if the place waiting time of a component shape, picked with this nozzle will be overwri" +
            "tten by the value in ComponentPlaceWaitingTime.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean OverwriteComponentPlaceWaitingTime
        {
            // Returns the stored flag paired with ComponentPlaceWaitingTime.
            get
            {
                return _fieldOverwriteComponentPlaceWaitingTime;
            }
            // Same remote-first sequence as the pickup flag.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool OverwriteComponentPlaceWaitingTime"))
                {
                    if (this._fieldOverwriteComponentPlaceWaitingTime.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // Only the flag is sent; the place waiting time keeps
                                        // whatever value it holds.
                                        GetChannel().set_OverwriteComponentPlaceWaitingTime_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldOverwriteComponentPlaceWaitingTime
                                                               , PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime, this);
                                        this._fieldOverwriteComponentPlaceWaitingTime = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPlaceWaitingTime: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Deactivates the mechanical centering of a nozzle type. (e.g. grippers will be destroyed when pressed 
        /// in the center hole)
        [Model(true)]
        [Documentation("Deactivates the mechanical centering of a nozzle type. (e.g. grippers will be destroyed when press" +
            "ed in the center hole)")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean DeactivateMechanicalCentering
        {
            // Returns the stored flag.
            get
            {
                return _fieldDeactivateMechanicalCentering;
            }
            // Same remote-first sequence as the other boolean setters.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool DeactivateMechanicalCentering"))
                {
                    if (this._fieldDeactivateMechanicalCentering.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // The change is sent before the local flag is updated, so
                                        // a failed call leaves the getter showing the previous
                                        // value.
                                        GetChannel().set_DeactivateMechanicalCentering_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldDeactivateMechanicalCentering
                                                               , PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering, this);
                                        this._fieldDeactivateMechanicalCentering = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool DeactivateMechanicalCentering: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// Deactivates the external air blast removal function at the centering station.
        [Model(true)]
        [Documentation("Deactivates the external air blast removal function at the centering station.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean DeactivateExternalAirBlastRemoval
        {
            // Returns the stored flag.
            get
            {
                return _fieldDeactivateExternalAirBlastRemoval;
            }
            // Same remote-first sequence as the other boolean setters.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool DeactivateExternalAirBlastRemoval"))
                {
                    if (this._fieldDeactivateExternalAirBlastRemoval.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts =  0;
                        lock (LockObject)
                        {
                            while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    }
                                    else
                                    {
                                        // Sends the flag; the field below changes only if this
                                        // call returns.
                                        GetChannel().set_DeactivateExternalAirBlastRemoval_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldDeactivateExternalAirBlastRemoval
                                                               , PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval, this);
                                        this._fieldDeactivateExternalAirBlastRemoval = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("AdvancedNozzleSettings:bool DeactivateExternalAirBlastRemoval: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed after the loop like every other setter in this class.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Tells the server that this object's association changed, sending the association id kept
        /// in _aid from the association constructors.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings.OnUpdatedAssociation()");
                }
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // ServerObjectId is sent in the first position here, where the
                                // property calls send OID_Long, and _aid goes as its integer
                                // value.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, this.ServerObjectId, (int)(this._aid));
                                SessionInstance.IsServiceAlive = true;
                                // return is used because nothing after the loop needs to run; no
                                // transaction is open in this method.
                                return;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("AdvancedNozzleSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Creating constructor on the default session: every non-null argument is copied into a
        /// new contract data object, which is sent to CreateWithInitialData, and the returned data
        /// is loaded.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(" +
            "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings(double? dDeltaZHeight, double? dReferenceRunAngle, bool? bReducedDurationPlaceDown, bool? bDisableAutomaticNozzleChange, int? nComponentPresenceCheckMode, int? nComponentAbsenceCheckMode, int? nComponentPickupWaitingTime, int? nComponentPlaceWaitingTime, bool? bHasAdvancedComponentSensorSettings, bool? bOverwriteComponentAbsenceCheckMode, bool? bOverwriteComponentPresenceCheckMode, bool? bOverwriteComponentPickupWaitingTime, bool? bOverwriteComponentPlaceWaitingTime, bool? bDeactivateMechanicalCentering, bool? bDeactivateExternalAirBlastRemoval) : 
                base()
        {
            using (new Log4NetRuntimeContextScope("AdvancedNozzleSettings"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings(dDeltaZHeight,dReferenceRunAngle,bReducedDurationPlaceDown,bDisableAutomaticNo" +
                            "zzleChange,nComponentPresenceCheckMode,nComponentAbsenceCheckMode,nComponentPickupWaitingTime,nComponentPlaceW" +
                            "aitingTime,bHasAdvancedComponentSensorSettings,bOverwriteComponentAbsenceCheckMode,bOverwriteComponentPresence" +
                            "CheckMode,bOverwriteComponentPickupWaitingTime,bOverwriteComponentPlaceWaitingTime,bDeactivateMechanicalCenter" +
                            "ing,bDeactivateExternalAirBlastRemoval)");
                }
                // The create runs inside a session transaction, unlike the plain constructors, so
                // it is committed together with the initial values.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // A fresh data object is built on each retry, so a failed
                                    // attempt leaves nothing behind for the next one.
                                    var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings();
                                    // A null argument leaves the contract object's own default for
                                    // that field. Example: passing only dDeltaZHeight = 2.5 sets
                                    // DeltaZHeight and leaves every other field at whatever the
                                    // data type initialises it to.
                                    if ((dDeltaZHeight != null))
                                    {
                                        data.DeltaZHeight = dDeltaZHeight.Value;
                                    }
                                    if ((dReferenceRunAngle != null))
                                    {
                                        data.ReferenceRunAngle = dReferenceRunAngle.Value;
                                    }
                                    if ((bReducedDurationPlaceDown != null))
                                    {
                                        data.ReducedDurationPlaceDown = bReducedDurationPlaceDown.Value;
                                    }
                                    if ((bDisableAutomaticNozzleChange != null))
                                    {
                                        data.DisableAutomaticNozzleChange = bDisableAutomaticNozzleChange.Value;
                                    }
                                    if ((nComponentPresenceCheckMode != null))
                                    {
                                        data.ComponentPresenceCheckMode = nComponentPresenceCheckMode.Value;
                                    }
                                    if ((nComponentAbsenceCheckMode != null))
                                    {
                                        data.ComponentAbsenceCheckMode = nComponentAbsenceCheckMode.Value;
                                    }
                                    if ((nComponentPickupWaitingTime != null))
                                    {
                                        data.ComponentPickupWaitingTime = nComponentPickupWaitingTime.Value;
                                    }
                                    if ((nComponentPlaceWaitingTime != null))
                                    {
                                        data.ComponentPlaceWaitingTime = nComponentPlaceWaitingTime.Value;
                                    }
                                    if ((bHasAdvancedComponentSensorSettings != null))
                                    {
                                        data.HasAdvancedComponentSensorSettings = bHasAdvancedComponentSensorSettings.Value;
                                    }
                                    if ((bOverwriteComponentAbsenceCheckMode != null))
                                    {
                                        data.OverwriteComponentAbsenceCheckMode = bOverwriteComponentAbsenceCheckMode.Value;
                                    }
                                    if ((bOverwriteComponentPresenceCheckMode != null))
                                    {
                                        data.OverwriteComponentPresenceCheckMode = bOverwriteComponentPresenceCheckMode.Value;
                                    }
                                    if ((bOverwriteComponentPickupWaitingTime != null))
                                    {
                                        data.OverwriteComponentPickupWaitingTime = bOverwriteComponentPickupWaitingTime.Value;
                                    }
                                    if ((bOverwriteComponentPlaceWaitingTime != null))
                                    {
                                        data.OverwriteComponentPlaceWaitingTime = bOverwriteComponentPlaceWaitingTime.Value;
                                    }
                                    if ((bDeactivateMechanicalCentering != null))
                                    {
                                        data.DeactivateMechanicalCentering = bDeactivateMechanicalCentering.Value;
                                    }
                                    if ((bDeactivateExternalAirBlastRemoval != null))
                                    {
                                        data.DeactivateExternalAirBlastRemoval = bDeactivateExternalAirBlastRemoval.Value;
                                    }
                                    // The server answers with the full data of the created object,
                                    // and LoadData copies that rather than the arguments, so the
                                    // proxy shows what the server stored.
                                    this.LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    // break rather than return, so the transaction below is
                                    // committed.
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,bool? bReducedDu" +
                                        "rationPlaceDown,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckM" +
                                        "ode,int? nComponentAbsenceCheckMode,int? nComponentPickupWaitingTime,int? nCompon" +
                                        "entPlaceWaitingTime,bool? bHasAdvancedComponentSensorSettings,bool? bOverwriteCom" +
                                        "ponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwrite" +
                                        "ComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime,bool? bDeacti" +
                                        "vateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval): Got exception" +
                                        "!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit also runs if the attempts ran out, in which case nothing was created
                    // and the proxy is unloaded.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Session-bound version of the creating constructor; the overloads taking a
        /// ComponentSensorSettings and a session end up here.
        /// </summary>
        public AdvancedNozzleSettings(double? dDeltaZHeight, double? dReferenceRunAngle, bool? bReducedDurationPlaceDown, bool? bDisableAutomaticNozzleChange, int? nComponentPresenceCheckMode, int? nComponentAbsenceCheckMode, int? nComponentPickupWaitingTime, int? nComponentPlaceWaitingTime, bool? bHasAdvancedComponentSensorSettings, bool? bOverwriteComponentAbsenceCheckMode, bool? bOverwriteComponentPresenceCheckMode, bool? bOverwriteComponentPickupWaitingTime, bool? bOverwriteComponentPlaceWaitingTime, bool? bDeactivateMechanicalCentering, bool? bDeactivateExternalAirBlastRemoval, Session session) : 
                base(session)
        {
            using (new Log4NetRuntimeContextScope("AdvancedNozzleSettings"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings(dDeltaZHeight,dReferenceRunAngle,bReducedDurationPlaceDown,bDisableAutomaticNo" +
                            "zzleChange,nComponentPresenceCheckMode,nComponentAbsenceCheckMode,nComponentPickupWaitingTime,nComponentPlaceW" +
                            "aitingTime,bHasAdvancedComponentSensorSettings,bOverwriteComponentAbsenceCheckMode,bOverwriteComponentPresence" +
                            "CheckMode,bOverwriteComponentPickupWaitingTime,bOverwriteComponentPlaceWaitingTime,bDeactivateMechanicalCenter" +
                            "ing,bDeactivateExternalAirBlastRemoval)");
                }
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // Same argument-by-argument copy as the default-session form;
                                    // only non-null arguments override the data object's defaults.
                                    var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings();
                                    if ((dDeltaZHeight != null))
                                    {
                                        data.DeltaZHeight = dDeltaZHeight.Value;
                                    }
                                    if ((dReferenceRunAngle != null))
                                    {
                                        data.ReferenceRunAngle = dReferenceRunAngle.Value;
                                    }
                                    if ((bReducedDurationPlaceDown != null))
                                    {
                                        data.ReducedDurationPlaceDown = bReducedDurationPlaceDown.Value;
                                    }
                                    if ((bDisableAutomaticNozzleChange != null))
                                    {
                                        data.DisableAutomaticNozzleChange = bDisableAutomaticNozzleChange.Value;
                                    }
                                    if ((nComponentPresenceCheckMode != null))
                                    {
                                        data.ComponentPresenceCheckMode = nComponentPresenceCheckMode.Value;
                                    }
                                    if ((nComponentAbsenceCheckMode != null))
                                    {
                                        data.ComponentAbsenceCheckMode = nComponentAbsenceCheckMode.Value;
                                    }
                                    if ((nComponentPickupWaitingTime != null))
                                    {
                                        data.ComponentPickupWaitingTime = nComponentPickupWaitingTime.Value;
                                    }
                                    if ((nComponentPlaceWaitingTime != null))
                                    {
                                        data.ComponentPlaceWaitingTime = nComponentPlaceWaitingTime.Value;
                                    }
                                    if ((bHasAdvancedComponentSensorSettings != null))
                                    {
                                        data.HasAdvancedComponentSensorSettings = bHasAdvancedComponentSensorSettings.Value;
                                    }
                                    if ((bOverwriteComponentAbsenceCheckMode != null))
                                    {
                                        data.OverwriteComponentAbsenceCheckMode = bOverwriteComponentAbsenceCheckMode.Value;
                                    }
                                    if ((bOverwriteComponentPresenceCheckMode != null))
                                    {
                                        data.OverwriteComponentPresenceCheckMode = bOverwriteComponentPresenceCheckMode.Value;
                                    }
                                    if ((bOverwriteComponentPickupWaitingTime != null))
                                    {
                                        data.OverwriteComponentPickupWaitingTime = bOverwriteComponentPickupWaitingTime.Value;
                                    }
                                    if ((bOverwriteComponentPlaceWaitingTime != null))
                                    {
                                        data.OverwriteComponentPlaceWaitingTime = bOverwriteComponentPlaceWaitingTime.Value;
                                    }
                                    if ((bDeactivateMechanicalCentering != null))
                                    {
                                        data.DeactivateMechanicalCentering = bDeactivateMechanicalCentering.Value;
                                    }
                                    if ((bDeactivateExternalAirBlastRemoval != null))
                                    {
                                        data.DeactivateExternalAirBlastRemoval = bDeactivateExternalAirBlastRemoval.Value;
                                    }
                                    // The result from the session's server is loaded, so the OID
                                    // mapping and cache registration use this session.
                                    this.LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,bool? bReducedDu" +
                                        "rationPlaceDown,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckM" +
                                        "ode,int? nComponentAbsenceCheckMode,int? nComponentPickupWaitingTime,int? nCompon" +
                                        "entPlaceWaitingTime,bool? bHasAdvancedComponentSensorSettings,bool? bOverwriteCom" +
                                        "ponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwrite" +
                                        "ComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime,bool? bDeacti" +
                                        "vateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval, ProxyArch.Sessio" +
                                        "n session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// This constructor only works when connecting to one SPI adapter. Please use ProxyArch.Session for 
        /// session if you are connecting to more than one adapter.
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(" +
            "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings(double? dDeltaZHeight, double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, bool? bReducedDurationPlaceDown, ComponentPresenceCheck? objOverwriteComponentPresenceCheck, bool? bDeactivateMechanicalCentering, bool? bDeactivateExternalAirBlastRemoval, bool? bDisableAutomaticNozzleChange) : 
                this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, default(bool?), default(int?), default(bool?), default(int?))
        {
        }
        
        /// This constructor only works when connecting to one SPI adapter. Please use 
        /// AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one 
        /// adapter.
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(" +
            "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings(double? dDeltaZHeight, double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, bool? bReducedDurationPlaceDown, bool? bDeactivateMechanicalCentering, bool? bDeactivateExternalAirBlastRemoval, bool? bDisableAutomaticNozzleChange, bool? bOverwriteComponentPresenceCheckMode, int? nComponentPresenceCheckMode, bool? bOverwriteComponentAbsenceCheckMode, int? nComponentAbsenceCheckMode) : 
                this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, default(bool?), default(int?), default(int?), bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, default(bool?), default(bool?))
        {
        }
        
        /// <summary>
        /// Forwards to the 17-argument session constructor, passing null for bIsMechanicalGripper,
        /// both waiting times and both waiting-time overwrite flags.
        /// </summary>
        public AdvancedNozzleSettings(double? dDeltaZHeight, double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, bool? bReducedDurationPlaceDown, bool? bDeactivateMechanicalCentering, bool? bDeactivateExternalAirBlastRemoval, bool? bDisableAutomaticNozzleChange, bool? bOverwriteComponentPresenceCheckMode, int? nComponentPresenceCheckMode, bool? bOverwriteComponentAbsenceCheckMode, int? nComponentAbsenceCheckMode, Session session) : 
                this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, default(bool?), default(int?), default(int?), bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, default(bool?), default(bool?), session)
        {
        }

        /// <summary>
        /// Forwards to the 12-argument session constructor with null for both presence and absence
        /// overwrite flags and modes.
        /// </summary>
        public AdvancedNozzleSettings(double? dDeltaZHeight, double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, bool? bReducedDurationPlaceDown, ComponentPresenceCheck? objOverwriteComponentPresenceCheck, bool? bDeactivateMechanicalCentering, bool? bDeactivateExternalAirBlastRemoval, bool? bDisableAutomaticNozzleChange, Session session) : 
                this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, default(bool?), default(int?), default(bool?), default(int?), session)
        {
        }

        /// <summary>
        /// Forwards to the 16-argument session constructor. The child object itself is not passed
        /// on; only its presence becomes the HasAdvancedComponentSensorSettings flag, which is
        /// therefore always set, true or false, and never left at the data default.
        /// </summary>
        public AdvancedNozzleSettings(double? dDeltaZHeight, double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, bool? bReducedDurationPlaceDown, bool? bDeactivateMechanicalCentering, bool? bDeactivateExternalAirBlastRemoval, bool? bDisableAutomaticNozzleChange, int? nComponentPresenceCheckMode, int? nComponentAbsenceCheckMode, bool? bIsMechanicalGripper, int? nComponentPickupWaitingTime, int? nComponentPlaceWaitingTime, bool? bOverwriteComponentAbsenceCheckMode, bool? bOverwriteComponentPresenceCheckMode, bool? bOverwriteComponentPickupWaitingTime, bool? bOverwriteComponentPlaceWaitingTime, Session session) : 
                this(dDeltaZHeight, dReferenceRunAngle, bReducedDurationPlaceDown, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, nComponentPickupWaitingTime, nComponentPlaceWaitingTime, (objAdvancedComponentSensorSettings != null), bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, bOverwriteComponentPickupWaitingTime, bOverwriteComponentPlaceWaitingTime, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, session)
        {
        }

        /// This constructor only works when connecting to one SPI adapter. Please use 
        /// AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one 
        /// adapter.
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(" +
            "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings(double? dDeltaZHeight, double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, bool? bReducedDurationPlaceDown, bool? bDeactivateMechanicalCentering, bool? bDeactivateExternalAirBlastRemoval, bool? bDisableAutomaticNozzleChange, int? nComponentPresenceCheckMode, int? nComponentAbsenceCheckMode, bool? bIsMechanicalGripper, int? nComponentPickupWaitingTime, int? nComponentPlaceWaitingTime, bool? bOverwriteComponentAbsenceCheckMode, bool? bOverwriteComponentPresenceCheckMode, bool? bOverwriteComponentPickupWaitingTime, bool? bOverwriteComponentPlaceWaitingTime) : 
                this(dDeltaZHeight, dReferenceRunAngle, bReducedDurationPlaceDown, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, nComponentPickupWaitingTime, nComponentPlaceWaitingTime, (objAdvancedComponentSensorSettings != null), bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, bOverwriteComponentPickupWaitingTime, bOverwriteComponentPlaceWaitingTime, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval)
        {
        }
        #region IDeserializationCallback Members
        
        /// <summary>
        /// Runs after deserialization: the instance is attached to the initializing session first,
        /// because the cache registration and parent restoration below both depend on that session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are re-registered in the static cache, matching what LoadData
            // does for them; other objects are not added to any cache here.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, once the session is set.
            this.SetParentsAfterDeserialization();
        }
        #endregion
        
        #region IProxy Members
        
        /// <summary>
        /// Exposes the service channel for this object's session, the same one every remote call
        /// here uses.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion
        
        /// <summary>
        /// Looks up the channel on every call by interface name and session; nothing is held in a
        /// field, so each call uses whatever channel the session manager currently gives.
        /// </summary>
        private IAdvancedNozzleSettings GetChannel()
        {
            return SessionManager.GetChannel<IAdvancedNozzleSettings>("IAdvancedNozzleSettings", this.SessionInstance);
        }
        
        /// <summary>
        /// Handles a sub-object create notification sent to this object.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int notificationAID = notificationCreate.AID_Int;
            // Association code 537 is the only one handled here, by filling the sensor-settings
            // slot; every other code goes to OnCustomProcessCreateNotification.
            if ((notificationAID == 537))
            {
                // An existing child with a non-zero OID is kept; only a missing child or one still
                // at OID 0 is replaced by the proxy built from the notification.
                if ((_fieldAdvancedComponentSensorSettings == null) || (_fieldAdvancedComponentSensorSettings.OID_Long == 0))
                {
                    _fieldAdvancedComponentSensorSettings = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ComponentSensorSettings>(this.SessionInstance, notificationCreate, this);
                }
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        
        /// <summary>
        /// Handles a delete notification for a sub-object OID. Returns true when the OID was this
        /// object's child; otherwise returns the custom hook's answer.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if ((_fieldAdvancedComponentSensorSettings != null) && (_fieldAdvancedComponentSensorSettings.OID_Long == nDeleteSubObjectOid))
            {
                // The child is also removed from the named server parent when there is one, so it
                // is not left registered there.
                if ((this.ServerParentNamed != null))
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldAdvancedComponentSensorSettings);
                }
                _fieldAdvancedComponentSensorSettings = null;
                // true tells the caller the deletion was consumed by this object.
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies server-side property changes packet by packet, without any remote call or
        /// rollback entry, so these updates are not recorded for undo.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet's version goes into SetVersionAndUpdate together with a ref to the
                // target field, so the base class decides whether and how the field is written.
                int version = packet.Version;
                switch (((PropertyId)(packet.PropertyId_Int)))
                {
                    case PropertyId.AdvancedNozzleSettings_DeltaZHeight:
                        // NewValue is unboxed with an exact cast, so a packet must carry a boxed
                        // double here; a boxed int such as 5 would throw InvalidCastException.
                        this.SetVersionAndUpdate<Double>(PropertyId.AdvancedNozzleSettings_DeltaZHeight, version, ref this._fieldDeltaZHeight, (Double)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_ReferenceRunAngle:
                        this.SetVersionAndUpdate<Double>(PropertyId.AdvancedNozzleSettings_ReferenceRunAngle, version, ref this._fieldReferenceRunAngle, (Double)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown, version, ref this._fieldReducedDurationPlaceDown, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange, version, ref this._fieldDisableAutomaticNozzleChange, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode:
                        this.SetVersionAndUpdate<Int32>(PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode, version, ref this._fieldComponentPresenceCheckMode, (Int32)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode:
                        this.SetVersionAndUpdate<Int32>(PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode, version, ref this._fieldComponentAbsenceCheckMode, (Int32)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime:
                        this.SetVersionAndUpdate<Int32>(PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime, version, ref this._fieldComponentPickupWaitingTime, (Int32)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime:
                        this.SetVersionAndUpdate<Int32>(PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime, version, ref this._fieldComponentPlaceWaitingTime, (Int32)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings, version, ref this._fieldHasAdvancedComponentSensorSettings, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode, version, ref this._fieldOverwriteComponentAbsenceCheckMode, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode, version, ref this._fieldOverwriteComponentPresenceCheckMode, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime, version, ref this._fieldOverwriteComponentPickupWaitingTime, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime, version, ref this._fieldOverwriteComponentPlaceWaitingTime, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering, version, ref this._fieldDeactivateMechanicalCentering, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval:
                        this.SetVersionAndUpdate<Boolean>(PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval, version, ref this._fieldDeactivateExternalAirBlastRemoval, (Boolean)(packet.NewValue));
                        break;
                    case PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings:
                        // The child reference is replaced through SetVersionAndUpdate alone,
                        // without the setter's server call or parent bookkeeping.
                        this.SetVersionAndUpdate<ComponentSensorSettings>(PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, version, ref this._fieldAdvancedComponentSensorSettings, (ComponentSensorSettings)(packet.NewValue));
                        break;
                    default:
                        // Property ids this class does not know go to the custom hook rather than
                        // being dropped.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Int32 overloads widen the id and forward, so 42 and 42L give the same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return this.FindObject((long)nOid);
        }
        
        /// <summary>
        /// Logs the search, delegates to InternalFindObject and logs the result in the finally
        /// block.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                result = this.InternalFindObject(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // If InternalFindObject throws, result is still null, so the log says the object
                // was not found before the exception goes to the caller.
                if ((result != null))
                {
                    Logger.DoLog("AdvancedNozzleSettings[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("AdvancedNozzleSettings[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same wrapper as FindObject but around InternalFindObjectDeep, with a runtime context
        /// scope for its log messages.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    result = this.InternalFindObjectDeep(nOid);
                    return result;
                }
                catch (Exception e)
                {
                    Logger.DoLog("AdvancedNozzleSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if ((result != null))
                    {
                        Logger.DoLog("AdvancedNozzleSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("AdvancedNozzleSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }
        
        /// <summary>
        /// Collects server objects below this one into dictServerObjects via
        /// InternalGetChildServerObjects, logging the count afterwards.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before the try, so a null dictionary throws
                // ArgumentNullException and the finally log, which reads its Count, is never
                // reached.
                if ((dictServerObjects == null))
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("AdvancedNozzleSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total count, which includes anything the caller had
                    // already put into it, not only the entries added by this call.
                    Logger.DoLog("AdvancedNozzleSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        
        /// <summary>
        /// Null-checks the list, then adds this object and its sub-objects through
        /// InternalGetChildSubObjects.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if ((childObjects == null))
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Wrapper around InternalFindServerObject with the same logging as FindObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                result = this.InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if ((result != null))
                {
                    Logger.DoLog("AdvancedNozzleSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("AdvancedNozzleSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy; the finally log shows false if the inner
        /// call threw.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean result = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    result = this.InternalIsReferencedInHierarchy(nOid);
                    return result;
                }
                catch (Exception e)
                {
                    Logger.DoLog("AdvancedNozzleSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("AdvancedNozzleSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Restores one property from an undo operation, using only its first entry: the recorded
        /// value is written straight into the matching field with no server call.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read, so an operation is expected to carry
            // a single property change.
            var up = operation[0];
            var propertyId = up.Id;
            var value = up.Value;
            switch (propertyId)
            {
                case PropertyId.AdvancedNozzleSettings_DeltaZHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldDeltaZHeight + "] Orig Value = [" + value + "].", "Undo");
                    // The current value is kept before the field is overwritten, and the log shows
                    // both. Example: field 3.0, recorded 1.5, so the field becomes 1.5.
                    var deltaZHeight = _fieldDeltaZHeight;
                    _fieldDeltaZHeight = (Double)(value);
                    value = deltaZHeight;
                    break;
                case PropertyId.AdvancedNozzleSettings_ReferenceRunAngle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldReferenceRunAngle + "] Orig Value = [" + value + "].", "Undo");
                    var referenceRunAngle = _fieldReferenceRunAngle;
                    _fieldReferenceRunAngle = (Double)(value);
                    value = referenceRunAngle;
                    break;
                case PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldReducedDurationPlaceDown + "] Orig Value = [" + value + "].", "Undo");
                    var reducedDurationPlaceDown = _fieldReducedDurationPlaceDown;
                    _fieldReducedDurationPlaceDown = (Boolean)(value);
                    value = reducedDurationPlaceDown;
                    break;
                case PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldDisableAutomaticNozzleChange + "] Orig Value = [" + value + "].", "Undo");
                    var disableAutomaticNozzleChange = _fieldDisableAutomaticNozzleChange;
                    _fieldDisableAutomaticNozzleChange = (Boolean)(value);
                    value = disableAutomaticNozzleChange;
                    break;
                case PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldComponentPresenceCheckMode + "] Orig Value = [" + value + "].", "Undo");
                    var componentPresenceCheckMode = _fieldComponentPresenceCheckMode;
                    _fieldComponentPresenceCheckMode = (Int32)(value);
                    value = componentPresenceCheckMode;
                    break;
                case PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldComponentAbsenceCheckMode + "] Orig Value = [" + value + "].", "Undo");
                    var componentAbsenceCheckMode = _fieldComponentAbsenceCheckMode;
                    _fieldComponentAbsenceCheckMode = (Int32)(value);
                    value = componentAbsenceCheckMode;
                    break;
                case PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldComponentPickupWaitingTime + "] Orig Value = [" + value + "].", "Undo");
                    var componentPickupWaitingTime = _fieldComponentPickupWaitingTime;
                    _fieldComponentPickupWaitingTime = (Int32)(value);
                    value = componentPickupWaitingTime;
                    break;
                case PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldComponentPlaceWaitingTime + "] Orig Value = [" + value + "].", "Undo");
                    var componentPlaceWaitingTime = _fieldComponentPlaceWaitingTime;
                    _fieldComponentPlaceWaitingTime = (Int32)(value);
                    value = componentPlaceWaitingTime;
                    break;
                case PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldHasAdvancedComponentSensorSettings + "] Orig Value = [" + value + "].", "Undo");
                    var hasAdvancedComponentSensorSettings = _fieldHasAdvancedComponentSensorSettings;
                    _fieldHasAdvancedComponentSensorSettings = (Boolean)(value);
                    value = hasAdvancedComponentSensorSettings;
                    break;
                case PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldOverwriteComponentAbsenceCheckMode + "] Orig Value = [" + value + "].", "Undo");
                    var overwriteComponentAbsenceCheckMode = _fieldOverwriteComponentAbsenceCheckMode;
                    _fieldOverwriteComponentAbsenceCheckMode = (Boolean)(value);
                    value = overwriteComponentAbsenceCheckMode;
                    break;
                case PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldOverwriteComponentPresenceCheckMode + "] Orig Value = [" + value + "].", "Undo");
                    var overwriteComponentPresenceCheckMode = _fieldOverwriteComponentPresenceCheckMode;
                    _fieldOverwriteComponentPresenceCheckMode = (Boolean)(value);
                    value = overwriteComponentPresenceCheckMode;
                    break;
                case PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldOverwriteComponentPickupWaitingTime + "] Orig Value = [" + value + "].", "Undo");
                    var overwriteComponentPickupWaitingTime = _fieldOverwriteComponentPickupWaitingTime;
                    _fieldOverwriteComponentPickupWaitingTime = (Boolean)(value);
                    value = overwriteComponentPickupWaitingTime;
                    break;
                case PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldOverwriteComponentPlaceWaitingTime + "] Orig Value = [" + value + "].", "Undo");
                    var overwriteComponentPlaceWaitingTime = _fieldOverwriteComponentPlaceWaitingTime;
                    _fieldOverwriteComponentPlaceWaitingTime = (Boolean)(value);
                    value = overwriteComponentPlaceWaitingTime;
                    break;
                case PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldDeactivateMechanicalCentering + "] Orig Value = [" + value + "].", "Undo");
                    var deactivateMechanicalCentering = _fieldDeactivateMechanicalCentering;
                    _fieldDeactivateMechanicalCentering = (Boolean)(value);
                    value = deactivateMechanicalCentering;
                    break;
                case PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value " +
                        "] [" + _fieldDeactivateExternalAirBlastRemoval + "] Orig Value = [" + value + "].", "Undo");
                    var deactivateExternalAirBlastRemoval = _fieldDeactivateExternalAirBlastRemoval;
                    _fieldDeactivateExternalAirBlastRemoval = (Boolean)(value);
                    value = deactivateExternalAirBlastRemoval;
                    break;
                // Any id without a case here, including the sensor-settings reference, goes to
                // OnCustomUndo.
                default:
                    value = this.OnCustomUndo(propertyId, value);
                    break;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return this.InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Searches by OID in a fixed order: this object, the child, the child's subtree, then the
        /// OnInternalFindObject hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            IObject result;
            try
            {
                // Checking this object first means a child that has the same OID as its parent is
                // never returned.
                if ((this.OID_Long == nOid))
                {
                    result = this;
                    return result;
                }
                IObject objFound = null;
                if ((_fieldAdvancedComponentSensorSettings != null))
                {
                    if ((_fieldAdvancedComponentSensorSettings.OID_Long == nOid))
                    {
                        result = _fieldAdvancedComponentSensorSettings;
                        return result;
                    }
                    // The cast to InternalIObject exposes the child's internal search, so the
                    // search continues into its descendants.
                    objFound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAdvancedComponentSensorSettings)).InternalFindObject(nOid);
                    if ((objFound != null))
                    {
                        result = objFound;
                        return result;
                    }
                }
                // Reached only when neither this object nor the child subtree matched; the hook
                // may return null.
                objFound = this.OnInternalFindObject(nOid);
                result = objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            return result;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same order as InternalFindObject: this object, child, child's subtree, then
        /// OnInternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject objFound = null;
                if ((this.OID_Long == nOid))
                {
                    return this;
                }
                if ((_fieldAdvancedComponentSensorSettings != null))
                {
                    if ((_fieldAdvancedComponentSensorSettings.OID_Long == nOid))
                    {
                        return _fieldAdvancedComponentSensorSettings;
                    }
                    objFound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAdvancedComponentSensorSettings)).InternalFindObjectDeep(nOid);
                    if ((objFound != null))
                    {
                        return objFound;
                    }
                }
                objFound = this.OnInternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Unlike the OID searches, this neither compares this object nor the child directly
        /// against the id; it asks the child's subtree first and then the hook.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject objFound = null;
                // With no child the search goes straight to OnInternalFindServerObject.
                if ((_fieldAdvancedComponentSensorSettings != null))
                {
                    objFound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAdvancedComponentSensorSettings)).InternalFindServerObject(nServerObjectId);
                    if ((objFound != null))
                    {
                        return objFound;
                    }
                }
                objFound = this.OnInternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Collects server objects below this one for the given level.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so a call with level 2 passes 3 to the
                // child and to the hook.
                nHierarchyLevel = (nHierarchyLevel + 1);
                // Resource children are skipped, so server objects under a resource object are not
                // collected through this object.
                if (((_fieldAdvancedComponentSensorSettings != null) 
                            && (_fieldAdvancedComponentSensorSettings.IsResourceObject == false)))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAdvancedComponentSensorSettings)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object and its owned sub-objects to childObjects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added first, so the list is ordered parent before child.
                childObjects.Add(this);
                // The child is walked only when it is neither a resource object nor a named
                // object, so those stay out of the list.
                if (((_fieldAdvancedComponentSensorSettings != null) 
                            && (_fieldAdvancedComponentSensorSettings.IsResourceObject == false) 
                            && (_fieldAdvancedComponentSensorSettings.IsNamedObject == false)))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAdvancedComponentSensorSettings)).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Returns true if the OID is this object, the child or anything below the child; otherwise
        /// the hook decides.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if ((this.OID_Long == nOid))
                {
                    return true;
                }
                if ((_fieldAdvancedComponentSensorSettings != null))
                {
                    if ((_fieldAdvancedComponentSensorSettings.OID_Long == nOid))
                    {
                        return true;
                    }
                    // The child's hierarchy is checked only after its own OID failed to match.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAdvancedComponentSensorSettings)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
