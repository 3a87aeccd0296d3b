/*
 * Keeps a client-side proxy for a VerifyRuleType held by a remote service. The proxy owns a
 * composite Barcode sub-object and refers to a PrinterBarcodeRule only through the OID stored in a
 * Coupler, resolving the object on first use. State arrives in two ways: through LoadData, which
 * the server-creating constructors, Reload, LoadDataFromBase and parent objects feed, or through
 * create, update and delete notifications that patch single fields. Writes to BarcodeRule go to
 * the service channel first and only then change local fields, inside a TransactionScope and with
 * a RollbackManager record that IUndo.Undo reverses. The find and hierarchy methods walk self,
 * Barcode and the rule, then hand off to OnInternal hooks.
 */
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    
    /// <summary>   Verify rule type. </summary>
    [Serializable]
    public sealed class VerifyRuleType : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Composite Barcode sub-object, or null when the loaded data or a delete notification left
        /// none. LoadData keeps the same instance when the incoming OID and object type match, so
        /// references already held by callers stay current.
        /// </summary>
        private Barcode _fieldBarcode;
        /// <summary>
        /// Resolved rule object, acting as a cache over _fieldBarcodeRuleId. It is null either when
        /// no rule is set or when the rule is not resolved yet. LoadData clears it, and the getter,
        /// InternalFindObjectDeep, InternalFindServerObject and InternalGetChildServerObjects fill
        /// it from the coupler on demand.
        /// </summary>
        private PrinterBarcodeRule _fieldBarcodeRule;
        /// <summary>
        /// Holds the OID of the referenced rule, and its IsLoaded flag decides whether there is
        /// anything to resolve. The setter and Undo store OID 0 when the rule is cleared. The same
        /// instance is handed to SetVersionAndUpdateReference for reference update packets.
        /// </summary>
        private readonly Coupler _fieldBarcodeRuleId = new Coupler();
		#region IDeserializationCallback Members

        /// <summary>
        /// Runs once the deserialized graph is complete. It binds the object to the session that is
        /// initializing deserialization and registers resource objects in the static non-server
        /// cache under their restored OID. It then restores parent links. Registration needs both a
        /// session and a resource object, but parent restoration runs in every case.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null) && (this.IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }
		
		#endregion IDeserializationCallback Members
        
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="VerifyRuleType" /> class. This constructor only should
        /// be used if UI connecting to only one adapter.</summary>
        /// <remarks>
        /// <value>Use the overloaded constructor with Session instance input parameter when connecting to multiple
        /// adapters.</value>
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VerifyRuleType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VerifyRuleType()
        {
            using (new Log4NetRuntimeContextScope("VerifyRuleType()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerifyRuleType()");
                }

                // nRetryCounter is changed here only by the ReliableChannelHelper calls, which get
                // it by reference. The loop ends on a successful return or once the counter
                // reaches SessionInstance.MaxNumberOfRetryAttempts. In the second case the
                // constructor completes with no data loaded unless a helper throws.
                int nRetryCounter = 0;
                // LockObject keeps Reload, property writes and LoadData on other threads from
                // interleaving with this load. LoadData takes the same lock again, which a Monitor
                // lock allows on the same thread.
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Communication and socket faults go to HandleCommunicationError and the
                        // loop tries again. Any other exception is logged and rethrown at once, so
                        // only these transport errors are retried.
                        try
                        {
                            // The liveness probe runs only when the service is flagged dead and
                            // the session is not initializing. While the session initializes, the
                            // Create call is attempted even if the service is flagged dead.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
                                // Creates the object on the service and loads the returned data,
                                // which sets the OID and builds the Barcode. Marking the service
                                // alive afterwards lets the next call skip the probe.
                                this.LoadData(this.GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("VerifyRuleType(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>   Initializes a new instance of the <see cref="VerifyRuleType" /> class. </summary>
        /// <param name="session">  The session instance.</param>
        public VerifyRuleType(Session session)
            : 
                base(session)
        {
            // Same create-and-load retry sequence as the parameterless constructor. It runs
            // against the session handed to the base constructor rather than the default one.
            using (new Log4NetRuntimeContextScope("VerifyRuleType(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerifyRuleType()");
                }

                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
                                this.LoadData(this.GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("VerifyRuleType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>   Initializes a new instance of the <see cref="VerifyRuleType" /> class. </summary>
        /// <param name="data">     The data.</param>
        /// <param name="parent">   The parent.</param>
        /// <param name="session">  The session instance.</param>
        internal VerifyRuleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType data, IObject parent, Session session)
            : 
                base(session)
        {
            // Builds the proxy from data already fetched with the parent, with no service call.
            // The parent is linked before LoadData, and registration in the parent's sub-object
            // cache comes after it, once LoadData has assigned OID_Long.
            this.SetParent(parent, true, true);
            
            LoadData(data);
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>   Initializes a new instance of the <see cref="VerifyRuleType" /> class. </summary>
        /// <param name="data">     The data.</param>
        /// <param name="parent">   The parent.</param>
        /// <param name="aid">      The aid.</param>
        /// <param name="session">  The session instance.</param>
        internal VerifyRuleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType data, IObject parent, AssociationId aid, Session session)
            : 
                base(session)
        {
            this.SetParent(parent, false, true);

            // _aid is kept after loading; OnUpdatedAssociation later sends it to the service as an
            // integer.
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>   Initializes a new instance of the <see cref="VerifyRuleType" /> class. </summary>
        /// <param name="parent">           The parent.</param>
        /// <param name="notificationCreate">   The notification create.</param>
        /// <param name="session">          The session instance.</param>
        internal VerifyRuleType(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : 
                base(session, notificationCreate)
        {
            // Builds the proxy from a create notification without calling the service. The object
            // type is set explicitly because LoadData, which would otherwise set it, does not run
            // here.
            this.SetParent(parent, false, true);

            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VerifyRuleType);

            // Update packets that arrive with the create notification are applied before the
            // object is flagged loaded. When the notification carries none, the fields keep their
            // defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>   Initializes a new instance of the <see cref="VerifyRuleType" /> class. </summary>
        /// <param name="parent">   The parent.</param>
        /// <param name="aid">      The aid.</param>
        /// <param name="session">  The session instance.</param>
        internal VerifyRuleType(IObject parent, AssociationId aid, Session session)
            : 
                base(session)
        {
            // Creates an empty proxy flagged as loaded for the given association. No data is
            // fetched, so Barcode stays null and no rule OID is set until LoadData or
            // notifications supply them.
            this.SetParent(parent, false, true);

            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VerifyRuleType);

            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
		
		#region Data Access

        /// <summary>
        /// Accepts data typed as the common base and forwards it only when it is a VerifyRuleType
        /// contract object. Data of any other type, and null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType;
            if (objectData != null)
            {
                this.LoadData(objectData);
            }
        }

        /// <summary>
        /// Copies a service snapshot into this proxy under LockObject. IsLoaded is false while the
        /// load runs and becomes true only after OnLoadDataComplete returns, so an exception at any
        /// step leaves it false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is left untouched, so repeated loads of
                // shared static data are no-ops.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading VerifyRuleType with OID: {0}", data.OID_Long);

                IsLoaded = false;

                // A negative OID found in SessionInstance.MapOids is replaced by its mapped value,
                // and the change is written into the data object itself. For example, an incoming
                // -5 with MapOids[-5] = 1200 becomes 1200. A negative OID missing from the map is
                // kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before the base load and the cache registrations below, which key
                // on OID_Long.
                this.SetOid(data.OID_Long); 
                base.LoadData(data);

                // Registers this proxy in the session's newly created non-server cache under the
                // OID just set, before the Barcode is built.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                if (data.Barcode != null)
                {
                    // An existing Barcode is refreshed in place only when both OID and object type
                    // match. Otherwise an instance is fetched or created with this object as
                    // parent under the Barcode association.
                    if ((_fieldBarcode != null) && (_fieldBarcode.OID_Long == data.Barcode.OID_Long) && ((int)_fieldBarcode.ObjectType == data.Barcode.ObjectType_Int))
                    {
                        _fieldBarcode.LoadData(data.Barcode);
                    }
                    else
                    {
                        _fieldBarcode = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode>(SessionInstance, data.Barcode, this, AssociationId.VerifyRuleType_m_spBarcode, false);
                    }
                }
                else
                {
                    _fieldBarcode = null;
                }

                // Only the rule OID is stored. Clearing the cached object makes the next access
                // resolve it again from the new OID instead of returning the object from the
                // previous load.
                _fieldBarcodeRuleId.SetOID(data.BarcodeRule_Long, SessionInstance);
                _fieldBarcodeRule = null;

                // add static items
                if (this.IsResourceObject)
                {
                    // Resource objects are also registered in the static non-server cache,
                    // matching what OnDeserialization does after a restore.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VerifyRuleType);
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }
        
        #endregion
		
        #region Class Functions

        // Reload -----------------------------------------------------------------

        /// <summary>   Reloads this object. </summary>
        public override void Reload()
        {
            // Fetches current data from the service by OID, parent ID and server object ID, then
            // feeds it through LoadData using the same retry loop as the constructors. LoadData
            // returns early for already loaded resource objects, so Reload leaves their fields
            // unchanged even when the service returns new values.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerifyRuleType.Reload()");
                }

                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("VerifyRuleType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        #endregion Class Functions

        #region Properties

        /// <summary>
        /// Read-only composite. It changes only through LoadData, create and update notifications,
        /// and delete notifications, never through assignment by callers.
        /// </summary>
        [Documentation("")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public Barcode Barcode
        {
            get
            {
                return _fieldBarcode;
            }
        }

        [Documentation("")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public PrinterBarcodeRule BarcodeRule
        {
            // Resolves the rule lazily: the first read after LoadData or a reference update builds
            // or fetches it from the coupler and caches it. While the coupler holds no loaded OID,
            // the getter returns null without a lookup. Exceptions from the lookup are logged and
            // rethrown.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterBarcodeRule BarcodeRule"))
                {
                    try
                    {
                        if ((_fieldBarcodeRule == null) && _fieldBarcodeRuleId.IsLoaded)
                        {
                            _fieldBarcodeRule = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBarcodeRule>(SessionInstance, _fieldBarcodeRuleId);
                        }
                        return _fieldBarcodeRule;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("VerifyRuleType:ProxyBiz.PrinterBarcodeRule BarcodeRule: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterBarcodeRule BarcodeRule"))
                {
                    // Because && binds tighter than ||, this reads as (cached rule equals value)
                    // or (no rule OID loaded and value is null). A rule that is set but not yet
                    // resolved leaves the cache null. Assigning that same rule then still goes to
                    // the service.
                    if ( (_fieldBarcodeRule != null) && _fieldBarcodeRule.Equals(value) || (!_fieldBarcodeRuleId.IsLoaded) && (value == null) )
                    {
                        return;
                    }

                    // Runs with value before any transaction opens, so an exception here leaves no
                    // transaction and no service change behind.
                    ValidateObjectSessionInstances(value);

                    // Commit runs only after the retry loop, so an exception rethrown from the
                    // loop leaves the using block without committing. If the attempt limit runs
                    // out without a successful call, the loop ends and Commit still runs with no
                    // local change made.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // A non-null value goes through the reference setter with
                                        // the rule's OID. The rollback record is taken while
                                        // _fieldBarcodeRule still holds the previous rule, so undo
                                        // gets the old object back. Swapping that line with the
                                        // assignment would record the new rule instead.
                                        if (value != null)
                                        {
                                            GetChannel().set_BarcodeRuleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
 
                                            _fieldBarcodeRuleId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldBarcodeRule, PropertyId.VerifyRuleType_BarcodeRuleRef, this);
                                            _fieldBarcodeRule = value;
                                        }
                                        else
                                        {
                                            // Clearing uses a different service call with null and
                                            // stores OID 0 in the coupler. The previous rule is
                                            // recorded for rollback before the field is nulled.
                                            GetChannel().set_BarcodeRule_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                                            _fieldBarcodeRuleId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldBarcodeRule, PropertyId.VerifyRuleType_BarcodeRuleRef, this);
                                            _fieldBarcodeRule = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        // break rather than return, so execution leaves the loop
                                        // and reaches the transaction commit.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("VerifyRuleType:ProxyBiz.PrinterBarcodeRule BarcodeRule: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

		#endregion Properties

        #region Change Notification
        /// <summary>
        /// Tells the service that the association this object sits under has changed, passing _aid
        /// cast to int. It uses the same lock and retry loop as the constructors.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerifyRuleType.OnUpdatedAssociation()");
                }

                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("VerifyRuleType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Support IProxy
        /// <summary>
        /// Every service call obtains the channel afresh through SessionManager by contract name
        /// and this object's session; it is not cached in a field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVerifyRuleType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVerifyRuleType>("IVerifyRuleType", SessionInstance);
        }
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region ProcessNotifications

        /// <summary>
        /// For the Barcode association a Barcode is built only when none exists or the current one
        /// still has OID 0, so a Barcode that is already loaded is not replaced. Every other
        /// association ID goes to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case 1158:  // VerifyRuleType.m_spBarcode;
                {
                    if (_fieldBarcode == null || _fieldBarcode.OID_Long == 0)
                    {
                        _fieldBarcode = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Barcode>(SessionInstance, notificationCreate, this);
                    }
                    break;
                }

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                        break;
            }
        }

        /// <summary>
        /// Returns true when the deleted OID is the Barcode's: the Barcode is removed from the
        /// named server parent, if there is one, and the field is cleared. The rule reference is
        /// never dropped here. Any other OID goes to the custom hook, whose result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldBarcode != null && _fieldBarcode.OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldBarcode);
                }

                _fieldBarcode = null;
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies the packets of one update in their listed order, each dispatched by its property
        /// ID. Unknown IDs go to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var notification in notificationUpdate.Packets)
            {
                var version = notification.Version;
                switch ((PropertyId)notification.PropertyId_Int )
                {
                    case PropertyId.VerifyRuleType_Barcode:
                    {
                        // NewValue is cast directly to Barcode, so the packet must carry a Barcode
                        // instance or null. Any other type throws InvalidCastException.
                        this.SetVersionAndUpdate(PropertyId.VerifyRuleType_Barcode, version, ref _fieldBarcode, (Barcode)notification.NewValue);
                        break;
                    }

                    case PropertyId.VerifyRuleType_BarcodeRuleRef:
                    {
                        // NewValue is unboxed as Int64, so the packet must carry a boxed long; a
                        // boxed int would fail the cast. The cached rule and the coupler are both
                        // handed over so the reference can be replaced.
                        this.SetVersionAndUpdateReference(PropertyId.VerifyRuleType_BarcodeRuleRef, version, ref _fieldBarcodeRule, _fieldBarcodeRuleId, (Int64)notification.NewValue);
                        break;
                    }

                    default:
                        OnCustomProcessUpdateNotification(notification);
                        break;
                }
            }
        }
        #endregion

        #region Find Methods

        /// <summary>
        /// This int overload, and the others below, only widen the OID to Int64 and call the long
        /// version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((Int64)nOid);
        }

        /// <summary>
        /// Public entry for the shallow search. It delegates to InternalFindObject and logs the
        /// outcome in finally. When the search throws, objectFound is still null, so the not-found
        /// message is logged before the exception propagates.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerifyRuleType[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("VerifyRuleType[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("VerifyRuleType[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objectFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same wrapper as FindObject but over the deep search. That search may resolve the
        /// BarcodeRule from its coupler as a side effect.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectFound = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerifyRuleType[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    objectFound = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("VerifyRuleType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (objectFound != null)
                    {
                        Logger.DoLog("VerifyRuleType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("VerifyRuleType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return objectFound;
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check runs before the try, so the finally log can read
                // dictServerObjects.Count without dereferencing null.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerifyRuleType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("VerifyRuleType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("VerifyRuleType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        // Since VerifyRuleType has been derived from NonServerObjectBase -> ServerObjectBase, store may still be interested to know about. So we need to implement this for NSO as well.
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list is appended to, not cleared, so entries already present stay and this
            // object's entries follow them.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Wrapper over InternalFindServerObject with the same logging pattern as FindObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerifyRuleType[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("VerifyRuleType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("VerifyRuleType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objectFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Reports whether nOid is this object, its Barcode or its resolved rule, or is referenced
        /// below them. The finally log shows false when the internal check threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                var bReferenced = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerifyRuleType[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("VerifyRuleType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("VerifyRuleType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
                }

                return bReferenced;
            }
        }
        #endregion

        #region Undo

        /// <summary>
        /// Reverses a BarcodeRule change recorded by the setter. operation[0] holds the rule
        /// captured before the change; it is written back to the cached field, and its OID goes to
        /// the coupler, or 0 for null. Only local state changes, with no service call. Every other
        /// property ID goes to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var undoProperty = operation[0];
            var pid = undoProperty.Id;
            var value = undoProperty.Value;

            if (pid == PropertyId.VerifyRuleType_BarcodeRuleRef)
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldBarcodeRule + "] Orig Value = [" + value + "].", "Undo");
                var temporaryValue = _fieldBarcodeRule;
                _fieldBarcodeRule = (PrinterBarcodeRule)value;

                if (_fieldBarcodeRule != null)
                {
                    _fieldBarcodeRuleId.SetOID(_fieldBarcodeRule.OID_Long, SessionInstance);    
                }
                else
                {
                     _fieldBarcodeRuleId.SetOID(0, SessionInstance);
                }
                value = temporaryValue;
            }
            else
            {
                value = OnCustomUndo(pid, value);
            }
        }
		#endregion

        #region Internal Find Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Shallow search: checks this object, then the Barcode and its subtree, then the custom
        /// hook, and returns null when nothing matches. Unlike InternalFindObjectDeep, it does not
        /// follow the BarcodeRule reference.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject compositeObject = null;
                
                if (_fieldBarcode != null)
                {
                    if (_fieldBarcode.OID_Long == nOid)
                    {
                        return _fieldBarcode;
                    }
                    compositeObject = ((InternalIObject)_fieldBarcode).InternalFindObject(nOid);
                    if (compositeObject != null)
                    {
                        return compositeObject;
                    }
                } 
                
                compositeObject = OnInternalFindObject(nOid);
                return compositeObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Like InternalFindObject, but also follows the BarcodeRule reference after the Barcode
        /// subtree. It can therefore find objects that the shallow search and
        /// InternalIsReferencedInHierarchy miss.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject objectFound = null;
                
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldBarcode != null)
                {
                    if (_fieldBarcode.OID_Long == nOid)
                    {
                        return _fieldBarcode;
                    }

                    objectFound = ((InternalIObject)_fieldBarcode).InternalFindObjectDeep(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }
                
                // Example: if LoadData stored OID 42 for the rule and nothing has read it since,
                // the cache is null and the coupler is loaded. The object for 42 is then obtained
                // here before the comparison below.
                if ((_fieldBarcodeRule == null) && _fieldBarcodeRuleId.IsLoaded)
                {
                    _fieldBarcodeRule = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBarcodeRule>(SessionInstance, _fieldBarcodeRuleId);
                }

                if (_fieldBarcodeRule != null)
                {
                    if (_fieldBarcodeRule.OID_Long == nOid)
                    {
                        return _fieldBarcodeRule;
                    }

                    objectFound = ((InternalIObject)_fieldBarcodeRule).InternalFindObjectDeep(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }

                objectFound = OnInternalFindObjectDeep(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Searches the Barcode subtree first, then compares the rule's coupler OID with the ID.
        /// This object's own ID is never compared.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
				IObject objectFound = null;

                if (_fieldBarcode != null)
                {
                    objectFound = ((InternalIObject)_fieldBarcode).InternalFindServerObject(nServerObjectId);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }

                // The match uses the stored OID, so the rule object is resolved only after a hit,
                // not for every search.
                if (_fieldBarcodeRuleId.IsLoaded && (_fieldBarcodeRuleId.OID == nServerObjectId))
                {
                    if (_fieldBarcodeRule == null)
                    {
                        _fieldBarcodeRule = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBarcodeRule>(SessionInstance, _fieldBarcodeRuleId);
                    }

                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBarcodeRule.ObjectType);
                    return _fieldBarcodeRule;
                }

                objectFound = OnInternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                
                // The level is raised by one before anything is recorded, so children sit one
                // below the caller's value. Called with 0, the rule is recorded at level 1 and
                // passes 1 on to its own children.
                nHierarchyLevel++;

                if (_fieldBarcode != null && !_fieldBarcode.IsResourceObject)
                {
                    ((InternalIObject)_fieldBarcode).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                // With bOnlyIncludeLoaded true an unresolved rule is left out instead of fetched.
                // A Barcode that is a resource object is not descended into.
                if (!bOnlyIncludeLoaded && (_fieldBarcodeRule == null) && _fieldBarcodeRuleId.IsLoaded)
                {
                    _fieldBarcodeRule = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBarcodeRule>(SessionInstance, _fieldBarcodeRuleId);
                }
                
                if ( (_fieldBarcodeRule != null) && _fieldBarcodeRule.IsServerObject)
                {
                    // Only rules flagged as server objects are recorded. One already in the
                    // dictionary keeps the level it was first added with, but its children are
                    // still walked again.
                    if (!dictServerObjects.ContainsKey(_fieldBarcodeRule))
                    {
                        dictServerObjects.Add(_fieldBarcodeRule, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldBarcodeRule).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // Since VerifyRuleType has been derived from NonServerObjectBase -> ServerObjectBase, store may still be interested to know about its children. So we need to implement this for NSO as well.
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The list starts with this object, followed by the Barcode subtree unless the
                // Barcode is a resource or named object, then whatever the custom hook adds.
                childObjects.Add(this);  // Add itself

                if (_fieldBarcode != null && !_fieldBarcode.IsResourceObject)
                {
                    if (!_fieldBarcode.IsNamedObject)
                    {
                        ((InternalIObject)_fieldBarcode).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Checks this object, then the Barcode and its hierarchy, then the rule only if it is
        /// already cached. An unresolved rule is not loaded here, unlike in the deep find, so a
        /// match reachable only through it yields false unless the hook reports it.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
            
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldBarcode != null)
                {
                    if (_fieldBarcode.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((InternalIObject)_fieldBarcode).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldBarcodeRule != null)
                {
                    if (_fieldBarcodeRule.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((InternalIObject)_fieldBarcodeRule).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerifyRuleType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Internal Find Methods
    }
}
#pragma warning restore 1591
