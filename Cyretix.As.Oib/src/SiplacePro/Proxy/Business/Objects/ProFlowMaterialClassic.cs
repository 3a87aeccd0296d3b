using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Runtime.Serialization;
using System.ServiceModel;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using ProFlowMaterialClassicContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowMaterialClassic;
using ProFlowKneadingContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowKneading;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for one solder-paste material. It mirrors the backend values in local fields. Setters
    /// write to the backend first and change the local field only after that call succeeds. Server
    /// notifications and IUndo change the fields directly, without a backend call.
    /// </summary>
    [Serializable()]
    public sealed class ProFlowMaterialClassic : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Handles IDeserializationCallback notification for binary deserialization.
        /// </summary>
        /// <param name="sender">The deserialization sender.</param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            //Restores Session after deserialization
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Resource objects are looked up through the static cache by OID, so a deserialized
            // instance is registered again there. Without this, lookups by OID would not find it.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            //Restores Parents after deserialization
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Defaults match the DefaultValue attributes (2, 300, 100, 15) and hold only until
        /// LoadData overwrites them. The coupler keeps just the OID of the cleaning profile; the
        /// profile object itself is resolved later, when first needed.
        /// </summary>
        private int _fieldMinPrintSpeed = 2;		private int _fieldMaxPrintSpeed = 300;		private int _fieldNominalPrintSpeed = 100;		private readonly Coupler _fieldCleanAfterDowntimeId = new Coupler();		private ProFlowKneading _fieldKneading;		private int _fieldCleanAfterDowntimeInterval = 15;		private PrinterCleaningProfile _fieldCleanAfterDowntime;
        #region Constructors

        // Do not use this constructor!
        // This constructor only works when connecting 
        // to one SPI adapter.
        // Please use ProFlowMaterialClassic(ProxyArch.Session session)
        // if you are connecting to more than one adapter.
        /// <summary>
        /// <para>Constructs a new instance of the given object.</para>
        /// <para>Before new instance is returned the data is loaded from backend.</para>
        /// </summary>    
        /// <remarks>
        /// <para>This will try to open a connection to the backend.</para>
        /// <para>Will throw Proxy.Error if a connection could not be opened.</para>
        /// </remarks> 
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProFlowMaterialClassic(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProFlowMaterialClassic()
        {

            using (new Log4NetRuntimeContextScope("ProFlowMaterialClassic()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowMaterialClassic()");
                }

                // The helper calls advance attempts through ref. A failed liveness check goes
                // round again without loading. Communication and socket errors are retried until
                // attempts reaches MaxNumberOfRetryAttempts. Any other exception is logged and
                // rethrown at once.
                int attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // Create asks the backend for a new object and loads the returned
                            // contract, so the new instance takes the OID the backend assigned.
                            LoadData(GetChannel().Create());
                            // Marking the service alive lets later calls skip the forced liveness
                            // check.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProFlowMaterialClassic(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// <para>
        /// Constructs a new instance of the given object and assigns it to the given <see cref="Architecture.Objects.Session"/> instance.
        /// </para>
        /// <para>Before new instance is returned the data is loaded from backend.</para>
        /// <para>The given <see cref="Architecture.Objects.Session"/> instance determines which SPI adapter is used.</para> 
        /// </summary>
        /// <param name="session">Session to be used by this instance to access backend.</param>
        /// <remarks>
        /// <para>This will try to open a connection to the backend.</para>
        /// <para>Will throw Proxy.Error if a connection could not be opened.</para>
        /// </remarks> 
        public ProFlowMaterialClassic(Session session)
            : base(session)
        {
            
            using (new Log4NetRuntimeContextScope("ProFlowMaterialClassic(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowMaterialClassic()");
                }

                // Same retry rules as the parameterless constructor, but the given session picks
                // the adapter.
                int attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProFlowMaterialClassic(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }       
        /// <summary>
        /// <para>Constructs a new instance of the given object from another ProductionHierarchy_Contracts.ProFlowMaterialClassic based instance.</para>
        /// </summary>
        /// <param name="data">ProductionHierarchy_Contracts.ProFlowMaterialClassic based instance that contains data</param>
        /// <param name="parent">parent (aggregation) for this object</param>
        /// <remarks>This will not load anything from backend.</remarks>
        internal ProFlowMaterialClassic(ProFlowMaterialClassicContract data, IObject parent, Session session)
            : base(session)
        {          
            
            // Parent Object have to be set before LoadData()
            SetParent(parent, true, true);

            // The parent must already be set here, because LoadData may create the Kneading
            // sub-object with this instance as its parent.
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// <para> Constructs a new instance of the given object from another  ProductionHierarchy_Contracts.ProFlowMaterialClassic based instance.</para>
        /// </summary>
        /// <param name="data">ProductionHierarchy_Contracts.ProFlowMaterialClassic based instance that contains data</param>
        /// <param name="parent">parent (aggregation) for this object</param>
        /// <param name="aid">association id from parent to this instance </param>
        /// <remarks>This will not load anything from backend.</remarks>
        internal ProFlowMaterialClassic(ProFlowMaterialClassicContract data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {         
            
            // Parent Object have to be set before LoadData()
            SetParent(parent, false, true);

            LoadData(data);
            // The association id is set after LoadData, so it is in place before the object is
            // added to the parent's cache.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// <para> Constructs a new instance of the given object for an incoming create subobject notification.</para>
        /// </summary>
        /// <param name="parent">parent object for this instance, must exist in memory</param>
        /// <param name="notificationCreate">Create Notification received from backend.</param>
        /// <remarks>This will not load anything from backend.</remarks>
        internal ProFlowMaterialClassic(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {            
            
            // Parent Object have to be set before LoadData()
            SetParent(parent, false, true);

            //Create and process create notification
            this.UpdateObjectType(ObjectType.ProFlowMaterialClassic);
            // A create notification may carry no update; the object then keeps its field defaults,
            // but is still marked loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// <para>Constructs a new instance of the given object as a navigational instance, which was specified during asolution definition of the SPI adapter.</para>
        /// </summary>
        /// <param name="parent">parent (aggregation) for this object</param>
        /// <param name="aid">association id from parent to this instance </param>
        /// <remarks>This will not load anything from backend.</remarks>
        internal ProFlowMaterialClassic(IObject parent, AssociationId aid, Session session)
            : base(session)
        {            
            
            // Parent Object have to be set before LoadData()
            SetParent(parent, false, true);

            //Create navigational instance
            this.UpdateObjectType(ObjectType.ProFlowMaterialClassic);
            _aid = aid;
            // A navigational instance has no data loaded from the backend, yet it is marked loaded
            // so that no load is attempted later.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }  

        #endregion Constructors
        /// <summary>
        /// <para>Loads data into a new instance of the given object from another  ProductionHierarchy_Contracts.ProFlowMaterialClassic based instance.</para>
        /// </summary>
        /// <param name="data">ProductionHierarchy_Contracts.ProFlowMaterialClassic based instance that contains data</param>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            ProFlowMaterialClassicContract castData = data as ProFlowMaterialClassicContract;
            if (castData != null)
            {
                LoadData(castData);
            }
        }
        /// <summary>
        /// <para>Loads data into a new instance of the given object from another  ProductionHierarchy_Contracts.ProFlowMaterialClassic based instance.</para>
        /// </summary>
        /// <param name="data">ProductionHierarchy_Contracts.ProFlowMaterialClassic based instance that contains data</param>
        internal void LoadData( ProFlowMaterialClassicContract data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never loaded again. Later LoadData
                // or Reload calls leave its fields unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading ProFlowMaterialClassic with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are being replaced and becomes true again
                // only at the end.
                IsLoaded = false;
                // Map a temporary (negative) OID to its assigned value
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A temporary negative OID is swapped for the OID the backend assigned, for
                    // example -5 becomes 1042. The cache and hash entries then use the final
                    // value, not the temporary one.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long]; // So that it hashes the correct value for add and counts
                }
                SetOid(data.OID_Long); // It sets OID = newly assigned, correct value. 
                base.LoadData(data);

                // Registration comes after SetOid, so the cache key is the final OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                //Fields
                _fieldMinPrintSpeed = data.MinPrintSpeed;
                _fieldMaxPrintSpeed = data.MaxPrintSpeed;
                _fieldNominalPrintSpeed = data.NominalPrintSpeed;
                _fieldCleanAfterDowntimeInterval = data.CleanAfterDowntimeInterval;

                // Loading composite fields (Kneading)
                if (data.Kneading != null)
                {
                    // The existing Kneading instance is reused when both its OID and its type
                    // match. Callers that hold a reference to it then see the new data instead of
                    // a stale copy.
                    if (_fieldKneading != null && _fieldKneading.OID_Long == data.Kneading.OID_Long && (int)_fieldKneading.ObjectType == data.Kneading.ObjectType_Int)
                    {
                        _fieldKneading.LoadData(data.Kneading);
                    }
                    else
                    {
                        _fieldKneading = ObjectInstanceHelper.GetOrCreateNonserver<ProFlowKneadingContract, ProFlowKneading>(SessionInstance, data.Kneading, this, AssociationId.ProFlowMaterialClassic_m_spKneading, false);
                    }
                }
                else
                {
                    // A contract without Kneading clears the local composite.
                    _fieldKneading = null;
                }

                // Loading coupler fields (CleanAfterDowntime)
                _fieldCleanAfterDowntimeId.SetOID(data.CleanAfterDowntime_Long, SessionInstance);
                // The resolved profile is dropped, so the getter resolves it again from the new
                // id.
                _fieldCleanAfterDowntime = null;

                // Ensure all resource objects are properly registered in ObjectCache
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                this.UpdateObjectType(ObjectType.ProFlowMaterialClassic);
                OnLoadDataComplete(data);
                // Set last, so the object counts as loaded only when every field is consistent.
                IsLoaded = true;
            }
        }

        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowMaterialClassic.Reload()");
                }
                int attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // Reload fetches by OID, parent and server object id, then goes
                            // through the same LoadData rules as the constructor.
                            ProFlowMaterialClassicContract data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                           
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProFlowMaterialClassic.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public ProFlowKneading Kneading
        {
            get
            {
                return _fieldKneading;
            }
        }

        [RangeValue(2, 300)]
        [DefaultValue(2)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MinPrintSpeed
        {
            get
            {
                return _fieldMinPrintSpeed;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int MinPrintSpeed"))
                {
                    // Check for need
                    if (_fieldMinPrintSpeed.Equals(value))
                    {
                        return;
                    }
                    // Commit is reached only after the loop ends. An exception leaves the scope
                    // without committing.
                    using (TransactionScope tscope = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    
                                    // The backend call comes before the rollback entry and the
                                    // field change. If the call throws, nothing local has changed
                                    // and nothing is recorded for undo.
                                    GetChannel().set_MinPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);                           
                                    // The old value is recorded before it is overwritten;
                                    // IUndo.Undo later restores it.
                                    RollbackManager.Set(_fieldMinPrintSpeed, PropertyId.ProFlowMaterialClassic_MinPrintSpeed, this);                            
                                    _fieldMinPrintSpeed = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProFlowMaterialClassic:int MinPrintSpeed: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }   

        [RangeValue(2, 300)]
        [DefaultValue(300)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MaxPrintSpeed
        {
            get
            {
                return _fieldMaxPrintSpeed;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int MaxPrintSpeed"))
                {
                    // Check for need
                    if (_fieldMaxPrintSpeed.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope tscope = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    
                                    // Same order as MinPrintSpeed: backend, then rollback entry,
                                    // then the field.
                                    GetChannel().set_MaxPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);                           
                                    RollbackManager.Set(_fieldMaxPrintSpeed, PropertyId.ProFlowMaterialClassic_MaxPrintSpeed, this);                            
                                    _fieldMaxPrintSpeed = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProFlowMaterialClassic:int MaxPrintSpeed: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }   

        [RangeValue(2, 300)]
        [DefaultValue(100)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int NominalPrintSpeed
        {
            get
            {
                return _fieldNominalPrintSpeed;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int NominalPrintSpeed"))
                {
                    // Check for need
                    if (_fieldNominalPrintSpeed.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope tscope = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    
                                    // Same order as MinPrintSpeed: backend, then rollback entry,
                                    // then the field.
                                    GetChannel().set_NominalPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);                           
                                    RollbackManager.Set(_fieldNominalPrintSpeed, PropertyId.ProFlowMaterialClassic_NominalPrintSpeed, this);                            
                                    _fieldNominalPrintSpeed = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProFlowMaterialClassic:int NominalPrintSpeed: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }   

        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public PrinterCleaningProfile CleanAfterDowntime
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterCleaningProfile CleanAfterDowntime"))
                {
                    try
                    {
                        // Lazy resolution from the coupler. The getter returns null when no
                        // profile id is set.
                        if (_fieldCleanAfterDowntime == null && _fieldCleanAfterDowntimeId.IsLoaded)
                        {
                            _fieldCleanAfterDowntime = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, this._fieldCleanAfterDowntimeId);
                        }
                        return _fieldCleanAfterDowntime;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProFlowMaterialClassic:ProxyBiz.PrinterCleaningProfile CleanAfterDowntime: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterCleaningProfile CleanAfterDowntime"))
                {
                    // Check for need
                    if ((_fieldCleanAfterDowntime != null && _fieldCleanAfterDowntime.Equals(value)) || (!_fieldCleanAfterDowntimeId.IsLoaded && value == null))
                    {
                        return;
                    }
                    
                    // The new profile is checked against this object's session before anything is
                    // sent to the backend.
                    ValidateObjectSessionInstances(value);                    
                    using (TransactionScope tscope = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    
                                    if (value != null)
                                    {
                                        // Setting a profile and clearing one use different channel
                                        // methods; the set passes only the profile's OID.
                                        GetChannel().set_CleanAfterDowntimeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);                               
                                        _fieldCleanAfterDowntimeId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldCleanAfterDowntime, PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeRef, this);                                
                                        _fieldCleanAfterDowntime = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_CleanAfterDowntime_Long(OID_Long, ParentId_Long, ServerObjectId, null);                               
                                        // An OID of 0 leaves the coupler with no profile.
                                        _fieldCleanAfterDowntimeId.SetOID(0,SessionInstance);
                                        RollbackManager.Set(_fieldCleanAfterDowntime, PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeRef, this);                                
                                        _fieldCleanAfterDowntime = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProFlowMaterialClassic:ProxyBiz.PrinterCleaningProfile CleanAfterDowntime: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }

        [RangeValue(0, 120)]
        [DefaultValue(15)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CleanAfterDowntimeInterval
        {
            get
            {
                return _fieldCleanAfterDowntimeInterval;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int CleanAfterDowntimeInterval"))
                {
                    // Check for need
                    if (_fieldCleanAfterDowntimeInterval.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope tscope = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    
                                    // Same order as MinPrintSpeed: backend, then rollback entry,
                                    // then the field.
                                    GetChannel().set_CleanAfterDowntimeInterval_Long(OID_Long, ParentId_Long, ServerObjectId, value);                           
                                    RollbackManager.Set(_fieldCleanAfterDowntimeInterval, PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeInterval, this);                            
                                    _fieldCleanAfterDowntimeInterval = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProFlowMaterialClassic:int CleanAfterDowntimeInterval: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }   

        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowMaterialClassic.OnUpdatedAssociation()");
                }
                int attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Ensure connection (throws Proxy.Error in case of connection failure after repeated attempts)
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }                          
                            
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProFlowMaterialClassic.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region Remoting Layer

        /// <summary>
        /// Gets the remoting channel instance.
        /// </summary>
        private IProFlowMaterialClassic GetChannel()
        {
            return SessionManager.GetChannel<IProFlowMaterialClassic>("IProFlowMaterialClassic", SessionInstance);
        }

        /// <summary>
        /// Returns derived class proxy type (as object).
        /// </summary>
        /// <returns>Proxy as object.</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region Notifications

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == (int)AssociationId.ProFlowMaterialClassic_m_spKneading)
            {
                // A Kneading object is created only when there is none yet, or the current one
                // still has OID 0. A Kneading with a real OID is kept.
                if (_fieldKneading == null || _fieldKneading.OID_Long == 0)
                {
                    _fieldKneading = (ProFlowKneading)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProFlowKneading>(
                        SessionInstance, notificationCreate, this);
                }
            }
            else
            {
                // Create notifications for other associations go to the custom hook.
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // When the deleted sub-object is the Kneading, it is also removed from the named
            // server parent, if there is one. Returning true means this object handled the delete;
            // otherwise the custom hook decides.
            if (_fieldKneading != null && ((IObject)_fieldKneading).OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(this._fieldKneading);
                }
                _fieldKneading = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {        
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which is passed on with its new value.
                Int32 version = updatePacket.Version;
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.ProFlowMaterialClassic_Kneading:
                        this.SetVersionAndUpdate<ProFlowKneading>(PropertyId.ProFlowMaterialClassic_Kneading, version, ref _fieldKneading, (ProFlowKneading)updatePacket.NewValue);
                        break;
                    case PropertyId.ProFlowMaterialClassic_MinPrintSpeed:
                        this.SetVersionAndUpdate(PropertyId.ProFlowMaterialClassic_MinPrintSpeed, version, ref _fieldMinPrintSpeed, (Int32)updatePacket.NewValue);
                        break;
                    case PropertyId.ProFlowMaterialClassic_MaxPrintSpeed:
                        this.SetVersionAndUpdate(PropertyId.ProFlowMaterialClassic_MaxPrintSpeed, version, ref _fieldMaxPrintSpeed, (Int32)updatePacket.NewValue);
                        break;
                    case PropertyId.ProFlowMaterialClassic_NominalPrintSpeed:
                        this.SetVersionAndUpdate(PropertyId.ProFlowMaterialClassic_NominalPrintSpeed, version, ref _fieldNominalPrintSpeed, (Int32)updatePacket.NewValue);
                        break;
                    case PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeRef:
                        // For the profile reference the packet holds an Int64 OID, not an object.
                        // The coupler and the cached profile are updated together.
                        this.SetVersionAndUpdateReference<PrinterCleaningProfile>(PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeRef, version, ref _fieldCleanAfterDowntime, _fieldCleanAfterDowntimeId, (Int64)updatePacket.NewValue);
                        break;
                    case PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeInterval:
                        this.SetVersionAndUpdate(PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeInterval, version, ref _fieldCleanAfterDowntimeInterval, (Int32)updatePacket.NewValue);
                        break;
                    default:
                        // Property ids not known here go to the custom hook.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        #endregion Notifications

        #region  IObject Members

        /// <summary>
        /// Searches for a child object with given object identifier.
        /// </summary>
        /// <remarks>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// <para>Will return null if specified object is not referenced/aggregated by this instance or its sub-objects.</para>
        /// </remarks>
        /// <param name="nOid"> Object identifier of an object to search. </param>  
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Searches for a child object with given object identifier.
        /// </summary>
        /// <remarks>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// <para>Will return null if specified object is not referenced/aggregated by this instance or its sub-objects.</para>
        /// </remarks>
        /// <param name="nOid"> Object identifier of an object to search. </param>    
        public override IObject FindObject(long nOid)
        {            
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProFlowMaterialClassic[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                retObj = InternalFindObject(nOid);
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.FindObject(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("ProFlowMaterialClassic[{2}].FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProFlowMaterialClassic[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retObj;
        }

        /// <summary>
        /// Searches for a child object with given object identifier.
        /// </summary>
        /// <remarks>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// <para>Will return null if specified object is not aggregated by this instance or its sub-objects.</para>
        /// </remarks>
        /// <param name="nOid">Object identifier of an object to search.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Searches for a child object with given object identifier.
        /// </summary>
        /// <remarks>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// <para>Will return null if specified object is not aggregated by this instance or its sub-objects.</para>
        /// </remarks>
        /// <param name="nOid">Object identifier of an object to search.</param>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject retObj = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowMaterialClassic[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    retObj = InternalFindObjectDeep(nOid);
                }
                catch (Exception x)
                {
                    Logger.DoLog("ProFlowMaterialClassic.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, x);
                    throw;
                }
                finally
                {
                    if (retObj != null)
                    {
                        Logger.DoLog("ProFlowMaterialClassic[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ProFlowMaterialClassic[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return retObj;
            }
        }

        /// <summary>
        /// <para>Gets child objects.</para>
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if true, only loaded child objects will be included</param>
        /// <param name="nHierarchyLevel">the hierarchy level to start with</param>
        /// <param name="dictServerObjects">a dictionary the method will put the server objects into (key = ServerObject, value = hierarchy level)</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowMaterialClassic[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception x)
                {
                    Logger.DoLog("ProFlowMaterialClassic.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, x);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ProFlowMaterialClassic[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// <para>Gets all child subobjects and adds them and the object itself to the given list.</para>
        /// </summary>
        /// <param name="childObjects">a dictionary the method will put the subobjects into</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// <para>Searches for a child object with given object identifier.</para>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// </summary>
        /// <returns>Found object.</returns>
        /// <remarks>This method should not be called within constructors, instead InternalFindObject method should be called directly.</remarks>
        /// <param name="nOid"> Object identifier of an object to search. </param>    
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// <para>Searches for a child object with given object identifier.</para>
        /// </summary>
        /// <returns>Found object.</returns>
        /// <remarks>This method should not be called within constructors, instead InternalFindObject method should be called directly.</remarks>
        /// <param name="nOid"> Object identifier of an object to search. </param>    
        public override IObject FindServerObject(long nServerObjectId)
        {

            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProFlowMaterialClassic[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                retObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.FindServerObject(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("ProFlowMaterialClassic[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProFlowMaterialClassic[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return retObj;
        }

        /// <summary>
        /// <para>Checks if the object is already added to the hierarchy as an aggregation</para>
        /// <para>If this object has a parent it returns true and the hierarchy is fulfilled.</para>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// <para>Checks if the object is already added to the hierarchy as an aggregation</para>
        /// <para>If this object has a parent it returns true and the hierarchy is fulfilled.</para>
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bRet = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowMaterialClassic[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    bRet = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception x)
                {
                    Logger.DoLog("ProFlowMaterialClassic.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, x);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ProFlowMaterialClassic[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
                }
                return bRet;
            }
        }

        #endregion

        #region IUndo
        /// <summary>
        /// <para>Handles undo operation, is called by <see cref="RollbackManager"/>.</para>
        /// </summary>
        /// <param name="operation">Operation containing the values which should be undone.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read. Undo sets the local field only and
            // makes no backend call.
            UndoProperty prop = operation[0];
            PropertyId id = prop.Id;
            Object value = prop.Value;
            switch (id)
            {
                case PropertyId.ProFlowMaterialClassic_MinPrintSpeed:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMinPrintSpeed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Int32 int32_MinPrintSpeed = _fieldMinPrintSpeed;
                    _fieldMinPrintSpeed = (Int32)value;
                    value = int32_MinPrintSpeed;
                    break;
                case PropertyId.ProFlowMaterialClassic_MaxPrintSpeed:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMaxPrintSpeed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Int32 int32_MaxPrintSpeed = _fieldMaxPrintSpeed;
                    _fieldMaxPrintSpeed = (Int32)value;
                    value = int32_MaxPrintSpeed;
                    break;
                case PropertyId.ProFlowMaterialClassic_NominalPrintSpeed:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldNominalPrintSpeed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Int32 int32_NominalPrintSpeed = _fieldNominalPrintSpeed;
                    _fieldNominalPrintSpeed = (Int32)value;
                    value = int32_NominalPrintSpeed;
                    break;
                case PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCleanAfterDowntime?.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    PrinterCleaningProfile proxyproductionhierarchyPrinterCleaningProfile_CleanAfterDowntime = _fieldCleanAfterDowntime;
                    _fieldCleanAfterDowntime = (PrinterCleaningProfile)value;
                    // The coupler id is kept in line with the restored profile; 0 when the profile
                    // is null.
                    if (_fieldCleanAfterDowntime != null)
                    {
                        _fieldCleanAfterDowntimeId.SetOID(_fieldCleanAfterDowntime.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldCleanAfterDowntimeId.SetOID(0, SessionInstance);
                    }
                    value = proxyproductionhierarchyPrinterCleaningProfile_CleanAfterDowntime;
                    break;
                case PropertyId.ProFlowMaterialClassic_CleanAfterDowntimeInterval:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCleanAfterDowntimeInterval.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Int32 int32_CleanAfterDowntimeInterval = _fieldCleanAfterDowntimeInterval;
                    _fieldCleanAfterDowntimeInterval = (Int32)value;
                    value = int32_CleanAfterDowntimeInterval;
                    break;
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }
        }
        #endregion
        #region Internal methods

        /// <summary>
        /// <para>Searches for a child object with given object identifier.</para>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// </summary>
        /// <param name="nOid">Object identifier of an object to search.</param> 
        /// <returns>Found object or null if not found.</returns> 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// <para>Searches for a child object with given object identifier.</para>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// </summary>
        /// <param name="nOid">Object identifier of an object to search.</param> 
        /// <returns>Found object or null if not found.</returns> 
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                IObject retObj = null;
            
                if (_fieldKneading != null)
                {
                    if (_fieldKneading.OID_Long == nOid)
                    {
                        return _fieldKneading;
                    }
                    retObj = _fieldKneading.InternalFindObject(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // The plain search follows only the aggregated Kneading, not the referenced
                // cleaning profile.
                retObj = OnInternalFindObject(nOid);
                return retObj;
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.InternalFindObject(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }
        /// <summary>
        /// <para>Searches for a child object with given object identifier.</para>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// </summary>
        /// <param name="nOid">Object identifier of an object to search.</param> 
        /// <returns>Found object or null if not found.</returns> 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// <para>Searches for a child object with given object identifier.</para>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// </summary>
        /// <param name="nOid">Object identifier of an object to search.</param> 
        /// <returns>Found object or null if not found.</returns> 
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retObj = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
            
                if (_fieldKneading != null)
                {
                    if (_fieldKneading.OID_Long == nOid)
                    {
                        return _fieldKneading;
                    }
                    retObj = _fieldKneading.InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // The deep search also follows the referenced profile. If only its id is known,
                // the profile is resolved first.
                if (_fieldCleanAfterDowntime == null && _fieldCleanAfterDowntimeId.IsLoaded)
                {
                    _fieldCleanAfterDowntime = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, this._fieldCleanAfterDowntimeId);
                }
                if (_fieldCleanAfterDowntime != null)
                {
                    if (_fieldCleanAfterDowntime.OID_Long == nOid)
                    {
                        return _fieldCleanAfterDowntime;
                    }
                    retObj = _fieldCleanAfterDowntime.InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                retObj = OnInternalFindObjectDeep(nOid);
                return retObj;
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        /// <summary>
        /// <para>Searches for a child server object with given object identifier.</para>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// </summary>
        /// <param name="nServerObjectId">Object identifier of an object to search.</param> 
        /// <returns>Found object or null if not found.</returns> 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// <para>Searches for a child server object with given object identifier.</para>
        /// <para>Will search for this object recursively in the object tree.</para> 
        /// </summary>
        /// <param name="nServerObjectId">Object identifier of an object to search.</param> 
        /// <returns>Found object or null if not found.</returns> 
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retObj = null;
                if (_fieldKneading != null)
                {
                    retObj = _fieldKneading.InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }

                // The profile is matched by its coupler id and resolved only on a match.
                if (_fieldCleanAfterDowntimeId.IsLoaded && _fieldCleanAfterDowntimeId.OID == nServerObjectId)
                {
                    if (_fieldCleanAfterDowntime == null)
                    {
                        _fieldCleanAfterDowntime = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, this._fieldCleanAfterDowntimeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldCleanAfterDowntime.ObjectType);
                    return _fieldCleanAfterDowntime;
                }
                retObj = OnInternalFindServerObject(nServerObjectId);
                return retObj;
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        /// <summary>
        /// <para>Gets child objects.</para>
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if true, only loaded child objects will be included</param>
        /// <param name="nHierarchyLevel">the hierarchy level to start with</param>
        /// <param name="dictServerObjects">a dictionary the method will put the server objects into (key = ServerObject, value = hierarchy level)</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are recorded one level deeper; called with level 3, the profile is
                // stored at level 4.
                nHierarchyLevel++;
                // A resource Kneading is not descended into.
                if (_fieldKneading != null && ! _fieldKneading.IsResourceObject)
                {
                    _fieldKneading.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // With bOnlyIncludeLoaded the profile is not resolved from its id, so an
                // unresolved profile is left out.
                if (!bOnlyIncludeLoaded && _fieldCleanAfterDowntime == null && _fieldCleanAfterDowntimeId.IsLoaded)
                {
                    _fieldCleanAfterDowntime = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, this._fieldCleanAfterDowntimeId);
                }
                if (_fieldCleanAfterDowntime != null && _fieldCleanAfterDowntime.IsServerObject)
                {
                    // The profile can already be in the dictionary through another path; Add would
                    // throw on a duplicate key.
                    if (!dictServerObjects.ContainsKey(_fieldCleanAfterDowntime))
                    {
                        dictServerObjects.Add(_fieldCleanAfterDowntime, nHierarchyLevel);
                    }
                    _fieldCleanAfterDowntime.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }
        /// <summary>
        /// <para>Gets all child subobjects and adds them and the object itself to the given list.</para>
        /// </summary>
        /// <param name="childObjects">a dictionary the method will put the subobjects into</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects.
                childObjects.Add(this);
                // Resource or named Kneading objects are left out of the sub-object list.
                if (_fieldKneading != null && _fieldKneading.IsResourceObject == false && _fieldKneading.IsNamedObject == false)
                {
                    _fieldKneading.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        /// <summary>
        /// <para>Checks if the object is already added to the hierarchy as an aggregation.</para>
        /// <para>If this object has a parent it returns true and the hierarchy is fulfilled.</para>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// <para>Checks if the object is already added to the hierarchy as an aggregation.</para>
        /// <para>If this object has a parent it returns true and the hierarchy is fulfilled.</para>
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
            
                if (_fieldKneading != null)
                {
                    if (_fieldKneading.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldKneading.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Only a resolved profile is checked; a profile known only by its coupler id does
                // not count.
                if (_fieldCleanAfterDowntime != null)
                {
                    if (_fieldCleanAfterDowntime.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldCleanAfterDowntime.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception x)
            {
                Logger.DoLog("ProFlowMaterialClassic.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }
     
        #endregion
    }
}
