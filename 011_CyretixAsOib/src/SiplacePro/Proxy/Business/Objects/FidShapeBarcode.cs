/*
 * Client-side proxy for a barcode shape object: it caches eight primitive values, a list of
 * barcode filter proxies and one optional condition proxy, and mirrors every change to a remote
 * service through a typed channel. The public constructors ask the service to create the object
 * and pass the returned contract data to LoadData. The internal constructors build the proxy from
 * data or a create notification already received for a parent. Setters and list-change handlers
 * call the service first, inside a session TransactionScope, and then record the old value with
 * RollbackManager so IUndo.Undo can swap it back. Server notifications enter through
 * ProcessCreateNotification, ProcessUpdateNotification and ProcessDeleteSubObjectNotification, and
 * the Find and GetChild methods walk this object, the filter list, the condition and then a custom
 * hook, in that order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Exceptions;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using T = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.Common.Proxy.TypeConverters;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using System.Reflection;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel.Channels;
    using System.Collections.ObjectModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using System.ComponentModel;
    
    [Serializable]
    public sealed partial class FidShapeBarcode : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, IDeserializationCallback {
        #region Fields

        /// <summary>
        /// Backing list of filter proxies. It stays null until LoadData or one of the association
        /// constructors builds it. After that, LoadData reconciles the same instance in place
        /// rather than replacing it, so the change handlers wired to it stay attached for the
        /// object's lifetime.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter> _fieldBarcodeFilters;
        /// <summary>
        /// Optional single condition held by this object. Null means the last data or assignment
        /// carried none. The setter, Undo, LoadData and the notification methods all replace this
        /// reference, and some of them also reparent or detach the outgoing instance.
        /// </summary>
        private FiducialBarcodeCondition _fieldConditions;
        /// <summary>
        /// These initializers apply only until LoadData or an update notification overwrites them.
        /// They match the DefaultValue attributes on the properties: 5 for the four size and
        /// tolerance values, 0 for ModuleSize, and empty for the three strings.
        /// </summary>
        private double _fieldWidth = 5;
        private double _fieldLength = 5;
        private double _fieldSizeTolX = 5;
        private double _fieldSizeTolY = 5;
        private double _fieldModuleSize = 0;
        /// <summary>
        /// The strings start empty, not null, but LoadData copies the contract strings exactly as
        /// received, and update packets cast NewValue straight into these fields.
        /// </summary>
        private string _fieldType = "";
        private string _fieldOutputFormat = "";
        private string _fieldReserved = "";

        #endregion Fields

        #region Constructors

        /// <remarks>This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved) {
            // The debug message is built and written only when debug logging is enabled, which
            // keeps the construction path free of string work otherwise.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode(dWidth,dLength,dSizeTolX,dSizeTolY,dModuleSize,strType,strOutputFormat,strReserved)");
            }

            // The TransactionScope encloses the whole retry loop, so Commit is reached only when
            // the loop ends without an exception escaping it. The loop header never advances
            // loopCounter; only the ReliableChannelHelper calls, which receive it by ref, can move
            // it toward MaxNumberOfRetryAttempts.
            using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        // When the session has marked the service as not alive and is not
                        // initializing, this pass runs only the alive check and loops again. The
                        // create call is attempted only once the session reports the service alive
                        // or is still initializing.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                        }
                        else {
                            // Only non-null arguments are copied onto the contract object, so a
                            // null argument leaves that property at whatever the fresh contract
                            // object holds. For example, dWidth = 12.5 with dLength = null sends
                            // Width 12.5 and the contract object's own Length.
                            Contracts.Data.Business.Objects.FidShapeBarcode data_ = new Contracts.Data.Business.Objects.FidShapeBarcode();

                            if (dWidth != null) {
                                data_.Width = dWidth.Value;
                            }
                            if (dLength != null) {
                                data_.Length = dLength.Value;
                            }
                            if (dSizeTolX != null) {
                                data_.SizeTolX = dSizeTolX.Value;
                            }
                            if (dSizeTolY != null) {
                                data_.SizeTolY = dSizeTolY.Value;
                            }
                            if (dModuleSize != null) {
                                data_.ModuleSize = dModuleSize.Value;
                            }
                            if (strType != null) {
                                data_.Type = strType;
                            }
                            if (strOutputFormat != null) {
                                data_.OutputFormat = strOutputFormat;
                            }
                            if (strReserved != null) {
                                data_.Reserved = strReserved;
                            }
                            // CreateWithInitialData returns the server's view of the new object.
                            // LoadData then takes the OID, primitives, filter list and condition
                            // from that result, so the proxy reflects what the server stored
                            // rather than the raw arguments.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data_));
                            // A successful call shows the service is reachable, so the session
                            // flag is set back to true before the loop is left with break.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    // Handle exceptions if we cannot reach the service.
                    catch (CommunicationException err) {
                        // Communication and socket failures are handed to the helper together with
                        // loopCounter by ref, and the helper decides whether another pass follows.
                        // Any other exception is logged and rethrown with a bare throw, which
                        // keeps the original stack trace and skips Commit.
                        ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                    }
                    catch (SocketException err) {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                    }
                    // Handle exception if service call fails.
                    catch (System.Exception err) {
                        Logger.DoLog("FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved): Got exception!", Logger.LogLevel.Error, err);
                        throw;
                    }
                }
                // Runs after the loop ends by break or by loopCounter reaching the retry limit. It
                // is skipped if an exception propagated out of the loop.
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Same flow as the creating constructor above, but the session is given to the base class.
        /// SessionInstance, GetChannel, the retry limit and the TransactionScope therefore all use
        /// the session passed in.
        /// </summary>
        public FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved, ProxyArch.Objects.Session session)
            : base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode(dWidth,dLength,dSizeTolX,dSizeTolY,dModuleSize,strType,strOutputFormat,strReserved)");
            }

            using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                        }
                        else {
                            // The contract object is rebuilt on every pass of the loop, so an
                            // attempt after a communication error sends the same argument values
                            // again.
                            Contracts.Data.Business.Objects.FidShapeBarcode data_ = new Contracts.Data.Business.Objects.FidShapeBarcode();

                            if (dWidth != null) {
                                data_.Width = dWidth.Value;
                            }
                            if (dLength != null) {
                                data_.Length = dLength.Value;
                            }
                            if (dSizeTolX != null) {
                                data_.SizeTolX = dSizeTolX.Value;
                            }
                            if (dSizeTolY != null) {
                                data_.SizeTolY = dSizeTolY.Value;
                            }
                            if (dModuleSize != null) {
                                data_.ModuleSize = dModuleSize.Value;
                            }
                            if (strType != null) {
                                data_.Type = strType;
                            }
                            if (strOutputFormat != null) {
                                data_.OutputFormat = strOutputFormat;
                            }
                            if (strReserved != null) {
                                data_.Reserved = strReserved;
                            }
                            // LoadData runs inside the open scope, so the new proxy already has
                            // its OID and is registered in the session's object cache before
                            // Commit.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data_));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    // Handle exceptions if we cannot reach the service.
                    catch (CommunicationException err) {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                    }
                    catch (SocketException err) {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                    }
                    // Handle exception if service call fails.
                    catch (System.Exception err) {
                        Logger.DoLog("FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Runs after deserialization of the object graph. It binds this proxy to
        /// Session.InitializingSessionForDeserialization, puts resource objects back into the
        /// static non-server cache under their OID, and restores parent links. The session must be
        /// set first, because the cache registration reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // _session can be null here, so the cache step is guarded. Only resource objects are
            // added, which matches what LoadData does for them at the end of a load.
            if ((_session != null && IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            this.SetParentsAfterDeserialization();
        }

        /// <remarks>This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeBarcode() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode()");
            }

            // Unlike the creating constructors that take values, this one opens no
            // TransactionScope. It asks the service for an object with the server's own defaults
            // and returns straight out of the loop on success.
            for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                try {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                    }
                    else {
                        // Create takes no arguments, so every value loaded here comes from the
                        // server's defaults for a new object.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                // Handle exceptions if we cannot reach the service.
                catch (CommunicationException err) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                }
                catch (SocketException err) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                }
                // Handle exception if service call fails.
                catch (System.Exception err) {
                    Logger.DoLog("FidShapeBarcode(): Got exception!", Logger.LogLevel.Error, err);
                    throw;
                }
            }
        }
        
        public FidShapeBarcode(ProxyArch.Objects.Session session)
            : base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode()");
            }

            // Session-bound form of the empty creator. If the retry limit is reached without
            // success, the constructor finishes with LoadData never having run, so the field
            // initializers stay in place and the filter list remains null.
            for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                try {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                    }
                    else {
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                // Handle exceptions if we cannot reach the service.
                catch (CommunicationException err) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                }
                catch (SocketException err) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                }
                // Handle exception if service call fails.
                catch (System.Exception err) {
                    // Only exceptions other than communication and socket errors end up here. They
                    // are logged with this constructor's signature and rethrown unchanged.
                    Logger.DoLog("FidShapeBarcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data already fetched as part of a parent. The parent is set first
        /// with assertHasNoParentChanged true, which the other internal constructors pass as false.
        /// The server-object sub-object cache is updated only after LoadData has assigned the OID
        /// from the data.
        /// </summary>
        internal FidShapeBarcode(Contracts.Data.Business.Objects.FidShapeBarcode data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session) {
            this.SetParent(parent, assertHasNoParentChanged:true, addToParentSubObjectCache:true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Variant that also records which association of the parent holds this object. _aid is
        /// assigned after LoadData and before the cache registration. Assigning the field directly
        /// does not go through OnUpdatedAssociation, so nothing is reported to the service.
        /// </summary>
        internal FidShapeBarcode(Contracts.Data.Business.Objects.FidShapeBarcode data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session) {
            this.SetParent(parent, assertHasNoParentChanged:false, addToParentSubObjectCache:true);
            this.LoadData(data);
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Builds the proxy from a create notification without a service round trip. The base class
        /// receives the notification, any update packets carried with it are applied to the
        /// primitive fields, and the filter list is created empty with its handlers. IsLoaded is
        /// then set without LoadData ever running.
        /// </summary>
        internal FidShapeBarcode(ProxyArch.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate) {
            this.SetParent(parent, assertHasNoParentChanged:false, addToParentSubObjectCache:true);
            this.UpdateObjectType(ObjectType.FidShapeBarcode);
            // NotificationUpdate is optional. Without it, the primitives keep their field
            // initializers and the condition stays null.
            if (notificationCreate.NotificationUpdate != null) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list can be created after the update packets are applied because no case in
            // ProcessUpdateNotification touches _fieldBarcodeFilters.
            _fieldBarcodeFilters = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, ProxyTypes.AssociationId.FidShapeBarcode_m_spBarcodeFilters);
            // These five handlers turn local list edits into service calls. In this class they are
            // attached to every list created with an association id; the resource-object list in
            // LoadData gets none.
            _fieldBarcodeFilters.ListAdding += this.OnBarcodeFiltersAdding;
            _fieldBarcodeFilters.ListRemoving += this.OnBarcodeFiltersRemoving;
            _fieldBarcodeFilters.ListClearing += this.OnBarcodeFiltersClearing;
            _fieldBarcodeFilters.ListSwapping += this.OnBarcodeFiltersSwapping;
            _fieldBarcodeFilters.ListMoving += this.OnBarcodeFiltersMoving;
    
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);


        }

        /// <summary>
        /// Creates an empty, loaded proxy for a given association of a parent, with no service
        /// call. The fields keep their initializers and the filter list starts empty with its
        /// handlers attached.
        /// </summary>
        internal FidShapeBarcode(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session) {
            this.SetParent(parent, assertHasNoParentChanged:false, addToParentSubObjectCache:true);
            this.UpdateObjectType(ObjectType.FidShapeBarcode);
            _fieldBarcodeFilters = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, ProxyTypes.AssociationId.FidShapeBarcode_m_spBarcodeFilters);
            _fieldBarcodeFilters.ListAdding += this.OnBarcodeFiltersAdding;
            _fieldBarcodeFilters.ListRemoving += this.OnBarcodeFiltersRemoving;
            _fieldBarcodeFilters.ListClearing += this.OnBarcodeFiltersClearing;
            _fieldBarcodeFilters.ListSwapping += this.OnBarcodeFiltersSwapping;
            _fieldBarcodeFilters.ListMoving += this.OnBarcodeFiltersMoving;
    
            // The association is stored after the list is built and before the object is marked
            // loaded and cached under its parent.
            _aid = aid;
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);


        }



        #endregion Constructors
        #region Methods

        /// <summary>
        /// Entry point for base-class code that holds only ObjectBase data. The as-cast yields null
        /// for data of any other contract type and for null input, and both cases are ignored
        /// without a load or an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Contracts.Data.Business.Objects.FidShapeBarcode data_ = data as Contracts.Data.Business.Objects.FidShapeBarcode;
            if (data_ != null) {
                this.LoadData(data_);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.FidShapeBarcode data) {
            // Serializes LoadData calls on this proxy, so the fields, the list and the condition
            // are replaced together, without another load interleaving.
            lock (LockObject) {
                // Resource objects load only once. A later LoadData on a loaded resource object
                // returns before reading the data, so server data never overwrites it, while a
                // non-resource object is reloaded on every call.
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                Logger.DoLog("Loading FidShapeBarcode with OID: {0}",data.OID);
                // IsLoaded is false for the whole load and set true only at the end. If any step
                // throws, the object stays marked as not loaded.
                IsLoaded = false;
                // A negative OID that is a key in SessionInstance.MapOids is replaced by its
                // mapped value before anything else uses it. For example, data.OID -3 with
                // MapOids[-3] = 1204 gives the proxy OID 1204. An unmapped -3 is kept as is, and
                // non-negative OIDs are never looked up.
                if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // SetOid runs before base.LoadData and before the cache registration, so both
                // already see the final OID.
                this.SetOid(data.OID);
                base.LoadData(data);
                // The proxy is registered as a newly created non-server object under its OID on
                // every load, resource or not. Resource objects are also put into the static cache
                // near the end of the load.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                
                #region Load Primitive Properties
                
                // Primitive values are copied straight from the contract, with no range check and
                // no RollbackManager entry, so a load never produces an undo step.
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldModuleSize = data.ModuleSize;
                _fieldType = data.Type;
                _fieldOutputFormat = data.OutputFormat;
                _fieldReserved = data.Reserved;
                
                #endregion Load Primitive Properties
                #region Load Collections
                
                // First load: the list is created here. Resource objects get a list without an
                // association id and without change handlers, so edits to their filter list are
                // not forwarded by this class. Every other object gets the association id and all
                // five handlers.
                if (_fieldBarcodeFilters == null) {
                    if (IsResourceObject) {
                        _fieldBarcodeFilters = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this);
                    }
                    else {
                        _fieldBarcodeFilters = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, ProxyTypes.AssociationId.FidShapeBarcode_m_spBarcodeFilters);
                        _fieldBarcodeFilters.ListAdding += this.OnBarcodeFiltersAdding;
                        _fieldBarcodeFilters.ListRemoving += this.OnBarcodeFiltersRemoving;
                        _fieldBarcodeFilters.ListClearing += this.OnBarcodeFiltersClearing;
                        _fieldBarcodeFilters.ListSwapping += this.OnBarcodeFiltersSwapping;
                        _fieldBarcodeFilters.ListMoving += this.OnBarcodeFiltersMoving;
                    }
                    // On the first load, each incoming filter is resolved through
                    // GetOrCreateNonserver and appended with AddInternal in the order of the
                    // contract list. A null contract list leaves the new list empty.
                    if (data.BarcodeFilters != null) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter val in data.BarcodeFilters) {
                            FiducialBarcodeFilter objectInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(this.SessionInstance, val, this._fieldBarcodeFilters, ProxyTypes.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false);
                            _fieldBarcodeFilters.AddInternal(objectInstance);
                        }
                    }
                }
                else {
                    // Later loads keep the same list instance and reconcile it.
                    // GetNewIndexesAndObjects yields existing proxies keyed by their position in
                    // the incoming list; those are reloaded in place, and every other position is
                    // resolved the same way as on the first load.
                    if (data.BarcodeFilters != null) {
                        Dictionary<int, FiducialBarcodeFilter> newIdsAndExistingObjects1 = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(_fieldBarcodeFilters, data.BarcodeFilters);
                        // Example: with 3 incoming filters and matches at positions 0 and 2,
                        // updateList becomes the reloaded existing proxy, then the newly resolved
                        // proxy for position 1, then the reloaded existing proxy for position 2.
                        // SyncInternal receives the list in that order.
                        List<FiducialBarcodeFilter> updateList = new List<FiducialBarcodeFilter>(data.BarcodeFilters.Count);
                        // loop1 counts positions in data.BarcodeFilters, and these are the keys
                        // looked up in the dictionary.
                        int loop1 = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter val1 in data.BarcodeFilters) {
                            FiducialBarcodeFilter objectInstance; if (newIdsAndExistingObjects1.ContainsKey(loop1)) {
                                objectInstance = newIdsAndExistingObjects1[loop1];
                                objectInstance.LoadData(val1);
                            }
                            else {
                                objectInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(this.SessionInstance, val1, this._fieldBarcodeFilters, ProxyTypes.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false);
                            }
                            updateList.Add(objectInstance);
                            loop1++;
                        }
                        _fieldBarcodeFilters.SyncInternal(updateList);
                    }
                    else {
                        // A null list in later data clears the existing list. A null list on the
                        // first load just leaves the new list empty, so both cases end with no
                        // filters.
                        _fieldBarcodeFilters.ClearInternal();
                    }
                }
                
                #endregion Load Collections
                #region Load Aggregates
                
                // The current condition proxy is reused only when both its OID and its object type
                // match the incoming data. Otherwise a different condition, or the same OID with
                // another object type, is resolved through GetOrCreateNonserver with this object
                // as parent.
                if (data.Conditions != null) {
                    if (_fieldConditions != null && _fieldConditions.OID == data.Conditions.OID && (int)(_fieldConditions.ObjectType) == data.Conditions.ObjectType_Int) {
                        _fieldConditions.LoadData(data.Conditions);
                    }
                    else {
                        _fieldConditions = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition, FiducialBarcodeCondition>(this.SessionInstance, data.Conditions, this, ProxyTypes.AssociationId.FidShapeBarcode_m_spConditions);
                    }
                }
                else {
                    // When the data has no condition, only the local reference is cleared. The
                    // previous condition is not detached from its parent or caches here, unlike in
                    // the Conditions setter.
                    _fieldConditions = null;
                }
                
                #endregion Load Aggregates
                // Resource objects enter the static non-server cache only after all their content
                // is loaded.
                if (IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                
                // The object type is set on every load. OnLoadDataComplete is a hook that receives
                // the raw contract data before the object is marked loaded.
                this.UpdateObjectType(ObjectType.FidShapeBarcode);
                OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Reloads the object with latest values from server.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode.Reload()");
            }

            // Reload opens no TransactionScope. The loop retries only communication and socket
            // failures, and any other exception is logged and rethrown.
            for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                try {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                    }
                    else {
                        // The server is queried by OID together with the parent and server-object
                        // ids, and the result goes through the normal LoadData path. For an
                        // already loaded resource object, LoadData's early return therefore
                        // discards the fetched data.
                        Contracts.Data.Business.Objects.FidShapeBarcode data_ = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                        this.LoadData(data_);
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                // Handle exceptions if we cannot reach the service.
                catch (CommunicationException err) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                }
                catch (SocketException err) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                }
                // Handle exception if service call fails.
                catch (System.Exception err) {
                    Logger.DoLog("FidShapeBarcode.Reload(): Got exception!", Logger.LogLevel.Error, err);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Handler for ListAdding. It calls ValidateObjectSessionInstances on the item and then
        /// asks the service to add the item by its OID. Like the other list handlers, it returns -1
        /// in every case and has no retry loop, so a communication error leaves the scope without
        /// Commit and propagates to the list that raised the event.
        /// </summary>
        private int OnBarcodeFiltersAdding(object sender, ProxyArch.Collections.ListChangeArgs args) {
            int ret = -1;
            using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                this.ValidateObjectSessionInstances(args.Item);
                // The cast requires args.Item to be a FiducialBarcodeFilter. Any other type throws
                // InvalidCastException before the service is called.
                this.GetChannel().BarcodeFiltersAdd(this.OID, this.ParentId, this.ServerObjectId, ((Business.Objects.FiducialBarcodeFilter)args.Item).OID);
                trans.Commit();
            }
            return ret;
        }

        private int OnBarcodeFiltersRemoving(object sender, ProxyArch.Collections.ListChangeArgs args) {
            int ret = -1;
            using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                // Removal is sent to the service as a position, not an OID, taken from
                // BarcodeFilters.IndexOf when the event fires. The item must still be in the list
                // at that moment for the position to be meaningful.
                this.GetChannel().BarcodeFiltersRemove(this.OID, this.ParentId, this.ServerObjectId, this.BarcodeFilters.IndexOf((Business.Objects.FiducialBarcodeFilter)args.Item));
                trans.Commit();
            }
            return ret;
        }

        private int OnBarcodeFiltersClearing(object sender, ProxyArch.Collections.ListChangeArgs args) {
            int ret = -1;
            using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                // Clear sends only the owner's three ids, and the service drops every filter in
                // one call.
                this.GetChannel().BarcodeFiltersClear(this.OID, this.ParentId, this.ServerObjectId);
                trans.Commit();
            }
            return ret;
        }

        private int OnBarcodeFiltersSwapping(object sender, ProxyArch.Collections.ListChangeArgs args) {
            int ret = -1;
            using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                // Value1 and Value2 are passed to the service unchanged, exactly as the list
                // supplied them in the event arguments.
                this.GetChannel().BarcodeFiltersSwap(this.OID, this.ParentId, this.ServerObjectId, args.Value1, args.Value2);
                trans.Commit();
            }
            return ret;
        }

        private int OnBarcodeFiltersMoving(object sender, ProxyArch.Collections.ListChangeArgs args) {
            int ret = -1;
            using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                // Move uses the same two argument values as swap and a separate service operation.
                // The handler adds no interpretation of its own.
                this.GetChannel().BarcodeFiltersMove(this.OID, this.ParentId, this.ServerObjectId, args.Value1, args.Value2);
                trans.Commit();
            }
            return ret;
        }
    
        /// <summary>
        /// Gets or sets the Width property value.
        /// </summary>
        [RangeValue(0, 300)]
        [DefaultValue(5)]
        [Documentation("Width")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double Width {
            get { 
                return _fieldWidth; 
            }
            set {
                // Assigning the current value returns without a service call. double.Equals treats
                // NaN as equal to NaN and 0.0 as equal to -0.0, so those repeats are skipped as
                // well.
                if (this._fieldWidth.Equals(value)) {
                   return;
                }
                // The RangeValue bounds are not checked in this setter; the value goes to the
                // service as given. The scope encloses the retry loop, so Commit follows the loop
                // just as in the creating constructors.
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // The service is updated first. Only after that call succeeds is
                                // the old value given to RollbackManager and the field replaced,
                                // so a failed call leaves neither a changed field nor a rollback
                                // entry.
                                this.GetChannel().set_Width(this.OID, ParentId, ServerObjectId, value);
                                // The entry stores the value before the change together with the
                                // property id. IUndo.Undo later uses that id to pick this field
                                // and swap the stored value back in.
                                RollbackManager.Set(_fieldWidth, ProxyTypes.PropertyId.FidShapeBarcode_Width, this);
                                _fieldWidth = value;
                                // Setting the alive flag after a success lets later calls skip the
                                // alive check on their first pass.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // Handle exceptions if we cannot reach the service.
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        // Handle exception if service call fails.
                        catch (System.Exception err) {
                            // Errors other than communication or socket failures end the setter
                            // here. The field keeps its old value, because the assignment comes
                            // after the service call.
                            Logger.DoLog("FidShapeBarcode:double Width: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    // Reached after the loop ends by break or by the retry counter reaching its
                    // limit. In the second case the field was never changed, yet Commit still
                    // runs.
                    trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the Length property value.
        /// </summary>
        [RangeValue(0, 300)]
        [DefaultValue(5)]
        [Documentation("Length")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double Length {
            get { 
                return _fieldLength; 
            }
            set {
                // Same equality shortcut as Width. A repeat of the current Length causes no
                // service call and no rollback entry.
                if (this._fieldLength.Equals(value)) {
                   return;
                }
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // As with Width, the order is service call, then rollback entry
                                // with the old Length, then the field assignment, so the local
                                // value changes only after the server accepted it.
                                this.GetChannel().set_Length(this.OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldLength, ProxyTypes.PropertyId.FidShapeBarcode_Length, this);
                                _fieldLength = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // Handle exceptions if we cannot reach the service.
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        // Handle exception if service call fails.
                        catch (System.Exception err) {
                            Logger.DoLog("FidShapeBarcode:double Length: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the SizeTolX property value.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(5)]
        [Documentation("SizeTolX")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeTolX {
            get { 
                return _fieldSizeTolX; 
            }
            set {
                // Tolerances use the same double.Equals shortcut. For example, setting 5 on a
                // freshly constructed proxy whose SizeTolX is still 5 returns at once.
                if (this._fieldSizeTolX.Equals(value)) {
                   return;
                }
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // The service receives the value without range checking, even
                                // though RangeValue declares 0 to 100 for this property. Rollback
                                // and the field follow only after success.
                                this.GetChannel().set_SizeTolX(this.OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldSizeTolX, ProxyTypes.PropertyId.FidShapeBarcode_SizeTolX, this);
                                _fieldSizeTolX = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // Handle exceptions if we cannot reach the service.
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        // Handle exception if service call fails.
                        catch (System.Exception err) {
                            Logger.DoLog("FidShapeBarcode:double SizeTolX: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the SizeTolY property value.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(5)]
        [Documentation("SizeTolY")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeTolY {
            get { 
                return _fieldSizeTolY; 
            }
            set {
                // The equality shortcut here covers SizeTolY only. Changing SizeTolX and SizeTolY
                // together takes two separate setters and two service calls.
                if (this._fieldSizeTolY.Equals(value)) {
                   return;
                }
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // The old SizeTolY is captured for rollback after the service call
                                // but before the field is overwritten, so the rollback entry
                                // always holds the pre-change value.
                                this.GetChannel().set_SizeTolY(this.OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldSizeTolY, ProxyTypes.PropertyId.FidShapeBarcode_SizeTolY, this);
                                _fieldSizeTolY = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // Handle exceptions if we cannot reach the service.
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        // Handle exception if service call fails.
                        catch (System.Exception err) {
                            Logger.DoLog("FidShapeBarcode:double SizeTolY: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the ModuleSize property value.
        /// </summary>
        [RangeValue(0, 300)]
        [DefaultValue(0)]
        [Documentation("Size of a module (Bar/Dot size)")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double ModuleSize {
            get { 
                return _fieldModuleSize; 
            }
            set {
                // ModuleSize starts at 0 rather than 5, so on an unloaded proxy assigning 0 is the
                // value that gets skipped.
                if (this._fieldModuleSize.Equals(value)) {
                   return;
                }
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // Same server-first ordering. RollbackManager receives the
                                // ModuleSize held before this assignment.
                                this.GetChannel().set_ModuleSize(this.OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldModuleSize, ProxyTypes.PropertyId.FidShapeBarcode_ModuleSize, this);
                                _fieldModuleSize = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // Handle exceptions if we cannot reach the service.
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        // Handle exception if service call fails.
                        catch (System.Exception err) {
                            Logger.DoLog("FidShapeBarcode:double ModuleSize: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the Type property value.
        /// </summary>
        [RangeValue(1000)]
        [DefaultValue("")]
        [Documentation("Type of the barcode, used internally by SIPLACE Vision")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public string Type {
            get { 
                return _fieldType; 
            }
            set {
                // The static string.Equals compares by value with ordinal, case-sensitive rules
                // and accepts null on either side, so assigning null to a null Type is a no-op.
                if (string.Equals(this._fieldType, value)) {
                   return;
                }
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // The string is sent as given, including null or empty.
                                // RangeValue(1000) is not enforced by this setter.
                                this.GetChannel().set_Type(this.OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldType, ProxyTypes.PropertyId.FidShapeBarcode_Type, this);
                                _fieldType = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // Handle exceptions if we cannot reach the service.
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        // Handle exception if service call fails.
                        catch (System.Exception err) {
                            Logger.DoLog("FidShapeBarcode:string Type: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Gets the BarcodeFilters property value.
        /// </summary>
        [Documentation("Pointer to the interface of the FiducialBarcodeFilter collection")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("FiducialBarcodeFilter", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter> BarcodeFilters {
            // The same list instance is returned for the whole lifetime after the first load, so
            // callers can keep a reference and still see later syncs. Before any load it is null.
            get {
                return _fieldBarcodeFilters;
            }
        }
    
        /// <summary>
        /// Gets or sets the OutputFormat property value.
        /// </summary>
        [RangeValue(1000)]
        [DefaultValue("")]
        [Documentation("Format string")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public string OutputFormat {
            get { 
                return _fieldOutputFormat; 
            }
            set {
                // Comparison is ordinal and case-sensitive: changing "A" to "a" is a real change
                // and reaches the service.
                if (this._fieldOutputFormat.Equals(value)) {
                   return;
                }
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // Server first, then rollback of the previous format string, then
                                // the field. No validation of the format text happens here.
                                this.GetChannel().set_OutputFormat(this.OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOutputFormat, ProxyTypes.PropertyId.FidShapeBarcode_OutputFormat, this);
                                _fieldOutputFormat = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // Handle exceptions if we cannot reach the service.
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        // Handle exception if service call fails.
                        catch (System.Exception err) {
                            Logger.DoLog("FidShapeBarcode:string OutputFormat: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the Reserved property value.
        /// </summary>
        [RangeValue(1000)]
        [DefaultValue("")]
        [Documentation("Reserved for future use")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public string Reserved {
            get { 
                return _fieldReserved; 
            }
            set {
                // Same ordinal equality shortcut as OutputFormat, applied to the Reserved string.
                if (this._fieldReserved.Equals(value)) {
                   return;
                }
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // Reserved follows the same server-first ordering, so a rejected
                                // value leaves the old string and no rollback entry.
                                this.GetChannel().set_Reserved(this.OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldReserved, ProxyTypes.PropertyId.FidShapeBarcode_Reserved, this);
                                _fieldReserved = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // Handle exceptions if we cannot reach the service.
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        // Handle exception if service call fails.
                        catch (System.Exception err) {
                            Logger.DoLog("FidShapeBarcode:string Reserved: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the Conditions property value.
        /// </summary>
        [Documentation("Optional conditions which must fit the barcode.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Aggregate)]
        public FiducialBarcodeCondition Conditions {
            get {
                return _fieldConditions;
            }
            set {
                // The early return depends on the current condition's Equals. When the field is
                // null it never fires, so assigning null over null still makes a service call.
                if (_fieldConditions != null && _fieldConditions.Equals(value)) {
                    return;
                }
                // ValidateObjectSessionInstances runs before the TransactionScope opens, so
                // anything it throws leaves no scope behind.
                this.ValidateObjectSessionInstances(value);
                using (TransactionScope trans = new TransactionScope(this.SessionInstance)) {
                    for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                            }
                            else {
                                // The outgoing condition is detached from its caches and parent
                                // when the new value is a different reference. Reassigning the
                                // same instance keeps it attached.
                                if (_fieldConditions != null && _fieldConditions != value) {
                                    _fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if (value != null) {
                                    // The service receives only the new condition's OID. Locally,
                                    // the instance is then adopted: its parent is set to this
                                    // object and it is registered in the server object's
                                    // sub-object cache.
                                    this.GetChannel().set_Conditions(this.OID, ParentId, ServerObjectId, value.OID);
                                    // The rollback entry holds the previous condition reference.
                                    // Undo restores that reference and reparents it.
                                    RollbackManager.Set(_fieldConditions, ProxyTypes.PropertyId.FidShapeBarcode_Conditions, this);
                                    _fieldConditions = value;
                                    _fieldConditions.SetParent(this, assertHasNoParentChanged:false, addToParentSubObjectCache:true);
                                    _fieldConditions.AddToServerObjectSubObjectCache(this);
             
                                }
                                else {
                                    // Clearing sends default(int?), which is null, as the
                                    // condition OID. The rollback entry again keeps the old
                                    // reference.
                                    this.GetChannel().set_Conditions(this.OID, ParentId, ServerObjectId, default(int?));
                                    RollbackManager.Set(_fieldConditions, ProxyTypes.PropertyId.FidShapeBarcode_Conditions, this);
                                    _fieldConditions = null;
                                }
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (SocketException err) {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                        }
                        catch (System.Exception err) {
                            // This catch has no retry. Whatever detaching happened earlier in this
                            // pass has already been applied to the outgoing condition.
                            Logger.DoLog("FidShapeBarcode:ProxyBiz.FiducialBarcodeCondition Conditions: Got exception!",Logger.LogLevel.Error, err);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// This method is called after the _aid property value has changed and reports the new association to the server.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode.OnUpdatedAssociation()");
            }
            for (int loopCounter = 0; loopCounter < this.SessionInstance.MaxNumberOfRetryAttempts;) {
                try {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref loopCounter);
                    }
                    else {
                        // Reports the current association id, cast to int, to the service. Like
                        // Reload, this opens no transaction, and each retry repeats the same call.
                        this.GetChannel().AssociationChanged_Int(this.ServerObjectId, ParentId, ServerObjectId, ((int)_aid));
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                // Handle exceptions if we cannot reach the service.
                catch (CommunicationException err) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                }
                catch (SocketException err) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCounter, err, this.SessionInstance);
                }
                // Handle exception if service call fails.
                catch (System.Exception err) {
                    Logger.DoLog("FidShapeBarcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, err);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns proxyObject for communication to service.
        /// </summary>
        private IFidShapeBarcode GetChannel() {
            // The channel is looked up on every call by contract name and the proxy's session, and
            // this class caches nothing. Each call therefore uses whatever channel SessionManager
            // currently holds for that session.
            return ProxyArch.Objects.SessionManager.GetChannel<IFidShapeBarcode>("IFidShapeBarcode", SessionInstance);
        }

        /// <summary>
        /// Implements IProxy::GetProxy
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            // IProxy callers receive the same typed channel, returned as object.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            // Dispatches on the association id carried by the notification. Filter creations are
            // handled by the list itself, and any association this class does not know goes to the
            // custom hook.
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int) {
            case ProxyTypes.AssociationId.FidShapeBarcode_m_spBarcodeFilters:
                _fieldBarcodeFilters.ProcessCreateNotification(notificationCreate);
                break;
            case ProxyTypes.AssociationId.FidShapeBarcode_m_spConditions:
                // A condition is built only when there is none or the current one has OID 0. A
                // condition that already has a real OID is kept, so a repeated create notification
                // changes nothing.
                if (_fieldConditions == null || _fieldConditions.OID == 0) {
                    _fieldConditions = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialBarcodeCondition>(SessionInstance, notificationCreate, this);
                }
                break;
            default:
                this.OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            // The filter list is dereferenced without a null check, so this method expects a proxy
            // whose list was built by LoadData or an association constructor. The list reports
            // true when the deleted OID belonged to it.
            if (_fieldBarcodeFilters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            else if (_fieldConditions != null && _fieldConditions.OID == nDeleteSubObjectOid) {
                // A matching condition is removed from the named server parent when there is one,
                // and then dropped locally. The method returns true so the caller stops searching.
                if (ServerParentNamed != null) {
                    ServerParentNamed.RemoveSubObject(_fieldConditions);
                }
                _fieldConditions = null;
    
                return true;
            }
            else {
                // An OID matched by neither the list nor the condition is passed to the custom
                // hook, and its answer becomes the result.
                return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            // Packets are applied in arrival order. Each field is passed by ref to
            // SetVersionAndUpdate together with the packet's version, so the actual write happens
            // in that helper.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int nVersion = packet.Version;
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int) {
                // NewValue is cast straight to the field's type. A boxed value of another type,
                // for example an int for Width, throws InvalidCastException on unboxing, and the
                // remaining packets are then not applied.
                case ProxyTypes.PropertyId.FidShapeBarcode_Width:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_Width, nVersion, ref _fieldWidth, (double)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FidShapeBarcode_Length:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_Length, nVersion, ref _fieldLength, (double)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FidShapeBarcode_SizeTolX:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_SizeTolX, nVersion, ref _fieldSizeTolX, (double)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FidShapeBarcode_SizeTolY:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_SizeTolY, nVersion, ref _fieldSizeTolY, (double)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FidShapeBarcode_ModuleSize:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_ModuleSize, nVersion, ref _fieldModuleSize, (double)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FidShapeBarcode_Type:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_Type, nVersion, ref _fieldType, (string)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FidShapeBarcode_OutputFormat:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_OutputFormat, nVersion, ref _fieldOutputFormat, (string)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.FidShapeBarcode_Reserved:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_Reserved, nVersion, ref _fieldReserved, (string)packet.NewValue);
                    break;
                // The condition reference is swapped by the same helper, without the detaching,
                // reparenting or cache registration that the setter and Undo perform.
                case ProxyTypes.PropertyId.FidShapeBarcode_Conditions:
                    (this).SetVersionAndUpdate(ProxyTypes.PropertyId.FidShapeBarcode_Conditions, nVersion, ref _fieldConditions, (FiducialBarcodeCondition)packet.NewValue);
                    break;
                default:
                    // Property ids this class does not know go to the custom hook one packet at a
                    // time.
                    this.OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }




        /// <param name="nOid">The OID of the object we are looking for.
        /// </param>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid) {
            // Public wrapper that delegates to InternalFindObject and logs the outcome in finally.
            // Because finally also runs on a rethrow, a failing search is logged both as an error
            // and as not found.
            ProxyArch.Interfaces.IObject ret = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode[{1}]:FindObject({0})", nOid, this.OID);
            }
            try {
                ret = InternalFindObject(nOid);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.FindObject(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
            finally {
                if (ret != null) {
                    Logger.DoLog("FidShapeBarcode[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("FidShapeBarcode[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            
            return ret;
        }
        
        /// <summary>
        /// Traverses the object hierarchy searching for the object with the matching OID.  If not found, the holding of an object is 
        /// deep searched for the object with the matching OId.
        /// </summary>
        /// <param name="nOid">The OID of the object we are looking for.
        /// </param>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid) {
            // Same wrapper shape as FindObject, delegating to InternalFindObjectDeep, with the
            // same logging in finally.
            ProxyArch.Interfaces.IObject ret = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try {
                ret = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
            finally {
                if (ret != null) {
                    Logger.DoLog("FidShapeBarcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("FidShapeBarcode[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            
            return ret;
        }
        
        /// <summary>
        /// Adds any child server objects of this object.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase,int> dictServerObjects) {
            // A null dictionary is rejected before any logging. The final log reports
            // dictServerObjects.Count, which also includes entries the caller put in before the
            // call.
            if (dictServerObjects == null) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
            finally {
                Logger.DoLog("FidShapeBarcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }
        
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
            // Null is rejected up front. Any exception from the traversal is logged and rethrown,
            // and no result logging follows.
            if (childObjects == null) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
        }

        
        /// <summary>
        /// Traverses the object hierarchy searching for the server object with the matching OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object we are looking for.
        /// </param>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // Wrapper around InternalFindServerObject that logs the found type or a not-found
            // line, as FindObject does.
            ProxyArch.Interfaces.IObject ret = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try {
                ret = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.FindServerObject(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
            finally {
                if (ret != null) {
                    Logger.DoLog("FidShapeBarcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("FidShapeBarcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            
            return ret;
        }
        
        /// <summary>
        /// Returns true of the object is referenced in the child hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object to check.
        /// </param>
        public override bool IsReferencedInHierarchy(int nOid) {
            // ret starts false, so an exception inside the traversal is logged as returning false
            // before being rethrown.
            bool ret = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeBarcode[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try {
                ret = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
            finally {
                Logger.DoLog("FidShapeBarcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, this.OID);
            }
            
            return ret;
        }

        /// <summary>
        /// Applies only the first property of the operation. The stored value is written into the
        /// matching field and the field's current value goes into value, swapping the two. The
        /// field is written directly, with no service call and no new rollback entry.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation) {
            // The operation must hold at least one property, because index 0 is read without a
            // count check.
            UndoProperty undoItem = operation[0];
            ProxyTypes.PropertyId id = undoItem.Id;
            object value = undoItem.Value;
            switch (id) {
                    
                case ProxyTypes.PropertyId.FidShapeBarcode_Width:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldWidth + "] Orig Value = [" + value + "].", "Undo");
                    // Example: with Width currently 7 and a stored value of 5, the field becomes 5
                    // and value holds 7 after the swap. The cast to double requires the stored
                    // value to be a boxed double.
                    object widthTmpValue = _fieldWidth;
                    _fieldWidth = (double)value;
                    value = widthTmpValue;
                    break;
                
                case ProxyTypes.PropertyId.FidShapeBarcode_Length:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldLength + "] Orig Value = [" + value + "].", "Undo");
                    object lengthTmpValue = _fieldLength;
                    _fieldLength = (double)value;
                    value = lengthTmpValue;
                    break;
                
                case ProxyTypes.PropertyId.FidShapeBarcode_SizeTolX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + value + "].", "Undo");
                    object sizeTolXTmpValue = _fieldSizeTolX;
                    _fieldSizeTolX = (double)value;
                    value = sizeTolXTmpValue;
                    break;
                
                case ProxyTypes.PropertyId.FidShapeBarcode_SizeTolY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + value + "].", "Undo");
                    object sizeTolYTmpValue = _fieldSizeTolY;
                    _fieldSizeTolY = (double)value;
                    value = sizeTolYTmpValue;
                    break;
                
                case ProxyTypes.PropertyId.FidShapeBarcode_ModuleSize:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldModuleSize + "] Orig Value = [" + value + "].", "Undo");
                    object moduleSizeTmpValue = _fieldModuleSize;
                    _fieldModuleSize = (double)value;
                    value = moduleSizeTmpValue;
                    break;
                
                case ProxyTypes.PropertyId.FidShapeBarcode_Type:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
                    object typeTmpValue = _fieldType;
                    _fieldType = (string)value;
                    value = typeTmpValue;
                    break;
                
                case ProxyTypes.PropertyId.FidShapeBarcode_OutputFormat:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldOutputFormat + "] Orig Value = [" + value + "].", "Undo");
                    object outputFormatTmpValue = _fieldOutputFormat;
                    _fieldOutputFormat = (string)value;
                    value = outputFormatTmpValue;
                    break;
                
                case ProxyTypes.PropertyId.FidShapeBarcode_Reserved:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldReserved + "] Orig Value = [" + value + "].", "Undo");
                    object reservedTmpValue = _fieldReserved;
                    _fieldReserved = (string)value;
                    value = reservedTmpValue;
                    break;
                
                case ProxyTypes.PropertyId.FidShapeBarcode_Conditions:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldConditions + "] Orig Value = [" + value + "].", "Undo");
                    // As in the setter, the current condition is detached only when the restored
                    // one is a different reference. It then leaves this object's caches and loses
                    // its parent.
                    if (_fieldConditions != null && _fieldConditions != (FiducialBarcodeCondition)value) {
                        _fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    FiducialBarcodeCondition conditionsTmpValue = _fieldConditions;
                    _fieldConditions = (FiducialBarcodeCondition)value;
                    // A restored non-null condition is reparented to this object and registered in
                    // the server object's sub-object cache. A restored null just clears the field.
                    if (_fieldConditions != null) {
                        _fieldConditions.SetParent(this, assertHasNoParentChanged:false, addToParentSubObjectCache:true);
                        _fieldConditions.AddToServerObjectSubObjectCache(this);
                    }
                    value = conditionsTmpValue;
                    break;
                
                default:
                    // Property ids this class does not know are passed to the custom undo hook,
                    // whose return value replaces value.
                    value = this.OnCustomUndo(id,value);
                    break;
            }
        }

        #region Find Object Methods
        


        /// <summary>
        /// Search order is this object, then inside the filter list, then the list's own OID, then
        /// the condition's content and its OID, then the custom hook. The first hit wins, so an OID
        /// found in both the list and the condition returns the list's match.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                if ((OID == nOid)) {
                    return this;
                }
                ProxyArch.Interfaces.IObject ret = null;
                // The list is searched before its own OID is compared, so a nested match with the
                // same OID takes precedence over the list object.
                if (_fieldBarcodeFilters != null) {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindObject(nOid);
                    if (ret != null) {
                        return ret;
                    }
                    // Compare component's OID instead of performing a "ReferenceEquals" to this parameter
                    if ((_fieldBarcodeFilters.OID == nOid)) {
                        return _fieldBarcodeFilters;
                    }
                }
                
                // The condition is visited after the list has found nothing, and only when one is
                // set.
                if (_fieldConditions != null) {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindObject(nOid);
                    if (ret != null) {
                        return ret;
                    }
                    // Compare component's OID instead of performing a "ReferenceEquals" to this parameter
                    if ((_fieldConditions.OID == nOid)) {
                        return _fieldConditions;
                    }
                }
                
                // The hook's result, which may be null, is the final answer when nothing above
                // matched.
                ret = this.OnInternalFindObject(nOid);
                return ret;
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but each child is asked through its deep variant, so
        /// its own contents are searched as well.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                ProxyArch.Interfaces.IObject ret = null;
                if ((OID == nOid)) {
                    return this;
                }
                
                if (_fieldBarcodeFilters != null) {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindObjectDeep(nOid);
                    if (ret != null) {
                        return ret;
                    }
                    // Compare component's OID instead of performing a "ReferenceEquals" to this parameter
                    if ((_fieldBarcodeFilters.OID == nOid)) {
                        return _fieldBarcodeFilters;
                    }
                }
                if (_fieldConditions != null) {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindObjectDeep(nOid);
                    if (ret != null) {
                        return ret;
                    }
                    // Compare component's OID instead of performing a "ReferenceEquals" to this parameter
                    if ((_fieldConditions.OID == nOid)) {
                        return _fieldConditions;
                    }
                }
                
                ret = this.OnInternalFindObjectDeep(nOid);
                return ret;
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
        }

        /// <summary>
        /// This object is never compared here, only the filter list, the condition and the custom
        /// hook, so a call on this proxy can never return the proxy itself.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                ProxyArch.Interfaces.IObject ret = null;
                if (_fieldBarcodeFilters != null) {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindServerObject(nServerObjectId);
                    if (ret != null) {
                        return ret;
                    }
                }
                if (_fieldConditions != null) {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindServerObject(nServerObjectId);
                    if (ret != null) {
                        return ret;
                    }
                }
                ret = this.OnInternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
        }
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase,int> dictServerObjects) {
            try {
                // The level is raised once before visiting children, so the list and the condition
                // both receive the same incremented value; for example, a call with 2 passes 3 to
                // each.
                nHierarchyLevel++;
                // Children that are resource objects are skipped and their server objects are not
                // collected. The custom hook still runs at the end.
                if (_fieldBarcodeFilters != null && !_fieldBarcodeFilters.IsResourceObject) {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
                }
                if (_fieldConditions != null && !_fieldConditions.IsResourceObject) {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
                }
                
                
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects) {
            try {
                // This object is added before its children, so the resulting list always names it
                // ahead of its nested sub-objects.
                childObjects.Add(this);
                // Children that are resource objects or named objects are left out, along with
                // everything below them.
                if (_fieldBarcodeFilters != null && !_fieldBarcodeFilters.IsResourceObject && !_fieldBarcodeFilters.IsNamedObject) {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldConditions != null && !_fieldConditions.IsResourceObject && !_fieldConditions.IsNamedObject) {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalGetChildSubObjects(childObjects);
                }
                
                

                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
        }
        
        /// <summary>
        /// Returns true at the first match, in the same order as InternalFindObject. The result is
        /// false only if the custom hook also returns false.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if ((OID == nOid)) {
                    return true;
                }
                
                if (_fieldBarcodeFilters != null) {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    // Compare component's OID instead of performing a "ReferenceEquals" to this parameter
                    if ((_fieldBarcodeFilters.OID == nOid)) {
                        return true;
                    }
                }
                if (_fieldConditions != null) {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    // Compare component's OID instead of performing a "ReferenceEquals" to this parameter
                    if ((_fieldConditions.OID == nOid)) {
                        return true;
                    }
                }
                
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception err) {
                Logger.DoLog("FidShapeBarcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
        }
        #endregion Find Object methods

        #endregion Methods
    }
}
