/*
 * Mirrors one barcode interpolation setting held by a remote service: an on/off flag, two counters
 * and an owned Barcode sub-object. Contract data enters through LoadData, which the constructors,
 * Reload and LoadDataFromBase all use. Server notifications patch the fields through the
 * Process*Notification methods. Each property setter sends the new value over the channel returned
 * by GetChannel, records the old value with RollbackManager, and only then updates the field, all
 * inside a TransactionScope. IUndo.Undo writes recorded values back without a server call. The
 * Find, GetChild and IsReferenced methods search this object, then the Barcode, then the On*
 * hooks. The fields are guarded by LockObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Configuration;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Filters;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Requests;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.MethodInfos;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel.Configuration;
using Cyretix.As.Oib.SiplacePro.Proxy.Gen.Collections.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Gen.Collections.Enums.Business.Objects;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Class BarcodeInterpolation
    [Serializable()]
    public sealed partial class BarcodeInterpolation : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region IDeserializationCallback interface 
        /// <summary>
        /// Runs after binary deserialization. It binds the object to the session that is driving
        /// the deserialization, puts resource objects back into that session's static cache, and
        /// restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // With no initializing session, the cache step is skipped, but
            // SetParentsAfterDeserialization below still runs.
            if ((null != _session) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);    
            }

            SetParentsAfterDeserialization();            
        }
        #endregion


        #region Fields

        /// <summary>
        /// The owned Barcode sub-object, or null when the server data has none. LoadData refreshes
        /// it in place or replaces it, the create notification fills it only when it is empty, and
        /// the delete notification clears it.
        /// </summary>
        private Barcode _fieldBarcode;
        /// <summary>
        /// Only LoadData, update notifications and Undo assign this without a server call. The
        /// setter writes it only after the server call succeeds.
        /// </summary>
        private bool _fieldUseBarcodeInterpolation;
        /// <summary>
        /// The initial 20 matches the DefaultValue attribute on the property and holds only until
        /// LoadData copies the server value.
        /// </summary>
        private int _fieldPickupCountBetweenBarcodeReading = 20;
        /// <summary>
        /// The initial 5 matches the DefaultValue attribute and is overwritten by the first
        /// LoadData.
        /// </summary>
        private int _fieldAllowedCountOfBarcodeReadingMisses = 5;

        #endregion Fields


        #region Constructor / destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeInterpolation"/> class 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BarcodeInterpolation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BarcodeInterpolation()
            : base()
        {
            // Creates a new object on the server with the channel's Create call and loads the
            // returned data. It uses the session found by the base class instead of taking one as
            // an argument.
            using (new Log4NetRuntimeContextScope("BarcodeInterpolation()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BarcodeInterpolation()");
                }
            
                // Retry counter for the loop below. Only the ReliableChannelHelper calls change
                // it, through ref.
                Int32 numTries = 0;
                // Holding LockObject here also covers the nested lock in LoadData, because C#
                // locks are re-entrant on the same thread.
                lock (LockObject)
                {
                    // The loop ends only through break after a successful call, a rethrown
                    // exception, or the helpers raising numTries to the limit. For example, with a
                    // limit of 3, a CommunicationException leads to another pass as long as
                    // HandleCommunicationError leaves numTries below 3. If the limit is reached,
                    // the loop just ends and any report of that case rests with the helper.
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if server is alive | Check if there is no Init in progress
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The service is marked down and no initialization is running, so
                                // a liveness check is made instead of the real call. The check may
                                // also advance numTries.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // Create returns contract data for the new object. LoadData copies
                                // it in and assigns the OID the server gave.
                                LoadData(GetChannel().Create());
                                // Service is alive
                                SessionInstance.IsServiceAlive = true;
                                // IsServiceAlive is set just before this, and only after a call
                                // has succeeded.
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // A communication fault does not end the loop. The helper decides,
                            // through numTries and the session, whether another attempt follows.
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket errors get the same retry treatment as communication faults.
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown with its original stack,
                            // so nothing is retried.
                            Logger.DoLog("BarcodeInterpolation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeInterpolation"/> class 
        /// </summary>
        /// <param name="session"></param>
        public BarcodeInterpolation(Session session)
            : base(session)
        {
            // Same server round trip as the parameterless constructor, but bound to the given
            // session, which is passed to the base class first.
            using (new Log4NetRuntimeContextScope("BarcodeInterpolation(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BarcodeInterpolation()");
                }
            
                // Counter for the same retry pattern, kept per call.
                Int32 numTries = 0;
                lock (LockObject)
                {
                    // Each pass either checks liveness or makes the Create call. The loop exits as
                    // in the parameterless constructor.
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if server is alive | Check if there is no Init in progress
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Liveness check in place of the Create call while the service is
                                // down and not initializing.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // The server creates the object, and its data is copied into the
                                // fields by LoadData.
                                LoadData(GetChannel().Create());
                                // Service is alive
                                SessionInstance.IsServiceAlive = true;
                                // The break follows the alive flag, so a failed call never marks
                                // the service alive.
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication faults are retried under control of the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket faults share the retry handling.
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected exceptions stop construction after logging.
                            Logger.DoLog("BarcodeInterpolation(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeInterpolation"/> class from contract data.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>        
        internal BarcodeInterpolation(Contracts.Data.Business.Objects.BarcodeInterpolation data, IObject parent, Session session)
            : base(session)
        {
            // Set Parent will do the following:
            // - Check if it is ServerObject or SubObject to determine if to set SessionInstance and ServerObjectInstance;
            // - Check if it is ParentServerChild to determine to add ParentServer
            // - Check if it is ParentServerChildNamed to determine to add NamedObject
            // - Add child to Parent
            SetParent(parent, true, true);
            // The load runs after SetParent and before the cache registration, so OID_Long has
            // already been set by SetOid in LoadData when AddToServerObjectSubObjectCache runs.
            LoadData(data);

            // Post Base
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeInterpolation"/> class from contract data.
        /// If the object returned by the Aggregation is referenced by the object itself, it is not owned. That is why this constructor doesn't set the SessionInstance. 
        /// The SessionInstance will be added when the object gets AssociationChanged.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        internal BarcodeInterpolation(Contracts.Data.Business.Objects.BarcodeInterpolation data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Set Parent will do the following:
            // - Check if it is ServerObject or SubObject to determine if to set SessionInstance and ServerObjectInstance;
            // - Check if it is ParentServerChild to determine to add ParentServer
            // - Check if it is ParentServerChildNamed to determine to add NamedObject
            // - Add child to Parent
            SetParent(parent, false, true);
            // Unlike the overload above, SetParent gets false as its second argument here. The
            // data load is otherwise the same.
            LoadData(data);
            // The association id is kept so that OnUpdatedAssociation can send it to the server as
            // an Int32.
            _aid = aid;

            // Post Base
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeInterpolation"/> class from notification create.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="notificationCreate"></param>
        internal BarcodeInterpolation(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // Set Parent will do the following:
            // - Check if it is ServerObject or SubObject to determine if to set SessionInstance and ServerObjectInstance;
            // - Check if it is ParentServerChild to determine to add ParentServer
            // - Check if it is ParentServerChildNamed to determine to add NamedObject
            // - Add child to Parent
            SetParent(parent, false, true);

            // No contract data is loaded on this path, so the object type that LoadData would set
            // has to be set here.
            this.UpdateObjectType(ObjectType.BarcodeInterpolation);

            // A create notification may carry initial property values. They are applied through
            // the same packet switch as later updates.
            if (null != notificationCreate.NotificationUpdate)
            {
                // Each packet goes through SetVersionAndUpdate, so the packet versions are
                // recorded from the start.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // Required, prevents Object from reloading itself since it has just been loaded by the create
            IsLoaded = true;

            // Post Base
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeInterpolation"/> class from an association changed.
        /// If the object returned by the Aggregation is referenced by the object itself, it is not owned. That is why this constructor doesn't set the SessionInstance. 
        /// The SessionInstance will be added when the object gets AssociationChanged.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal BarcodeInterpolation(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Set Parent will do the following:
            // - Check if it is ServerObject or SubObject to determine if to set SessionInstance and ServerObjectInstance;
            // - Check if it is ParentServerChild to determine to add ParentServer
            // - Check if it is ParentServerChildNamed to determine to add NamedObject
            // - Add child to Parent
            SetParent(parent, false, true);

            // No data is loaded on this path either, so only the type and the association id are
            // set before the object counts as loaded.
            this.UpdateObjectType(ObjectType.BarcodeInterpolation);
            // Kept for OnUpdatedAssociation, the same as in the data-plus-aid constructor.
            _aid = aid;

            // Required, prevents Object from reloading itself since it has just been loaded by the create
            IsLoaded = true;

            // Post Base
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructor / destructor

        #region Init Interface

        /// <summary>
        /// Entry point for callers that hold only the base contract type.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast yields null for data of any other type, and for null data, so such input
            // is ignored without an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation sub = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation;
            if (null != sub)
            {
                // The typed LoadData does the actual copying.
                LoadData(sub);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy. It rewrites the OID through the session map,
        /// registers the object in the caches and brings the Barcode child up to date.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation data)
        {
            // Locking here keeps setters, Reload and notifications that also take LockObject from
            // interleaving with the copy.
            lock (LockObject) 
            {
                // A resource object that is already loaded ignores new data, so Reload has no
                // effect on it. Non-resource objects always reload.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // This log line is not wrapped in an IsDebugEnabled check.
                Logger.DoLog("Loading BarcodeInterpolation with OID: {0}", data.OID_Long);

                // The flag stays false until the final line of the load, so the object reports
                // itself as not loaded while fields are half copied.
                IsLoaded = false; //Used to block events from beeing published

                // A negative OID that has an entry in MapOids is replaced by the mapped value. For
                // example, data with OID -5 and a map entry -5 to 1042 is stored as 1042. The
                // passed data object is changed too. A negative OID with no entry is kept.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {                    
                    // This writes back into the caller's contract object, so later readers of data
                    // also see the mapped OID.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be final before the base load and before the cache call below,
                // which keys the cache on OID_Long.
                SetOid(data.OID_Long);
                // The shared base-class data is loaded before this class's own fields.
                base.LoadData(data);

                // Registered under the mapped OID, so a lookup by the negative OID will not find
                // this object here.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);

                // The three primitive values are taken from the server data as they are. They are
                // not sent back to the server and no rollback entry is made, unlike the setters.
                _fieldUseBarcodeInterpolation = data.UseBarcodeInterpolation;
                _fieldPickupCountBetweenBarcodeReading = data.PickupCountBetweenBarcodeReading;
                _fieldAllowedCountOfBarcodeReadingMisses = data.AllowedCountOfBarcodeReadingMisses;

                
                // The Barcode is reused only when both its OID and its object type match the
                // incoming data. In that case it is refreshed in place, so references to it held
                // elsewhere stay valid.
                if (null != data.Barcode)
                {
                    // Either mismatch falls through to the else branch, for example the same OID
                    // with a different ObjectType_Int.
                    if (null != _fieldBarcode &&
                        _fieldBarcode.OID_Long == data.Barcode.OID_Long &&
                        (ObjectType)data.Barcode.ObjectType_Int == _fieldBarcode.ObjectType)
                    {
                        // Recursive load. The Barcode takes its own lock and applies its own
                        // IsLoaded rule.
                        _fieldBarcode.LoadData(data.Barcode);
                    }
                    else
                    {
                        // Looks up or creates the Barcode for this session, with this object as
                        // parent and the association id for this link.
                        _fieldBarcode = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, data.Barcode, this, AssociationId.BarcodeInterpolation_m_spBarcode, false);
                    }
                }
                else
                {
                    // Server data without a Barcode clears the reference, so a deleted Barcode
                    // does not linger in the proxy.
                    _fieldBarcode = null; // Required if Barcode is deleted the reference in the object is deleted as well like in the server

                }

                // Resource objects are also registered in the static non-server cache, as is done
                // after deserialization.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                
                // The object type is set after the fields, just before the completion hook.
                this.UpdateObjectType(ObjectType.BarcodeInterpolation);

                // The hook receives the same data object, with any OID mapping already applied,
                // after all standard fields are set.
                OnLoadDataComplete(data);
                
                // Only now does the object count as loaded again. An exception earlier in this
                // block leaves it false.
                IsLoaded = true;
            }

        }

        #endregion Init Interface

        #region Methods

        /// <summary>
        /// Fetches this object's current server data by OID, parent id and server object id, then
        /// loads it through the shared retry loop. LoadData's early return means a loaded resource
        /// object keeps its fields.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BarcodeInterpolation.Reload()");
                }
            
                // Fresh retry counter for each Reload call.
                Int32 numTries = 0;
                lock (LockObject)
                {
                    // Each pass tries the reload once or runs a liveness check. The helpers
                    // control how many passes happen.
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if server is alive | Check if there is no Init in progress
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // While the service is down and no initialization is running, a
                                // liveness check replaces the Reload_Long call.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                 // The server returns the full contract data for this object. It
                                 // is not compared with the current fields before loading.
                                 Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            
                                #region Handle Result


                                // All fields, including the Barcode, are replaced through the same
                                // path as at construction.
                                LoadData(data);
                                #endregion Handle Result
                                // Service is alive
                                SessionInstance.IsServiceAlive = true;
                                // The loop ends after the first successful reload.
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // A communication failure leads to another attempt if the helper keeps
                            // numTries below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket errors are handled like communication failures.
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BarcodeInterpolation.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            // Non-network exceptions end Reload after logging.
                            throw;
                        }
                    }
                }
            }
        }

        #endregion Methods

        #region Properties

        
        /// <summary>
        /// Gets the barcode.
        /// </summary>
        /// <value>The barcode.</value>

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Contains the filter.")]
        [PropertyStereoType(PropertyType.Composite)]
        [Model(true)]
        public Barcode Barcode
        {
            // Read-only property. The reference changes only through LoadData and the create and
            // delete notifications. An update packet can also assign it.
            get
            {
                return _fieldBarcode;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use barcode interpolation].
        /// </summary>
        /// <value><c>true</c> if [use barcode interpolation]; otherwise, <c>false</c>.</value>
        
        [DefaultValue(false)]
        [Documentation("Activates the barcode interpolation function for barcodes which have ordered numbering.")]        
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public bool UseBarcodeInterpolation
        {
            // Returns the cached value without a server call.
            get
            {
                return _fieldUseBarcodeInterpolation;
            }
            // Each new value is sent to the server first and recorded for rollback, and only then
            // stored here. The two int setters follow the same order.
            set
            {
                using(new Log4NetRuntimeContextScope("set_bool UseBarcodeInterpolation"))
                {
                    // Assigning the current value returns at once, without a transaction, a server
                    // call or a rollback record.
                    if (_fieldUseBarcodeInterpolation.Equals(value))
                    {
                        return;
                    }

                    // One TransactionScope per assignment, built on SessionInstance. An exception
                    // that leaves this block before Commit disposes the scope without committing
                    // it.
                    using(TransactionScope tran = new TransactionScope(SessionInstance))
                    {

                            // Counter for the shared retry loop.
                            Int32 numTries = 0;
                            lock (LockObject)
                            {
                                // The loop exits on success, on a rethrown exception, or when the
                                // helpers raise numTries to the limit.
                                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Check if server is alive | Check if there is no Init in progress
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            // The server is checked for liveness rather than
                                            // written to, and the field stays unchanged on this
                                            // pass.
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                        }
                                        else
                                        {
                                            // The server is updated first. If this call throws,
                                            // neither the rollback record nor the field change
                                            // happens.
                                            GetChannel().set_UseBarcodeInterpolation_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                            // Records the old value before the next line
                                            // overwrites it. Swapping these two lines would record
                                            // the new value, and Undo would then restore nothing.
                                            RollbackManager.Set(_fieldUseBarcodeInterpolation, PropertyId.BarcodeInterpolation_UseBarcodeInterpolation, this);   
                                            // The field changes only after the server accepted the
                                            // value.
                                            _fieldUseBarcodeInterpolation = value; 
                                            // Service is alive
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException ex)
                                    {
                                        // Communication errors may lead to another send of the
                                        // same value.
                                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                    }
                                    catch (SocketException ex)
                                    {
                                        // Socket errors are retried the same way.
                                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("BarcodeInterpolation:bool UseBarcodeInterpolation: Got exception!", Logger.LogLevel.Error, ex);
                                        // Rethrowing skips the Commit below and leaves the using
                                        // block.
                                        throw;
                                    }
                                }
                                // Commit runs inside the lock once the loop has ended without an
                                // exception.
                                tran.Commit();
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Defines how many barcodes are interpolated between two physical readings. 0 means no interpolation every barcode is read.
        /// </summary>
        [RangeValue(2, 100000)]
        [DefaultValue(20)]
        [Documentation("Defines how many barcodes are interpolated between two physical readings. 0 means no interpolation every barcode is read.")]        
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int PickupCountBetweenBarcodeReading
        {
            // Returns the cached count. No server round trip.
            get
            {
                return _fieldPickupCountBetweenBarcodeReading;
            }
            // The RangeValue attribute (2 to 100000) is not checked in this setter; the value goes
            // to the server as given. For example, with the field at 20, assigning 25 sends 25,
            // records 20 for rollback and then stores 25.
            set
            {
                using(new Log4NetRuntimeContextScope("set_int PickupCountBetweenBarcodeReading"))
                {
                    // Setting the current value, such as 20 when the field is already 20, returns
                    // before any server traffic.
                    if (_fieldPickupCountBetweenBarcodeReading.Equals(value))
                    {
                        return;
                    }

                    // The transaction surrounds the whole retry loop, so retried sends belong to
                    // one scope.
                    using(TransactionScope tran = new TransactionScope(SessionInstance))
                    {

                            // Counter for the same retry pattern as the other setters.
                            Int32 numTries = 0;
                            lock (LockObject)
                            {
                                // The loop stops after the first successful send.
                                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Check if server is alive | Check if there is no Init in progress
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            // No send while the service is down and not
                                            // initializing; only the liveness check runs.
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                        }
                                        else
                                        {
                                            // The server is updated with the new value first.
                                            GetChannel().set_PickupCountBetweenBarcodeReading_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                            // The previous count is captured for rollback before
                                            // the assignment.
                                            RollbackManager.Set(_fieldPickupCountBetweenBarcodeReading, PropertyId.BarcodeInterpolation_PickupCountBetweenBarcodeReading, this);   
                                            // The cache is updated only after the server call and
                                            // the rollback record.
                                            _fieldPickupCountBetweenBarcodeReading = value; 
                                            // Service is alive
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException ex)
                                    {
                                        // Communication errors may lead to another send.
                                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                    }
                                    catch (SocketException ex)
                                    {
                                        // Socket errors are handled the same way.
                                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("BarcodeInterpolation:int PickupCountBetweenBarcodeReading: Got exception!", Logger.LogLevel.Error, ex);
                                        // Other exceptions leave without committing.
                                        throw;
                                    }
                                }
                                // Committed once the loop ends without an exception.
                                tran.Commit();
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Defines how often the station tolerates a barcode reading error before the track gets disabled.
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(5)]
        [Documentation("Defines how often the station tolerates a barcode reading error before the track gets disabled.")]        
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int AllowedCountOfBarcodeReadingMisses
        {
            // Returns the cached count.
            get
            {
                return _fieldAllowedCountOfBarcodeReadingMisses;
            }
            // The RangeValue attribute (0 to 1000) is not enforced here either. For example, with
            // the field at 5, assigning 0 sends 0 to the server, records 5 for rollback and then
            // stores 0.
            set
            {
                using(new Log4NetRuntimeContextScope("set_int AllowedCountOfBarcodeReadingMisses"))
                {
                    // No work when the value is unchanged.
                    if (_fieldAllowedCountOfBarcodeReadingMisses.Equals(value))
                    {
                        return;
                    }

                    // The TransactionScope is bound to this object's session.
                    using(TransactionScope tran = new TransactionScope(SessionInstance))
                    {

                            // Fresh retry counter.
                            Int32 numTries = 0;
                            lock (LockObject)
                            {
                                // Same loop as the other two setters.
                                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Check if server is alive | Check if there is no Init in progress
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            // Liveness check in place of the write.
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                        }
                                        else
                                        {
                                            // The new value goes to the server before anything
                                            // else changes locally.
                                            GetChannel().set_AllowedCountOfBarcodeReadingMisses_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                            // Captures the old count for a later Undo.
                                            RollbackManager.Set(_fieldAllowedCountOfBarcodeReadingMisses, PropertyId.BarcodeInterpolation_AllowedCountOfBarcodeReadingMisses, this);   
                                            // The local copy now matches the server.
                                            _fieldAllowedCountOfBarcodeReadingMisses = value; 
                                            // Service is alive
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException ex)
                                    {
                                        // Communication errors may lead to another try.
                                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                    }
                                    catch (SocketException ex)
                                    {
                                        // Socket errors are retried too.
                                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("BarcodeInterpolation:int AllowedCountOfBarcodeReadingMisses: Got exception!", Logger.LogLevel.Error, ex);
                                        // Logged and rethrown, so the transaction is not
                                        // committed.
                                        throw;
                                    }
                                }
                                // The commit closes a successful change.
                                tran.Commit();
                            }
                    }
                }
            }
        }

        #endregion Properties


        #region Methods

        /// <summary>
        /// Called when the object/subobject has been changed on the server, but the proxy itself has not been changed
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that the association changed. It sends the server object id, the
            // parent id, the server object id again and _aid as an Int32, all within the shared
            // retry loop. Nothing is loaded back.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BarcodeInterpolation.OnUpdatedAssociation()");
                }
            
                // Counter for the retry loop.
                Int32 numTries = 0;
                lock (LockObject)
                {
                    // A single successful call ends the loop.
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if server is alive | Check if there is no Init in progress
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // While the service is down and not initializing, only the
                                // liveness check runs.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // _aid is assigned only by the constructors that take an
                                // AssociationId, and its cast to Int32 is what reaches the server.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                                // Service is alive
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication errors may lead to another call.
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket errors are treated the same way.
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BarcodeInterpolation.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            // Anything else is logged and rethrown.
                            throw;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Every server call in this class goes through here. The channel is requested from
        /// SessionManager on each call, by the interface name and this object's session, and is not
        /// cached locally.
        /// </summary>
        private IBarcodeInterpolation GetChannel()
        {
            return SessionManager.GetChannel<IBarcodeInterpolation>("IBarcodeInterpolation", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        #endregion Methods

        #region Notifications

        /// <summary>
        /// Creates the child named by a create notification. Association ids other than the one
        /// handled in this switch go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
        	// The switch is on the raw integer association id carried by the notification.
        	switch(notificationCreate.AID_Int)
        	{
                case 1237:
                    // An existing Barcode with a nonzero OID is kept, so a repeated create
                    // notification does not replace it.
                    if (null == _fieldBarcode || _fieldBarcode.OID_Long == 0)
                    { 
                        // Builds the Barcode from the notification contents, with this object as
                        // parent.
                        _fieldBarcode = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Barcode>(SessionInstance, notificationCreate, this);
                    }
                break;
                default:
                    // Every other association id is passed to the partial-class hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
        	}
        }

        /// <summary>
        /// Handles deletion of a sub-object by OID. It returns true when the OID was this object's
        /// Barcode, and otherwise returns whatever the hook returns.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Only the directly held Barcode is compared. Deeper descendants are left to the hook.
            if((null != _fieldBarcode && ((IObject)_fieldBarcode).OID_Long == nDeleteSubObjectOid))
            { 
                // If there is a named server parent, the Barcode is also removed from it before
                // the reference is dropped.
                if(null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBarcode);
                }

                // Clearing the field means later Find and GetChild calls no longer reach the
                // deleted object.
                _fieldBarcode = null;
                return true;
            }

            // An OID that is not the Barcode's goes to the custom hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Applies server-side property changes packet by packet, in the order received. The same
        /// method also applies the initial values of a create notification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Several packets for the same property are applied one after another. Whether a later
            // one wins is decided by SetVersionAndUpdate's version handling.
            foreach(NotificationUpdatePacket np in notificationUpdate.Packets)
            {            	
                // The packet version goes with every update so SetVersionAndUpdate can judge the
                // change.
                Int32 packetVersion = np.Version;
                // The property id arrives as an int and is matched as a PropertyId.
                switch((PropertyId)np.PropertyId_Int)
                {
                    case PropertyId.BarcodeInterpolation_Barcode:
                        // The Barcode reference itself can be replaced this way. A NewValue of
                        // another type throws InvalidCastException at the cast.
                        SetVersionAndUpdate(PropertyId.BarcodeInterpolation_Barcode, packetVersion, ref _fieldBarcode, (Barcode)np.NewValue);
                        break;
                    case PropertyId.BarcodeInterpolation_UseBarcodeInterpolation:
                        // Casting NewValue to bool throws InvalidCastException if the packet
                        // carries another type.
                        SetVersionAndUpdate(PropertyId.BarcodeInterpolation_UseBarcodeInterpolation, packetVersion, ref _fieldUseBarcodeInterpolation, (bool)np.NewValue);
                        break;
                    case PropertyId.BarcodeInterpolation_PickupCountBetweenBarcodeReading:
                        // The int cast requires a boxed int. A boxed long, for example, would
                        // throw.
                        SetVersionAndUpdate(PropertyId.BarcodeInterpolation_PickupCountBetweenBarcodeReading, packetVersion, ref _fieldPickupCountBetweenBarcodeReading, (int)np.NewValue);
                        break;
                    case PropertyId.BarcodeInterpolation_AllowedCountOfBarcodeReadingMisses:
                        // Same cast requirement as the other int property.
                        SetVersionAndUpdate(PropertyId.BarcodeInterpolation_AllowedCountOfBarcodeReadingMisses, packetVersion, ref _fieldAllowedCountOfBarcodeReadingMisses, (int)np.NewValue);
                        break;
                    default:
                        // Property ids not handled above go to the custom hook packet by packet.
                        OnCustomProcessUpdateNotification(np);
                        break;
                }
            }
        }

        #endregion Notifications


        #region InternalIObject interface internals

        #region Methods

        /// <summary>
        /// Finds the object.  
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object/subobject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widening from Int32 to Int64 cannot lose information, so this overload only
            // forwards.
            return FindObject((Int64)nOid);
        }
        
        /// <summary>
        /// Finds the object.  
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object/subobject.</returns>
        public override IObject FindObject(Int64 nOid)
        {
            // Stays null when the search throws, so the finally block then logs that nothing was
            // found before the exception propagates.
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                // The start message is logged only at debug level. The result messages in finally
                // are logged without that check.
                Logger.DoLog("Starting BarcodeInterpolation[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The actual search is done by InternalFindObject: this object, then the Barcode,
                // then the hook.
                result = InternalFindObject(nOid);
                
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging, so callers still see the original exception.
                throw;
            }
            finally
            {
                // Runs after both a return and an exception. With an exception, result is still
                // null at this point.
                if (null != result)
                {
                    Logger.DoLog("BarcodeInterpolation[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeInterpolation[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            
            // Null when neither this object, the Barcode tree nor the hook matched.
            return result;
        }

        /// <summary>
        /// Finds the object. 
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object/subobject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            // Forwards to the Int64 overload.
            return FindObjectDeep((Int64)nOid);
        }
        
        /// <summary>
        /// Finds the object. 
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object/subobject.</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
             // Unlike FindObject, this runs inside a named log context and searches through
             // InternalFindObjectDeep.
             using (new Log4NetRuntimeContextScope("FindObjectDeep"))
             {
                // Stays null if the search throws.
                IObject result = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BarcodeInterpolation[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    // Deep search: this object, the Barcode, the Barcode's deep search, then the
                    // hook.
                    result = InternalFindObjectDeep(nOid);
                    
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BarcodeInterpolation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    // Logged, then rethrown unchanged.
                    throw;
                }
                finally
                {
                    // The finally block logs the outcome. After an exception it reports that
                    // nothing was found.
                    if (null != result)
                    {
                        Logger.DoLog("BarcodeInterpolation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("BarcodeInterpolation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                
                // Null when nothing matched.
                return result;
            }
        }

        /// <summary>
        /// Gets the child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The lst server objects.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
             // Collects server objects below this one into the caller's dictionary, keyed by
             // object, with an Int32 value per entry. A null dictionary is rejected before any
             // logging.
             using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
             {
                // This check runs first, so the finally block below never reads Count on a null
                // dictionary.
                if (null == dictServerObjects)
                {
                    // The exception names the parameter.
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    // Start message at debug level only.
                    Logger.DoLog("Starting BarcodeInterpolation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // The hierarchy level is raised by one inside the internal method, not here.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BarcodeInterpolation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    // Rethrown after logging.
                    throw;
                }
                finally
                {
                    // Count covers the whole dictionary, including entries it held before this
                    // call. Passing in a dictionary with 4 entries to which 1 is added logs 5.
                    Logger.DoLog("BarcodeInterpolation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front, before the list is filled.
            if (null == childObjects)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // Adds this object, then the Barcode's sub-objects where allowed, then the hook's.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging. Entries added before the exception stay in the list.
                throw;
            }
        }

        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>
        /// Returns the matching ServerObject/SubObject otherwise null
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            // Widens and forwards.
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>
        /// Returns the matching ServerObject/SubObject otherwise null
        /// </returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            // Null if the search throws or finds nothing.
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                // Debug-level start message.
                Logger.DoLog("Starting BarcodeInterpolation[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Delegates to the Barcode's search and then to the hook. This object is not
                // compared itself.
                result = InternalFindServerObject(nServerObjectId);
                
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                // Logged and rethrown.
                throw;
            }
            finally
            {
                // The outcome is logged whether the search returned or threw.
                if (null != result)
                {
                    Logger.DoLog("BarcodeInterpolation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeInterpolation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            
            // Null when no server object matched.
            return result;
        }

        /// <summary>
        /// Is object referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>
        /// Returns if the object is referenced anywhere else in the hierarchy tree.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            // Widens and forwards to the Int64 overload.
            return IsReferencedInHierarchy((Int64) nOid);
        }

        /// <summary>
        /// Is object referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>
        /// Returns if the object is referenced anywhere else in the hierarchy tree.
        /// </returns>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            // Wraps the internal check in a named log context. It logs the result even when the
            // check throws.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Stays false if the internal check throws, and false is what the finally block
                // then logs.
                Boolean result = false;

                if (Logger.IsDebugEnabled)
                {
                    // Debug-level start message.
                    Logger.DoLog("Starting BarcodeInterpolation[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    // True when the OID is this object, its Barcode, anything under the Barcode,
                    // or something the hook reports.
                    result = InternalIsReferencedInHierarchy(nOid);
                    
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BarcodeInterpolation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    // Rethrown after logging.
                    throw;
                }
                finally
                {
                    // Logs the result whether the check returned or threw.
                    Logger.DoLog("BarcodeInterpolation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
                }
                
                // Returned only when no exception occurred.
                return result;
            }
        }

        #endregion

        #region IUndo interface

        /// <summary>
        /// Restores a property value recorded by RollbackManager in the setters. It writes the
        /// field directly, with no server call and no new rollback record. Only the first entry of
        /// the operation is read.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Entries after index 0 are never read.
            UndoProperty undoProperty = operation[0];
            // The stored property id selects which field is restored.
            PropertyId propId = undoProperty.Id;
            // The value recorded before the setter's change. For example, after
            // PickupCountBetweenBarcodeReading went from 20 to 25, this holds 20.
            Object value = undoProperty.Value;

            // The Barcode property has no case here because it has no setter and makes no rollback
            // record, so its id would reach the hook.
            switch (propId)
            {
                case PropertyId.BarcodeInterpolation_UseBarcodeInterpolation:
                    // Logs the current field and the value about to be restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + _fieldUseBarcodeInterpolation + "] Orig Value = [" + value + "].", "Undo");
                    // Keeps the current value before the stored one is written back.
                    Object previousUseBarcodeInterpolation = _fieldUseBarcodeInterpolation;
                    // The stored value must be a boxed bool, or the cast throws
                    // InvalidCastException.
                    _fieldUseBarcodeInterpolation = (bool)value;
                    // The local now holds the value that was just replaced.
                    value = previousUseBarcodeInterpolation;
                    break;
                case PropertyId.BarcodeInterpolation_PickupCountBetweenBarcodeReading:
                    // Logs the current count and the recorded one.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + _fieldPickupCountBetweenBarcodeReading + "] Orig Value = [" + value + "].", "Undo");
                    // Keeps the current count.
                    Object previousPickupCount = _fieldPickupCountBetweenBarcodeReading;
                    // Restores the count. With the example above, 25 becomes 20 again.
                    _fieldPickupCountBetweenBarcodeReading = (int)value;
                    // The local now holds the replaced value, 25 in that example.
                    value = previousPickupCount;
                    break;
                case PropertyId.BarcodeInterpolation_AllowedCountOfBarcodeReadingMisses:
                    // Logs before restoring the miss count.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + _fieldAllowedCountOfBarcodeReadingMisses + "] Orig Value = [" + value + "].", "Undo");
                    // Keeps the current miss count.
                    Object previousAllowedMisses = _fieldAllowedCountOfBarcodeReadingMisses;
                    // Requires a boxed int, as recorded by the setter.
                    _fieldAllowedCountOfBarcodeReadingMisses = (int)value;
                    // The local now holds the replaced value.
                    value = previousAllowedMisses;
                    break;
                default:
                    // Properties not handled above are undone by the partial-class hook.
                    value = OnCustomUndo(propId, value);
                    break;
            }

        }
        #endregion

        #region Methods

        /// <summary>
        /// Finds the object.  
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object/subobject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            // Widens and forwards.
            return InternalFindObject((Int64) nOid);
        }
        
        /// <summary>
        /// Finds the object.  
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object/subobject.</returns>
        public override IObject InternalFindObject(Int64 nOid)
        {
            // Assigned only on the path that reaches the hook. Every earlier match returns
            // directly.
            IObject result;
            try
            {
                // This object matches first, before any child is examined.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Holds the result of the Barcode's subtree search.
                IObject tempResult = null;

                    // Without a Barcode, the search goes straight to the hook.
                    if (null != _fieldBarcode)
                    {
                        // A direct match on the Barcode's OID returns the Barcode without
                        // searching its children.
                        if (_fieldBarcode.OID_Long == nOid)
                        {
                            // The Barcode takes precedence over anything further down.
                            return _fieldBarcode;
                        }
                        else
                        {
                            // The Barcode is searched through its InternalIObject interface.
                            tempResult = (_fieldBarcode as InternalIObject).InternalFindObject(nOid);
                            // A non-null result from the Barcode's subtree ends the search.
                            if (null != tempResult)
                            {
                                // The first match found is returned, before the hook is consulted.
                                return tempResult;
                            }
                        }
                    }
                    
                    // The hook is consulted only when this object and the Barcode tree gave
                    // nothing.
                    tempResult = OnInternalFindObject(nOid);
                    // May be null, which the public FindObject then logs as not found.
                    result = tempResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging.
                throw;
            }

            // The hook's answer, or null.
            return result;
        }

        /// <summary>
        /// Finds the object. 
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object/subobject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            // Widens and forwards.
            return InternalFindObjectDeep((Int64) nOid);
        }
        
        /// <summary>
        /// Finds the object. 
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object/subobject.</returns>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            // Same search order as InternalFindObject, but it recurses into the Barcode's deep
            // variant.
            try
            {
                // Reused for the Barcode's deep result and then for the hook's result.
                IObject result = null;
                // A match on this object ends the search at once.
                if (OID_Long == nOid)
                {
                    return this;
                }

                    // With no Barcode, only the hook remains.
                    if (null != _fieldBarcode)
                    {
                        // A direct OID match on the Barcode returns the Barcode itself.
                        if (_fieldBarcode.OID_Long == nOid)
                        {
                            // Returned before its subtree is searched.
                            return _fieldBarcode;
                        }
                        else
                        {
                            // Recurses with the deep variant, so the Barcode's own deep rules
                            // apply to its descendants.
                            result = (_fieldBarcode as InternalIObject).InternalFindObjectDeep(nOid);
                            // A non-null result ends the search.
                            if (null != result)
                            {
                                // Returned before the hook is consulted.
                                return result;
                            }
                        }
                    }

                    // Consulted only after this object and the Barcode tree gave no match.
                    result = OnInternalFindObjectDeep(nOid);
                    // May be null.
                    return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging.
                throw;
            }
        }

        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>
        /// Returns the matching ServerObject/SubObject otherwise null
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            // Widens and forwards.
            return InternalFindServerObject((Int64) nServerObjectId);
        }
        
        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>
        /// Returns the matching ServerObject/SubObject otherwise null
        /// </returns>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            // Neither this object's OID nor the Barcode's OID is compared directly. Matching is
            // left to the Barcode's own search and to the hook.
            try
            {
                // Null until one of the delegated searches matches.
                IObject result = null;

                
                    // Without a Barcode, only the hook is asked.
                    if (null != _fieldBarcode)
                    {
                        // The Barcode decides for itself and its descendants.
                        result = (_fieldBarcode as InternalIObject).InternalFindServerObject(nServerObjectId);
                        // A non-null result ends the search.
                        if (null != result)
                        {
                            // Returned before the hook is consulted.
                            return result;    
                        }
                    }

                    // The fallback is the hook.
                    result = OnInternalFindServerObject(nServerObjectId);
                    // Null when neither source matched.
                    return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging.
                throw;
            }
        }

/// <summary>
        /// Gets the child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The lst server objects.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The parameter is a value copy, so the increment is seen by the Barcode and the
                // hook but not by the caller. Called with 2, both children receive 3.
                nHierarchyLevel++;
            
                 
                    // A resource Barcode is not descended into, so no server objects below it are
                    // collected.
                    if (null != _fieldBarcode && !_fieldBarcode.IsResourceObject)
                    {
                        (_fieldBarcode as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }

                // The hook receives the same raised level and the same dictionary.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging. Entries already added remain in the dictionary.
                throw;
            }
        }

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list runs from parent to child.
                // No check for duplicates is made.
                childObjects.Add(this);
                 
                    // The Barcode's subtree is added only when the Barcode is neither a resource
                    // object nor a named object.
                    if (null != _fieldBarcode && !_fieldBarcode.IsResourceObject && !_fieldBarcode.IsNamedObject)
                    {
                        (_fieldBarcode as InternalIObject).InternalGetChildSubObjects(childObjects);
                    }

                // Hook entries come after the Barcode's.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging. Entries added so far stay in the list.
                throw;
            }
        }

        /// <summary>
        /// Is object referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>
        /// Returns if the object is referenced anywhere else in the hierarchy tree.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            // Widens and forwards.
            return InternalIsReferencedInHierarchy((Int64) nOid);
        }

        /// <summary>
        /// Is object referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>
        /// Returns if the object is referenced anywhere else in the hierarchy tree.
        /// </returns>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            // The checks run in a fixed order: this object, the Barcode, the Barcode's hierarchy,
            // and finally the hook.
            try
            {
                // An OID equal to this object's own counts as referenced.
                if (OID_Long == nOid)
                {
                    // Returns before any child is examined.
                    return true;
                }
                 
                    // With no Barcode, only the hook decides.
                    if( null != _fieldBarcode)
                    {
                        // A direct match on the Barcode's OID counts as referenced.
                        if (_fieldBarcode.OID_Long == nOid)
                        {
                            // The Barcode matched directly.
                            return true;
                        }
                        else if ((_fieldBarcode as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                        {
                            // Something under the Barcode matched.
                            return true;
                        }
                    }
                
                // The hook decides when nothing in this object's own tree matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeInterpolation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging.
                throw;
            }
        }

        #endregion

        #endregion
    }
    #endregion
}
