/*
 * Keeps a local proxy of one barcode verification record in step with a remote service. Six scalar
 * settings and a list of verify rules are filled from service data objects by LoadData, and
 * property setters push changes back one at a time. Setters, the service-bound constructors,
 * Reload and OnUpdatedAssociation share a retry loop that checks service liveness, calls the
 * channel from GetChannel and hands communication failures to ReliableChannelHelper. Edits to the
 * rules list reach the service through five list-event handlers. Service notifications update
 * local fields without calling back, and IUndo.Undo swaps back values that setters recorded with
 * RollbackManager.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Defines a single barcode verfication association.
    /// </summary>
    [Serializable]
    public sealed class BarcodeVerification : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Attributes
        /// <summary>
        /// Represents the field of _fieldSide.
        /// </summary>
        private Types.BoardSide _fieldSide = Types.BoardSide.Top;

        /// <summary>
        /// Represents the field of _fieldMode.
        /// </summary>
        private VerificationMode _fieldMode = VerificationMode.Remote;

        /// <summary>
        /// Represents the field of _fieldStatus.
        /// </summary>
        private bool _fieldStatus = false;

        /// <summary>
        /// Represents the field of _fieldVerifiedAction.
        /// </summary>
        private InputBoardInterlockFeatureAction _fieldVerifiedAction = InputBoardInterlockFeatureAction.Print;

        /// <summary>
        /// Represents the field of _fieldNotVerifiedAction.
        /// </summary>
        private InputBoardInterlockFeatureAction _fieldNotVerifiedAction = InputBoardInterlockFeatureAction.Hold;

        /// <summary>
        /// Represents the field of _fieldSource.
        /// </summary>
        private PrinterBoardBarcodeSource _fieldSource = PrinterBoardBarcodeSource.RemoteReader;

        /// <summary>
        /// Represents the list VerifyRules.
        /// </summary>
        private ListProxy<VerifyRuleType> _fieldVerifyRules;
        #endregion Private Attributes

        /// <summary>
        /// Callback for deserialization.
        /// </summary>
        /// <param name="sender">Parameter sender</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be attached first, because the cache registration and parent
            // setup that follow both depend on it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // If no session could be attached, cache registration is skipped, but parents are
            // still restored below.
            if (_session != null)
            {
                // Only resource objects go into the static non-server cache, keyed by their long
                // OID. Other objects are registered only when LoadData runs.
                if (IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }
            // Runs last, after session and cache are set, so that parent links restored from the
            // serialized graph can find a working session.
            SetParentsAfterDeserialization();
        }

        #region CtorDtor
        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeVerification"/> class.
        /// <para/>
        /// NOTE: This constructor only works when connecting to one SPI adapter.
        /// <para/>
        /// Please use BarcodeVerification(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BarcodeVerification(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BarcodeVerification()
        {
            // The scope labels log entries written during construction with this constructor's
            // name.
            using (new Log4NetRuntimeContextScope("BarcodeVerification()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BarcodeVerification()");
                }

                // Counts failed attempts across passes of the loop. Because it is passed by
                // reference to both helpers, they are the only code here that can change it.
                int nRetrys = 0;
                // The lock covers the whole retry loop, so a concurrent Reload or setter on the
                // same object cannot interleave with the initial load.
                lock (LockObject)
                {
                    // The loop ends in one of three ways: success returns, an exception other than
                    // the two communication types is rethrown, or the counter reaches the session
                    // limit. In the last case the constructor finishes with no exception, the
                    // field defaults are kept and the rules list stays null.
                    while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session marks the service as down and is not in its
                            // initializing phase, no call is attempted; the helper checks liveness
                            // and may advance the counter instead. While the session is
                            // initializing, the call is tried even if the service is flagged as
                            // down.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                            }
                            else
                            {
                                // Create on the channel returns a fresh data object from the
                                // service, and LoadData copies it into this proxy, including the
                                // OID, the scalar fields and the rules list.
                                LoadData(GetChannel().Create());
                                // A successful round trip marks the service as alive again, so
                                // later calls on the same session skip the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            // Communication faults are not rethrown; the helper receives the
                            // counter and the session so it can decide about the next pass.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            // Socket errors get the same retry handling as communication faults.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is logged at error level and rethrown unchanged,
                            // which ends the loop and the constructor.
                            Logger.DoLog("BarcodeVerification(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeVerification"/> class.
        /// </summary>
        /// <param name="session">The session instance.</param>
        public BarcodeVerification(Session session)
            : base(session)
        {
            // Same steps as the parameterless constructor, but SessionInstance here comes from the
            // session passed to the base constructor rather than from a default session.
            using (new Log4NetRuntimeContextScope("BarcodeVerification(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BarcodeVerification()");
                }

                int nRetrys = 0;
                lock (LockObject)
                {
                    // The same exit rules apply: if the limit is reached without a successful
                    // Create, the object keeps its defaults and has no rules list.
                    while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                            }
                            else
                            {
                                // On success the loaded proxy belongs to the given session's
                                // object cache through LoadData.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("BarcodeVerification(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeVerification"/> class.
        /// </summary>
        /// <param name="data">The data object from which to create the proxy.</param>
        /// <param name="parent">The parent of the subobject.</param>
        /// <param name="session">The session instance.</param>
        internal BarcodeVerification(Contracts.Data.Business.Objects.BarcodeVerification data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData so that the load, and the list it builds, already
            // see this object's parent.
            SetParent(parent, true, true);
            // Copies OID, scalar fields and rules from the data object without any service call;
            // this constructor is meant for data that has already been fetched.
            LoadData(data);
            // Registration in the parent's sub-object cache comes last, after the OID has been set
            // by LoadData.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeVerification"/> class.
        /// </summary>
        /// <param name="data">The data object from which to create the proxy.</param>
        /// <param name="parent">The parent of the subobject.</param>
        /// <param name="aid">The AID of this subobject from the point of view of the parent.</param>
        /// <param name="session">The session instance.</param>
        internal BarcodeVerification(Contracts.Data.Business.Objects.BarcodeVerification data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Passes false as the second flag, unlike the constructor without an association id,
            // which passes true.
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after LoadData, so it is already set when the object is
            // added to the parent's cache and later when OnUpdatedAssociation sends it to the
            // service.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeVerification"/> class.
        /// </summary>
        /// <param name="parent">Parameter parent of type IObject</param>
        /// <param name="notificationCreate">Parameter notificationCreate of type NotificationCreateSubObject</param>
        /// <param name="session">Parameter session of type SessionBase</param>
        internal BarcodeVerification(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // The parent is set before any field is touched, as in the other sub-object
            // constructors.
            SetParent(parent, false, true);
            // The object type is set explicitly here because this path never calls LoadData, which
            // is where the type is set otherwise.
            UpdateObjectType(ObjectType.BarcodeVerification);

            // An embedded update notification carries the initial scalar values; without one the
            // fields keep their declared defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // The list is built with the rules association id and, unlike the resource path in
            // LoadData, has all five change handlers attached, so later edits are forwarded to the
            // service.
            _fieldVerifyRules = new ListProxy<VerifyRuleType>(
                SessionInstance,
                this,
                AssociationId.BarcodeVerification_m_spVerifyRules,
                false, false);

            // Each handler is attached once, here, because this path never reaches the list
            // creation in LoadData; attaching them again elsewhere would send each change twice.
            _fieldVerifyRules.ListAdding += OnVerifyRulesAdding;
            _fieldVerifyRules.ListRemoving += OnVerifyRulesRemoving;
            _fieldVerifyRules.ListClearing += OnVerifyRulesClearing;
            _fieldVerifyRules.ListSwapping += OnVerifyRulesSwapping;
            _fieldVerifyRules.ListMoving += OnVerifyRulesMoving;

            // Marked loaded without any service call, since the notification already supplied the
            // state.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeVerification"/> class.
        /// </summary>
        /// <param name="parent">Parameter parent of type IObject</param>
        /// <param name="aid">Parameter aid of type ProxySubtypes.AssociationId</param>
        /// <param name="session">Parameter session of type SessionBase</param>
        internal BarcodeVerification(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Builds an empty proxy under a parent, with no data object and no notification; all
            // scalar fields keep their declared defaults.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.BarcodeVerification);

            // The list is created and wired the same way as in the notification constructor, so
            // rules added later are sent to the service.
            _fieldVerifyRules = new ListProxy<VerifyRuleType>(
                SessionInstance,
                this,
                AssociationId.BarcodeVerification_m_spVerifyRules,
                false, false);

            _fieldVerifyRules.ListAdding += OnVerifyRulesAdding;
            _fieldVerifyRules.ListRemoving += OnVerifyRulesRemoving;
            _fieldVerifyRules.ListClearing += OnVerifyRulesClearing;
            _fieldVerifyRules.ListSwapping += OnVerifyRulesSwapping;
            _fieldVerifyRules.ListMoving += OnVerifyRulesMoving;

            // The association id is kept for OnUpdatedAssociation, which sends it to the service
            // cast to int.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion CTorDtor

        #region Abstract Methods
        /// <summary>
        /// Loads the data from object base.
        /// </summary>
        /// <param name="data">The data.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Base-class data of any other concrete type fails the as-cast and is ignored without
            // an error, so nothing is loaded in that case.
            var dataSubObject = data as Contracts.Data.Business.Objects.BarcodeVerification;
            if (dataSubObject != null)
            {
                LoadData(dataSubObject);
            }
        }

        #endregion Abstract Methods

        /// <summary>
        /// Loads the data from the CoreLib object into this Proxy object.
        /// </summary>
        /// <param name="data">The data from the CoreLib to load the Proxy with.</param>
        internal void LoadData(Contracts.Data.Business.Objects.BarcodeVerification data)
        {
            // Reload and the service-bound constructors call this while already holding
            // LockObject; C# locks are re-entrant on the same thread, so the nested lock does not
            // block.
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so a Reload or a
                // second load of such an object leaves its fields and list unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading BarcodeVerification with OID: {0}", data.OID_Long);

                // Cleared for the whole load and set again only at the end, so IsLoaded is false
                // while fields and list are being replaced.
                IsLoaded = false;

                // When the incoming OID is negative and the session's map holds an entry for it,
                // the mapped value replaces it in the data object itself before it is used. For
                // example, if the map holds -5 mapped to 42, a data object with OID -5 is loaded
                // as OID 42. Non-negative OIDs are taken as they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before the base load and before the cache registration that
                // follows, both of which use it.
                SetOid(data.OID_Long);

                // The base class loads its own part of the data before the fields of this class
                // are copied.
                base.LoadData(data);

                // Registers this proxy in the session cache as a newly created non-server object
                // under its current long OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Each integer is cast to its enum without a range check, so values the enums do
                // not name are stored unchanged.
                _fieldSide = (Types.BoardSide)data.Side_Int;
                _fieldMode = (VerificationMode)data.Mode_Int;
                _fieldStatus = data.Status;
                _fieldVerifiedAction = (InputBoardInterlockFeatureAction)data.VerifiedAction_Int;
                _fieldNotVerifiedAction = (InputBoardInterlockFeatureAction)data.NotVerifiedAction_Int;
                _fieldSource = (PrinterBoardBarcodeSource)data.Source_Int;
                // A null list means this is the first load, so the list is created and filled in
                // order; on later loads the existing list and its proxies are reused.
                if (_fieldVerifyRules == null)
                {
                    // A resource object's list gets no association id and no change handlers, so
                    // changes to it are not sent to the service through the handlers below.
                    if (IsResourceObject)
                    {
                        _fieldVerifyRules = new ListProxy<VerifyRuleType>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Non-resource objects get a list tied to the rules association, and the
                        // handlers attached next turn list edits into service calls.
                        _fieldVerifyRules = new ListProxy<VerifyRuleType>(
                            SessionInstance,
                            this,
                            AssociationId.BarcodeVerification_m_spVerifyRules,
                            false, false);
                        _fieldVerifyRules.ListAdding += OnVerifyRulesAdding;
                        _fieldVerifyRules.ListRemoving += OnVerifyRulesRemoving;
                        _fieldVerifyRules.ListClearing += OnVerifyRulesClearing;
                        _fieldVerifyRules.ListSwapping += OnVerifyRulesSwapping;
                        _fieldVerifyRules.ListMoving += OnVerifyRulesMoving;
                    }
                    // On a first load a null rule collection simply leaves the new list empty.
                    if (data.VerifyRules != null)
                    {
                        foreach (var sp in data.VerifyRules)
                        {
                            // Each rule data object is resolved to a proxy, either one already
                            // known to the session or a new one created under this list.
                            var verifyRules = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VerifyRuleType, VerifyRuleType>(
                                SessionInstance,
                                sp,
                                _fieldVerifyRules,
                                AssociationId.BarcodeVerification_m_spVerifyRules, false);

                            // AddInternal fills the list without raising ListAdding, so loading
                            // rules never echoes them back to the service as adds; -1L is passed
                            // as the position value.
                            _fieldVerifyRules.AddInternal(verifyRules, -1L);
                        }
                    }
                }
                else
                {
                    // On a later load a null rule collection empties the list, while a non-null
                    // one is merged into it.
                    if (data.VerifyRules != null)
                    {
                        // The helper maps positions in the incoming collection to proxies that the
                        // list already holds, so existing rule objects keep their identity across
                        // reloads.
                        var newInfo = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.VerifyRuleType, VerifyRuleType>(_fieldVerifyRules, data.VerifyRules);
                        // Capacity is preset to the incoming count, because exactly one proxy is
                        // added for each incoming entry.
                        var origSequencePresent = new List<VerifyRuleType>(data.VerifyRules.Count);
                        var counter = 0;
                        foreach (var sp in data.VerifyRules)
                        {
                            VerifyRuleType verifyRules = null;
                            // Example: with three incoming rules and reusable proxies found at
                            // positions 0 and 2, the proxies at positions 0 and 2 reload their
                            // data, position 1 gets a proxy from GetOrCreateNonserver, and the
                            // resulting sequence holds three proxies in the incoming order.
                            if (newInfo.ContainsKey(counter))
                            {
                                verifyRules = newInfo[counter];
                                verifyRules.LoadData(sp);
                            }
                            else
                            {
                                // A proxy for a rule that is not already in the list is found or
                                // created in the session in the same way as on the first load.
                                verifyRules = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VerifyRuleType, VerifyRuleType>(
                                    SessionInstance,
                                          sp,
                                      _fieldVerifyRules,
                                      AssociationId.BarcodeVerification_m_spVerifyRules, false);
                            }
                            origSequencePresent.Add(verifyRules);

                            counter++;
                        }
                        // The list is brought into line with the new sequence in a single internal
                        // call, so no change events reach the service during the sync.
                        _fieldVerifyRules.SyncInternal(origSequencePresent);
                    }
                    else
                    {
                        // The list is emptied through the internal clear, which does not raise
                        // ListClearing, so the service is not asked to clear its rules.
                        _fieldVerifyRules.ClearInternal();
                    }
                }
                // Resource objects are also kept in the static non-server cache, the same
                // registration done after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // Set on every load so the type is correct even if the base load changed it.
                UpdateObjectType(ObjectType.BarcodeVerification);
                // The completion hook runs while IsLoaded is still false, with the whole data
                // object available to it.
                OnLoadDataComplete(data);
                // Only now is the object marked loaded; a resource object reaching this point will
                // return early on any later load.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads data from the CoreLib.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BarcodeVerification.Reload()");
                }

                int nRetrys = 0;
                lock (LockObject)
                {
                    while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                            }
                            else
                            {
                                // Fetches a fresh snapshot from the service using this object's
                                // OID, its parent's id and its server object id, all taken from
                                // current state.
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // The snapshot goes through the same merge as the initial load, so
                                // an already loaded resource object is left unchanged by Reload.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("BarcodeVerification.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        #region OnListChanged
        /// <summary>
        /// Handles the ListAdding event of the _fieldVerifyRules control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Returns a long value.</returns>
        private long OnVerifyRulesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnVerifyRulesAdding"))
            {
                // Never changed in any of the list handlers, so every handler returns -1 to the
                // list.
                long newOid = -1;
                // Commit is reached only if the service call returns; an exception leaves the
                // using block without committing the transaction.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    // The added item's session is validated before the service call, inside the
                    // transaction.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The add is sent as the item's long OID, so the item must already carry
                        // the OID the service knows. This handler has no retry loop, so
                        // communication errors propagate to the code that changed the list.
                        GetChannel().VerifyRulesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((VerifyRuleType)(args.Item)).OID_Long);
                    }

                    // Committed only after the service accepted the change.
                    transaction.Commit();
                }
                return newOid;
            }
        }

        /// <summary>
        /// Handles the ListRemoving event of the _fieldVerifyRules control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Returns a long value.</returns>
        private long OnVerifyRulesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnVerifyRulesRemoving"))
            {
                // Same result as the add handler: -1 is always returned.
                long newOid = -1;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Unlike the add handler, removal sends the item's position as found by
                        // IndexOf on the current list, not its OID. An item not in the list gives
                        // -1.
                        GetChannel().VerifyRulesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, VerifyRules.IndexOf((VerifyRuleType)(args.Item)));
                    }

                    transaction.Commit();
                }
                return newOid;
            }
        }

        /// <summary>
        /// Handles the ListClearing event of the _fieldVerifyRules control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Returns a long value.</returns>
        private long OnVerifyRulesClearing(object sender, ListChangeArgs args)
        {
            // No item data is sent for a clear; the service is told to drop all rules of this
            // object.
            using (new Log4NetRuntimeContextScope("OnVerifyRulesClearing"))
            {
                long newOid = -1;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The clear call names only this object, its parent and its server object.
                        GetChannel().VerifyRulesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    transaction.Commit();
                }
                return newOid;
            }
        }

        /// <summary>
        /// Handles the ListSwapping event of the _fieldVerifyRules control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Returns a long value.</returns>
        private long OnVerifyRulesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnVerifyRulesSwapping"))
            {
                long newOid = -1;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The two values from the event arguments go to the service unchanged, and
                        // no local check is made on them.
                        GetChannel().VerifyRulesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transaction.Commit();
                }
                return newOid;
            }
        }

        /// <summary>
        /// Handles the ListMoving event of the _fieldVerifyRules control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Returns a long value.</returns>
        private long OnVerifyRulesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnVerifyRulesMoving"))
            {
                long newOid = -1;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The move passes Value1 and Value2 through unchanged in the same way as
                        // the swap, inside its own transaction.
                        GetChannel().VerifyRulesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transaction.Commit();
                }
                return newOid;
            }
        }
        #endregion OnListChanged

        #region Properties

        /// <summary>
        /// Gets or sets the Side.
        /// </summary>
        [Documentation("")]
        [Model(true)]
        [DefaultValue(Types.BoardSide.Top)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.BoardSide Side
        {
            get
            {
                return _fieldSide;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardSide Side"))
                {
                    // Setting the current value returns before any transaction or service call, so
                    // repeating an assignment costs nothing and records no rollback entry.
                    if (_fieldSide.Equals(value))
                    {
                        return;
                    }

                    // The transaction wraps the whole retry loop and is committed after it,
                    // whether the loop ended on success or because the counter reached its limit.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        // A new counter is used for each assignment, so earlier failures do not
                        // reduce the attempts available to this one.
                        int nRetrys = 0;
                        lock (LockObject)
                        {
                            while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                                    }
                                    else
                                    {
                                        // The service is updated first, with the enum sent as its
                                        // integer value; if this call throws, no rollback entry is
                                        // recorded and the local field keeps its old value.
                                        GetChannel().set_Side_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // The old value is recorded for undo before the field
                                        // changes. For example, changing Side from Top records Top
                                        // under the Side property id, and a later Undo puts Top
                                        // back.
                                        RollbackManager.Set(_fieldSide, PropertyId.BarcodeVerification_Side, this);
                                        _fieldSide = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // Break, rather than return, leaves the loop so that the
                                        // transaction below is still committed.
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BarcodeVerification:ProxyBizTypes.BoardSide Side: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // If the loop ended because the counter reached its limit, the field still
                        // holds its old value when this commit runs.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Mode.
        /// </summary>
        [Documentation("")]
        [Model(true)]
        [DefaultValue(VerificationMode.Remote)]
        [PropertyStereoType(PropertyType.Primitive)]
        public VerificationMode Mode
        {
            get
            {
                return _fieldMode;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.VerificationMode Mode"))
                {
                    // Identical values are skipped before any service work, as in the Side setter.
                    if (_fieldMode.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetrys = 0;
                        lock (LockObject)
                        {
                            while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                                    }
                                    else
                                    {
                                        // Mode follows the same order as Side: service call,
                                        // rollback record, then local field, so an exception from
                                        // the call leaves nothing recorded.
                                        GetChannel().set_Mode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        RollbackManager.Set(_fieldMode, PropertyId.BarcodeVerification_Mode, this);
                                        _fieldMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BarcodeVerification:ProxyBizTypes.VerificationMode Mode: Got exception!", Logger.LogLevel.Error, exception);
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
        /// Gets or sets the Status.
        /// </summary>
        [Documentation("")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Status
        {
            get
            {
                return _fieldStatus;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Status"))
                {
                    if (_fieldStatus.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetrys = 0;
                        lock (LockObject)
                        {
                            while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                                    }
                                    else
                                    {
                                        // The bool goes to the service directly, without the int
                                        // conversion the enum setters use. Example: changing false
                                        // to true sends true, records false for undo and then
                                        // stores true.
                                        GetChannel().set_Status_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldStatus, PropertyId.BarcodeVerification_Status, this);
                                        _fieldStatus = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BarcodeVerification:bool Status: Got exception!", Logger.LogLevel.Error, exception);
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
        /// Gets or sets the VerifiedAction.
        /// </summary>
        [Documentation("")]
        [Model(true)]
        [DefaultValue(InputBoardInterlockFeatureAction.Print)]
        [PropertyStereoType(PropertyType.Primitive)]
        public InputBoardInterlockFeatureAction VerifiedAction
        {
            get
            {
                return _fieldVerifiedAction;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.InputBoardInterlockFeatureAction VerifiedAction"))
                {
                    if (_fieldVerifiedAction.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetrys = 0;
                        lock (LockObject)
                        {
                            while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                                    }
                                    else
                                    {
                                        // The verified action is sent as an integer under its own
                                        // call; the not-verified action, which shares the enum
                                        // type, has a separate call and PropertyId.
                                        GetChannel().set_VerifiedAction_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        RollbackManager.Set(_fieldVerifiedAction, PropertyId.BarcodeVerification_VerifiedAction, this);
                                        _fieldVerifiedAction = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BarcodeVerification:ProxyBizTypes.InputBoardInterlockFeatureAction VerifiedAction: Got exception!", Logger.LogLevel.Error, exception);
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
        /// Gets or sets the NotVerifiedAction.
        /// </summary>
        [Documentation("")]
        [Model(true)]
        [DefaultValue(InputBoardInterlockFeatureAction.Hold)]
        [PropertyStereoType(PropertyType.Primitive)]
        public InputBoardInterlockFeatureAction NotVerifiedAction
        {
            get
            {
                return _fieldNotVerifiedAction;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.InputBoardInterlockFeatureAction NotVerifiedAction"))
                {
                    if (_fieldNotVerifiedAction.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetrys = 0;
                        lock (LockObject)
                        {
                            while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                                    }
                                    else
                                    {
                                        // The same service, rollback and field order applies; the
                                        // recorded PropertyId keeps this rollback apart from the
                                        // verified action's.
                                        GetChannel().set_NotVerifiedAction_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        RollbackManager.Set(_fieldNotVerifiedAction, PropertyId.BarcodeVerification_NotVerifiedAction, this);
                                        _fieldNotVerifiedAction = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BarcodeVerification:ProxyBizTypes.InputBoardInterlockFeatureAction NotVerifiedAction: Got exception!", Logger.LogLevel.Error, exception);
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
        /// Gets or sets the Source.
        /// </summary>
        [Documentation("")]
        [Model(true)]
        [DefaultValue(PrinterBoardBarcodeSource.RemoteReader)]
        [PropertyStereoType(PropertyType.Primitive)]
        public PrinterBoardBarcodeSource Source
        {
            get
            {
                return _fieldSource;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrinterBoardBarcodeSource Source"))
                {
                    if (_fieldSource.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetrys = 0;
                        lock (LockObject)
                        {
                            while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                                    }
                                    else
                                    {
                                        // Source uses the same sequence, and its old value is
                                        // recorded under the Source PropertyId.
                                        GetChannel().set_Source_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        RollbackManager.Set(_fieldSource, PropertyId.BarcodeVerification_Source, this);
                                        _fieldSource = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BarcodeVerification:ProxyBizTypes.PrinterBoardBarcodeSource Source: Got exception!", Logger.LogLevel.Error, exception);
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
        /// Gets the VerifyRuleType's with this BarcodeVerification.
        /// </summary>
        /// <value>
        /// The VerifyRules.
        /// </value>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerifyRuleType.Verification"/>
        [Documentation("")]
        [Model(true)]
        [CollectionType("VerifyRuleType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VerifyRuleTypeCollection_Token1)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<VerifyRuleType> VerifyRules
        {
            get
            {
                // There is no setter; the list is replaced only by the constructors and LoadData,
                // and edits made through its public methods reach the service through the handlers
                // attached to it.
                return _fieldVerifyRules;
            }
        }
        #endregion Properties

        #region Internal processes
        /// <summary>
        /// Called when OnUpdatedAssociation.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BarcodeVerification.OnUpdatedAssociation()");
                }

                int nRetrys = 0;
                lock (LockObject)
                {
                    while (nRetrys < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetrys);
                            }
                            else
                            {
                                // Sends the stored association id to the service as an int, using
                                // the same retry loop as the setters but without a transaction.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetrys, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("BarcodeVerification.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion Internal processes
        
        #region Channel
        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns>Returns the channel of type IBarcodeVerification.</returns>
        private IBarcodeVerification GetChannel()
        {
            // The channel is looked up on each call by the interface name and the current session,
            // so every service call goes to the session that owns this proxy.
            return SessionManager.GetChannel<IBarcodeVerification>("IBarcodeVerification", SessionInstance);
        }
        #endregion Channel

        #region Proxy
        /// <summary>
        /// Returns the concrete channel.
        /// </summary>
        /// <returns>
        /// Returns the concrete channel.
        /// </returns>
        object IProxy.GetProxy()
        {
            // Returns the same channel that the proxy's own calls use.
            return GetChannel();
        }
        #endregion Proxy
        
        #region OnProcess CreateNotification
        /// <summary>
        /// Called when ProcessCreateNotification.
        /// </summary>
        /// <param name="notificationCreate">The CreateObjectNotification that contains the data.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications with this association id belong to the rules list and are
            // handed to it; the rest go to the custom hook.
            if (notificationCreate.AID_Int == 1200)
            {
                _fieldVerifyRules.ProcessCreateNotification(notificationCreate);
                return;
            }
            // The custom hook runs only when the list did not take the notification.
            OnCustomProcessCreateNotification(notificationCreate);
        }
        #endregion OnProcess CreateNotification

        #region OnProcess DeleteNotification
        /// <summary>
        /// Called when ProcessDeleteSubObjectNotification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID for the sub object that should be deleted.</param>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The list is checked first; true means it found and removed the sub-object, so the
            // custom hook is not asked.
            if (_fieldVerifyRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            // The hook's result is returned as it is, so false means no handler removed the
            // object.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion OnProcess DeleteNotification

        #region OnProcess UpdateNotification
        /// <summary>
        /// Called when ProcessUpdateNotification.
        /// </summary>
        /// <param name="notificationUpdate">The UpdateObjectNotification that contains the data.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // All packets are applied in order, so when two packets carry the same property, the
            // later one is handled last.
            foreach (var packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // The packet's integer id is cast to PropertyId; ids that are not among the six
                // properties of this class fall to the default case.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.BarcodeVerification_Side:
                        // NewValue is cast directly, so it must hold a value that the cast can
                        // unbox to the enum, or the cast throws InvalidCastException. The field is
                        // passed by ref, so the helper receives both the version and the field to
                        // update.
                        SetVersionAndUpdate(PropertyId.BarcodeVerification_Side, version, ref _fieldSide, (Types.BoardSide)packet.NewValue);
                        break;
                    case PropertyId.BarcodeVerification_Mode:
                        SetVersionAndUpdate(PropertyId.BarcodeVerification_Mode, version, ref _fieldMode, (VerificationMode)packet.NewValue);
                        break;
                    case PropertyId.BarcodeVerification_Status:
                        // Status needs a boxed bool in NewValue; unlike setters, these updates
                        // send nothing to the service and record nothing with RollbackManager.
                        SetVersionAndUpdate(PropertyId.BarcodeVerification_Status, version, ref _fieldStatus, (bool)packet.NewValue);
                        break;
                    case PropertyId.BarcodeVerification_VerifiedAction:
                        SetVersionAndUpdate(PropertyId.BarcodeVerification_VerifiedAction, version, ref _fieldVerifiedAction, (InputBoardInterlockFeatureAction)packet.NewValue);
                        break;
                    case PropertyId.BarcodeVerification_NotVerifiedAction:
                        SetVersionAndUpdate(PropertyId.BarcodeVerification_NotVerifiedAction, version, ref _fieldNotVerifiedAction, (InputBoardInterlockFeatureAction)packet.NewValue);
                        break;
                    case PropertyId.BarcodeVerification_Source:
                        SetVersionAndUpdate(PropertyId.BarcodeVerification_Source, version, ref _fieldSource, (PrinterBoardBarcodeSource)packet.NewValue);
                        break;
                    default:
                        // Unknown property ids are not dropped; they are handed to the custom hook
                        // one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion OnProcess UpdateNotification

        #region Public Independent Methods

        #region FindObject
        /// <summary>
        /// Finds any object in this Object's hierarchy of Objects.
        /// </summary>
        /// <param name="nOid">OID that uniquely identifies any Object in the CoreLib.</param>
        /// <returns>Returns IObject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to long without loss and sent to the long overload, which
            // does the logging and the search.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds any object in this Object's hierarchy of Objects.
        /// </summary>
        /// <param name="nOid">OID that uniquely identifies any Object in the CoreLib.</param>
        /// <returns>Returns IObject.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject ret = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting BarcodeVerification[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // All the searching is done by InternalFindObject; this wrapper only logs around
                // it.
                ret = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws; ret is still null then, so a
                // "did not find" entry follows the error entry.
                if (ret != null)
                {
                    Logger.DoLog("BarcodeVerification[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeVerification[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return ret;
        }
        #endregion FindObject
        
        #region FindObjectDeep
        /// <summary>
        /// Finds any child or grandchild object in this Object's hierarchy, it is using also Server objects.
        /// </summary>
        /// <param name="nOid">OID that uniquely identifies any Object in the CoreLib.</param>
        /// <returns>Returns IObject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds any child or grandchild object in this Object's hierarchy, it is using also Server objects.
        /// </summary>
        /// <param name="nOid">OID that uniquely identifies any Object in the CoreLib.</param>
        /// <returns>Returns IObject.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject ret = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BarcodeVerification[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    // Searches this object and its list, then the base hook, by way of
                    // InternalFindObjectDeep.
                    ret = InternalFindObjectDeep(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("BarcodeVerification.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    if (ret != null)
                    {
                        Logger.DoLog("BarcodeVerification[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("BarcodeVerification[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return ret;
            }
        }
        #endregion FindObjectDeep
        
        #region GetChildServerObjects
        /// <summary>
        /// Gets the server objects that are a direct descendant of this Object.
        /// </summary>
        /// <param name="dictServerObjects">Server objects that are a direct descendant of this Object.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before logging, because the finally block below reads the
                // dictionary's Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BarcodeVerification[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("BarcodeVerification.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total count after the walk, which includes any entries
                    // the caller had put in it before.
                    Logger.DoLog("BarcodeVerification[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Gets all sub objects in the hierarchy of this Server object. The sub objects are returned in the list passed as argument.
        /// </summary>
        /// <param name="childObjects">The list in which this object is adding itself and all of its subobjects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before this object would be added to it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion GetChildServerObjects

        #region FindServerObject
        /// <summary>
        /// Finds any object that instantiates IServerObject in this Object's hierarchy of Objects.
        /// </summary>
        /// <param name="nServerObjectId">The OID that uniquely identifies any Object that instantiates IServerObject.</param>
        /// <returns>Returns IObject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds any object that instantiates IServerObject in this Object's hierarchy of Objects.
        /// </summary>
        /// <param name="nServerObjectId">The OID that uniquely identifies any Object that instantiates IServerObject.</param>
        /// <returns>Returns IObject.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject ret = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting BarcodeVerification[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // Delegates to InternalFindServerObject, which never matches this object itself.
                ret = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Logger.DoLog("BarcodeVerification[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeVerification[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return ret;
        }
        #endregion FindServerObject
        
        #region IsReferencedInHierarchy
        /// <summary>
        /// Returns true if Object is referenced in the Object hierarchy.
        /// </summary>
        /// <param name="nOid">The OID that uniquely identifies the Object.</param>
        /// <returns>Returns true if Object is referenced in the Object hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true if Object is referenced in the Object hierarchy.
        /// </summary>
        /// <param name="nOid">The OID that uniquely identifies the Object.</param>
        /// <returns>Returns true if Object is referenced in the Object hierarchy.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool fRet = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BarcodeVerification[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    // The result starts false, so if the internal check throws, the finally block
                    // logs false before the exception propagates.
                    fRet = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("BarcodeVerification.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    // Logged in the finally block, so every call writes one result entry, even
                    // when it fails.
                    Logger.DoLog("BarcodeVerification[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, fRet, OID_Long);
                }

                return fRet;
            }
        }
        #endregion IsReferencedInHierarchy

        #endregion Public Independent Methods

        #region Undo
        /// <summary>
        /// Called when Undo.
        /// </summary>
        /// <param name="operation">The previous operation.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is restored, so an operation is expected to
            // hold the recorded old value at index 0.
            UndoProperty before = operation[0];
            PropertyId propertyId = before.Id;
            object value = before.Value;

            // Each case restores the recorded value into the field directly, without calling the
            // service or going through the setter, so undo records no new rollback entry.
            switch (propertyId)
            {
                case PropertyId.BarcodeVerification_Side:
                    // Logs the current value and the recorded original value before the field is
                    // overwritten.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSide.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // The current value is kept in a local before the recorded one is cast back to
                    // the enum and stored.
                    object undoVariableBoardSide = _fieldSide;
                    _fieldSide = (Types.BoardSide)value;
                    value = undoVariableBoardSide;
                    break;
                case PropertyId.BarcodeVerification_Mode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMode.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object undoVariableVerificationMode = _fieldMode;
                    _fieldMode = (VerificationMode)value;
                    value = undoVariableVerificationMode;
                    break;
                case PropertyId.BarcodeVerification_Status:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStatus.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object undoVariableBool = _fieldStatus;
                    // Example: after Status was set from false to true, the recorded value is
                    // false, so this case stores false in the field and keeps true in the local.
                    _fieldStatus = (bool)value;
                    value = undoVariableBool;
                    break;
                case PropertyId.BarcodeVerification_VerifiedAction:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldVerifiedAction.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object undoVariableInputBoardInterlockFeatureAction = _fieldVerifiedAction;
                    _fieldVerifiedAction = (InputBoardInterlockFeatureAction)value;
                    value = undoVariableInputBoardInterlockFeatureAction;
                    break;
                case PropertyId.BarcodeVerification_NotVerifiedAction:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNotVerifiedAction.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object fieldNotVerifiedAction = _fieldNotVerifiedAction;
                    _fieldNotVerifiedAction = (InputBoardInterlockFeatureAction)value;
                    value = fieldNotVerifiedAction;
                    break;
                case PropertyId.BarcodeVerification_Source:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSource.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object undoVariablePrinterBoardBarcodeSource = _fieldSource;
                    _fieldSource = (PrinterBoardBarcodeSource)value;
                    value = undoVariablePrinterBoardBarcodeSource;
                    break;
                default:
                    // Property ids that are not among the six properties of this class are handed
                    // to the custom undo hook with the recorded value.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }
        #endregion Undo
        
        #region Internal IObject methods
        /// <summary>
        /// Finds any object that instantiates IObject in this Object's hierarchy of Objects.
        /// </summary>
        /// <param name="nOid">The OID that uniquely identifies any Object that instantiates IObject.</param>
        /// <returns>Returns IObject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds any object that instantiates IObject in this Object's hierarchy of Objects.
        /// </summary>
        /// <param name="nOid">The OID that uniquely identifies any Object that instantiates IObject.</param>
        /// <returns>Returns IObject.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object is tested first, so a search for its own OID never looks into the
                // list.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject ret = null;
                if ((_fieldVerifyRules != null))
                {
                    // The list has an OID of its own and can be the match itself, before its items
                    // are searched.
                    if (_fieldVerifyRules.OID_Long == nOid)
                    {
                        return _fieldVerifyRules;
                    }

                    // The list searches its own items; the first non-null match ends the search.
                    ret = ((InternalIObject)_fieldVerifyRules).InternalFindObject(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                // The base hook is asked last and only when neither this object nor its list
                // matched; its result, possibly null, is returned.
                ret = OnInternalFindObject(nOid);
                return ret;
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Finds any child or grandchild object in this Object's hierarchy, it is using also Server objects.
        /// </summary>
        /// <param name="nOid">The OID that uniquely identifies any Object that instantiates IObject.</param>
        /// <returns>Returns IObject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds any child or grandchild object in this Object's hierarchy, it is using also Server objects.
        /// </summary>
        /// <param name="nOid">The OID that uniquely identifies any Object that instantiates IObject.</param>
        /// <returns>Returns IObject.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject ret = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if ((_fieldVerifyRules != null))
                {
                    if (_fieldVerifyRules.OID_Long == nOid)
                    {
                        return _fieldVerifyRules;
                    }
                    
                    // The same order as InternalFindObject, but the list is asked for its deep
                    // search, which can also include server objects.
                    ret = ((InternalIObject)_fieldVerifyRules).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                ret = OnInternalFindObjectDeep(nOid);
                return ret;
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Finds any object that instantiates ISubObject in this Object's hierarchy of Objects.
        /// </summary>
        /// <param name="nServerObjectId">The OID that uniquely identifies any Object that instantiates IServerObject.</param>
        /// <returns>Returns IObject.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds any object that instantiates ISubObject in this Object's hierarchy of Objects.
        /// </summary>
        /// <param name="nServerObjectId">The OID that uniquely identifies any Object that instantiates IServerObject.</param>
        /// <returns>Returns IObject.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject ret = null;
                // This object is not compared itself; only the list and then the base hook can
                // supply a server object.
                if ((_fieldVerifyRules != null))
                {
                    ret = ((InternalIObject)_fieldVerifyRules).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                ret = OnInternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion Internal IObject methods
        
        #region InternalGetChildServerObjects
        /// <summary>
        /// Gets the server objects that are a direct descendant of this Object.
        /// </summary>
        /// <param name="dictServerObjects">Server objects that are a direct descendant of this Object.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before walking the children, so objects found below
                // this one are recorded at the next level down.
                ++nHierarchyLevel;

                // Resource lists are skipped, so server objects reachable only through a resource
                // list are not collected here.
                if ((_fieldVerifyRules != null) && (!_fieldVerifyRules.IsResourceObject))
                    ((InternalIObject)_fieldVerifyRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Gets all sub objects in the hierarchy of this Server object. The sub objects are returned in the list passed as argument.
        /// </summary>
        /// <param name="childObjects">The list in which this object is adding itself and all of its subobjects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            { 
                // This object is added before its children, so the caller's list is in
                // parent-first order.
                childObjects.Add(this);

                // Lists that are resource or named objects are not walked, so their items are left
                // out of the collection.
                if ((_fieldVerifyRules != null) && (!_fieldVerifyRules.IsResourceObject && !_fieldVerifyRules.IsNamedObject))
                    ((InternalIObject)_fieldVerifyRules).InternalGetChildSubObjects(childObjects);
                
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion InternalGetChildServerObjects
        
        #region IsReferencedInHierarchy
        /// <summary>
        /// Returns true if Object is referenced in the Object hierarchy.
        /// </summary>
        /// <param name="nOid">The OID that uniquely identifies the Object.</param>
        /// <returns>Returns true if Object is referenced in the Object hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true if Object is referenced in the Object hierarchy.
        /// </summary>
        /// <param name="nOid">The OID that uniquely identifies the Object.</param>
        /// <returns>Returns true if Object is referenced in the Object hierarchy.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A match on this object's own OID returns true before the list is checked.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if ((_fieldVerifyRules != null))
                {
                    if (_fieldVerifyRules.OID_Long == nOid)
                    {
                        return true;
                    }

                    // The list checks whether any of its items refers to the OID.
                    if (((InternalIObject)_fieldVerifyRules).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // When neither this object nor its list matches, the base hook decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("BarcodeVerification.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion IsReferencedInHierarchy
    }
}
