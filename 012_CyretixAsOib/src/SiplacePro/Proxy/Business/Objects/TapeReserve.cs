/*
 * Proxy for one tape reserve record kept by a remote service: it holds local copies of four
 * settings, a feeder offset, a reserve type, a verification-attribute dictionary and a coupled
 * component id, and sends changes and most queries over the ITapeReserve channel. LoadData turns
 * contract data from the constructors, Reload or LoadDataFromBase into that state, while the
 * Process*Notification methods apply changes reported by the server. Setters call the server
 * first, then record the old value with RollbackManager, then change the field, so IUndo.Undo can
 * restore it. Remote calls share a retry loop in which numRetry advances only inside
 * ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Architecture.Attributes;

    /// <summary>
    /// Marked serializable, so the fields below travel with the object; after deserialization the
    /// session is replaced in OnDeserialization, which also re-registers resource objects in the
    /// session cache and restores parent links.
    /// </summary>
    [Serializable]
    public sealed class TapeReserve : NonServerObjectBase, ITapeReserve, IReserve, IObject, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, IUndo
    {
        /// <summary>
        /// Composite child that LoadData refreshes in place when the incoming data has the same
        /// OID_Long and object type, and otherwise replaces through ObjectInstanceHelper; it
        /// becomes null when the data carries no feeder offset or a delete notification names its
        /// OID_Long.
        /// </summary>
        private FeederOffset _fieldFeederOffset;

        /// <summary>
        /// Keyed by VerificationAttributeType and created once, by a sub-object constructor or by
        /// the first LoadData; later loads only synchronise its entries. For non-resource objects
        /// its Adding, Removing and Clearing events are wired to handlers that push each change to
        /// the server.
        /// </summary>
        private DictionaryProxy<VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes;

        /// <summary>
        /// Shared static instance chosen in LoadData by the data's ObjectType_Int, one of
        /// LinearReserveType, TapeFixedReserveType or TrayReserveType; there is no setter, so only
        /// LoadData and a delete notification change it.
        /// </summary>
        private IReserveType _fieldReserveType;

        /// <summary>
        /// Local copies of the four primitive settings: LoadData overwrites them from server data,
        /// the setters change them only after the server call returns, and update notifications and
        /// Undo write them directly without a server call.
        /// </summary>
        private int _fieldTapePitch;

        private bool _fieldComponentIsFixed;

        private int _fieldCycleTime;

        private int _fieldHeadWaitTime;

        /// <summary>
        /// Holds only the id of the referenced Component as loaded from data.Component_Long; the
        /// instance is readonly, so each load resets it through SetOID instead of replacing it.
        /// </summary>
        private readonly Coupler _fieldComponentId = new Coupler();

        /// <summary>
        /// Lazily resolved proxy for the coupler's id; LoadData sets it to null so the next read of
        /// Component, a deep find or a child-server walk resolves it again from the coupler.
        /// </summary>
        private Component _fieldComponent;

        /// <summary>
        /// Creates a new object on the server seeded with whichever of the four values are
        /// supplied; a null argument leaves that field of the contract object at its default. This
        /// overload passes no session to the base class, so SessionInstance is whatever the base
        /// class provides without one.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeReserve(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve(nTapePitch,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
            }
            // The whole create runs inside a TransactionScope; an exception rethrown from the loop
            // leaves the using block before Commit, so the scope is disposed without being
            // committed.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The loop header never increments numRetry: it changes only when ForceCheckAlive
                // or HandleCommunicationError receive it by ref. Success ends the loop through
                // break; failures end it when those helpers push numRetry up to
                // MaxNumberOfRetryAttempts or throw. For example, with a maximum of 3 and each
                // failure advancing it by one, three communication failures end the loop with no
                // data loaded. A maximum of zero or less skips the body entirely.
                for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // First check the status of the service and return if service is offline.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // While the session is marked dead and not initializing, no create is
                            // attempted on this pass; the helper probes the service and may
                            // advance numRetry, and the next pass reads IsServiceAlive again.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                        }
                        else
                        {
                            // Only supplied values are copied: the arguments (5, null, 200, null)
                            // set TapePitch to 5 and CycleTime to 200 and leave ComponentIsFixed
                            // and HeadWaitTime at the contract object's defaults.
                            Contracts.Data.Business.Objects.TapeReserve cData = new Contracts.Data.Business.Objects.TapeReserve();
                            if (nTapePitch.HasValue) { cData.TapePitch = (int)nTapePitch; }
                            if (bComponentIsFixed.HasValue) { cData.ComponentIsFixed = (bool)bComponentIsFixed; }
                            if (nCycleTime.HasValue) { cData.CycleTime = (int)nCycleTime; }
                            if (nHeadWaitTime.HasValue) { cData.HeadWaitTime = (int)nHeadWaitTime; }
                            // The server answers with the created object's data, which LoadData
                            // turns into this proxy's state, including its OID_Long and its cache
                            // registration; a success also marks the service alive again for later
                            // calls.
                            LoadData(GetChannel().CreateWithInitialData(cData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        // CommunicationException and SocketException are treated as retryable and
                        // handed to the helper with numRetry; any other exception is logged and
                        // rethrown, which ends the constructor at once.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("TapeReserve(int? nTapePitch,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;

                    }
                }
                // signal successful call completion
                ts.Commit();
            }
        }

        /// <summary>
        /// Same create-with-initial-data sequence as the obsolete overload, but the session goes to
        /// the base class first, so SessionInstance, GetChannel and the retry limit all refer to
        /// that session.
        /// </summary>
        public TapeReserve(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime, Session session)
            :
                base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve(nTapePitch,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
            }
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // First check the status of the service and return if service is offline.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.TapeReserve cData = new Contracts.Data.Business.Objects.TapeReserve();
                            if (nTapePitch.HasValue) { cData.TapePitch = (int)nTapePitch; }
                            if (bComponentIsFixed.HasValue) { cData.ComponentIsFixed = (bool)bComponentIsFixed; }
                            if (nCycleTime.HasValue) { cData.CycleTime = (int)nCycleTime; }
                            if (nHeadWaitTime.HasValue) { cData.HeadWaitTime = (int)nHeadWaitTime; }
                            LoadData(GetChannel().CreateWithInitialData(cData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("TapeReserve(int? nTapePitch,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;

                    }
                }
                // signal successful call completion
                ts.Commit();
            }
        }

        /// <summary>
        /// Post-processing hook for AssignComponentAndOffset: it reloads business-rule state
        /// through BusinessRuleReload and returns the server's result unchanged; the component,
        /// offset and fixed-flag arguments are not read here.
        /// </summary>
        private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
        {
            BusinessRuleReload();

            return proxyReturn;
        }

        /// <summary>
        /// Post-processing hook for ResetUserDefinedPickupPosition; it returns false in every case
        /// and its caller ignores the result.
        /// </summary>
        private bool OnResetUserDefinedPickupPositionBusinessRuleCheck()
        {
            return false;
        }

        /// <summary>
        /// Asks the server for a PUP value for a start track, shape and angle, sending the shape as
        /// its OID_Long or null. Unlike most members it neither checks IsServiceAlive first nor
        /// opens a TransactionScope, and it does not mark the service alive on success.
        /// </summary>
        public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
        {
            try
            {
                var lStartTrack2 = lStartTrack;
                long? pComponentShape2 = pComponentShape != null ? ((long?)pComponentShape.OID_Long) : null;
                double dPickupAngle2 = (double)dPickupAngle;

                object returnObject = null;
                // Only communication and socket errors are retried in this loop; any other
                // exception goes to the outer catch, which logs it and rethrows.
                for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        returnObject = GetChannel().GetPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId, lStartTrack2, pComponentShape2, dPickupAngle2);
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                }

                return (int)returnObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve:GetPUPValue(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Runs after the ComponentObject setter has committed: Reload pulls fresh data so the
        /// coupler and _fieldComponent follow the new link, and RequiresReloadOnRollback asks the
        /// session to reload this object if the transaction is rolled back, since the setter itself
        /// records no RollbackManager entry for the link.
        /// </summary>
        private void OnBusinessRuleCheckSetComponentObject()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Pass-through hook for GetCalculatedPUPValue; the server value comes back unchanged.
        /// </summary>
        private int OnGetCalculatedPUPValueBusinessRuleCheck(int proxyReturn)
        {
            return proxyReturn;
        }

        /// <summary>
        /// The order matters: the session is replaced before the cache registration, which needs a
        /// non-null _session, and parents are restored last, after this object is in the cache.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // We cannot persist session because of two reasons. (when the object is serialised):
            // 1. Session is a server object hence the underling information in the directory service
            //    may not be valid at the time of serialisation and hence the session object serialised
            //    belongs to the previous connection which is invalid at the time of deserialisation.
            // 2. A serialized session can be put onto a sql server blob and can be deserialised by
            //    a new Proxy Wrapper assembly or it can be put on a local file and can be deserialised later.
            // 3. Hence it is totally invalid to store session as m_session. Set the proper deserialized
            //    session here.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // It's should be possible to access the ObjectCache of
            // the Session object so add object to the ObjectCache if it is a Resource object
            if (base._session != null && IsResourceObject == true)
            {
                // Note that I did this because IsResourceObject can not be called and return true in the constructor of the server object
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Now set all the parents
            SetParentsAfterDeserialization();
        }


        /// <summary>
        /// Creates an empty object on the server and loads the returned data. Unlike the
        /// initial-data overloads, the create call is not wrapped in a TransactionScope, so nothing
        /// is committed here.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeReserve()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve()");
            }
            for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // First check the status of the service and return if service is offline.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry); ;
                    }
                    else
                    {
                        // Create returns the new object's data; LoadData assigns OID_Long, caches
                        // the proxy and builds the verification dictionary, since none exists yet
                        // on a fresh instance.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;

                }
            }
        }

        /// <summary>
        /// Session-bound counterpart of the parameterless constructor, with the same retry handling
        /// and likewise no TransactionScope around the create.
        /// </summary>
        public TapeReserve(Session session)
            :
                base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve()");
            }
            for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // First check the status of the service and return if service is offline.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry); ;
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;

                }
            }
        }

        /// <summary>
        /// Builds a proxy from data that arrived inside a parent's data, with no server call: the
        /// parent is attached first, then the data is loaded, then the object is registered in the
        /// parent's server-object sub-object cache.
        /// </summary>
        internal TapeReserve(Contracts.Data.Business.Objects.TapeReserve data, IObject parent, Session session)
            :
                base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Variant for a child reached through an association: SetParent gets false as its second
        /// argument, and the AssociationId is stored in _aid, which OnUpdatedAssociation later
        /// sends to the server.
        /// </summary>
        internal TapeReserve(Contracts.Data.Business.Objects.TapeReserve data, IObject parent, AssociationId aid, Session session)
            :
                base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification without calling LoadData: the base class
        /// receives the notification, the object type is fixed to TapeReserve, an included update
        /// is applied field by field, and the verification dictionary starts empty with its
        /// server-forwarding handlers. IsLoaded is set only after all of that.
        /// </summary>
        internal TapeReserve(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            :
                base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.TapeReserve);

            // Updates
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // By default all dictionaries are remove first. This is nicer for GUI MVP
            var removeFirst = new List<bool>();
            removeFirst.Add(false);
            // Initalize Collection
            _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, removeFirst);
            // Each handler forwards the change to the server and returns -1, which leaves the
            // dictionary's base-class logic in charge of the local change.
            _fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(OnVerificationAttributesAdding);
            _fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(OnVerificationAttributesRemoving);
            _fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(OnVerificationAttributesClearing);

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty child for an association when no notification is supplied; the primitive
        /// fields keep their type defaults of 0 and false and the links stay null until data or
        /// notifications arrive.
        /// </summary>
        internal TapeReserve(IObject parent, AssociationId aid, Session session)
            :
                base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.TapeReserve);

            // By default all dictionaries are remove first. This is nicer for GUI MVP
            var removeFirst = new List<bool>();
            removeFirst.Add(false);
            // Initalize Collection
            _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, removeFirst);
            _fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(OnVerificationAttributesAdding);
            _fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(OnVerificationAttributesRemoving);
            _fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(OnVerificationAttributesClearing);

            // notification not supplied
            // using the association update constructor.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for data typed as the base contract class: anything that is not a
        /// TapeReserve contract object is ignored without an error, so a mismatched type leaves the
        /// current state untouched.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.TapeReserve derivedData = data as Contracts.Data.Business.Objects.TapeReserve;
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }

        /// <summary>
        /// Copies one contract object into this proxy under LockObject. IsLoaded stays false for
        /// the whole load and turns true only at the end, so an exception part-way leaves it false.
        /// The OID is mapped, set and cached first, then the primitives, the feeder offset, the
        /// verification dictionary, the reserve type and the component coupler follow in that
        /// order, and OnLoadDataComplete runs last.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.TapeReserve data)
        {
            lock (LockObject)
            {
                // Once a resource object is loaded, every later load is discarded, whether it
                // comes from Reload, a constructor or LoadDataFromBase.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return;
                }

                Common.Proxy.Logging.Logger.DoLog("Loading TapeReserve with OID: {0}", data.OID_Long);
                IsLoaded = false;

                //  This check needs to be done in case we are loading data from
                //   a reload or an Auto-refresh.  This essentially maps provisional
                //   oids that MAY have been provisioned to their server oids after
                //   committing in a transaction
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // For example, data with OID_Long -7 and a session map entry from -7 to 1200
                    // is rewritten to 1200 before SetOid, so the proxy and its cache entry use the
                    // server's OID. Non-negative OIDs and unmapped negative ones pass through
                    // unchanged; the rewrite modifies the data object itself.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Always set the OID
                SetOid(data.OID_Long);

                // Set simple properties.
                base.LoadData(data);
                // This object needs to be cached using it's oid.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Load all the simple properties


                _fieldTapePitch = data.TapePitch;
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;

                // Load all the composite child objects
                if (data.FeederOffset != null)
                {
                    // The existing proxy is refreshed in place only when both its OID_Long and its
                    // object type match the incoming data; otherwise ObjectInstanceHelper supplies
                    // one for the TapeReserve_m_spFeederOffset association and the old reference
                    // is dropped from this object.
                    if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == data.FeederOffset.OID_Long && (int)_fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int)
                    {
                        _fieldFeederOffset.LoadData(data.FeederOffset);
                    }
                    else
                    {
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(
                      SessionInstance, data.FeederOffset, this, AssociationId.TapeReserve_m_spFeederOffset, false);
                    }
                }
                else
                {
                    // Data without a feeder offset clears the link locally; no server call or
                    // parent cleanup happens here.
                    _fieldFeederOffset = null;
                }
                // Dictionaries are (for now) prefilled and refreshed from the server.
                if (_fieldVerificationAttributes == null)
                {
                    // By default all dictionaries are remove first. This is nicer for GUI MVP
                    var removeFirst = new List<bool>();
                    removeFirst.Add(false);                    
                    // Resource objects get a dictionary with no association id and no event
                    // handlers, so the server-forwarding handlers never run for their entries; all
                    // other objects get the association id and all three handlers.
                    if (IsResourceObject)
                        _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, false, removeFirst);
                    else
                    {
                        _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, removeFirst);
                        _fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(OnVerificationAttributesAdding);
                        _fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(OnVerificationAttributesRemoving);
                        _fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(OnVerificationAttributesClearing);
                    }

                    // On the first load every server entry becomes a proxy whose parent is the
                    // dictionary and is added with AddInternal; a null server map leaves the new
                    // dictionary empty.
                    if (data.VerificationAttributes_Int != null)
                    {
                        foreach (KeyValuePair<int, Contracts.Data.Business.Objects.VerificationAttribute> kvpData in data.VerificationAttributes_Int)
                        {
                            // Server keys are ints and are cast to VerificationAttributeType; the
                            // cast accepts an int that matches no named enum member as well.
                            VerificationAttributeType key = (VerificationAttributeType)kvpData.Key;
                            Contracts.Data.Business.Objects.VerificationAttribute val = kvpData.Value;

                            VerificationAttribute item = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(
                          SessionInstance, val, _fieldVerificationAttributes, AssociationId.TapeReserve_m_spVerificationAttributes, false);

                            _fieldVerificationAttributes.AddInternal(key, item, -1);
                        }
                    }
                }
                else
                {
                    // Populate the Dictionary
                    if (data.VerificationAttributes_Int != null)
                    {
                        Dictionary<VerificationAttributeType, Contracts.Data.Business.Objects.VerificationAttribute> diffAdd;
                        // Later loads merge instead of rebuilding: the helper compares the current
                        // dictionary with the server's int-keyed map and returns the entries
                        // removed further down, while diffAdd receives the keys whose local entry
                        // gets replaced.
                        Dictionary<VerificationAttributeType, VerificationAttribute> diffRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<VerificationAttributeType, VerificationAttribute, Contracts.Data.Business.Objects.VerificationAttribute>(_fieldVerificationAttributes, data.VerificationAttributes_Int, out diffAdd);

                        foreach (KeyValuePair<int, Contracts.Data.Business.Objects.VerificationAttribute> kvpData in data.VerificationAttributes_Int)
                        {
                            VerificationAttributeType key = (VerificationAttributeType)kvpData.Key;
                            Contracts.Data.Business.Objects.VerificationAttribute val = kvpData.Value;

                            VerificationAttribute item = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(
                          SessionInstance, val, _fieldVerificationAttributes, AssociationId.TapeReserve_m_spVerificationAttributes, false);

                            // For each server key: absent locally, it is added; present and listed
                            // in diffAdd, it is removed and re-added with the new proxy; present
                            // otherwise, it stays as is. For example, local keys A and B against
                            // server keys B and C, with B in diffAdd, add C and replace B, and A
                            // goes only if the helper returned it in diffRemove.
                            if (!_fieldVerificationAttributes.ContainsKey(key))
                            {
                                _fieldVerificationAttributes.AddInternal(key, item, -1);
                            }
                            else if (diffAdd.ContainsKey(key))
                            {
                                _fieldVerificationAttributes.RemoveInternal(key);
                                _fieldVerificationAttributes.AddInternal(key, item, -1);
                            }
                            else
                            {
                                // We already have in ProxyEnv the element with key = "key"
                                _fieldVerificationAttributes.ContainsKey(key);
                            }
                        }
                        // Removals run only after every server entry has been handled, so the
                        // per-key checks above always see the dictionary with its old entries
                        // still present.
                        foreach (KeyValuePair<VerificationAttributeType, VerificationAttribute> kvp in diffRemove)
                        {
                            _fieldVerificationAttributes.RemoveInternal(kvp.Key);
                        }
                        // Now set the correct parent on the new objects added
                        foreach (KeyValuePair<VerificationAttributeType, VerificationAttribute> kvp in diffRemove)
                        {
                            if (kvp.Value != null)
                            {
                                kvp.Value.SetParent(_fieldVerificationAttributes, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
                            }
                        }
                    }
                    else
                    {
                        // clear IS OK, because any unneeded local items will be refetched as needed...
                        _fieldVerificationAttributes.ClearInternal();
                    }
                }
                // The reserve type is polymorphic: three independent checks on ObjectType_Int pick
                // which static proxy to fetch or create. Data whose type matches none of them
                // leaves _fieldReserveType as it was, while data with no reserve type at all
                // clears it.
                if (data.ReserveType != null) //Check for polymorphism here
                {
                    if (data.ReserveType.ObjectType_Int == (int)ObjectType.LinearReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(
                      SessionInstance, (Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
                    }

                    if (data.ReserveType.ObjectType_Int == (int)ObjectType.TapeFixedReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(
                      SessionInstance, (Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
                    }

                    if (data.ReserveType.ObjectType_Int == (int)ObjectType.TrayReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(
                      SessionInstance, (Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
                    }
                }
                else
                {
                    _fieldReserveType = null;
                }

                // Load all server object couplers
                _fieldComponentId.SetOID(data.Component_Long, SessionInstance); _fieldComponent = null;

                // Resource objects are also registered as static non-server entries, in addition
                // to the newly-created registration made earlier in this load.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Set the object type
                UpdateObjectType(ObjectType.TapeReserve);

                // on data complete event
                OnLoadDataComplete(data);
                // Set only after OnLoadDataComplete returns, so that hook still sees IsLoaded as
                // false.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches this object's current data by OID_Long, ParentId_Long and ServerObjectId and
        /// passes it to LoadData under the same retry pattern as the constructors. For a resource
        /// object that is already loaded, LoadData discards the result, so Reload then has no local
        /// effect.
        /// </summary>
        public override void Reload()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve.Reload()");
            }
            for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // First check the status of the service and return if service is offline.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry); ;
                    }
                    else
                    {
                        Contracts.Data.Business.Objects.TapeReserve data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;

                }
            }
        }

        /// <summary>
        /// Runs when an entry is added to a non-resource object's dictionary: it checks that the
        /// value belongs to this session, then sends the int key and the attribute's OID_Long to
        /// the server inside its own TransactionScope. The value is cast to VerificationAttribute,
        /// so any other type throws InvalidCastException. There is no retry loop here; a
        /// communication error reaches the caller before Commit.
        /// </summary>
        private long OnVerificationAttributesAdding(object sender, DictionaryChangeArgs args)
        {
            long cnFinalAdd = -1; // set this to greater than or equal to zero to override the logic in the base class...
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);
                GetChannel().VerificationAttributes_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((VerificationAttribute)args.Value).OID_Long);
                ts.Commit();
            }
            return cnFinalAdd;
        }

        /// <summary>
        /// Sends only the int key, with no value; like the other handlers it has no retry loop and
        /// commits only after the server call returns.
        /// </summary>
        private long OnVerificationAttributesRemoving(object sender, DictionaryChangeArgs args)
        {
            long nFinalRemove = -1; // set this to greater than or equal to zero to override the logic in the base class...
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().VerificationAttributes_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
                ts.Commit();
            }
            return nFinalRemove;
        }

        /// <summary>
        /// Clears the whole server-side map in a single call; returning -1 leaves the local clear
        /// to the base class.
        /// </summary>
        private long OnVerificationAttributesClearing(object sender, DictionaryChangeArgs args)
        {
            long cnFinalClear = -1; // set this to greater than or equal to zero to override the logic in the base class...
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().VerificationAttributes_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                ts.Commit();
            }
            return cnFinalClear;
        }


        /// <summary>
        /// Read-only link: it changes only through LoadData and the create, update and delete
        /// notifications, and it may be null.
        /// </summary>
        [Architecture.Attributes.Documentation(@"Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public FeederOffset FeederOffset
        {
            get
            {
                return _fieldFeederOffset;
            }
        }

        /// <summary>
        /// Returns the live dictionary itself, not a copy; for non-resource objects, edits made
        /// through it fire the handlers that forward each change to the server.
        /// </summary>
        [Architecture.Attributes.Documentation(@"Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [CollectionType("VerificationAttributeType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.VerificationAttributeCollection_Token1)]
        [CollectionType("VerificationAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VerificationAttributeCollection_Token2)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<VerificationAttributeType, VerificationAttribute> VerificationAttributes
        {
            get
            {
                return _fieldVerificationAttributes;
            }
        }




        /// <summary>
        /// Unlike the cached Component property, every read makes a server round trip; it returns
        /// null when the server reports no component or when the retry loop ends without a
        /// successful call.
        /// </summary>
        [Architecture.Attributes.Model(false)]
        public Component ComponentObject
        {
            get
            {
                Component returnObject = null;

                for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // First check the status of the service and return if service is offline.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry); ;
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.Component derivedData = GetChannel().get_ComponentObjectNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                            if (derivedData != null)
                            {
                                // The proxy from GetOrCreateServer is returned directly and is not
                                // stored in _fieldComponent, so the coupler-based Component
                                // property is not updated by this read.
                                returnObject = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(SessionInstance, derivedData);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("TapeReserve:ProxyBiz.Component ComponentObject: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return returnObject;
            }

            // Reading ComponentObject first costs one server call; the setter then returns without
            // writing when old and new are equal or both null.
            set
            {
                // no need to set it to the same one twice...
                Component oldValue = ComponentObject;
                if (oldValue != null && oldValue.Equals(value) ||
                        oldValue == null && value == null)
                {
                    return;
                }

                // Checks that the new component belongs to this session before anything is sent to
                // the server.
                ValidateObjectSessionInstances(value);

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {

                            // First check the status of the service and return if service is offline.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // A non-null value is sent as a reference by its OID_Long; null
                                // goes through a separate call that clears the link on the server.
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
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("TapeReserve:ProxyBiz.Component ComponentObject: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // signal successful call completion
                    ts.Commit();
                }
                // do any post-processing on the property here
                OnBusinessRuleCheckSetComponentObject();
            }
        }



        /// <summary>
        /// Returns the reference set by LoadData with no server call; a delete notification naming
        /// its OID_Long clears it.
        /// </summary>
        [Architecture.Attributes.Documentation(@"Obtain the ReserveType object associated with the reserve")]
        [Architecture.Attributes.Model(true)]
        public IReserveType ReserveType
        {
            get
            {
                return _fieldReserveType;
            }
        }

        /// <summary>
        /// Asked of the server on every read and never cached; false comes back when the retry loop
        /// ends without a successful call, which cannot be told apart from a real false.
        /// </summary>
        [Architecture.Attributes.Documentation(@"Determine whether the PUP (Pickup position) value of the tape reserve has been customized")]
        [Architecture.Attributes.Model(false)]
        public bool HasUserDefinedPickupPosition
        {
            get
            {
                bool returnObject = false;
                for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // First check the status of the service and return if service is offline.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry); ;
                        }
                        else
                        {
                            returnObject = GetChannel().get_HasUserDefinedPickupPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("TapeReserve:bool HasUserDefinedPickupPosition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return returnObject;
            }
        }

        /// <summary>
        /// Same uncached server query pattern; false also when no attempt succeeds.
        /// </summary>
        [Architecture.Attributes.Model(false)]
        public bool CanOverrideAutomaticTapeFeederPickUpPosition
        {
            get
            {
                bool returnObject = false;
                for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // First check the status of the service and return if service is offline.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry); ;
                        }
                        else
                        {
                            returnObject = GetChannel().get_CanOverrideAutomaticTapeFeederPickUpPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("TapeReserve:bool CanOverrideAutomaticTapeFeederPickUpPosition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return returnObject;
            }
        }

        /// <summary>
        /// Returns the server's ArrayList as received, with no check of its element types; null
        /// when no attempt succeeds.
        /// </summary>
        [Architecture.Attributes.Model(false)]
        public ArrayList SupportedPickUpPositionValues
        {
            get
            {
                ArrayList returnObject = null;
                for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // First check the status of the service and return if service is offline.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry); ;
                        }
                        else
                        {
                            returnObject = GetChannel().get_SupportedPickUpPositionValues_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("TapeReserve:System.Collections.ArrayList SupportedPickUpPositionValues: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return returnObject;
            }
        }

        /// <summary>
        /// The getter reads the local copy only. The setter skips an equal value, so setting the
        /// current value makes no server call and adds no rollback entry; otherwise it writes to
        /// the server, then records the old value, then updates the field, so a failed server call
        /// leaves both the field and the rollback record unchanged.
        /// </summary>
        [DefaultValue(0)]
        [Architecture.Attributes.Documentation(@"For fine-tuning purposes when working with spacing between successive components in a tape.  Default: 0 mm.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int TapePitch
        {
            get
            {
                return _fieldTapePitch;
            }

            set
            {
                // no need to set it to the same one twice...
                if (_fieldTapePitch.Equals(value))
                {
                    return;
                }

                // now set the value
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // First check the status of the service and return if service is offline.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                GetChannel().set_TapePitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // RollbackManager receives the old value before the field changes;
                                // IUndo.Undo later writes that stored value back for
                                // PropertyId.TapeReserve_TapePitch.
                                RollbackManager.Set(_fieldTapePitch, PropertyId.TapeReserve_TapePitch, this);
                                _fieldTapePitch = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("TapeReserve:int TapePitch: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // signal successful call completion
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Same write order as TapePitch: server call, rollback record of the old value, then the
        /// local field.
        /// </summary>
        [DefaultValue(false)]
        [Architecture.Attributes.Documentation(@"True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool ComponentIsFixed
        {
            get
            {
                return _fieldComponentIsFixed;
            }

            set
            {
                // no need to set it to the same one twice...
                if (_fieldComponentIsFixed.Equals(value))
                {
                    return;
                }

                // now set the value
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // First check the status of the service and return if service is offline.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                GetChannel().set_ComponentIsFixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldComponentIsFixed, PropertyId.TapeReserve_ComponentIsFixed, this);
                                _fieldComponentIsFixed = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("TapeReserve:bool ComponentIsFixed: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // signal successful call completion
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// The RangeValue attribute declares 0 to 360000, but the setter passes whatever value it
        /// receives to the server without checking that range itself.
        /// </summary>
        [Architecture.Attributes.RangeValue(0, 360000)]
        [DefaultValue(0)]
        [Architecture.Attributes.Documentation(@"Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int CycleTime
        {
            get
            {
                return _fieldCycleTime;
            }

            set
            {
                // no need to set it to the same one twice...
                if (_fieldCycleTime.Equals(value))
                {
                    return;
                }

                // now set the value
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // First check the status of the service and return if service is offline.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                GetChannel().set_CycleTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldCycleTime, PropertyId.TapeReserve_CycleTime, this);
                                _fieldCycleTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("TapeReserve:int CycleTime: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // signal successful call completion
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Local copy with the same server-first, rollback-second, field-last setter as the other
        /// primitive settings.
        /// </summary>
        [DefaultValue(0)]
        [Architecture.Attributes.Documentation(@"Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get
            {
                return _fieldHeadWaitTime;
            }

            set
            {
                // no need to set it to the same one twice...
                if (_fieldHeadWaitTime.Equals(value))
                {
                    return;
                }

                // now set the value
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // First check the status of the service and return if service is offline.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                GetChannel().set_HeadWaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldHeadWaitTime, PropertyId.TapeReserve_HeadWaitTime, this);
                                _fieldHeadWaitTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("TapeReserve:int HeadWaitTime: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // signal successful call completion
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Resolved lazily from the coupler and then cached in _fieldComponent until the next
        /// LoadData clears it; null when the coupler holds no loaded id. Changing the link goes
        /// through ComponentObject, whose setter reloads this object afterwards so this property
        /// follows.
        /// </summary>
        [Architecture.Attributes.Documentation(@"The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public Component Component
        {
            get
            {
                if (_fieldComponent != null)
                {
                    return _fieldComponent;
                }
                if (_fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }
                return _fieldComponent;
            }
        }



        /// <summary>
        /// Read-only server query with no TransactionScope; it returns 0 if the loop ends without a
        /// successful call, and any non-communication error reaches the outer catch, which logs and
        /// rethrows.
        /// </summary>
        public double GetPUPYOffset()
        {
            try
            {
                double returnObject = 0;
                for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // First check the status of the service and return if service is offline.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                        }
                        else
                        {
                            returnObject = GetChannel().GetPUPYOffset_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                    }
                }
                return (double)returnObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.GetPUPYOffset(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the component and feeder offset as nullable OID_Long values, null for a null
        /// argument, together with the fixed flag in one server call inside a TransactionScope. The
        /// business-rule hook then reloads and returns the server's answer; false comes back if no
        /// attempt succeeds.
        /// </summary>
        public bool AssignComponentAndOffset(Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
        {
            try
            {
                long? pComponent2 = pComponent != null ? ((long?)pComponent.OID_Long) : null;
                long? pFeederOffset2 = pFeederOffset != null ? ((long?)pFeederOffset.OID_Long) : null;
                bool bIsFixed2 = bIsFixed;

                bool proxyReturn = false;
                bool returnObject = false;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // First check the status of the service and return if service is offline.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                returnObject = GetChannel().AssignComponentAndOffset_Long(OID_Long, ParentId_Long, ServerObjectId, pComponent2, pFeederOffset2, bIsFixed2);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                    }
                    proxyReturn = returnObject;
                    // signal successful call completion
                    ts.Commit();
                }
                // The hook runs after the TransactionScope has been committed and disposed, so its
                // reload is outside the transaction.
                proxyReturn = OnAssignComponentAndOffsetBusinessRuleCheck(proxyReturn, pComponent, pFeederOffset, bIsFixed);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.AssignComponentAndOffset(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Calls the server's ResetUserDefinedPickupPosition operation inside a TransactionScope;
        /// nothing is returned, and no local field is reloaded here, since the following hook only
        /// returns false.
        /// </summary>
        public void ResetUserDefinedPickupPosition()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // First check the status of the service and return if service is offline.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                GetChannel().ResetUserDefinedPickupPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                    }
                    // signal successful call completion
                    ts.Commit();
                }
                OnResetUserDefinedPickupPositionBusinessRuleCheck();
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.ResetUserDefinedPickupPosition(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches the calculated PUP value inside a TransactionScope and passes it through a hook
        /// that returns it unchanged; 0 comes back when no attempt succeeds.
        /// </summary>
        public int GetCalculatedPUPValue()
        {
            try
            {
                int proxyReturn = 0;
                int returnObject = 0;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // First check the status of the service and return if service is offline.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                returnObject = GetChannel().GetCalculatedPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                        }
                    }
                    proxyReturn = returnObject;
                    // signal successful call completion
                    ts.Commit();
                }
                proxyReturn = OnGetCalculatedPUPValueBusinessRuleCheck(proxyReturn);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.GetCalculatedPUPValue(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Helper function for notifying the WCF about the change in attributes
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve.OnUpdatedAssociation()");
            }
            for (int numRetry = 0; numRetry < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // First check the status of the service and return if service is offline.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry); ;
                    }
                    else
                    {
                        // The stored association id _aid is sent as an int along with this
                        // object's ids; it is set by the association constructor shown above, and
                        // other instances send whatever _aid already holds.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetry, exception, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;

                }
            }
        }



        /// <summary>
        /// Looks up the ITapeReserve service channel for this session on every call; the retry
        /// loops call it inside each attempt, so a new attempt asks SessionManager again instead of
        /// reusing the channel from a failed one.
        /// </summary>
        private Contracts.Service.Business.Objects.ITapeReserve GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITapeReserve>("ITapeReserve", SessionInstance);
        }

        #region IProxy Members

        /// <summary>
        /// Exposes the same per-session channel through IProxy; each call performs a new lookup.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        /// <summary>
        /// Dispatches a sub-object create notification by its association id: the feeder offset is
        /// created only when none exists or the current one still has OID_Long 0, so a notification
        /// for an offset that already has an id is ignored. Verification attribute entries are
        /// handed to the dictionary, and any other association goes to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.TapeReserve_m_spFeederOffset:
                    if (_fieldFeederOffset == null || _fieldFeederOffset.OID_Long == 0)
                    {
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederOffset>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.TapeReserve_m_spVerificationAttributes:
                    _fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Checks the feeder offset, then the verification dictionary, then the reserve type
        /// against the deleted OID and stops at the first match with true. A matching feeder offset
        /// or reserve type is also removed from ServerParentNamed when one exists, otherwise only
        /// the field is cleared. The component coupler is not checked, and an unmatched OID goes to
        /// the custom hook.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // process any delete events based upon the OID.
            if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
                }
                _fieldFeederOffset = null;
                return true;
            }
            if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldReserveType != null && _fieldReserveType.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldReserveType);
                }
                _fieldReserveType = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order by its PropertyId, passing the packet's version and a ref
        /// to the backing field to SetVersionAndUpdate. NewValue is cast to the field's type, so a
        /// packet carrying another type throws InvalidCastException. These writes bypass
        /// RollbackManager. The component update receives both the cached proxy and the coupler
        /// with the new id as a long; unknown ids go to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packetUpdate in notificationUpdate.Packets)
            {
                Int32 nVersion = packetUpdate.Version;

                switch ((PropertyId)packetUpdate.PropertyId_Int)
                {
                    case PropertyId.TapeReserve_FeederOffset:
                        SetVersionAndUpdate<FeederOffset>(PropertyId.TapeReserve_FeederOffset, nVersion, ref _fieldFeederOffset, (FeederOffset)packetUpdate.NewValue);
                        break;
                    case PropertyId.TapeReserve_TapePitch:
                        SetVersionAndUpdate<Int32>(PropertyId.TapeReserve_TapePitch, nVersion, ref _fieldTapePitch, (Int32)packetUpdate.NewValue);
                        break;
                    case PropertyId.TapeReserve_ComponentIsFixed:
                        SetVersionAndUpdate<Boolean>(PropertyId.TapeReserve_ComponentIsFixed, nVersion, ref _fieldComponentIsFixed, (Boolean)packetUpdate.NewValue);
                        break;
                    case PropertyId.TapeReserve_CycleTime:
                        SetVersionAndUpdate<Int32>(PropertyId.TapeReserve_CycleTime, nVersion, ref _fieldCycleTime, (Int32)packetUpdate.NewValue);
                        break;
                    case PropertyId.TapeReserve_HeadWaitTime:
                        SetVersionAndUpdate<Int32>(PropertyId.TapeReserve_HeadWaitTime, nVersion, ref _fieldHeadWaitTime, (Int32)packetUpdate.NewValue);
                        break;
                    case PropertyId.TapeReserve_ComponentRef:
                        SetVersionAndUpdateReference<Component>(PropertyId.TapeReserve_ComponentRef, nVersion, ref _fieldComponent, _fieldComponentId, (long)packetUpdate.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packetUpdate);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overloads widen to long and forward; every int fits in a long, so their results
        /// match the long overloads.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObject; the finally block logs the outcome whether
        /// the search found an object, found none or threw.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            Architecture.Interfaces.IObject oReturnObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                oReturnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oReturnObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve[{2}].FindObject({0}) found object type: {1}", nOid, oReturnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return oReturnObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Logging wrapper for the deep search, which unlike InternalFindObject also resolves and
        /// searches the referenced Component.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            Architecture.Interfaces.IObject oReturnObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                oReturnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oReturnObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oReturnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return oReturnObject;
        }

        /// <summary>
        /// A null dictionary is rejected before any logging; the finally block logs the
        /// dictionary's total count, which includes entries the caller added before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// A null list is rejected; otherwise the recursive walk appends to the caller's list,
        /// keeping its existing items and not filtering duplicates.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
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
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, logging the found type or a miss in
        /// finally.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            Architecture.Interfaces.IObject oReturnObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                oReturnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oReturnObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oReturnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("TapeReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return oReturnObject;
        }

        /// <returns>true/false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logging wrapper; the finally block logs the result, which still reads false when the
        /// internal check threw.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean bReturnObject = false;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting TapeReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bReturnObject = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnObject, OID_Long);
            }
            return bReturnObject;
        }

        // IUndo
        void IUndo.Undo(UndoOperation operation)
        {
            // Reads only the first UndoProperty of the operation and writes its stored value
            // straight into the matching field, with no server call; the value is cast to the
            // field's type. Example: setting TapePitch from 4 to 6 leaves 4 in the rollback
            // record, and undo puts 4 back into _fieldTapePitch. Property ids not handled here go
            // to OnCustomUndo.
            UndoProperty done = operation[0];
            PropertyId id = done.Id;
            Object oVersionToBeUndone = done.Value;
            switch (id)
            {
                case PropertyId.TapeReserve_TapePitch:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldTapePitch + "] Orig Value = [" + oVersionToBeUndone + "].", "Undo");
                    int tempTapePitchUndo = _fieldTapePitch;
                    _fieldTapePitch = (int)oVersionToBeUndone;
                    oVersionToBeUndone = tempTapePitchUndo;
                    break;
                case PropertyId.TapeReserve_ComponentIsFixed:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentIsFixed + "] Orig Value = [" + oVersionToBeUndone + "].", "Undo");
                    bool tempComponentIsFixedUndo = _fieldComponentIsFixed;
                    _fieldComponentIsFixed = (bool)oVersionToBeUndone;
                    oVersionToBeUndone = tempComponentIsFixedUndo;
                    break;
                case PropertyId.TapeReserve_CycleTime:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCycleTime + "] Orig Value = [" + oVersionToBeUndone + "].", "Undo");
                    int tempCycleTimeUndo = _fieldCycleTime;
                    _fieldCycleTime = (int)oVersionToBeUndone;
                    oVersionToBeUndone = tempCycleTimeUndo;
                    break;
                case PropertyId.TapeReserve_HeadWaitTime:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldHeadWaitTime + "] Orig Value = [" + oVersionToBeUndone + "].", "Undo");
                    int tempHeadWaitTimeUndo = _fieldHeadWaitTime;
                    _fieldHeadWaitTime = (int)oVersionToBeUndone;
                    oVersionToBeUndone = tempHeadWaitTimeUndo;
                    break;
                default:
                    oVersionToBeUndone = OnCustomUndo(id, oVersionToBeUndone);
                    break;

            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Depth-first search over composite children only: this object, then the feeder offset,
        /// the verification dictionary and the reserve type, each compared by OID_Long before
        /// recursing into it, then the custom hook. The component coupler is not visited, so a
        /// component's OID_Long is found only by the deep variant.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                Architecture.Interfaces.IObject oReturnObject = null;
                if (_fieldFeederOffset != null)
                {
                    if (_fieldFeederOffset.OID_Long == nOid)
                    {
                        return _fieldFeederOffset;
                    }
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldFeederOffset).InternalFindObject(nOid);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }
                if (_fieldVerificationAttributes != null)
                {
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return _fieldVerificationAttributes;
                    }
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldVerificationAttributes).InternalFindObject(nOid);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }
                if (_fieldReserveType != null)
                {
                    if (_fieldReserveType.OID_Long == nOid)
                    {
                        return _fieldReserveType;
                    }
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldReserveType).InternalFindObject(nOid);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }

                // call the user added function
                oReturnObject = OnInternalFindObject(nOid);
                return oReturnObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same order as InternalFindObject, but after the composites it resolves the component
        /// from the coupler when needed and searches it and its hierarchy; that resolution caches
        /// the proxy in _fieldComponent as a side effect of the lookup.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                Architecture.Interfaces.IObject oReturnObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // Resource Objects
                // Check properties
                if (_fieldFeederOffset != null)
                {
                    if (_fieldFeederOffset.OID_Long == nOid)
                    {
                        return _fieldFeederOffset;
                    }
                    // Try child object
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldFeederOffset).InternalFindObjectDeep(nOid);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }
                // Check properties
                if (_fieldVerificationAttributes != null)
                {
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return _fieldVerificationAttributes;
                    }
                    // Try child object
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldVerificationAttributes).InternalFindObjectDeep(nOid);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }
                // Check properties
                if (_fieldReserveType != null)
                {
                    if (_fieldReserveType.OID_Long == nOid)
                    {
                        return _fieldReserveType;
                    }
                    // Try child object
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldReserveType).InternalFindObjectDeep(nOid);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }
                // Server objects couplers for deep call
                if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }

                // Check properties
                if (_fieldComponent != null)
                {
                    if (_fieldComponent.OID_Long == nOid)
                    {
                        return _fieldComponent;
                    }
                    // Try child object
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldComponent).InternalFindObjectDeep(nOid);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }

                // call the user added function
                oReturnObject = OnInternalFindObjectDeep(nOid);
                return oReturnObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Searches the composites for a server object by ServerObjectId, then compares the id with
        /// the coupler's OID, resolving and caching the component on a match; this object's own ids
        /// are not compared.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject oReturnObject = null;

                // Resource Objects
                if (_fieldFeederOffset != null)
                {
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldFeederOffset).InternalFindServerObject(nServerObjectId);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }
                // Resource Objects
                if (_fieldVerificationAttributes != null)
                {
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }
                // Resource Objects
                if (_fieldReserveType != null)
                {
                    oReturnObject = ((Architecture.Interfaces.InternalIObject)_fieldReserveType).InternalFindServerObject(nServerObjectId);
                    if (oReturnObject != null)
                    {
                        return oReturnObject;
                    }
                }
                // If we are here then we have a Resource object, because SubObjectCache can only contain Resource Objects
                if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
                {
                    if (_fieldComponent == null)
                    {
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }
                    Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
                    return _fieldComponent;
                }
                // call the user added function
                oReturnObject = OnInternalFindServerObject(nServerObjectId);
                return oReturnObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// nHierarchyLevel is a value parameter, so the increment affects only this call: called
        /// with level 2, the component and the children's entries are recorded at 3. Non-resource
        /// composites are walked first. The component is resolved from its coupler only when
        /// bOnlyIncludeLoaded is false; with true, only an already cached proxy counts.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (_fieldFeederOffset != null && _fieldFeederOffset.IsResourceObject == false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldVerificationAttributes != null && _fieldVerificationAttributes.IsResourceObject == false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldReserveType != null && _fieldReserveType.IsResourceObject == false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (!bOnlyIncludeLoaded)
                {
                    if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                    {
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }
                }
                // Only a proxy that reports IsServerObject is recorded; the ContainsKey check
                // avoids a second Add, which Dictionary would reject with ArgumentException, and
                // keeps the level recorded first, although the component's own children are walked
                // on every visit.
                if (_fieldComponent != null && _fieldComponent.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldComponent))
                    {
                        dictServerObjects.Add((ServerObjectBase)_fieldComponent, nHierarchyLevel);
                    }
                    ((Architecture.Interfaces.InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then recurses into composites that are neither resource nor
        /// named objects, so named children and their subtrees are left out; the component is never
        /// included.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // add self
                childObjects.Add(this);
                // Resource Objects
                if (_fieldFeederOffset != null && _fieldFeederOffset.IsResourceObject == false && _fieldFeederOffset.IsNamedObject == false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldFeederOffset).InternalGetChildSubObjects(childObjects);
                }
                // Resource Objects
                if (_fieldVerificationAttributes != null && _fieldVerificationAttributes.IsResourceObject == false && _fieldVerificationAttributes.IsNamedObject == false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
                }
                // Resource Objects
                if (_fieldReserveType != null && _fieldReserveType.IsResourceObject == false && _fieldReserveType.IsNamedObject == false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldReserveType).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal IsReferencedInHierarchy; recursive. Does not call itself on child
        /// objects that are Named objects. Calls OnInternalIsReferencedInHierarchy to
        /// delegate to derived class of base Proxy object for additional child processing.
        /// </summary>
        /// <returns>true/false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Same traversal as the find methods, returning true on the first OID_Long match. The
        /// component is checked only if already cached in _fieldComponent; unlike the deep find,
        /// the coupler is not resolved here, so a component not yet resolved is not seen.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                // Resource Objects
                // Check properties
                if (_fieldFeederOffset != null)
                {
                    if (_fieldFeederOffset.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Try child object
                    if (((Architecture.Interfaces.InternalIObject)_fieldFeederOffset).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Check properties
                if (_fieldVerificationAttributes != null)
                {
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Try child object
                    if (((Architecture.Interfaces.InternalIObject)_fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Check properties
                if (_fieldReserveType != null)
                {
                    if (_fieldReserveType.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Try child object
                    if (((Architecture.Interfaces.InternalIObject)_fieldReserveType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Check properties
                if (_fieldComponent != null)
                {
                    if (_fieldComponent.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Try child object
                    if (((Architecture.Interfaces.InternalIObject)_fieldComponent).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("TapeReserve.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
