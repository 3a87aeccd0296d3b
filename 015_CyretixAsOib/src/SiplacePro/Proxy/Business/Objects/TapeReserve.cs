/*
 * Client-side proxy for a tape reserve held by a remote service. It mirrors four primitive
 * settings, a feeder offset sub object, a keyed dictionary of verification attributes, a reserve
 * type and a component reference that is resolved lazily, and it forwards reads and writes over a
 * typed service channel. Most state arrives through LoadData, which the constructors, Reload and
 * the channel's create calls feed, and create, delete and update notifications from the service
 * patch it later. Most remote members share one pattern: under the object's lock they loop up to
 * the session's retry limit, probe liveness while the service is marked down, and wrap writes in a
 * session TransactionScope that is committed after the loop. Setters record the old value with
 * RollbackManager so IUndo.Undo can restore it, and the Find and GetChild methods walk the sub
 * object graph to look things up by OID.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.EndPoints;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Serializable proxy kept in step with a server-side tape reserve; after deserialization it
    /// reattaches to a session through IDeserializationCallback. Its fields hold the last state
    /// loaded from the service or from notifications. The primitive getters, FeederOffset,
    /// VerificationAttributes and ReserveType read these cached fields with no round trip, while
    /// ComponentObject, HasUserDefinedPickupPosition, CanOverrideAutomaticTapeFeederPickUpPosition
    /// and SupportedPickUpPositionValues query the service on every read.
    /// </summary>
    [Serializable()]
    public sealed class TapeReserve : NonServerObjectBase, ITapeReserve, IReserve, IObject, IDeserializationCallback, IProxy, IUndo
    {
        #region "Class Data"

        /// <summary>
        /// Feeder offset sub object. LoadData reloads the existing instance when the incoming OID
        /// and object type match, replaces it otherwise, and sets it to null when the data carries
        /// none.
        /// </summary>
        private FeederOffset _fieldFeederOffset;
        /// <summary>
        /// Verification attributes keyed by type. For objects that are not resource objects, its
        /// Adding, Removing and Clearing events are wired to the handlers in the Events region,
        /// which forward each change to the service. It is created in the notification and
        /// deferred-loading constructors or on the first LoadData.
        /// </summary>
        private DictionaryProxy<VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes;
        /// <summary>
        /// Reserve type taken from the static object cache. LoadData picks the concrete class from
        /// the object type number in the data.
        /// </summary>
        private IReserveType _fieldReserveType;
        /// <summary>
        /// Cached primitive values. Setters write to the service first and only then update these
        /// fields, while Undo and update notifications overwrite them directly without a service
        /// call.
        /// </summary>
        private int _fieldTapePitch;
        private bool _fieldComponentIsFixed;
        private int _fieldCycleTime;
        private int _fieldHeadWaitTime;
        /// <summary>
        /// Resolved component, filled lazily from _fieldComponentId. LoadData clears it whenever it
        /// resets the coupler's OID, so the next read resolves the new reference.
        /// </summary>
        private Component _fieldComponent;
        /// <summary>
        /// Holds only the component's OID. It is readonly, so the same coupler instance stays in
        /// place while SetOID changes what it points to.
        /// </summary>
        private readonly Coupler _fieldComponentId = new Coupler();

        #endregion

        #region "Constructors"

        /// <summary>
        /// Obsolete constructor that uses the base class's default session. It creates a new tape
        /// reserve on the service with the given initial values; a null argument leaves that
        /// contract field at its default.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeReserve(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime)
        {
            using (new Log4NetRuntimeContextScope("TapeReserve"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve(nTapePitch,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
                }

                // The create call runs inside a session transaction. Commit is reached only if no
                // exception escapes the loop; otherwise the using block disposes the scope without
                // committing.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // The loop body never increments this counter. Only ForceCheckAlive and
                    // HandleCommunicationError can change it through their ref parameter, so they
                    // decide how many attempts are made before the loop stops.
                    int nRetryCount = 0;

                    // LockObject serializes this constructor with every other member of this
                    // instance that loads data or talks to the channel.
                    lock (LockObject)
                    {

                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session thinks the service is down and is not still
                                // initializing, this pass only probes liveness and loops again.
                                // The create call waits for a later pass, once the service is
                                // considered alive.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    // A fresh data contract is filled only with the arguments that
                                    // were supplied. For example, nTapePitch 3 with nulls for the
                                    // rest sends TapePitch 3 and leaves ComponentIsFixed,
                                    // CycleTime and HeadWaitTime at the contract's defaults.
                                    Contracts.Data.Business.Objects.TapeReserve data = new Contracts.Data.Business.Objects.TapeReserve();

                                    if (nTapePitch != null)
                                    {
                                        data.TapePitch = (int)nTapePitch;
                                    }

                                    if (bComponentIsFixed != null)
                                    {
                                        data.ComponentIsFixed = (bool)bComponentIsFixed;
                                    }

                                    if (nCycleTime != null)
                                    {
                                        data.CycleTime = (int)nCycleTime;
                                    }

                                    if (nHeadWaitTime != null)
                                    {
                                        data.HeadWaitTime = (int)nHeadWaitTime;
                                    }

                                    // The service returns the created object's data, and LoadData
                                    // turns it into this proxy's OID, fields and sub objects. The
                                    // proxy has no OID until this call succeeds.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    // A successful round trip marks the service alive, so later
                                    // calls in this session skip the liveness probe.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication and socket faults go to the shared helper together
                                // with the retry counter. The loop tries again while the counter
                                // stays below the session's limit.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged and rethrown at once, with no
                                // retry.
                                Logger.DoLog("TapeReserve(int? nTapePitch,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Same creation flow as the obsolete overload, but the base constructor binds this
        /// instance to the given session, so SessionInstance, its retry limit and its liveness
        /// flags belong to that session.
        /// </summary>
        public TapeReserve(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime, Session session)
          : base(session)
        {
            using (new Log4NetRuntimeContextScope("TapeReserve"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve(nTapePitch,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
                }

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;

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
                                    Contracts.Data.Business.Objects.TapeReserve data = new Contracts.Data.Business.Objects.TapeReserve();

                                    if (nTapePitch != null)
                                    {
                                        data.TapePitch = (int)nTapePitch;
                                    }

                                    if (bComponentIsFixed != null)
                                    {
                                        data.ComponentIsFixed = (bool)bComponentIsFixed;
                                    }

                                    if (nCycleTime != null)
                                    {
                                        data.CycleTime = (int)nCycleTime;
                                    }

                                    if (nHeadWaitTime != null)
                                    {
                                        data.HeadWaitTime = (int)nHeadWaitTime;
                                    }

                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TapeReserve(int? nTapePitch,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Hook that runs after AssignComponentAndOffset. It reloads business rule state through
        /// BusinessRuleReload and returns the service's result unchanged; it does not read the
        /// component, offset or flag arguments.
        /// </summary>
        private Boolean OnAssignComponentAndOffsetBusinessRuleCheck(Boolean proxyReturn, Component pComponent, FeederOffset pFeederOffset, Boolean bIsFixed)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Hook that runs after ResetUserDefinedPickupPosition. It does nothing and returns false,
        /// and its caller does not use the result.
        /// </summary>
        private Boolean OnResetUserDefinedPickupPositionBusinessRuleCheck()
        {
            return false;
        }

        /// <summary>
        /// Asks the service for a pickup value for the given start track, component shape and
        /// pickup angle. Unlike most remote members it opens no transaction and makes no liveness
        /// probe; each failed attempt goes straight to the communication error handler.
        /// </summary>
        public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
        {
            try
            {
                int _lStartTrack = lStartTrack;
                // The shape travels as its OID, or as null when no shape is given, because the
                // channel takes identifiers rather than proxy objects.
                Int64? _pComponentShape = pComponentShape != null
                  ? (Int64?)pComponentShape.OID_Long
                  : null;
                double _dPickupAngle = dPickupAngle;
                object _proxyReturn = null;
                int nRetryCount = 0;

                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The service identifies this object by its own OID, its parent's OID
                            // and the server object id, the same triple that most channel calls in
                            // this class pass.
                            _proxyReturn = GetChannel().GetPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId, _lStartTrack,
                              _pComponentShape, _dPickupAngle);
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                        }
                    }
                }

                // The result comes back as object and is unboxed to int here. The outer catch logs
                // and rethrows any exception from the whole method.
                return (int)_proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve:GetPUPValue(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Runs after the ComponentObject setter commits. Reload pulls the service's current state
        /// into this proxy, and the object is then registered with the session through
        /// RequiresReloadOnRollback.
        /// </summary>
        private void OnBusinessRuleCheckSetComponentObject()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Hook that runs after GetCalculatedPUPValue and returns the service value unchanged.
        /// </summary>
        private int OnGetCalculatedPUPValueBusinessRuleCheck(int proxyReturn)
        {
            return proxyReturn;

        }

        #endregion

        #region "Static Methods"

        /// <summary>
        /// After deserialization, this binds the proxy to the session prepared for deserialization.
        /// It then registers resource objects in the static non-server cache under their OID, and
        /// restores parent links last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // The null check keeps the cache registration from running when no session was bound.
            // Objects that are not resource objects are not cached here.
            if (_session != null && IsResourceObject == true)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Obsolete parameterless constructor. It creates an empty tape reserve on the service and
        /// loads the returned data; unlike the constructors that take initial values, it runs
        /// without a TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeReserve()
        {
            using (new Log4NetRuntimeContextScope("TapeReserve()"))
            {

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve()");
                }

                int nRetryCount = 0;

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
                                // Create takes no arguments, so the new object starts with the
                                // service's defaults.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TapeReserve(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound version of the parameterless constructor, with the same probe, retry and
        /// load loop and no transaction.
        /// </summary>
        public TapeReserve(Session session)
          : base(session)
        {
            using (new Log4NetRuntimeContextScope("TapeReserve(ProxyArch.Session session)"))
            {

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve()");
                }

                int nRetryCount = 0;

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
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TapeReserve(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region "Internal Proxy Constructors"

        /// <summary>
        /// Internal constructor for when the parent already holds the data. It attaches to the
        /// parent, loads the fields, and registers the object in the parent's sub object cache only
        /// after loading, once its OID is known.
        /// </summary>
        internal TapeReserve(Contracts.Data.Business.Objects.TapeReserve data, IObject parent, Session session)
          : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but it passes different SetParent flags and stores the
        /// association id that OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal TapeReserve(Contracts.Data.Business.Objects.TapeReserve data, IObject parent, AssociationId aid, Session session)
          : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification pushed by the service, without a channel
        /// round trip. The base constructor receives the notification, and the object type is fixed
        /// to TapeReserve.
        /// </summary>
        internal TapeReserve(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
          : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.TapeReserve);

            //Initialize properties with values from notification.
            if (notificationCreate.NotificationUpdate != null)
            {
                // The embedded update fills the primitive fields and references first. It never
                // touches the verification attribute dictionary, which is created only after this
                // step.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Apply class constructor

            List<bool> keepAlivecollectionAssociation = new List<bool>();
            // A single false entry is passed as the dictionary's keep-alive list, the same value
            // LoadData passes.
            keepAlivecollectionAssociation.Add(false);

            // The dictionary is bound to this object's verification attribute association. Its
            // change events are wired to the handlers that forward additions, removals and clears
            // to the service.
            _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, keepAlivecollectionAssociation);
            _fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(OnVerificationAttributesAdding);
            _fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(OnVerificationAttributesRemoving);
            _fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(OnVerificationAttributesClearing);

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty shell whose data is loaded later. Only the parent, object type,
        /// dictionary and association id are set here; no data and no OID are loaded.
        /// </summary>
        internal TapeReserve(IObject parent, AssociationId aid, Session session)
          : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.TapeReserve);

            // Apply class constructor

            List<bool> keepAlivecollectionAssociation = new List<bool>();
            keepAlivecollectionAssociation.Add(false);

            _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, keepAlivecollectionAssociation);
            _fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(OnVerificationAttributesAdding);
            _fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(OnVerificationAttributesRemoving);
            _fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(OnVerificationAttributesClearing);

            //Set up deferred loading of this object
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region "Data Loader"

        /// <summary>
        /// Entry point used by the base class. It loads only when the data is a TapeReserve
        /// contract and silently ignores any other type, including null.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Contracts.Data.Business.Objects.TapeReserve objectData = data as Contracts.Data.Business.Objects.TapeReserve;
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under the lock. Primitive fields are overwritten,
        /// sub objects are reused or replaced, the verification attributes are reconciled entry by
        /// entry, and the component reference is reset to its bare OID so it resolves lazily. A
        /// resource object that is already loaded is left untouched.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.TapeReserve data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once. A later load of an already loaded
                // resource object returns before any field changes.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return;
                }

                Logger.DoLog("Loading TapeReserve with OID: {0}", data.OID_Long);

                // IsLoaded is cleared while fields change and set again only at the end. If an
                // exception escapes partway through, it stays false.
                IsLoaded = false;

                // ReSharper disable CanBeReplacedWithTryCastAndCheckForNull
                // TryCast can not be used with XmlRpc  
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) == true)
                {
                    // A negative OID found in the session's MapOids is replaced by its mapped
                    // value before SetOid. Example: data with OID -3, with MapOids mapping -3 to
                    // 1200, is rewritten to 1200, and the proxy takes 1200 as its OID.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // ReSharper restore CanBeReplacedWithTryCastAndCheckForNull

                // Set Oid
                SetOid(data.OID_Long);

                // Process base class information
                base.LoadData(data);

                // NonServer Proxy Object Newly created.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Load Primitive props

                _fieldTapePitch = data.TapePitch;
                // The four primitive values are copied straight from the contract, replacing any
                // cached or notified values.
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;

                // Proxy Props

                if (data.FeederOffset != null)
                {
                    // The existing feeder offset is reloaded in place only when both its OID and
                    // its object type match the incoming data, so existing references to that
                    // instance stay valid. A mismatch on either falls through to get-or-create.
                    if (_fieldFeederOffset != null && (_fieldFeederOffset.OID_Long == data.FeederOffset.OID_Long) && ((int)_fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int))
                    {
                        _fieldFeederOffset.LoadData(data.FeederOffset);
                    }
                    else
                    {
                        // Otherwise the instance is taken from the session's non-server cache or
                        // created, and attached to this object under the feeder offset
                        // association.
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, data.FeederOffset, this, AssociationId.TapeReserve_m_spFeederOffset, false);
                    }
                }
                else
                {
                    _fieldFeederOffset = null;
                }

                // On the first load the dictionary is created and filled from scratch. Later loads
                // take the else branch and reconcile the existing dictionary in place, so the same
                // instance and its event wiring survive reloads.
                if (_fieldVerificationAttributes == null)
                {
                    List<bool> keepAlivecollectionAssociation = new List<bool>();
                    keepAlivecollectionAssociation.Add(false);

                    // A resource object gets a dictionary with no association id and no change
                    // handlers, so this class does not route that dictionary's changes to the
                    // service.
                    if (this.IsResourceObject == true)
                    {
                        _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, false, keepAlivecollectionAssociation);
                    }
                    else
                    {
                        _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, keepAlivecollectionAssociation);
                        _fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(OnVerificationAttributesAdding);
                        _fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(OnVerificationAttributesRemoving);
                        _fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(OnVerificationAttributesClearing);
                    }

                    if (data.VerificationAttributes_Int != null)
                    {
                        foreach (KeyValuePair<int, Contracts.Data.Business.Objects.VerificationAttribute> dataItem in data.VerificationAttributes_Int)
                        {
                            // The contract keys its dictionary by int, and each key is cast back
                            // to the enum.
                            VerificationAttributeType key = (VerificationAttributeType)dataItem.Key;
                            Contracts.Data.Business.Objects.VerificationAttribute dataImpl = dataItem.Value;
                            // Each value is resolved through the non-server cache with the
                            // dictionary itself as parent, not this reserve.
                            VerificationAttribute impl = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, dataImpl, _fieldVerificationAttributes, AssociationId.TapeReserve_m_spVerificationAttributes, false);
                            _fieldVerificationAttributes.AddInternal(key, impl, -1);
                        }
                    }
                }
                else
                {
                    // Reconciles an existing dictionary. Null incoming attributes clear it;
                    // otherwise entries are added, replaced or removed to match the data.
                    if (data.VerificationAttributes_Int != null)
                    {
                        Dictionary<VerificationAttributeType, Contracts.Data.Business.Objects.VerificationAttribute> itemsToBeAdded;

                        // The helper returns the entries to drop and, through the out parameter,
                        // the entries it counts as new. Both sets are computed before the
                        // dictionary is changed.
                        Dictionary<VerificationAttributeType, VerificationAttribute> removedItems = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum(_fieldVerificationAttributes, data.VerificationAttributes_Int, out itemsToBeAdded);

                        foreach (KeyValuePair<int, Contracts.Data.Business.Objects.VerificationAttribute> dataItem in data.VerificationAttributes_Int)
                        {
                            VerificationAttributeType key = (VerificationAttributeType)dataItem.Key;
                            Contracts.Data.Business.Objects.VerificationAttribute dataImpl = dataItem.Value;
                            VerificationAttribute impl = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, dataImpl, _fieldVerificationAttributes, AssociationId.TapeReserve_m_spVerificationAttributes, false);

                            // For each incoming entry, a missing key is added, and a key already
                            // present is replaced only when the helper listed it as to be added;
                            // otherwise the current value stays. Example: with {A, B} present and
                            // {B, C} incoming, C is added, and B is replaced only if it appears in
                            // itemsToBeAdded.
                            if (_fieldVerificationAttributes.ContainsKey(key) == false)
                            {
                                _fieldVerificationAttributes.AddInternal(key, impl, -1);
                            }
                            else
                            {
                                if (itemsToBeAdded.ContainsKey(key) == true)
                                {
                                    //This does not require notification as the add will come after this. So this is a replace.
                                    _fieldVerificationAttributes.RemoveInternal(key);
                                    _fieldVerificationAttributes.AddInternal(key, impl, -1);
                                }
                            }
                        }

                        // Removals run after the add loop, using the keys the helper collected.
                        foreach (KeyValuePair<VerificationAttributeType, VerificationAttribute> removedItem in removedItems)
                        {
                            _fieldVerificationAttributes.RemoveInternal(removedItem.Key);
                        }

                        // In a second pass, after all their keys are gone, each removed value is
                        // reattached with the dictionary as parent and put back into the
                        // dictionary's sub object cache.
                        foreach (KeyValuePair<VerificationAttributeType, VerificationAttribute> removedItem in removedItems)
                        {
                            if (removedItem.Value != null)
                            {
                                removedItem.Value.SetParent(_fieldVerificationAttributes, false, true);
                                removedItem.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
                            }
                        }
                    }
                    else
                    {
                        _fieldVerificationAttributes.ClearInternal();
                    }
                }

                // The concrete reserve type is chosen from the object type number in the data. The
                // three checks are independent, and a number that matches none of them leaves the
                // previous _fieldReserveType in place.
                if (data.ReserveType != null)
                {
                    if (data.ReserveType.ObjectType_Int == (int)ObjectType.LinearReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
                    }

                    if (data.ReserveType.ObjectType_Int == (int)ObjectType.TapeFixedReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
                    }

                    if (data.ReserveType.ObjectType_Int == (int)ObjectType.TrayReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
                    }
                }
                else
                {
                    _fieldReserveType = null;
                }

                // Load Non Server Refs

                // === Coupler to NonServer Object or ProxyNonServerObject ===
                _fieldComponentId.SetOID(data.Component_Long, SessionInstance);
                // The resolved component is dropped whenever the coupler is reset, so Component
                // and the find methods resolve it again from the new OID.
                _fieldComponent = null;

                // Non Server Proxy Object as deployed [StaticReadOnly].
                if (this.IsResourceObject == true)
                {
                    // A loaded resource object is also registered in the session's static
                    // non-server cache under its OID.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Object upkeep code does not depend on SetParent() for ObjectType setting. Non Serverd Namespace Proxy object upkeep as deployed..

                UpdateObjectType(ObjectType.TapeReserve);

                // The completion hook runs before IsLoaded is set back to true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        #endregion

        #region "Reload"

        /// <summary>
        /// Called to reload data from server.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve.Reload()");
                }

                int nRetryCount = 0;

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
                                // Fetches the full state by OID, parent OID and server object id
                                // and passes it to LoadData. For a resource object that is already
                                // loaded, LoadData returns early, so Reload leaves its fields
                                // unchanged.
                                Contracts.Data.Business.Objects.TapeReserve data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TapeReserve.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Handler for the dictionary's Adding event. It checks that the new value belongs to this
        /// session, then asks the service, inside a committed transaction, to add the value's OID
        /// under the integer key. It returns -1 in every case.
        /// </summary>
        private Int64 OnVerificationAttributesAdding(Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnVerificationAttributesAdding"))
            {
                Int64 nOid_ = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        // The value is cast to VerificationAttribute to read its OID; only the OID
                        // and the key are sent over the channel.
                        GetChannel().VerificationAttributes_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((VerificationAttribute)args.Value).OID_Long);
                    }
                    transactionScope.Commit();
                }

                return nOid_;
            }
        }

        /// <summary>
        /// Handler for the Removing event. It sends only the key to the service inside a committed
        /// transaction and returns -1.
        /// </summary>
        private Int64 OnVerificationAttributesRemoving(Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnVerificationAttributesRemoving"))
            {
                Int64 nOid_ = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VerificationAttributes_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
                    }
                    transactionScope.Commit();
                }

                return nOid_;

            }
        }

        /// <summary>
        /// Handler for the Clearing event. It asks the service to clear all attributes of this
        /// reserve and returns -1. These three handlers have no retry loop, so a communication
        /// error propagates out of the handler.
        /// </summary>
        private Int64 OnVerificationAttributesClearing(Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnVerificationAttributesClearing"))
            {
                Int64 nOid_ = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VerificationAttributes_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    transactionScope.Commit();
                }
                return nOid_;

            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Returns the cached feeder offset with no round trip; it changes only through loading and
        /// through notifications.
        /// </summary>
        [Documentation("Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Composite)]
        public FeederOffset FeederOffset
        {
            get
            {
                return _fieldFeederOffset;
            }
        }

        /// <summary>
        /// Returns the live dictionary proxy. For objects that are not resource objects, its change
        /// events are wired to the handlers that forward changes to the service.
        /// </summary>
        [Documentation("Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("VerificationAttributeType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.VerificationAttributeCollection_Token1)]
        [CollectionType("VerificationAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VerificationAttributeCollection_Token2)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<VerificationAttributeType, VerificationAttribute> VerificationAttributes
        {
            get
            {
                return _fieldVerificationAttributes;
            }
        }

        /// <summary>
        /// Reads and writes the component reference directly on the service. Unlike Component, the
        /// getter caches nothing and makes a round trip on every read.
        /// </summary>
        [Model(false)]
        public Component ComponentObject
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Component ComponentObject"))
                {
                    Component _proxyReturn = null;
                    int nRetryCount = 0;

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
                                    // A null from the service gives a null result; otherwise the
                                    // proxy comes from the session's server object helper.
                                    Contracts.Data.Business.Objects.Component _data = GetChannel().get_ComponentObjectNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    if (_data != null)
                                    {
                                        _proxyReturn = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(SessionInstance, _data);
                                    }
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TapeReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    return _proxyReturn;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Component ComponentObject"))
                {
                    // The setter first reads the current value from the service, which costs one
                    // extra round trip. It returns without writing when the new value equals the
                    // current one by Equals, or when both are null.
                    Component _valueToBeSet = ComponentObject;

                    if ((_valueToBeSet != null && _valueToBeSet.Equals(value) == true) ||
                        (_valueToBeSet == null && value == null))
                    {
                        return;
                    }

                    // Session membership of the new value is checked before the transaction
                    // starts.
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;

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
                                        // A non-null component is sent as an OID reference; null
                                        // goes through the plain setter with a null value.
                                        if (value != null)
                                        {
                                            GetChannel().set_ComponentObjectRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        }
                                        else
                                        {
                                            GetChannel().set_ComponentObject_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        }
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TapeReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }

                    // Runs after the commit and outside the lock, so the cached fields are
                    // refreshed from the service once the change is in place.
                    OnBusinessRuleCheckSetComponentObject();
                }
            }
        }

        /// <summary>
        /// Cached reserve type from the last load or notification, read with no round trip.
        /// </summary>
        [Documentation("Obtain the ReserveType object associated with the reserve")]
        [Model(true)]
        public IReserveType ReserveType
        {
            get
            {
                return _fieldReserveType;
            }
        }

        /// <summary>
        /// Queried from the service on every read. When SessionInstance is null, the getter skips
        /// the service and returns false.
        /// </summary>
        [Documentation("Determine whether the PUP (Pickup position) value of the tape reserve has been customized")]
        [Model(false)]
        public Boolean HasUserDefinedPickupPosition
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool HasUserDefinedPickupPosition"))
                {
                    Boolean _proxyReturn = false;
                    int nRetryCount = 0;

                    if (SessionInstance != null)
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
                                        _proxyReturn = GetChannel().get_HasUserDefinedPickupPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TapeReserve:bool HasUserDefinedPickupPosition: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    return _proxyReturn;
                }
            }
        }

        /// <summary>
        /// Same read pattern as HasUserDefinedPickupPosition: a live query on each read, and false
        /// when no session is bound.
        /// </summary>
        [Model(false)]
        public Boolean CanOverrideAutomaticTapeFeederPickUpPosition
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool CanOverrideAutomaticTapeFeederPickUpPosition"))
                {
                    Boolean _proxyReturn = false;
                    int nRetryCount = 0;

                    if (SessionInstance != null)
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
                                        _proxyReturn = GetChannel().get_CanOverrideAutomaticTapeFeederPickUpPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TapeReserve:bool CanOverrideAutomaticTapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    return _proxyReturn;
                }
            }
        }

        /// <summary>
        /// Live query that returns the ArrayList the channel delivers, or null when no session is
        /// bound.
        /// </summary>
        [Model(false)]
        public ArrayList SupportedPickUpPositionValues
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList SupportedPickUpPositionValues"))
                {
                    ArrayList _proxyReturn = null;
                    int nRetryCount = 0;

                    if (SessionInstance != null)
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
                                        _proxyReturn = GetChannel().get_SupportedPickUpPositionValues_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TapeReserve:System.Collections.ArrayList SupportedPickUpPositionValues: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    return _proxyReturn;
                }
            }
        }

        /// <summary>
        /// Cached tape pitch. The getter only reads the field. The setter sets the pattern the
        /// other primitive setters repeat: skip an unchanged value, write to the service under the
        /// lock, record the old value for rollback, then update the field, all inside a committed
        /// transaction.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("For fine-tuning purposes when working with spacing between successive components in a tape.  Default: 0 mm.")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public int TapePitch
        {
            get
            {
                return _fieldTapePitch;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int TapePitch"))
                {
                    // An equal value returns at once, so setting the current value costs no round
                    // trip and records nothing for rollback.
                    if (_fieldTapePitch.Equals(value) == true)
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;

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
                                        // The service write comes first. If it throws, neither the
                                        // rollback record nor the cached field changes.
                                        GetChannel().set_TapePitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // RollbackManager receives the value from before the
                                        // change, keyed by property id, and IUndo.Undo later
                                        // restores it into _fieldTapePitch. Example: setting a
                                        // pitch of 0 to 5 records 0, and undo writes 0 back.
                                        RollbackManager.Set(this._fieldTapePitch, PropertyId.TapeReserve_TapePitch, this);
                                        _fieldTapePitch = value;
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TapeReserve:int TapePitch: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Same write pattern as TapePitch, with its own property id for rollback and undo.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool ComponentIsFixed
        {
            get
            {
                return _fieldComponentIsFixed;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool ComponentIsFixed"))
                {
                    if (_fieldComponentIsFixed.Equals(value) == true)
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;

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
                                        GetChannel().set_ComponentIsFixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldComponentIsFixed, PropertyId.TapeReserve_ComponentIsFixed, this);
                                        _fieldComponentIsFixed = value;
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TapeReserve:bool ComponentIsFixed: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Same write pattern as TapePitch. The 0 to 360000 range is attribute metadata only; the
        /// setter passes any int on to the service.
        /// </summary>
        [RangeValue(0, 360000)]
        [DefaultValue(0)]
        [Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public int CycleTime
        {
            get
            {
                return _fieldCycleTime;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int CycleTime"))
                {
                    if (_fieldCycleTime.Equals(value) == true)
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;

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
                                        GetChannel().set_CycleTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldCycleTime, PropertyId.TapeReserve_CycleTime, this);
                                        _fieldCycleTime = value;
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TapeReserve:int CycleTime: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Same write pattern as TapePitch, recorded under the HeadWaitTime property id.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get
            {
                return _fieldHeadWaitTime;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int HeadWaitTime"))
                {
                    if (_fieldHeadWaitTime.Equals(value) == true)
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;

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
                                        GetChannel().set_HeadWaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldHeadWaitTime, PropertyId.TapeReserve_HeadWaitTime, this);
                                        _fieldHeadWaitTime = value;
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TapeReserve:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Lazily resolved component reference. The first read after a load resolves the coupler's
        /// OID through the object helper and keeps the result; later reads return that instance
        /// with no round trip.
        /// </summary>
        [Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Coupler)]
        public Component Component
        {
            get
            {
                if (_fieldComponent != null)
                {
                    return _fieldComponent;
                }

                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Component Component"))
                {
                    // An unloaded coupler means no component OID is known. The getter then returns
                    // null and tries again on the next read.
                    if (_fieldComponentId.IsLoaded)
                    {
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }
                    return _fieldComponent;
                }
            }
        }

        /// <summary>
        /// Fetches the pickup Y offset from the service using the usual probe-and-retry loop but no
        /// transaction. Any exception that escapes is logged once by the outer catch and rethrown.
        /// </summary>
        public Double GetPUPYOffset()
        {
            using (new Log4NetRuntimeContextScope("GetPUPYOffset_Long"))
            {
                try
                {
                    double _proxyReturn = 0;
                    int nRetryCount = 0;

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
                                    _proxyReturn = (double)GetChannel().GetPUPYOffset_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                            }
                        }
                    }

                    return (double)_proxyReturn;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeReserve.GetPUPYOffset(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Assigns a component, a feeder offset and the fixed flag in one service call inside a
        /// committed transaction. It then runs the business rule hook, which reloads business rule
        /// state before the service's result is returned.
        /// </summary>
        public Boolean AssignComponentAndOffset(Component pComponent, FeederOffset pFeederOffset, Boolean bIsFixed)
        {
            using (new Log4NetRuntimeContextScope("AssignComponentAndOffset_Long"))
            {
                try
                {
                    // Both references travel as nullable OIDs, so either may be null to send no
                    // component or no offset.
                    Int64? _pComponent = pComponent != null
                      ? (Int64?)pComponent.OID_Long
                      : null;
                    Int64? _pFeederOffset = pFeederOffset != null
                      ? (Int64?)pFeederOffset.OID_Long
                      : null;
                    Boolean _bIsFixed = bIsFixed;

                    Boolean _proxyReturn = false;
                    bool _proxyReturnProxy = false;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;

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
                                        _proxyReturnProxy = GetChannel().AssignComponentAndOffset_Long(OID_Long, ParentId_Long, ServerObjectId, _pComponent, _pFeederOffset, _bIsFixed);
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                            }
                            // The result is copied while still under the lock. If the loop ends
                            // without a successful call, it stays false.
                            _proxyReturn = _proxyReturnProxy;
                        }

                        transactionScope.Commit();
                    }

                    // The hook runs after the transaction commits and outside the lock.
                    _proxyReturn = OnAssignComponentAndOffsetBusinessRuleCheck(_proxyReturn, pComponent, pFeederOffset, bIsFixed);

                    return _proxyReturn;

                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeReserve.AssignComponentAndOffset(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the service, inside a committed transaction, to drop the user-defined pickup
        /// position. The cached fields are not reloaded afterwards.
        /// </summary>
        public void ResetUserDefinedPickupPosition()
        {
            using (new Log4NetRuntimeContextScope("ResetUserDefinedPickupPosition_Long"))
            {
                try
                {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;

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
                                        GetChannel().ResetUserDefinedPickupPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    OnResetUserDefinedPickupPositionBusinessRuleCheck();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeReserve.ResetUserDefinedPickupPosition(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads the calculated pickup value inside a transaction and passes it through the hook,
        /// which returns it unchanged. If no call succeeds, the result is 0.
        /// </summary>
        public int GetCalculatedPUPValue()
        {
            using (new Log4NetRuntimeContextScope("GetCalculatedPUPValue_Long"))
            {
                try
                {
                    int calculatedPUPValue = 0;
                    int serverReturn = 0;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;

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
                                        serverReturn = GetChannel().GetCalculatedPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException exSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                                }
                            }
                            calculatedPUPValue = serverReturn;
                        }

                        transactionScope.Commit();
                    }
                    calculatedPUPValue = OnGetCalculatedPUPValueBusinessRuleCheck(calculatedPUPValue);
                    return calculatedPUPValue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeReserve.GetCalculatedPUPValue(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Tells the service that this object's association changed, sending the stored association
        /// id as an int. It uses the probe-and-retry loop without a transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve.OnUpdatedAssociation()");
                }

                int nRetryCount = 0;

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
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TapeReserve.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the typed service channel for this session, keyed by the contract name. The remote
        /// members call this on each attempt instead of holding on to a channel.
        /// </summary>
        private Contracts.Service.Business.Objects.ITapeReserve GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITapeReserve>("ITapeReserve", SessionInstance);
        }
        #endregion

        #region "Interface IProxy"

        /// <summary>
        /// Exposes the same channel that the other members use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region "Process Create Notifications"

        /// <summary>
        /// Applies a create notification for a sub object, chosen by its association id: the feeder
        /// offset, the verification attribute dictionary, or the custom hook for anything else.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.TapeReserve_m_spFeederOffset:
                    // A feeder offset is created from the notification only when none is held or
                    // the held one still has OID 0; an offset that is already loaded is kept.
                    if (_fieldFeederOffset == null || _fieldFeederOffset.OID_Long == 0)
                    {
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederOffset>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.TapeReserve_m_spVerificationAttributes:
                    // Creations of attributes are handed to the dictionary proxy, which owns its
                    // entries.
                    _fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    // Not Overriden
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        #endregion

        #region "Process Delete Sub Object Notifications"

        /// <summary>
        /// Removes a deleted sub object by OID and returns true when this object held it. It checks
        /// the feeder offset, then the attributes, then the reserve type, then the custom hook, and
        /// the first match ends the search.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == nDeleteSubObjectOid)
            {
                // When there is a named server parent, it also drops the sub object before the
                // field is cleared.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
                }
                _fieldFeederOffset = null;
                return true;
            }

            // Deletions of attributes are handed to the dictionary, which reports whether it owned
            // the OID.
            if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
            {
                return true;
            }

            // The reserve type is handled like the feeder offset: removed from the named server
            // parent when one exists, then cleared.
            if (_fieldReserveType != null && _fieldReserveType.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldReserveType);
                }

                _fieldReserveType = null;
                return true;
            }

            // An OID not held here goes to the custom hook, and its answer becomes the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion

        #region "Process Update Notification"

        /// <summary>
        /// Applies pushed property changes one packet at a time. Each packet carries a version
        /// number that SetVersionAndUpdate receives together with the property id.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                //Version number used in set and forget primitive type.
                int versionNumber = packet.Version;

                // The property id chooses the field to update; ids not listed here go to
                // OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.TapeReserve_FeederOffset:
                        SetVersionAndUpdate(PropertyId.TapeReserve_FeederOffset, versionNumber, ref _fieldFeederOffset, ((FeederOffset)(packet.NewValue)));
                        break;

                    case PropertyId.TapeReserve_TapePitch:
                        SetVersionAndUpdate(PropertyId.TapeReserve_TapePitch, versionNumber, ref _fieldTapePitch, (int)packet.NewValue);
                        break;

                    case PropertyId.TapeReserve_ComponentIsFixed:
                        SetVersionAndUpdate(PropertyId.TapeReserve_ComponentIsFixed, versionNumber, ref _fieldComponentIsFixed, (bool)packet.NewValue);
                        break;

                    case PropertyId.TapeReserve_CycleTime:
                        SetVersionAndUpdate(PropertyId.TapeReserve_CycleTime, versionNumber, ref _fieldCycleTime, (int)packet.NewValue);
                        break;

                    case PropertyId.TapeReserve_HeadWaitTime:
                        SetVersionAndUpdate(PropertyId.TapeReserve_HeadWaitTime, versionNumber, ref _fieldHeadWaitTime, (int)packet.NewValue);
                        break;

                    case PropertyId.TapeReserve_ComponentRef:
                        // A component reference update writes to the coupler and the cached
                        // component together, reading the new value as a 64-bit OID.
                        SetVersionAndUpdateReference<Component>(PropertyId.TapeReserve_ComponentRef, versionNumber, ref _fieldComponent, _fieldComponentId, (Int64)packet.NewValue);
                        break;

                    default:
                        // Not Overriden
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region "Find Methods"

        /// <summary>
        /// Determine if the child object is referenced in the object hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen to long and delegate, so both paths share one
            // implementation.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that logs the search and its outcome. The
        /// finally block logs even when the search throws, and returnObject is then still null.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TapeReserve[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("TapeReserve[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TapeReserve[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Determine if the child object is referenced in the object hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper as FindObject, but around InternalFindObjectDeep, which may resolve the
        /// component reference while it searches.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject returnObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    returnObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (returnObject != null)
                    {
                        Logger.DoLog("TapeReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("TapeReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return returnObject;
            }
        }

        /// <summary>
        /// Gather child server object references.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag that indicates if only descendant server instances which are loaded should be returned</param>
        /// <param name="nHierarchyLevel">The hierarchy level of this object instance.</param>
        /// <param name="dictServerObjects">List of sever objects being collected.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // A null dictionary is rejected before any logging. The log in the finally block
                // reports the dictionary's size after the walk, including entries added by earlier
                // callers.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("TapeReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Public wrapper over InternalGetChildSubObjects that rejects a null list and logs
        /// failures.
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
                Logger.DoLog("TapeReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up an internal instance cache based on the OID.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            // Wrapper over InternalFindServerObject with the same logging as FindObject.
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TapeReserve[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("TapeReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TapeReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return returnObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Determine if the child object is referenced in the object hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Wrapper over InternalIsReferencedInHierarchy that logs the result. The log in the
        /// finally block reports false when the check throws.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool isReferenced = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TapeReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    isReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("TapeReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
                }
                return isReferenced;
            }
        }

        #endregion

        #region "IUndo"

        /// <summary>
        /// Undoes one recorded property change by writing the stored value back into the field,
        /// without a service call. The four primitive properties are handled here, and any other
        /// property id goes to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read.
            UndoProperty undoProperty = operation[0];
            PropertyId propId = undoProperty.Id;
            object value = undoProperty.Value;

            switch (propId)
            {
                case PropertyId.TapeReserve_TapePitch:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldTapePitch + "] Orig Value = [" + value + "].", "Undo");
                    object tapePitch = this._fieldTapePitch;
                    // Example: after a pitch change from 0 to 5, the undo logs the current value 5
                    // and the original 0, then sets the field back to 0.
                    this._fieldTapePitch = (int)value;
                    value = tapePitch;
                    break;

                case PropertyId.TapeReserve_ComponentIsFixed:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldComponentIsFixed + "] Orig Value = [" + value + "].", "Undo");
                    object componentIsFixed = this._fieldComponentIsFixed;
                    this._fieldComponentIsFixed = (bool)value;
                    value = componentIsFixed;
                    break;

                case PropertyId.TapeReserve_CycleTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldCycleTime + "] Orig Value = [" + value + "].", "Undo");
                    object cycleTime = this._fieldCycleTime;
                    this._fieldCycleTime = (int)value;
                    value = cycleTime;
                    break;

                case PropertyId.TapeReserve_HeadWaitTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldHeadWaitTime + "] Orig Value = [" + value + "].", "Undo");
                    object headWaitTime = this._fieldHeadWaitTime;
                    this._fieldHeadWaitTime = (int)value;
                    value = headWaitTime;
                    break;

                default:
                    // Let the override take care of objects it knows about.
                    value = OnCustomUndo(propId, value);
                    break;
            }
        }
        #endregion

        #region "Internal Find Methods"

        /// <summary>
        /// Looks up the object hierarchy to match the OID.  This method also checks the 
        /// references objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches this object and its sub objects by OID without loading anything. It checks
        /// itself first, then the feeder offset, the attributes and the reserve type, each directly
        /// and then recursively, and finally the custom hook. The component reference is not
        /// searched here.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {

                // This finds nested sub objects.  
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject returnObj = null;
                // Chain only if this is nested object reference.  Code creation time will have to verify   
                // that the object being referred by aggregate link is a nested sub object.    

                if (_fieldFeederOffset != null)
                {
                    // Self Check
                    if (_fieldFeederOffset.OID_Long == nOid)
                    {
                        return _fieldFeederOffset;
                    }
                    // Its nested reference...Nested reference chaining. 
                    returnObj = ((InternalIObject)_fieldFeederOffset).InternalFindObject(nOid);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }


                // The dictionary is itself an object with an OID, so it can match before its
                // entries are searched.
                if (_fieldVerificationAttributes != null)
                {
                    // Self Check
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return _fieldVerificationAttributes;
                    }
                    // Its nested reference...Nested reference chaining. 
                    returnObj = ((InternalIObject)_fieldVerificationAttributes).InternalFindObject(nOid);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }


                if (_fieldReserveType != null)
                {
                    // Self Check
                    if (_fieldReserveType.OID_Long == nOid)
                    {
                        return _fieldReserveType;
                    }
                    // Its nested reference...Nested reference chaining. 
                    returnObj = ((InternalIObject)_fieldReserveType).InternalFindObject(nOid);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }

                // An OID not found among the known sub objects is left to the custom find hook,
                // whose result is returned.
                returnObj = OnInternalFindObject(nOid);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up the object hierarchy to match the OID.  If the reference object
        /// is not loaded this method will load the object to check its OID and if
        /// not found it returns to caller object.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Like InternalFindObject, but it also follows the component reference. When the component
        /// is not yet cached, it first resolves it from the coupler, so a deep search can create
        /// the component proxy as a side effect.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject returnColObject = null;

                // This finds nested sub objects.  
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Chain only if this is nested object reference.  Code creation time will have to verify   
                // that the object being referred by aggregate link is a nested sub object.    

                if (_fieldFeederOffset != null)
                {
                    if (_fieldFeederOffset.OID_Long == nOid)
                    {
                        return _fieldFeederOffset;
                    }

                    returnColObject = ((InternalIObject)_fieldFeederOffset).InternalFindObjectDeep(nOid);

                    if (returnColObject != null)
                    {
                        return returnColObject;
                    }
                }

                if (_fieldVerificationAttributes != null)
                {
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return _fieldVerificationAttributes;
                    }

                    returnColObject = ((InternalIObject)_fieldVerificationAttributes).InternalFindObjectDeep(nOid);

                    if (returnColObject != null)
                    {
                        return returnColObject;
                    }
                }

                if (_fieldReserveType != null)
                {
                    if (_fieldReserveType.OID_Long == nOid)
                    {
                        return _fieldReserveType;
                    }

                    returnColObject = ((InternalIObject)_fieldReserveType).InternalFindObjectDeep(nOid);

                    if (returnColObject != null)
                    {
                        return returnColObject;
                    }
                }

                if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }

                if (_fieldComponent != null)
                {
                    if (_fieldComponent.OID_Long == nOid)
                    {
                        return _fieldComponent;
                    }

                    returnColObject = ((InternalIObject)_fieldComponent).InternalFindObjectDeep(nOid);

                    if (returnColObject != null)
                    {
                        return returnColObject;
                    }
                }

                returnColObject = OnInternalFindObjectDeep(nOid);
                return returnColObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up an internal instance cache based on the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Looks up a server object by server object id. Sub objects are searched recursively with
        /// no check against this object itself. The component matches when the coupler's OID equals
        /// the id, and it is resolved on demand before being returned.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject returnColObject = null;

                if (_fieldFeederOffset != null)
                {
                    returnColObject = ((InternalIObject)_fieldFeederOffset).InternalFindServerObject(nServerObjectId);

                    if (returnColObject != null)
                    {
                        return returnColObject;
                    }
                }

                if (_fieldVerificationAttributes != null)
                {
                    returnColObject = ((InternalIObject)_fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);

                    if (returnColObject != null)
                    {
                        return returnColObject;
                    }
                }

                if (_fieldReserveType != null)
                {
                    returnColObject = ((InternalIObject)_fieldReserveType).InternalFindServerObject(nServerObjectId);

                    if (returnColObject != null)
                    {
                        return returnColObject;
                    }
                }

                if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
                {
                    if (_fieldComponent == null)
                    {
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
                    return _fieldComponent;
                }

                returnColObject = OnInternalFindServerObject(nServerObjectId);
                return returnColObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }


        }

        /// <summary>
        /// Collects the server objects reachable from this reserve into the dictionary, each with
        /// its hierarchy level. Sub objects that are not resource objects are walked first, then
        /// the component, then the custom hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,
                                                           int nHierarchyLevel,
                                                           Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The level is raised once before any child is visited, so children sit one level
            // below the caller's value. Example: called with 2, the component is recorded at level
            // 3.
            try
            {
                // Prep Hierarchy level
                nHierarchyLevel++;

                //Reference object drilling
                // Optimization code before drilling reference objects
                // This will allow adding of childSubObjectsservers that are controlled by this object and work towards the references...
                // References that link back to this should be Named and OnCreation will bypass adding the obj to the graph (above)

                if (_fieldFeederOffset != null && _fieldFeederOffset.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldVerificationAttributes != null && _fieldVerificationAttributes.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldReserveType != null && _fieldReserveType.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // With bOnlyIncludeLoaded false, an unresolved component is resolved from its
                // coupler so it can be included. With true, only a component that is already
                // cached is considered.
                if (bOnlyIncludeLoaded == false && _fieldComponent == null && _fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }

                // Only a component that reports itself as a server object is recorded, and it is
                // added to the dictionary before its own children are walked.
                if (_fieldComponent != null && _fieldComponent.IsServerObject == true)
                {
                    // An existing entry keeps the level it was first recorded at, and the
                    // component's own children are still walked.
                    if (!dictServerObjects.ContainsKey(_fieldComponent))
                    {
                        dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
                    }

                    ((InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Lists this object and its persistent sub objects: itself first, then each sub object
        /// that is neither a resource nor a named object, recursively, then the hook. The component
        /// reference is never added here.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list runs parent first.
                childObjects.Add(this);

                // Drill down only persistent sub objects.  Do not send children.
                // If the object is Named or a resource object skip it as it will
                // be covered by independant method call.
                if (_fieldFeederOffset != null)
                {
                    if (_fieldFeederOffset.IsResourceObject == false && _fieldFeederOffset.IsNamedObject == false)
                    {
                        ((InternalIObject)_fieldFeederOffset).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldVerificationAttributes != null)
                {
                    if (_fieldVerificationAttributes.IsResourceObject == false && _fieldVerificationAttributes.IsNamedObject == false)
                    {
                        ((InternalIObject)_fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldReserveType != null)
                {
                    if (_fieldReserveType.IsResourceObject == false && _fieldReserveType.IsNamedObject == false)
                    {
                        ((InternalIObject)_fieldReserveType).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Determine if the child object is referenced in the object hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Reports whether an OID is this object or appears among its sub objects or the cached
        /// component. The component is checked only if it is already resolved; the coupler is not
        /// consulted.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldFeederOffset != null)
                {
                    if (_fieldFeederOffset.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldFeederOffset).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }

                if (_fieldVerificationAttributes != null)
                {
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }

                if (_fieldReserveType != null)
                {
                    if (_fieldReserveType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldReserveType).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }

                if (_fieldComponent != null)
                {
                    if (_fieldComponent.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldComponent).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        #endregion
    }
}
