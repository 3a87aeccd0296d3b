/*
 * Client-side proxy for an adjustable nozzle magazine held by a remote service, keeping local
 * copies of only the Fixed flag, the receptacle-to-nozzle-location dictionary and the OID of the
 * referenced magazine type. Each constructor, property setter and operation calls the service
 * through GetChannel inside the same retry loop, and most also use a transaction scope and a lock
 * on LockObject. LoadData copies a server data contract into those fields and reconciles the
 * nozzle dictionary, while update notifications and IUndo change the same fields without calling
 * the server. Dictionary edits reach the server through the three change handlers wired to
 * _fieldNozzles, and the Find and Get methods walk this object, its dictionary and, in some cases,
 * its type reference.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ReceptacleNC_PO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC;
using NozzleLocation_PO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    //--------------------------------------------------------------------------
    [Serializable()]
    public sealed class AdjustableNozzleMagazine : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Keys are receptacle proxies and values are nozzle-location proxies. The field is built
        /// once, either in LoadData or in the two constructors that take no data, and later loads
        /// only reconcile its contents. Change handlers are attached only when it is built with the
        /// association ID, so edits on a resource object's dictionary are not sent to the server.
        /// </summary>
        private DictionaryProxy<ReceptacleNC, NozzleLocation> _fieldNozzles;
        /// <summary>
        /// Local copy of the server's Fixed value. It changes in LoadData, in the Fixed setter
        /// after a successful server call, in update notifications for
        /// AdjustableNozzleMagazine_Fixed, and in Undo.
        /// </summary>
        private Boolean _fieldFixed;
        /// <summary>
        /// Resolved type proxy, filled on demand from _fieldTypeId. Null means either that no type
        /// is referenced or that the reference has not been resolved yet, which is why LoadData
        /// resets it to null whenever the coupler gets a new OID.
        /// </summary>
        private NozzleMagazineType _fieldType;
        /// <summary>
        /// Holds the referenced type's OID. The field is readonly, so the same instance is reused
        /// across loads, and its OID is rewritten by LoadData, the Type setter and Undo, with 0
        /// used when the reference is cleared.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();

        /// <summary>
        /// Obsolete creation path: no session goes to the base class, so SessionInstance is
        /// whatever the base parameterless constructor supplies. The server creates the object from
        /// the optional type and Fixed values and returns its data, which LoadData copies into this
        /// proxy.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdjustableNozzleMagazine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdjustableNozzleMagazine(NozzleMagazineType objType, bool? bFixed)
        {
            // The logging context scope is disposed when the block ends, including when an
            // exception leaves it.
            using (new Log4NetRuntimeContextScope("AdjustableNozzleMagazine"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine(objType==null?0:objType.OID,bFixed)");

                // The creation runs in a transaction scope whose Commit is reached only after the
                // retry loop ends without an exception. A rethrow leaves through the using block,
                // which disposes the scope uncommitted.
                using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                {
                    // Counts retry passes. The loop ends on a successful call through break, on a
                    // rethrown exception, or once nRetryCount, which is passed by ref to the
                    // helpers, is no longer below MaxNumberOfRetryAttempts.
                    Int32 nRetryCount = 0;
                    // The whole retry loop holds LockObject, so concurrent calls on this proxy
                    // wait for each other and do not interleave a server call with a data load.
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session is marked not alive and is not initializing,
                                // this pass only runs the health check and makes no server call.
                                // The counter goes by ref, so the helper decides how many passes
                                // are left. While IsInitializing is true, the call is tried even
                                // if IsServiceAlive is false.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    // The contract carries only the values the caller supplied.
                                    // Fields that are not set keep the contract type's own
                                    // defaults.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine();
                                    // A null type leaves Type_Long untouched, so the server
                                    // receives no type reference.
                                    if (objType != null)
                                        initialData.Type_Long = objType.OID_Long;
                                    // The cast is done only after the null check, because casting
                                    // a null bool? to bool throws InvalidOperationException.
                                    if (bFixed != null)
                                        initialData.Fixed = (System.Boolean)bFixed;

                                    // The server creates the object and returns its data contract.
                                    // LoadData then sets the OID, Fixed, the nozzle dictionary and
                                    // the type coupler from it, and registers this proxy in the
                                    // session cache.
                                    this.LoadData(GetChannel().CreateWithInitialData(initialData));
                                    // Success marks the service alive again, so later calls on any
                                    // proxy of this session skip the health-check branch.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                // Communication faults from the service stack and raw socket
                                // errors are handled in the same way. The handler is given the
                                // counter and the loop tries again while passes remain.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Exception exc)
                            {
                                // Any other exception ends the attempt at once: it is logged and
                                // rethrown without a retry, which leaves the lock and the
                                // transaction scope uncommitted.
                                Logger.DoLog("AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType,bool? bFixed): Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // Reached either after a successful create or after the retries have run out
                    // without one. In the second case no data was loaded, yet the scope is still
                    // committed.
                    objTxScope.Commit();
                }
            }
        }
        /// <summary>
        /// Same creation flow as the obsolete overload, but base(session) binds this proxy to the
        /// given session, so GetChannel, the retry counters and the object cache all use that
        /// session.
        /// </summary>
        public AdjustableNozzleMagazine(NozzleMagazineType objType, bool? bFixed, ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("AdjustableNozzleMagazine"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine(objType==null?0:objType.OID,bFixed)");

                using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine();
                                    if (objType != null)
                                        initialData.Type_Long = objType.OID_Long;
                                    if (bFixed != null)
                                        initialData.Fixed = (System.Boolean)bFixed;

                                    this.LoadData(GetChannel().CreateWithInitialData(initialData));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Exception exc)
                            {
                                Logger.DoLog("AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType,bool? bFixed, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    objTxScope.Commit();
                }
            }
        }
        /// <summary>
        /// Business-rule hooks run after a server operation or property set has committed. Each one
        /// only calls BusinessRuleReload and otherwise leaves the outcome alone.
        /// </summary>
        private void OnPutNozzleTypeBusinessRuleCheck(ReceptacleNC receptacleNC, NozzleType nozzleType)
        {
            BusinessRuleReload();
        }
        /// <summary>
        /// Passes the server's answer through unchanged, so CanSwap returns exactly what the server
        /// reported.
        /// </summary>
        private Boolean OnCanSwapBusinessRuleCheck(Boolean proxyReturn, AdjustableNozzleMagazine magazine)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        /// <summary>
        /// Passes the server's answer through unchanged after the reload hook has run.
        /// </summary>
        private Boolean OnSwapMagazinesBusinessRuleCheck(Boolean proxyReturn, AdjustableNozzleMagazine magazine)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        private void OnBusinessRuleCheckSetMagazineType()
        {
            BusinessRuleReload();
        }
        private void OnBusinessRuleCheckSetAssignedNozzleToMagazine()
        {
            BusinessRuleReload();
        }
        private void OnBusinessRuleCheckSetType()
        {
            BusinessRuleReload();
        }
        /// <summary>
        /// Asks the server to swap this magazine with another one and returns the server's boolean.
        /// The call is made inside a transaction with retries, and the business-rule hook runs
        /// afterwards, outside the lock.
        /// </summary>
        public Boolean SwapMagazines(AdjustableNozzleMagazine magazine)
        {
            using (new Log4NetRuntimeContextScope("SwapMagazines"))
            {
                try
                {
                    // The other magazine travels as its OID. A null magazine is sent as a null OID
                    // rather than being rejected here.
                    Nullable<long> magazine_Long = magazine != null ? new Nullable<long>(magazine.OID_Long) : null;

                    // Both results start as false. If every retry pass ends in the health-check
                    // branch or in a communication error, false is what the caller gets.
                    bool proxyReturn = false;
                    bool serverReturn = false;
                    using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                    {
                        Int32 nRetryCount = 0;
                        // Unlike the constructors, this loop catches only communication and socket
                        // errors. Any other exception passes straight to the outer catch below.
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
        
                                        // Every service call identifies the object by the triple
                                        // OID_Long, ParentId_Long and ServerObjectId, followed by
                                        // the operation's own arguments.
                                        serverReturn = GetChannel().SwapMagazines_Long(OID_Long, ParentId_Long, ServerObjectId, magazine_Long);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                            }
                            // Copied after the loop, so a run in which no call succeeded yields
                            // false and not a stale value.
                            proxyReturn = serverReturn;
                        }
        
                        // Committed whatever the swap result was. A false answer from the server
                        // is a normal result and does not cause a rollback.
                        objTxScope.Commit();
                    }

                    // Call the business rules check
                    proxyReturn = this.OnSwapMagazinesBusinessRuleCheck(proxyReturn, magazine);

                    // The value returned is the server's answer as passed through
                    // OnSwapMagazinesBusinessRuleCheck, which leaves it unchanged.
                    return proxyReturn;
                }
                catch (Exception ex)
                {
                    // Catches failures from the retry loop, from Commit and from the business-rule
                    // hook. It logs them and rethrows them unchanged.
                    Logger.DoLog("AdjustableNozzleMagazine.SwapMagazines(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #region IDeserializationCallback Members

        /// <summary>
        /// After binary deserialization, the object is attached to the deserialization session,
        /// registered as a static non-server object if it is a resource, and its children have
        /// their parent links restored. The order matters, because registration reads _session,
        /// which only exists once the session has been set.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // This must come first: the cache registration below depends on _session, and
            // SetSessionInstance is what sets it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Add an association to this object (if it is a resource object...)
            if ((_session != null) && (IsResourceObject == true))
            {
                // Only resource objects go into the static cache, keyed by their OID.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // ...and make sure all the child objects have the proper parent object associated...
            SetParentsAfterDeserialization();
        }

        #endregion
        // Deprecated constructor. Will only work when there is only one session/adapter. Replaced by standard constructor that uses the Session as parameter.
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdjustableNozzleMagazine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        //--------------------------------------------------------------------------
        /// <summary>
        /// Constructor for ProxyBiz.AdjustableNozzleMagazine.
        /// </summary>
        public AdjustableNozzleMagazine()
        {
            // Obsolete parameterless constructor. The server creates an empty object and the
            // returned data is loaded into this proxy. There is no transaction scope here, so the
            // create is not tied to a commit.
            using (new Log4NetRuntimeContextScope("AdjustableNozzleMagazine()"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine()");

                Int32 nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // Create takes no initial values, so Fixed and the type reference
                                // come back as the server's own defaults.
                                LoadData(GetChannel().Create());
        
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("AdjustableNozzleMagazine(): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parameterless creation bound to an explicit session. Apart from the base call and the
        /// log text, it follows the same path as the obsolete overload above it.
        /// </summary>
        public AdjustableNozzleMagazine(ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("AdjustableNozzleMagazine(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine()");

                Int32 nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // Creation and loading happen in the same pass. If Create succeeds
                                // but LoadData throws, the generic catch rethrows without a retry.
                                LoadData(GetChannel().Create());
        
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("AdjustableNozzleMagazine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data already fetched from the server, for use as a child of parent.
        /// The parent is linked first, then the data and its nested children are loaded, and
        /// finally the proxy is registered in the parent's sub-object cache.
        /// </summary>
        internal AdjustableNozzleMagazine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, ProxyArch.Session session) : base(session)
        {
            // Set the parent object
            SetParent(parent, true, true);

            // Load the data (and its aggregated children)
            this.LoadData(data);

            // Registration happens last, after LoadData has set the final OID under which the
            // parent will find this object.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but it also records the association ID. OnUpdatedAssociation
        /// later sends that ID to the server, so _aid must be set before that method runs.
        /// </summary>
        internal AdjustableNozzleMagazine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // Set the parent object
            SetParent(parent, false, true);

            // Load the data (and its aggregated children)
            this.LoadData(data);

            // Stored after LoadData, so the association ID is in place before the object is added
            // to the parent's cache.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        //Constructor for sub objects created from notifications
        internal AdjustableNozzleMagazine(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            // Set the parent object
            SetParent(parent, false, true);
            
            // The object type is set explicitly, because this path never reaches the
            // UpdateObjectType call at the end of LoadData.
            UpdateObjectType(Types.ObjectType.AdjustableNozzleMagazine);
            
            if (notificationCreate.NotificationUpdate != null)
            {
                // Runs before _fieldNozzles exists. The two properties handled in this class touch
                // only _fieldFixed and _fieldType. Any other property goes to the custom hook.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // A one-element list holding true, passed to the dictionary constructor as is. The
            // same list shape is used wherever the nozzle dictionary is built.
            List<Boolean> updateSortOrder = new List<Boolean>();
            updateSortOrder.Add(true);
            // Built with the association ID and the three change handlers, so later edits to this
            // dictionary are sent to the server.
            _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, updateSortOrder);
            _fieldNozzles.DictionaryAdding += new DictionaryChangeEvent(OnNozzlesAdding);
            _fieldNozzles.DictionaryRemoving += new DictionaryChangeEvent(OnNozzlesRemoving);
            _fieldNozzles.DictionaryClearing += new DictionaryChangeEvent(OnNozzlesClearing);

            // Marks the proxy loaded even though no data contract was read. For a resource object,
            // this also makes later LoadData calls return early.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty sub-object that is tied to its parent through an association ID. It has
        /// no server data and no notification, and is marked loaded at once.
        /// </summary>
        internal AdjustableNozzleMagazine(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // Set the parent object
            SetParent(parent, false, true);
            
            UpdateObjectType(Types.ObjectType.AdjustableNozzleMagazine);
            
            List<Boolean> updateSortOrder = new List<Boolean>();
            updateSortOrder.Add(true);
            _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, updateSortOrder);
            _fieldNozzles.DictionaryAdding += new DictionaryChangeEvent(OnNozzlesAdding);
            _fieldNozzles.DictionaryRemoving += new DictionaryChangeEvent(OnNozzlesRemoving);
            _fieldNozzles.DictionaryClearing += new DictionaryChangeEvent(OnNozzlesClearing);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Typed entry point used by the base class. A contract of any other type is ignored
        /// without error, so nothing is loaded.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine realData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine;
            if (realData != null)
                LoadData(realData);
        }
        /// <summary>
        /// Copies a server data contract into this proxy under LockObject. It resolves temporary
        /// OIDs, loads base data, registers the proxy in the cache, copies Fixed, builds or
        /// reconciles the nozzle dictionary, resets the type reference, and flags the proxy loaded
        /// only at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so repeated loads
                // of a shared resource keep the first data.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return;
                }

                // Log the OID:
                Logger.DoLog("Loading AdjustableNozzleMagazine with OID: {0}", data.OID_Long);

                // Cleared for the length of the load, so a failure part way through leaves
                // IsLoaded false.
                IsLoaded = false;

                // Negative OIDs are temporary and are replaced through the session's map when a
                // mapping exists. For example, data with OID -5 and a map entry -5 to 1234 is
                // stored and cached as 1234. An unmapped negative OID is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // The OID is set before base.LoadData and before the cache registration, so both
                // see the mapped value.
                SetOid(data.OID_Long);
                // Try to load the base object too...
                base.LoadData(data);

                // Registered under the final OID as a newly created non-server object, so lookups
                // within the session can return this same instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // properties
                _fieldFixed = data.Fixed;


                //-----------------------------------------------------------------
                // Create all child objects of the proxy object (i.e. hierarchy)
                //  (is anyway recursive)

                if (_fieldNozzles == null)
                {
                    List<Boolean> updateSortOrder = new List<Boolean>();
                    updateSortOrder.Add(true);
                    // A resource object's dictionary has no association ID and no change handlers,
                    // so filling it or editing it never calls the server.
                    if (IsResourceObject == true)
                    {
                        _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, false, updateSortOrder);
                    }
                    else
                    {
                        _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, updateSortOrder);
                        _fieldNozzles.DictionaryAdding += new DictionaryChangeEvent(OnNozzlesAdding);
                        _fieldNozzles.DictionaryRemoving += new DictionaryChangeEvent(OnNozzlesRemoving);
                        _fieldNozzles.DictionaryClearing += new DictionaryChangeEvent(OnNozzlesClearing);
                    }

                    // A null Nozzles collection on the first load leaves the new dictionary empty.
                    if (data.Nozzles != null)
                    {
                        foreach (KeyValuePair<ReceptacleNC_PO, NozzleLocation_PO> pair in data.Nozzles)
                        {
                            ReceptacleNC_PO keyData = pair.Key;
                            // Keys are looked up or created as shared static non-server objects,
                            // so equal receptacles across magazines map to one proxy. Values are
                            // created per association, with this dictionary as their owner.
                            ReceptacleNC keyProxyObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, keyData, _fieldNozzles);
                            NozzleLocation_PO valueData = pair.Value;
                            NozzleLocation valueProxyObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation, NozzleLocation>(SessionInstance, valueData, _fieldNozzles, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false);
                            // A pair whose key proxy resolves to null is skipped. Its value proxy
                            // has still been looked up or created.
                            if (keyProxyObject != null)
                            {
                                // AddInternal changes the local dictionary only. The -1 argument
                                // is passed on as is, and the change handlers are not involved.
                                _fieldNozzles.AddInternal(keyProxyObject, valueProxyObject, -1);
                            }
                        }
                    }
                }
                else
                {
                    if (data.Nozzles != null)
                    {
                        // The keys to drop are computed before the merge, from the current
                        // dictionary and the incoming pairs, and are removed only after every
                        // incoming pair has been applied.
                        System.Collections.Generic.List<ReceptacleNC> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldNozzles, data.Nozzles);
                        foreach (KeyValuePair<ReceptacleNC_PO, NozzleLocation_PO> pair in data.Nozzles)
                        {
                            ReceptacleNC_PO keyData = pair.Key;
                            ReceptacleNC keyProxyObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, keyData, _fieldNozzles);
                            NozzleLocation_PO valueData = pair.Value;
                            NozzleLocation valueProxyObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation, NozzleLocation>(SessionInstance, valueData, _fieldNozzles, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false);
                            if (keyProxyObject != null)
                            {
                                // Merge rule per incoming pair. Suppose the dictionary holds A to
                                // x: an incoming A to x leaves it alone, an incoming A to z
                                // removes A and re-adds it with z, and an incoming C to w adds C
                                // because C is missing.
                                Boolean exists = _fieldNozzles.ContainsKey(keyProxyObject);
                                if (exists == true && valueProxyObject != _fieldNozzles[keyProxyObject])
                                {
                                    _fieldNozzles.RemoveInternal(keyProxyObject);
                                    _fieldNozzles.AddInternal(keyProxyObject, valueProxyObject, -1);
    
                                }
                                else if (exists == false)
                                {
                                    _fieldNozzles.AddInternal(keyProxyObject, valueProxyObject, -1);
                                }
                            }
                        }
                        // Removal comes after the merge, so keys that were just re-added or
                        // updated in the loop are not disturbed by the earlier snapshot.
                        foreach (ReceptacleNC objectToRemove in itemsToBeRemoved)
                        {
                            _fieldNozzles.RemoveInternal(objectToRemove);
                        }
                    }
                    else
                    {
                        // A null Nozzles collection on a reload means the server has no entries,
                        // so the local dictionary is emptied. No server call is made.
                        _fieldNozzles.ClearInternal();
                    }
                }
                // Referenced objects
                _fieldTypeId.SetOID(data.Type_Long, this.SessionInstance);
                // The cached proxy is dropped so the Type getter resolves the newly set coupler
                // OID the next time it is read.
                _fieldType = null;

                // Resource objects are also added to the static cache, the same registration that
                // OnDeserialization performs.
                if (IsResourceObject == true)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                //-----------------------------------------------------------------
                // Set the object type
                this.UpdateObjectType(Types.ObjectType.AdjustableNozzleMagazine);

                // The hook receives the full contract after every field of this class has been
                // set, but before IsLoaded becomes true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current data from the server and reloads this proxy with the same retry
        /// pattern. For a resource object that is already loaded, the LoadData step returns early
        /// and the fetched data is discarded.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine.Reload()");

                Int32 nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // Reload identifies the object by the same OID, parent and
                                // server-object triple as every other call.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("AdjustableNozzleMagazine.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Change handler for additions to _fieldNozzles. Both objects must belong to this proxy's
        /// session, and the server is told the OIDs of the key and value. There is no retry loop
        /// here, so a communication error propagates to the dictionary that raised the event.
        /// </summary>
        private Int64 OnNozzlesAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnNozzlesAdding"))
            {
                Int64 assocID = -1;
                using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                {
                    // Make sure the objects have been allocated on the same session:
                    ValidateObjectSessionInstances(args.Key);
                    // Both validations run before the server call, so an object from another
                    // session fails without touching the server.
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
    
                        // The key and value are cast to their concrete proxy types to read their
                        // OIDs, which are sent as nullable longs.
                        this.GetChannel().NozzlesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>((args.Key as ReceptacleNC).OID_Long), new Nullable<long>((args.Value as NozzleLocation).OID_Long));
                    }
                    objTxScope.Commit();
                }
                // Always returns -1. Nothing from the server call is used as the return value.
                return assocID;
            }
        }

        /// <summary>
        /// Sends a removal for the receptacle key's OID only. The value is not needed to identify
        /// the entry on the server.
        /// </summary>
        private Int64 OnNozzlesRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnNozzlesRemoving"))
            {
                Int64 ret = -1;
                using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
    
                        // Like the add call, this runs under LockObject but without a retry loop
                        // or health check.
                        this.GetChannel().NozzlesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>((args.Key as ReceptacleNC).OID_Long));
                    }
                    objTxScope.Commit();
                }
                return ret;
            }
        }

        /// <summary>
        /// Asks the server to clear every nozzle entry of this magazine in one call, inside a
        /// committed transaction scope.
        /// </summary>
        private Int64 OnNozzlesClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnNozzlesClearing"))
            {
                Int64 ret = -1;
                using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
    
                        this.GetChannel().NozzlesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    objTxScope.Commit();
                }
                return ret;
            }
        }

        //--------------------------------------------------------------------------
        #region Public Properties

        //--------------------------------------------------------------------------
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [CollectionType("ReceptacleNC", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.NozzleCollection_Token1)]
        [CollectionType("NozzleLocation", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NozzleCollection_Token2)]
        [Documentation("Link to existing nozzles in a nozzle changer.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<ReceptacleNC, NozzleLocation> Nozzles
        {
            // Returns the live dictionary, not a copy. Edits made through it trigger the
            // server-bound handlers, except on resource objects, whose dictionary has no handlers.
            get { return _fieldNozzles; }
        }
        //--------------------------------------------------------------------------
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("If True, the current feeder/nozzle magazine will not be re-positioned during subsequent optimizations. Default: False.")]
        public Boolean Fixed
        {
            get {return _fieldFixed;}
            // Writes the value to the server first and updates the local field only after that
            // succeeds, recording the old value for rollback in between.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Fixed"))
                {
                    // Setting the current value is a no-op: no server call, no transaction and no
                    // rollback entry.
                    if (!(_fieldFixed.Equals(value)))
                    {
                        // Perform change server-side first...
                        using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                        {
                            Int32 nRetryCount = 0;
                            lock (LockObject)
                            {
                                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        }
                                        else
                                        {
                                            // Order matters: the server call comes first, so a
                                            // failure leaves both the local field and the rollback
                                            // record untouched. The old value is recorded before
                                            // being overwritten, which lets Undo restore it
                                            // through AdjustableNozzleMagazine_Fixed.
                                            GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                            this.RollbackManager.Set(_fieldFixed, PropertyId.AdjustableNozzleMagazine_Fixed, this);
                                            _fieldFixed = value;
                                            this.SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.DoLog("AdjustableNozzleMagazine:bool Fixed: Got exception!", Logger.LogLevel.Error, exc);
                                        throw;
                                    }
                                }
                            }
                            objTxScope.Commit();
                        }
                    }
                }
            }
        }

        //--------------------------------------------------------------------------
        [Model(false)]
        [DefaultValue(1)]
        [Documentation("Get the Magazine Tray number (starting from 1) in the NozzleChanger")]
        public Int32 MagazineTray
        {
            // Nothing is cached; every read is a server round trip. The result is 0 when there is
            // no session or when no pass reaches the server.
            get
            {
                using (new Log4NetRuntimeContextScope("get_int MagazineTray"))
                {
                    Int32 ret = 0;
                    Int32 nRetryCount = 0;
                    // Without a session, the getter returns 0 without attempting any call.
                    if (this.SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        ret = GetChannel().get_MagazineTray_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("AdjustableNozzleMagazine:int MagazineTray: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    return ret;
                }
            }
        }

        //--------------------------------------------------------------------------
        [Model(false)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Lookup("NozzleSortList")]
        [DefaultValue("")]
        [Documentation("Get the Magazine Type")]
        public String MagazineType
        {
            // Read from the server on every access. Returns null when there is no session or when
            // no call succeeds within the retry budget.
            get
            {
                using (new Log4NetRuntimeContextScope("get_string MagazineType"))
                {
                    String ret = null;
                    Int32 nRetryCount = 0;
                    if (this.SessionInstance != null)
                    {            
                        lock (LockObject)
                        {     
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        ret = GetChannel().get_MagazineType_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("AdjustableNozzleMagazine:string MagazineType: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    return ret;
                }
            }   
            // No equality check and no local field: the value goes to the server on every set,
            // even when it is unchanged, and nothing is recorded for rollback.
            set
            {
                using (new Log4NetRuntimeContextScope("set_string MagazineType"))
                {
                    using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                    {
                        Int32 nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        this.GetChannel().set_MagazineType_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("AdjustableNozzleMagazine:string MagazineType: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTxScope.Commit();
                    }
                    // The business-rule hook runs after the commit and outside the lock, and also
                    // runs when the retries ran out without a successful call.
                    OnBusinessRuleCheckSetMagazineType();
                }
            }
        }

        //--------------------------------------------------------------------------
        [Model(false)]
        public ArrayList NozzleSortList
        {
            // A fresh ArrayList from the server on every read, or null when there is no session or
            // no successful call. Changing the returned list does not change the server.
            get
            {
                using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList NozzleSortList"))
                {
                    System.Collections.ArrayList ret = null;
                    Int32 nRetryCount = 0;
                    if (this.SessionInstance != null)
                    {            
                        lock (LockObject)
                        {     
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        ret = GetChannel().get_NozzleSortList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("AdjustableNozzleMagazine:System.Collections.ArrayList NozzleSortList: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    return ret;
                }
            }   
        }

        //--------------------------------------------------------------------------
        [Model(false)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Documentation("Specify the NozzleType for all the Receptacles. Intended to be used when the NozzlePerReceptacle property is false.")]
        public NozzleType AssignedNozzleToMagazine
        {
            // Fetched from the server on every read and mapped to the session's shared NozzleType
            // proxy. A null from the server gives null.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.NozzleType AssignedNozzleToMagazine"))
                {

                    NozzleType ret = null;
                    Int32 nRetryCount = 0;
                    lock (LockObject)
                    {            
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType val_PO = GetChannel().get_AssignedNozzleToMagazineNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    if (val_PO != null)
                                    {
                                        // GetOrCreateServer returns the session's proxy for that
                                        // server object, creating one if needed, so repeated reads
                                        // can yield the same instance.
                                        ret = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>(SessionInstance, val_PO);
                                    }
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleType AssignedNozzleToMagazine: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    return ret;
                }
            }   
            set 
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.NozzleType AssignedNozzleToMagazine"))
                {
                    // The current value comes from the getter, which means an extra server round
                    // trip before every set.
                    NozzleType current = AssignedNozzleToMagazine;
                    // Both null, or equal by Equals, means there is nothing to do. For example,
                    // current null and value null returns at once, while current X and value null
                    // goes on to the clear call.
                    if ((current != null && current.Equals(value)) || (current == null && value == null))
                        return;

                    // Make sure the objects have been allocated on the same session:
                    ValidateObjectSessionInstances(value);
                    
                    using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                    {
                        Int32 nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        // Setting and clearing use two different service
                                        // operations. The clear call sends an empty nullable
                                        // instead of an OID.
                                        if(value != null){
                                            GetChannel().set_AssignedNozzleToMagazineRef_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>(value.OID_Long));
                                        }else{
                                            GetChannel().set_AssignedNozzleToMagazine_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>());
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleType AssignedNozzleToMagazine: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTxScope.Commit();
                    }
                    // Runs only after the transaction scope has committed, including when the
                    // retries ran out without a successful call.
                    OnBusinessRuleCheckSetAssignedNozzleToMagazine();
                }
            }
        }

        //--------------------------------------------------------------------------
        [Model(false)]
        public Boolean FixedEmpty
        {
            // Server-computed flag, read on every access. False when there is no session or no
            // successful call.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool FixedEmpty"))
                {
                    Boolean ret = false;
                    Int32 nRetryCount = 0;
                    if (this.SessionInstance != null)
                    {            
                        lock (LockObject)
                        {     
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        ret = GetChannel().get_FixedEmpty_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("AdjustableNozzleMagazine:bool FixedEmpty: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    return ret;
                }
            }   
        }

        //--------------------------------------------------------------------------
        [Model(false)]
        public Boolean Invalid
        {
            // Server-computed flag with the same retry pattern and the same false default as
            // FixedEmpty.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool Invalid"))
                {
                    Boolean ret = false;
                    Int32 nRetryCount = 0;
                    if (this.SessionInstance != null)
                    {            
                        lock (LockObject)
                        {     
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        ret = GetChannel().get_Invalid_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("AdjustableNozzleMagazine:bool Invalid: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    return ret;
                }
            }   
        }

        /// <summary>
        /// The reference is kept as an OID in _fieldTypeId and resolved to a proxy only when it is
        /// first read. Setting it writes to the server, records the old proxy for rollback, and
        /// then updates both the coupler and the cache.
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        [DefaultValue((string)null)]
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., INozzleType for Nozzle) as it exists at the time the link is established (e.g., static copy).")]
        public NozzleMagazineType Type
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.NozzleMagazineType Type"))
                {
                    try
                    {
                        // Resolves lazily: the coupler must hold an OID and the proxy must not be
                        // resolved yet. Once resolved, the proxy is reused until LoadData, the
                        // setter, a notification or Undo changes it.
                        if ((_fieldType == null) && (_fieldTypeId.IsLoaded == true))
                        {
                            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
                        }
                        return _fieldType;
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleMagazineType Type: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.NozzleMagazineType Type"))
                {
                    // Skips the set when value equals the resolved proxy, or when no reference is
                    // stored and value is null. If the coupler holds an OID that has not been
                    // resolved yet, the set goes ahead even for the same type.
                    if ((_fieldType != null && _fieldType.Equals(value)) || (_fieldTypeId.IsLoaded == false && value == null))
                        return;

                    // Make sure the objects have been allocated on the same session:
                    ValidateObjectSessionInstances(value);
                    
                    using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                    {
                        Int32 nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        if(value != null){
                                            // The server is updated before the coupler, the
                                            // rollback record and the cache. A failed call
                                            // therefore leaves all three as they were.
                                            GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>(value.OID_Long));
                                            _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                            this.RollbackManager.Set(_fieldType, PropertyId.AdjustableNozzleMagazine_TypeRef, this);
                                            _fieldType = value;
                                        }else{
                                            GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>());
                                            // OID 0 stands for no type reference, the same value
                                            // Undo writes when it restores a null type.
                                            _fieldTypeId.SetOID(0, SessionInstance);
                                            this.RollbackManager.Set(_fieldType, PropertyId.AdjustableNozzleMagazine_TypeRef, this);
                                            _fieldType = null;
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleMagazineType Type: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        objTxScope.Commit();
                    }
                    // The business-rule hook runs after the commit, once for every set that gets
                    // past the early return.
                    OnBusinessRuleCheckSetType();
                }
            }
        }

        #endregion
        #region Operations

        //--------------------------------------------------------------------------
        /// <summary>
        /// Assign nozzle for a particular Receptacle for cases when the 'NozzlePerReceptacle' property is true.
        /// </summary>
        /// <param name="receptacleNC"></param>
        /// <param name="nozzleType"></param>
        public void PutNozzleType(ReceptacleNC receptacleNC, NozzleType nozzleType)
        {
            // Assigns a nozzle type to one receptacle on the server, passing both as nullable
            // OIDs. Local state is not updated; only the business-rule hook runs afterwards.
            using (new Log4NetRuntimeContextScope("PutNozzleType_Long"))
            {
                try
                {
                    // Null arguments become null OIDs, so the server decides how a missing
                    // receptacle or nozzle type is handled.
                    var receptacleNC_Long = receptacleNC != null ? new System.Nullable<Int64>(receptacleNC.OID_Long) : null;
                    var nozzleType_Long = nozzleType != null ? new System.Nullable<Int64>(nozzleType.OID_Long) : null;

                    using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                    {
                        Int32 nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
    
                                        // The nozzle dictionary is not touched here, so local
                                        // entries reflect this change only after a later reload or
                                        // notification.
                                        GetChannel().PutNozzleType_Long(OID_Long, ParentId_Long, ServerObjectId, receptacleNC_Long, nozzleType_Long);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                            }
                        }
                        objTxScope.Commit();
                    }
                    // Call the business rules check
                    OnPutNozzleTypeBusinessRuleCheck(receptacleNC, nozzleType);
                }
                catch (Exception ex)
                {
                    // Logs and rethrows any exception from the loop, from Commit or from the hook,
                    // with its stack trace preserved.
                    Logger.DoLog("AdjustableNozzleMagazine.PutNozzleType(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        //--------------------------------------------------------------------------
        public Boolean CanSwap(AdjustableNozzleMagazine magazine)
        {
            // Asks the server whether this magazine can be swapped with another one. The query
            // runs in a committed transaction with the same retry loop as SwapMagazines, and the
            // result passes unchanged through the business-rule hook.
            using (new Log4NetRuntimeContextScope("CanSwap_Long"))
            {
                try
                {
                    Nullable<long> magazine_Long = magazine != null ? new Nullable<long>(magazine.OID_Long) : null;

                    bool proxyReturn = false;
                    bool serverReturn = false;
                    using (TransactionScope objTxScope = new TransactionScope(this.SessionInstance))
                    {
                        Int32 nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
        
                                        // Null magazines are sent as a null OID and judged by the
                                        // server.
                                        serverReturn = GetChannel().CanSwap_Long(OID_Long, ParentId_Long, ServerObjectId, magazine_Long);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                            }
                            // Stays false when no pass reaches the server, so a lost connection
                            // reads as cannot swap and is not reported as an error.
                            proxyReturn = serverReturn;
                        }
        
                        objTxScope.Commit();
                    }

                    // Call the business rules check
                    proxyReturn = this.OnCanSwapBusinessRuleCheck(proxyReturn, magazine);

                    // The hook leaves the value as it is, so this is the server's answer, or false
                    // after the retries ran out.
                    return proxyReturn;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AdjustableNozzleMagazine.CanSwap(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Access to Internals
        //--------------------------------------------------------------------------
        /// <summary>
        /// Perfom the actual update operation if the proxy object is an association.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that the association identified by _aid has changed. _aid is set by
            // the association constructors, and the cast to Int32 matches the service signature.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine.OnUpdatedAssociation()");

                Int32 nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // The association ID goes last, as an Int32. The first three
                                // arguments follow the parameter order used for the object's
                                // identity elsewhere.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("AdjustableNozzleMagazine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        //--------------------------------------------------------------------------
        private IAdjustableNozzleMagazine GetChannel()
        {
            // Channels are requested per session, under the service interface name, so proxies in
            // different sessions talk to their own endpoints.
            return SessionManager.GetChannel<IAdjustableNozzleMagazine>("IAdjustableNozzleMagazine", this.SessionInstance);
        }

        //--------------------------------------------------------------------------
        object IProxy.GetProxy()
        {
            // Exposes the raw service channel through IProxy, letting callers make service calls
            // without going through this proxy's retry logic.
            return GetChannel();
            
        }

        //--------------------------------------------------------------------------
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications with association ID 2 are passed to the nozzle dictionary.
            // Every other association ID goes to the custom hook.
            if(notificationCreate.AID_Int == 2)
            {
                _fieldNozzles.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            
            // The nozzle dictionary gets the first chance to handle the deletion. The custom hook
            // is asked only when the dictionary reports that it did not find the sub-object.
            if (_fieldNozzles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet names one property and carries a version. Fixed and the type reference
            // are updated here through the versioned setters, and any other property goes to the
            // custom hook. No server call is made.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                Int32 notificationVersion = notificationUpdatePacket.Version;
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.AdjustableNozzleMagazine_Fixed:
                    {
                        // SetVersionAndUpdate receives the property's version and the new value,
                        // and writes _fieldFixed through the ref argument.
                        SetVersionAndUpdate(PropertyId.AdjustableNozzleMagazine_Fixed, notificationVersion, ref _fieldFixed, (Boolean)notificationUpdatePacket.NewValue); 
                        break;
                    }
                    case PropertyId.AdjustableNozzleMagazine_TypeRef:
                    {
                        // The new value arrives as an Int64 OID. Both the cached proxy and the
                        // coupler are passed so the helper can update the reference.
                        SetVersionAndUpdateReference<NozzleMagazineType>(PropertyId.AdjustableNozzleMagazine_TypeRef, notificationVersion, ref _fieldType, _fieldTypeId, (Int64)notificationUpdatePacket.NewValue); 
                        break;
                    }
                    default:
                    {
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                    }
                }
            }
        }

        //--------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Int32 to Int64 widening never loses a value, so this overload gives the same result
            // as the Int64 one.
            return FindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs found or not found in
        /// every case, so a failed search logs not found before the exception is rethrown.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject ret = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine[" + this.OID_Long + "]:FindObject(" + nOid + ")");
            try
            {
                ret = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Logger.DoLog("AdjustableNozzleMagazine[" + this.OID_Long + "].FindObject(" + nOid + ") found object type: " + ret.GetType().Name);
                }
                else
                {
                    Logger.DoLog("AdjustableNozzleMagazine[" + this.OID_Long + "].FindObject(" + nOid + ") did not find Object");
                }
            }
            return ret;
        }
        
        //--------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Wraps InternalFindObjectDeep with logging. Unlike FindObject, this search can also
        /// resolve and descend into the referenced magazine type.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject ret = null;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine[" + this.OID_Long + "]:FindObjectDeep(" + nOid + ")");
                try
                {
                    ret = InternalFindObjectDeep(nOid);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("AdjustableNozzleMagazine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    if (ret != null)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine[" + this.OID_Long + "].FindObjectDeep(" + nOid + ") found object type: " + ret.GetType().Name);
                    }
                    else
                    {
                        Logger.DoLog("AdjustableNozzleMagazine[" + this.OID_Long + "].FindObjectDeep(" + nOid + ") did not find Object");
                    }
                }
                return ret;
            }
        }
        
        //--------------------------------------------------------------------------
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked first, because the finally block below reads dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine[" + this.OID_Long + "]:GetChildServerObjects(" + bOnlyIncludeLoaded + "," + nHierarchyLevel + ")");
                try
                {
                    // Collects into the caller's dictionary, so entries already present in it are
                    // kept and counted in the log line.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("AdjustableNozzleMagazine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    // Logs the total size of the dictionary, not how many entries this call added.
                    Logger.DoLog("AdjustableNozzleMagazine[" + this.OID_Long + "]:GetChildServerObjects(" + bOnlyIncludeLoaded + "," + nHierarchyLevel + ") returning " + dictServerObjects.Count + " objects.");
                }
            }
        }

        //--------------------------------------------------------------------------
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before anything is added to it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        //--------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Searches by server object ID instead of OID. The nozzle dictionary is searched first,
        /// then the referenced type through its coupler.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject ret = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine[" + this.OID_Long + "]:FindServerObject(" + nServerObjectId + ")");
            try
            {
                ret = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Logger.DoLog("AdjustableNozzleMagazine[" + this.OID_Long + "].FindServerObject(" + nServerObjectId + ") found object type: " + ret.GetType().Name);
                }
                else
                {
                    Logger.DoLog("AdjustableNozzleMagazine[" + this.OID_Long + "].FindServerObject(" + nServerObjectId + ") did not find Object");
                }
            }
            return ret;
        }

        //--------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy and always logs the boolean result, false after an
        /// exception.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean ret = false;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting AdjustableNozzleMagazine[" + this.OID_Long + "]:IsReferencedInHierarchy(" + nOid + ")");
                try
                {
                    ret = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("AdjustableNozzleMagazine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    Logger.DoLog("AdjustableNozzleMagazine[" + this.OID_Long + "].IsReferencedInHierarchy(" + nOid + ") returning: " + ret);
                }
                return ret;
            }
        }
    
        /// <summary>
        /// Reverses one recorded property change by swapping the field with the value saved by
        /// RollbackManager.Set. Only the first property of the operation is read, and the server is
        /// not called.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Operations recorded by this class carry one property each: the Fixed setter and the
            // Type setter each record a single value.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            
            System.Object oldValue = undoProperty.Value;
            switch (propertyId)
            {
                 case PropertyId.AdjustableNozzleMagazine_Fixed:
                 {
                      Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFixed + "] " + "Orig Value = [" + oldValue + "].", "Undo");
                      Boolean temp = _fieldFixed;
                      // The current value is kept in temp before the restore.
                      _fieldFixed = (Boolean)oldValue;
                      oldValue = temp;                   
						break;
                 }
                 case PropertyId.AdjustableNozzleMagazine_TypeRef:
                 {
                      Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] " + "Orig Value = [" + oldValue + "].", "Undo");
                      NozzleMagazineType temp = _fieldType;
                      // The coupler is set to follow the restored proxy. For example, restoring a
                      // null type writes OID 0, which matches what the Type setter writes when
                      // clearing.
                      _fieldType = (NozzleMagazineType)oldValue;
                      if( _fieldType != null)
                      {
                          _fieldTypeId.SetOID(_fieldType.OID_Long, this.SessionInstance);
                      }
                      else
                      {
                          _fieldTypeId.SetOID(0, this.SessionInstance);
                      }
                      oldValue = temp;                   
						break;
                 }
                 default:
             	   // Properties not handled in this class are passed to the custom undo hook
             	   // together with the recorded value.
             	   oldValue = OnCustomUndo(propertyId, oldValue);
                   break;
            }
        }
    
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Search order: this object, the dictionary itself, the dictionary's contents, then the
        /// custom hook. The type reference is not searched here; InternalFindObjectDeep covers it.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {

                if (OID_Long == nOid)
                {
                    // This is mine..
                    return this;
                }
                
                IObject childObject = null;
                
                // it must be a child object..
                if(_fieldNozzles != null){
                    // The dictionary has its own OID, so it can be found as an object in its own
                    // right, apart from its entries.
                    if (_fieldNozzles.OID_Long == nOid)
                    {
                        return _fieldNozzles as IObject;
                    }
                    childObject = (_fieldNozzles as InternalIObject).InternalFindObject(nOid);
                    if (childObject != null)
                    {
                        return childObject;
                    }
                }
                
                
                // Reached when neither this object nor the dictionary contains the OID. A null
                // result from the hook means not found.
                childObject = OnInternalFindObject(nOid);
                return childObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        //--------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Same search order as InternalFindObject, plus the referenced type. The type is resolved
        /// from the coupler if needed, then matched by OID and searched recursively.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject ret = null;

                if (OID_Long == nOid)
                {
                    // This is mine..
                    return this;
                }
                if (_fieldNozzles != null)
                {
                    if (_fieldNozzles.OID_Long == nOid)
                    {
                        return _fieldNozzles;
                    }
                    ret = (_fieldNozzles as InternalIObject).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                // This search can change state: it fills _fieldType as a side effect, exactly as
                // the Type getter does.
                if ((_fieldType == null) && (_fieldTypeId.IsLoaded == true))
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        // This is my referenced..
                        return _fieldType;
                    }
                    // Recursion into the type proxy lets the search reach objects that hang under
                    // the referenced type as well.
                    ret = (_fieldType as InternalIObject).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                ret = OnInternalFindObjectDeep(nOid);
                return ret;
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        //--------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Nozzle entries are searched first. The type is matched on the coupler's OID, so the
        /// comparison happens before any proxy is resolved, and the proxy is resolved only on a
        /// match.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject ret = null;
                if (_fieldNozzles != null)
                {
                    ret = (_fieldNozzles as InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                // The comparison uses the coupler's OID, not _fieldType, so this works even before
                // the Type getter has ever been read.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject(" + nServerObjectId + ") found " + _fieldType.ObjectType + ".");
                    return _fieldType;
                }

                ret = OnInternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects under this magazine into the caller's dictionary, one hierarchy
        /// level below the level passed in. Resource dictionaries are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The increment is local to this call. For example, a caller at level 2 makes the
                // dictionary and the custom hook collect at level 3.
                nHierarchyLevel += 1;
                // A resource-object dictionary is not walked, so shared entries are not collected
                // through this magazine.
                if (_fieldNozzles != null && _fieldNozzles.IsResourceObject == false)
                {
                    (_fieldNozzles as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then the dictionary's sub-objects when the dictionary is neither
        /// a resource object nor a named object, then whatever the custom hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The magazine itself always appears in the list, ahead of its children.
                childObjects.Add(this);
                
                if (_fieldNozzles != null && _fieldNozzles.IsResourceObject == false && _fieldNozzles.IsNamedObject == false)
                {
                    (_fieldNozzles as InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// True if the OID is this object, the dictionary or anything under it, or the type
        /// reference or anything under it, and otherwise whatever the custom hook returns.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    // This is me!
                    return true;
                }
                if (_fieldNozzles != null)
                {
                    if (_fieldNozzles.OID_Long == nOid )
                    {
                        return true;
                    }
                    if ((_fieldNozzles as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }
                // Only a type that has already been resolved is checked. Unlike
                // InternalFindObjectDeep, this method does not resolve the coupler, so an unread
                // type reference is not searched.
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid )
                    {
                        return true;
                    }
                    if ((_fieldType as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }
                // This is the last check; its result decides the answer when no field matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion
    }
}
