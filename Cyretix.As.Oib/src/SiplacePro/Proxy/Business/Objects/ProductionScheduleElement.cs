/*
 * Keeps a client-side proxy for one production schedule element whose real state lives on a remote
 * service, reached through a channel obtained per session. Constructors either create the element
 * on the service or wrap data, a create notification or an association supplied by the framework,
 * and LoadData copies the returned snapshot into local fields and registers the proxy in the
 * session's object cache. Most getters return those cached fields, while ID and the lot-size
 * getters query the service on every read. Setters send the new value inside a TransactionScope
 * and a retry loop under LockObject, record the old value with RollbackManager, and only then
 * change the field. Linked Recipe and Setup objects are held as OIDs in couplers and resolved to
 * proxies on demand, and update notifications, Undo and the search methods all read or refresh
 * these same field and coupler pairs.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    #endregion

    [Serializable]
    public sealed partial class ProductionScheduleElement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Member Variables
        /// <summary>
        /// The Recipe reference is held twice: this cached proxy, resolved lazily, and the coupler
        /// below holding only its OID. The proxy may be null while the coupler is loaded; getters
        /// resolve it on first access.
        /// </summary>
        private Recipe _fieldRecipe;
        /// <summary>
        /// Holds the Recipe OID loaded from data or set by the setter. IsLoaded on this coupler,
        /// not a null _fieldRecipe, decides whether a Recipe is assigned.
        /// </summary>
        private readonly Coupler _fieldRecipeId = new Coupler();
        /// <summary>
        /// Holds the lane read from PSConveyor_Int in LoadData. It has no initializer, so until a
        /// load or an update notification arrives it carries the enum's zero value; the
        /// DefaultValue attribute on PSConveyor only describes a default and does not set this
        /// field.
        /// </summary>
        private ProductionScheduleConveyor _fieldPSConveyor;
        /// <summary>
        /// Starts as an empty string, not null, so the equality check in the OrderID setter cannot
        /// throw before LoadData runs. LoadData copies data.OrderID as it stands.
        /// </summary>
        private string _fieldOrderID = "";
        /// <summary>
        /// Second order ID, kept under the same rules as _fieldOrderID: it starts as an empty
        /// string and is later replaced by LoadData, the OrderID2 setter, update notifications and
        /// Undo, any of which can store null if that is what they receive.
        /// </summary>
        private string _fieldOrderID2 = "";
        /// <summary>
        /// Cached Setup proxy for OptimizedTargetSetup. It follows the same lazy scheme as
        /// _fieldRecipe, paired with the coupler on the next line.
        /// </summary>
        private Setup _fieldOptimizedTargetSetup;
        /// <summary>
        /// Readonly only fixes which Coupler instance is used; its OID still changes through SetOID
        /// in LoadData, in the OptimizedTargetSetup setter and in Undo. Its IsLoaded flag is what
        /// the getter and the setter's skip test read.
        /// </summary>
        private readonly Coupler _fieldOptimizedTargetSetupId = new Coupler();
        /// <summary>
        /// This default applies only until LoadData or an update notification overwrites it. No
        /// public setter exists for this field.
        /// </summary>
        private LotSizeCountUnit _fieldLotSizeCountUnit = LotSizeCountUnit.CountBoards;
        /// <summary>
        /// Starts as default(DateTime), which is DateTime.MinValue, until LoadData or an update
        /// notification supplies the server's value.
        /// </summary>
        private DateTime _fieldDownloadDateTime;
        /// <summary>
        /// Starts false. A create notification that carries no update packets leaves it false,
        /// because nothing else writes it on that path.
        /// </summary>
        private bool _fieldMarkedForDelete;
        /// <summary>
        /// Starts at Production, matching the DefaultValue attribute on Mode; LoadData replaces it
        /// with the cast of data.Mode_Int.
        /// </summary>
        private ProductionMode _fieldMode = ProductionMode.Production;
        /// <summary>
        /// Like the other date fields, this starts at default(DateTime). The client keeps no
        /// relation between it and the planned end or due time; each is set and sent on its own.
        /// </summary>
        private DateTime _fieldPlannedStartDateTime;
        /// <summary>
        /// Planned end time as last loaded, set, notified or undone; the setter sends it without
        /// comparing it to the planned start.
        /// </summary>
        private DateTime _fieldPlannedEndDateTime;
        /// <summary>
        /// Due time as last loaded, set, notified or undone. Undo restores it by unboxing the
        /// recorded object back to DateTime.
        /// </summary>
        private DateTime _fieldDueDateTime;
        /// <summary>
        /// Starts at Normal, matching the DefaultValue attribute on Priority, and is replaced by
        /// the cast of data.Priority_Int whenever LoadData runs.
        /// </summary>
        private ProductionPriorityLevel _fieldPriority = ProductionPriorityLevel.Normal;
        /// <summary>
        /// Cached Setup proxy for OptimizersInitialSetup. It is null until resolved from the
        /// coupler below, or when no setup is assigned.
        /// </summary>
        private Setup _fieldOptimizersInitialSetup;
        /// <summary>
        /// Coupler for OptimizersInitialSetup. The setter's clear branch and Undo write SetOID(0L)
        /// here when no setup is assigned, and LoadData writes whatever OID the server sent.
        /// </summary>
        private readonly Coupler _fieldOptimizersInitialSetupId = new Coupler();
        #endregion
        
        #region Useful to Customers
        /// <summary>
        /// Unique element ID of the production schedule element. This is read only and initialized by the SPI to a UUID.
        /// </summary>
        /// <value>
        /// The ID of the argument.
        /// </value>
        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Unique element ID of the production schedule element. This is read only and initialized by the SPI to a UUID.")]
        public string ID
        {
            // Always asks the service; no local copy of the ID is kept. Unlike other getters, this
            // one skips the IsServiceAlive pre-check and does not set IsServiceAlive afterwards. A
            // failed read therefore relies on HandleCommunicationError alone to move the retry
            // count on.
            get
            {
                // Returned as is if every retry attempt fails without an exception escaping, so
                // callers can get an empty string.
                string returnValue = string.Empty;
                // Each read starts its own retry budget at zero; no count carries over from one
                // property access to the next.
                int nRetryAttempt = 0;
                // The lock is held across every attempt, including failed ones, so other members
                // of this instance that lock LockObject wait until the whole read ends.
                lock (LockObject)
                {
                    // The loop ends only when a call succeeds or nRetryAttempt reaches
                    // MaxNumberOfRetryAttempts. HandleCommunicationError takes nRetryAttempt by
                    // ref and is the only thing here that advances it.
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // OID_Long, ParentId_Long and ServerObjectId together address this
                            // element on the service; the same three values are passed, in this
                            // order, by the per-property calls throughout this class.
                            returnValue = this.GetChannel().get_ID_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // Leaves the loop on the first successful call; whatever string the
                            // service returned, including null, is what the caller receives.
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Connection-level failures are retried rather than rethrown. Any
                            // other exception type is logged and rethrown, ending the loop at
                            // once.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            // A raw socket failure is treated exactly like a
                            // CommunicationException and consumes attempts from the same retry
                            // budget.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Non-communication errors are not retried, because repeating the same
                            // call would fail the same way.
                            Logger.DoLog("ProductionScheduleElement:string ID: Got exception!", Logger.LogLevel.Error, exception);
                            // Rethrowing with a bare throw keeps the original stack trace, and
                            // leaving the lock block on the way out releases LockObject.
                            throw;
                        }
                    }
                }

                // Reached either after a successful call or once the retry budget is used up;
                // LockObject has already been released by this point.
                return returnValue;
            }
        }


        /// <summary>
        /// Assign the number of boards to produce.
        /// </summary>
        /// <value>
        /// The ScheduledLotSize of the argument.
        /// </value>
        [Documentation("Assign the number of boards to produce.")]
        [Model(false)]
        public int ScheduledLotSize
        {
            // The lot size is never cached locally; every read is a service round trip made under
            // LockObject.
            get
            {
                // Also the value returned when the session's MaxNumberOfRetryAttempts is zero or
                // less, because the loop body then never runs and no service call is made.
                int returnValue = 0;
                // Starts at zero for each read. Alive probes and communication failures draw from
                // this one counter, so both kinds of trouble together are bounded by
                // MaxNumberOfRetryAttempts.
                int nRetryAttempt = 0;
                // Locking here serializes this service read with setters of the same instance,
                // which also lock LockObject while they talk to the service.
                lock (LockObject)
                {
                    // The bound is read from the session on every check, so it applies to the
                    // current value of MaxNumberOfRetryAttempts at each pass.
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead service is probed before the call is made. The probe is
                            // skipped while the session is still initializing, so
                            // construction-time reads are not blocked by the alive check.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // ForceCheckAlive takes nRetryAttempt by ref, so a probe counts
                                // against the retry budget. Without that, a permanently dead
                                // service would make this loop spin forever.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                // continue re-tests the loop condition, so the alive check runs
                                // again on the next attempt.
                                continue;
                            }

                            // A value of 0 is indistinguishable from "all attempts failed", since
                            // returnValue starts at 0.
                            returnValue = this.GetChannel().get_ScheduledLotSize_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // A successful call marks the service alive again, so later calls skip
                            // the probe.
                            SessionInstance.IsServiceAlive = true;

                            // Exits after the value is read and the session's alive flag restored;
                            // the lock is released when control leaves the block below.
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // returnValue stays at 0 while retries continue; only a successful
                            // service call overwrites it.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // The getter and the setter log the same text, so the logged
                            // exception's stack trace is what tells a failed read from a failed
                            // write.
                            Logger.DoLog("ProductionScheduleElement:int ScheduledLotSize: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }

                return returnValue;
            }


            // There is no change check and no rollback entry here. Every assignment goes to the
            // service, and undo cannot restore this value.
            set
            {
                // The transaction scope wraps the whole retry loop. Commit is reached only if the
                // loop exits without an exception. If an exception escapes, Dispose runs without
                // Commit.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    // The retry counter is created inside the transaction scope, so each
                    // assignment gets a fresh budget and all its attempts belong to one scope.
                    int nRetryAttempt = 0;
                    // The scope is opened before the lock is taken and closed after it is
                    // released, so LockObject is never held while Commit or Dispose run.
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // The value goes to the service unchanged. The client applies no
                                // range check here, so zero or negative lot sizes are left for the
                                // server to accept or reject.
                                this.GetChannel().set_ScheduledLotSize_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;

                                // Leaves the loop after the write. Nothing local changes, because
                                // the lot size is not kept in a field of this class.
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // A failed write is simply tried again with the same value; the
                                // code does not ask the service whether the earlier attempt took
                                // effect.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                // Same log text as the getter. Any non-communication exception
                                // ends the loop at once, leaves the using block without Commit and
                                // reaches the caller.
                                Logger.DoLog("ProductionScheduleElement:int ScheduledLotSize: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // This is reached even when all retries were used up without success, so an
                    // exhausted write still commits the scope.
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Called when this instance is deserialized, populates any lost data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is not serialized, so it is restored from the one marked for
            // deserialization before any cache access below.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered in the static cache. A null session skips
            // registration but still restores parents.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are rebuilt after the session is set, because they may depend on
            // SessionInstance.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionScheduleElement()
        {
            // The parameterless constructors use the default session from the base class. That is
            // why they are obsolete for multi-adapter setups.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement()");
            }

            // Fresh retry budget for the create call; the counter only exists for the duration of
            // this constructor.
            int nRetryAttempt = 0;
            // LoadData locks LockObject again inside this lock. C# lock is reentrant for the
            // thread that already holds it, so the nested lock does not block.
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                            continue;
                        }

                        // The server creates the element and returns its data. LoadData then
                        // assigns the OID and registers this proxy in the object cache.
                        LoadData(this.GetChannel().Create());
                        // Set only after LoadData returns, so an exception thrown while loading is
                        // handled by the catch clauses below instead of the service being marked
                        // alive.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // A communication failure repeats the whole step, including a new call to
                        // Create and a new LoadData of its result.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Exceptions from LoadData as well as from Create end up here when they
                        // are not communication errors, and are rethrown after logging.
                        Logger.DoLog("ProductionScheduleElement(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Binds the new element to the given session before any service call, so GetChannel
        /// targets that session's adapter.
        /// </summary>
        public ProductionScheduleElement(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement()");
            }

            int nRetryAttempt = 0;
            // Same create sequence as the parameterless constructor; the difference is only which
            // session GetChannel and the retry settings come from.
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                            continue;
                        }

                        // Unlike the constructors that take initial data, this path opens no
                        // TransactionScope around creation.
                        LoadData(this.GetChannel().Create());
                        // IsServiceAlive lives on the session, so setting it here lets later calls
                        // through the same session skip the alive probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // As in the parameterless constructor, a retry calls Create again and
                        // loads the new reply.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // The log text differs from the parameterless constructor's, so the two
                        // create paths can be told apart in the log.
                        Logger.DoLog("ProductionScheduleElement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionScheduleElement(Recipe objRecipe, ProductionScheduleConveyor? objPSConveyor, string strOrderID, string strOrderID2, Setup objOptimizedTargetSetup)
        {
            if(Logger.IsDebugEnabled)
            {
                // The argument list is part of the literal message text, so the log shows these
                // expressions as written rather than the actual argument values.
                Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
            }

            // Opened before the lock and closed after it, so creation, Commit and Dispose all run
            // in one scope while LockObject is held only for the service call and the load.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // The retry counter lives inside the scope, so every attempt at creating the
                // element belongs to the same transaction.
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    // Alive probes and failed calls share the MaxNumberOfRetryAttempts limit, so a
                    // dead service and a flaky connection are bounded together.
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                continue;
                            }

                            // Only non-null arguments are copied. Omitted ones keep the contract
                            // object's own defaults, so the server decides their values.
                            var data = new Contracts.Data.Business.Objects.ProductionScheduleElement();
                            // Recipe is sent by OID only. The Recipe proxy passed in is not stored
                            // here; LoadData later fills the coupler from the server's reply and
                            // the proxy is resolved on demand.
                            if (objRecipe != null)
                            {
                                data.Recipe_Long = objRecipe.OID_Long;
                            }
                            // The test is on the nullable's HasValue, so a lane whose underlying
                            // value is 0 is still sent when given; only a missing lane is left
                            // out.
                            if (objPSConveyor != null)
                            {
                                // The conveyor is passed as its integer value through
                                // PSConveyor_Int rather than the typed contract property.
                                data.PSConveyor_Int = (int)objPSConveyor;
                            }
                            // Only null is skipped, so an empty string is sent to the server as an
                            // explicit empty order ID.
                            if (strOrderID != null)
                            {
                                data.OrderID = strOrderID;
                            }
                            // Same null rule as strOrderID: null leaves the contract member
                            // untouched, any other string, including an empty one, is sent.
                            if (strOrderID2 != null)
                            {
                                data.OrderID2 = strOrderID2;
                            }
                            if (objOptimizedTargetSetup != null)
                            {
                                // The Setup is passed as its current OID_Long exactly as it
                                // stands; no OID mapping is applied here before sending.
                                data.OptimizedTargetSetup_Long = objOptimizedTargetSetup.OID_Long;
                            }
                            // Create and initialize happen in one server call, so the element
                            // never exists on the server without these values.
                            LoadData(this.GetChannel().CreateWithInitialData(data));
                            // Not reached when CreateWithInitialData or LoadData throws, so in
                            // that case the alive flag stays as the failure handling left it.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // A retry goes back through the null checks above and sends a newly
                            // built contract object to CreateWithInitialData.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // The log text lists the parameter types of this overload, so its
                            // failures can be told apart from those of the other constructors.
                            Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // Commits the creation so it is part of the session's transaction.
                transaction.Commit();
            }
        }


        /// <summary>
        /// Same as the obsolete overload, but bound to an explicit session for multi-adapter use.
        /// </summary>
        public ProductionScheduleElement(Recipe objRecipe, ProductionScheduleConveyor? objPSConveyor, string strOrderID, string strOrderID2, Setup objOptimizedTargetSetup, Session session)
            :base(session)
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
            }

            // Same transaction and retry structure as the obsolete overload with the same
            // parameters; only the source of the session differs.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                continue;
                            }

                            // A new contract object per attempt; members that are not set below
                            // keep whatever defaults the contract type gives them.
                            var data = new Contracts.Data.Business.Objects.ProductionScheduleElement();
                            // A null Recipe leaves Recipe_Long at the contract default, so no
                            // Recipe OID is sent for the new element.
                            if (objRecipe != null)
                            {
                                data.Recipe_Long = objRecipe.OID_Long;
                            }
                            // PSConveyor_Int carries the lane as its integer value, the same
                            // member LoadData reads back into _fieldPSConveyor.
                            if (objPSConveyor != null)
                            {
                                data.PSConveyor_Int = (int)objPSConveyor;
                            }
                            if (strOrderID != null)
                            {
                                data.OrderID = strOrderID;
                            }
                            if (strOrderID2 != null)
                            {
                                data.OrderID2 = strOrderID2;
                            }
                            if (objOptimizedTargetSetup != null)
                            {
                                data.OptimizedTargetSetup_Long = objOptimizedTargetSetup.OID_Long;
                            }
                            // The reply, not the data object sent, is what LoadData copies, so the
                            // real OID and any values the server fills in come from the reply.
                            LoadData(this.GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // Commit runs after LockObject is released, once the retry loop has ended.
                transaction.Commit();
            }
        }


        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionScheduleElement(Recipe objRecipe, ProductionScheduleConveyor? objPSConveyor, int? nScheduledLotSize, string strOrderID, string strOrderID2, Setup objOptimizedTargetSetup)
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,nScheduledLotSize,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
            }

            // Same transaction wrapping as the overloads without a lot size: the scope spans the
            // retry loop and is committed after it.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // This overload probes even while the session is initializing. The
                            // overloads without a lot size also check IsInitializing.
                            if (!SessionInstance.IsServiceAlive)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                continue;
                            }

                            var data = new Contracts.Data.Business.Objects.ProductionScheduleElement();
                            if (objRecipe != null)
                            {
                                data.Recipe_Long = objRecipe.OID_Long;
                            }
                            if (objPSConveyor != null)
                            {
                                // This overload casts to the contract enum type instead of writing
                                // PSConveyor_Int. Both carry the same underlying value.
                                data.PSConveyor = (Contracts.Data.Business.Types.ProductionScheduleConveyor)objPSConveyor;
                            }
                            // The test is on HasValue: a lot size of 0 is sent when given, and
                            // only a null lot size is left out of the request.
                            if (nScheduledLotSize != null)
                            {
                                // A null lot size leaves ScheduledLotSize at the contract default
                                // instead of sending 0.
                                data.ScheduledLotSize = (int)nScheduledLotSize;
                            }
                            if (strOrderID != null)
                            {
                                data.OrderID = strOrderID;
                            }
                            if (strOrderID2 != null)
                            {
                                data.OrderID2 = strOrderID2;
                            }
                            if (objOptimizedTargetSetup != null)
                            {
                                data.OptimizedTargetSetup_Long = objOptimizedTargetSetup.OID_Long;
                            }
                            // IsServiceAlive is not set to true after success in this overload.
                            LoadData(this.GetChannel().CreateWithInitialData(data));
                            // Ends the loop without touching IsServiceAlive, so the flag keeps
                            // whatever value the probe or the error handling last set.
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,int? nScheduledLotSize,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // As in the other creating constructors, Commit runs once the loop has ended,
                // however many attempts it took.
                transaction.Commit();
            }
        }


        /// <summary>
        /// Session-bound counterpart of the obsolete overload with a lot size. Unlike that
        /// overload, it writes the lane through PSConveyor_Int, as the overloads without a lot size
        /// do.
        /// </summary>
        public ProductionScheduleElement(Recipe objRecipe, ProductionScheduleConveyor? objPSConveyor, int? nScheduledLotSize, string strOrderID, string strOrderID2, Setup objOptimizedTargetSetup, Session session)
            :base(session)
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,nScheduledLotSize,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
            }

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    // The bound is read from the session at each check, so it follows the current
                    // value of MaxNumberOfRetryAttempts.
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                continue;
                            }

                            // Built fresh on each retry, so a failed attempt leaves no partial
                            // state behind.
                            var data = new Contracts.Data.Business.Objects.ProductionScheduleElement();
                            if (objRecipe != null)
                            {
                                data.Recipe_Long = objRecipe.OID_Long;
                            }
                            if (objPSConveyor != null)
                            {
                                data.PSConveyor_Int = (int)objPSConveyor;
                            }
                            if (nScheduledLotSize != null)
                            {
                                // Casting the int? reads its value; the HasValue test just above
                                // guarantees one is present.
                                data.ScheduledLotSize = (int)nScheduledLotSize;
                            }
                            if (strOrderID != null)
                            {
                                data.OrderID = strOrderID;
                            }
                            if (strOrderID2 != null)
                            {
                                data.OrderID2 = strOrderID2;
                            }
                            if (objOptimizedTargetSetup != null)
                            {
                                data.OptimizedTargetSetup_Long = objOptimizedTargetSetup.OID_Long;
                            }
                            // As in the other lot-size overload, success does not set
                            // IsServiceAlive.
                            LoadData(this.GetChannel().CreateWithInitialData(data));
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,int? nScheduledLotSize,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }
        #endregion

        #region Internal
        /// <summary>
        /// A constructor that initializes this instance with the given data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="session">The session.</param>
        internal ProductionScheduleElement(Contracts.Data.Business.Objects.ProductionScheduleElement data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData so the loaded data and cache registration see the
            // correct parent IDs. The two boolean flags are passed to SetParent as given.
            SetParent(parent, true, true);
            // Besides copying fields, LoadData registers this proxy in the session's object cache
            // under its final OID, before the parent-cache registration below.
            LoadData(data);
            // Registers this sub-object with its parent's server-object cache; done last so the
            // OID is already assigned.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// No service call is made here; the element is built entirely from data handed in by the
        /// caller, together with its parent and association.
        /// </summary>
        internal ProductionScheduleElement(Contracts.Data.Business.Objects.ProductionScheduleElement data, IObject parent, ProxyTypes.AssociationId aid, Session session)
            : base(session)
        {
            // Same as the constructor above, but for an element reached through an association.
            // The association id is kept for OnUpdatedAssociation.
            SetParent(parent, false, true);
            // Runs before _aid is assigned, so code reached from LoadData, including
            // OnLoadDataComplete, still sees the field's earlier value rather than aid.
            LoadData(data);
            // Stored after LoadData; OnUpdatedAssociation later sends it to the service.
            _aid = aid;
            // Registration with the parent's cache comes last, after the OID and the association
            // id are both in place.
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// A constructor that initializes this instance from a create notification.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="notificationCreate">The create notification.</param>
        /// <param name="session">The session.</param>
        internal ProductionScheduleElement(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // Builds the element from a server create notification instead of a service call, so
            // no retry loop is needed.
            SetParent(parent, false, true);

            // The type is set directly because LoadData, which would otherwise set it, is not
            // called on this path.
            UpdateObjectType(ProxyTypes.ObjectType.ProductionScheduleElement);

            // A create notification may carry no initial property values; then fields keep their
            // defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                // The packets go through the same switch that later update notifications use,
                // including its default hook for unknown property IDs.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded even without a full data load, so later LoadData calls on a resource
            // object return early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an association placeholder with no data; its fields keep their declared
        /// defaults.
        /// </summary>
        internal ProductionScheduleElement(IObject parent, ProxyTypes.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            // LoadData never runs for a placeholder, so the object type is set here directly.
            UpdateObjectType(ProxyTypes.ObjectType.ProductionScheduleElement);

            // _aid is what OnUpdatedAssociation later sends to the service, cast to int.
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Ignores data of any other contract type silently.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A null argument also yields null here, so LoadDataFromBase ignores null data without
            // throwing.
            var elementData = data as Contracts.Data.Business.Objects.ProductionScheduleElement;
            if (elementData != null)
            {
                LoadData(elementData);
            }
        }

        /// <summary>
        /// Copies a server snapshot into all local fields. Resolved proxies are dropped so they are
        /// looked up again from the new OIDs.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ProductionScheduleElement data)
        {
            // The lock is taken before the resource guard, so the IsLoaded test and the field
            // replacement cannot interleave with another locked member of this instance.
            lock (LockObject)
            {
                // Resource objects are loaded only once; a second load, including Reload, leaves
                // them unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    // Returns before data is read, so in this case even a null argument is ignored
                    // without an exception.
                    return;
                }

                // Logged without the IsDebugEnabled check used elsewhere. Evaluating data.OID_Long
                // here throws for null data before any field has been touched.
                Logger.DoLog("Loading ProductionScheduleElement with OID: {0}", data.OID_Long);
                // Cleared while fields are being replaced. If an exception interrupts the load,
                // the object stays marked not loaded.
                IsLoaded = false;

                // A negative OID is a temporary client-side ID. If the session has already mapped
                // it to a server OID, the mapped value is used. For example, -5 mapped to 1042
                // becomes 1042 before SetOid.
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // This writes back into the incoming data object, so the caller's copy carries
                    // the mapped OID too.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid receives the OID after any remapping above; OID_Long reads that value
                // back in the registration below.
                SetOid(data.OID_Long);
                // The snapshot is first handed to the base LoadData, so members held by the base
                // class are set from the same data before this class's fields are replaced.
                base.LoadData(data);
                // Registration happens after SetOid so the cache key is the final, mapped OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The integer is cast without a range check; unknown values pass through as
                // undefined enum members.
                _fieldPSConveyor = (ProductionScheduleConveyor)data.PSConveyor_Int;
                // May assign null if the service sends null, which the OrderID setter's Equals
                // call would then throw on.
                _fieldOrderID = data.OrderID;
                // Copied as sent, without the empty-string default the field started with; a null
                // from the service stays null.
                _fieldOrderID2 = data.OrderID2;
                // LotSizeCountUnit has no setter, so after construction this line and the update
                // notification are the only places that change it.
                _fieldLotSizeCountUnit = (LotSizeCountUnit)data.LotSizeCountUnit_Int;
                // Dates are copied with whatever value and Kind the contract object carries; no
                // time-zone conversion happens here.
                _fieldDownloadDateTime = data.DownloadDateTime;
                _fieldMarkedForDelete = data.MarkedForDelete;
                // Mode_Int is the same integer form the Mode setter sends through
                // set_Mode_Int_Long.
                _fieldMode = (ProductionMode)data.Mode_Int;
                _fieldPlannedStartDateTime = data.PlannedStartDateTime;
                _fieldPlannedEndDateTime = data.PlannedEndDateTime;
                _fieldDueDateTime = data.DueDateTime;
                _fieldPriority = (ProductionPriorityLevel)data.Priority_Int;

                // Only the OID is stored. The proxy field is reset to null so the getter resolves
                // the object for the new OID on demand.
                _fieldRecipeId.SetOID(data.Recipe_Long, SessionInstance);
                _fieldRecipe = null;
                // Both Setup links follow the same pattern as Recipe: store the new OID in the
                // coupler and drop the cached proxy.
                _fieldOptimizedTargetSetupId.SetOID(data.OptimizedTargetSetup_Long, SessionInstance);
                _fieldOptimizedTargetSetup = null;
                _fieldOptimizersInitialSetupId.SetOID(data.OptimizersInitialSetup_Long, SessionInstance);
                _fieldOptimizersInitialSetup = null;

                if (IsResourceObject)
                {
                    // Resource objects are also added to the static non-server cache, so they are
                    // registered in both caches.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Set on every full load, not only on the first one.
                UpdateObjectType(ProxyTypes.ObjectType.ProductionScheduleElement);
                // The hook runs before IsLoaded becomes true, so code in it still sees the object
                // as loading.
                OnLoadDataComplete(data);
                // Set last; any exception thrown earlier leaves IsLoaded false, and leaving the
                // lock block releases LockObject.
                IsLoaded = true;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fetches fresh server data and reloads it. Because of LoadData's guard, this has no
        /// effect on an already loaded resource object.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement.Reload()");
            }

            // Reload has its own retry budget; the fetch and the local load together count as one
            // attempt.
            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                            continue;
                        }

                        // Fetches the element with the same OID, parent ID and server object ID
                        // that the setters use.
                        var data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // An exception from LoadData goes through the same catch clauses as an
                        // exception from the fetch above.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // A failed fetch leaves every local field as it was, because LoadData was
                        // not reached on that attempt.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionScheduleElement.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Resolves the linked Recipe on first read and keeps the proxy afterwards.
        /// </summary>
        [Documentation("Link to associated Recipe object. Recipe that shall be produced.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Recipe Recipe
        {
            get
            {
                try
                {
                    // Lookup happens only when an OID is present; with no coupler OID the getter
                    // returns null without a service call.
                    if (_fieldRecipe == null && _fieldRecipeId.IsLoaded)
                    {
                        // The resolved proxy is kept, so later reads return the same instance
                        // until LoadData, a setter, a notification or Undo replaces it.
                        _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
                    }
                    // Returns null when the coupler holds no OID, without contacting the service.
                    return _fieldRecipe;
                }
                catch (Exception exception)
                {
                    // Failures while resolving the coupler are logged and rethrown, so a Recipe
                    // read can throw even though it looks like a plain field access.
                    Logger.DoLog("ProductionScheduleElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

            set
            {
                // Exits with no call when the value is unchanged, or when clearing a reference
                // that is already empty. Reassigning a Recipe that is set but not yet resolved
                // still goes to the service.
                if ((_fieldRecipe != null && _fieldRecipe.Equals(value)) || (!_fieldRecipeId.IsLoaded && value == null))
                {
                    return;
                }

                // Rejects objects from another session before anything is sent, so OIDs from
                // different adapters are never mixed.
                ValidateObjectSessionInstances(value);
                // The scope opens only after the skip test and the session validation, so an
                // unchanged or rejected value never opens a transaction.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // The branch is chosen again on each attempt; a retry repeats the
                                // same branch, because value does not change between attempts.
                                if (value != null)
                                {
                                    // The server is updated first; local state changes only after
                                    // the call returns. A failed call therefore leaves the local
                                    // fields untouched.
                                    this.GetChannel().set_RecipeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    // The coupler is updated only after the service call returns,
                                    // so the OID stored locally is the one the server accepted.
                                    _fieldRecipeId.SetOID(value.OID_Long, SessionInstance);
                                    // Records the previous proxy, not the OID, so Undo can restore
                                    // both the proxy and the coupler.
                                    RollbackManager.Set(_fieldRecipe, PropertyId.ProductionScheduleElement_RecipeRef, this);
                                    // Stores the caller's instance, so the getter returns exactly
                                    // that object without a lookup.
                                    _fieldRecipe = value;
                                }
                                else
                                {
                                    // Clearing uses a different service operation than assigning:
                                    // set_Recipe_Long with null instead of set_RecipeRef_Long.
                                    this.GetChannel().set_Recipe_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    // OID 0 marks the coupler as holding no Recipe.
                                    _fieldRecipeId.SetOID(0L, SessionInstance);
                                    // The old proxy is recorded even when the Recipe is being
                                    // cleared, so a rollback can bring back the previous link.
                                    RollbackManager.Set(_fieldRecipe, PropertyId.ProductionScheduleElement_RecipeRef, this);
                                    _fieldRecipe = null;
                                }
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // If the service call fails, coupler and proxy are untouched, so
                                // the retry starts from the same local state.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop, after LockObject has been released.
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// The setter sends the integer value of the enum, matching how LoadData reads
        /// PSConveyor_Int.
        /// </summary>
        [DefaultValue(ProductionScheduleConveyor.RightLane)]
        [Documentation("The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe!")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProductionScheduleConveyor PSConveyor
        {
            get
            {
                // Returns the cached lane without a service call; it reflects the last load,
                // successful setter call, notification or undo.
                return _fieldPSConveyor;
            }

            set
            {
                // Skips the service call when the lane is unchanged, so no rollback entry is
                // recorded either.
                if (_fieldPSConveyor.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // Server first, then rollback entry, then local field. Reordering
                                // would record undo state for a write that may not have happened.
                                this.GetChannel().set_PSConveyor_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldPSConveyor, PropertyId.ProductionScheduleElement_PSConveyor, this);
                                _fieldPSConveyor = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // A failed write leaves _fieldPSConveyor and the rollback log
                                // unchanged, because both steps come after the service call.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionScheduleConveyor PSConveyor: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// First order ID. The getter returns the cached string; the setter sends changes to the
        /// service and records the previous value for rollback.
        /// </summary>
        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("ID that can be read/write by external system. Valid for 1st board of recipe.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string OrderID
        {
            get
            {
                // Can return null when LoadData, an update notification or Undo stored null.
                return _fieldOrderID;
            }

            set
            {
                // Throws NullReferenceException if the current value is null. An empty string is
                // the safe "no order" value.
                if (string.Equals(_fieldOrderID, value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // value, including null, is sent as given; only a value that
                                // differs from the cached string gets this far.
                                this.GetChannel().set_OrderID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The rollback entry is added before the field changes, so it
                                // holds the previous string.
                                RollbackManager.Set(_fieldOrderID, PropertyId.ProductionScheduleElement_OrderID, this);
                                _fieldOrderID = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:string OrderID: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Second order ID, handled like OrderID but through its own service operation and property
        /// ID.
        /// </summary>
        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("ID that can be read/write by external system. Valid for 2nd  board of recipe.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string OrderID2
        {
            get
            {
                return _fieldOrderID2;
            }

            set
            {
                // Same null hazard as OrderID: _fieldOrderID2 must be non-null for this
                // comparison.
                if (string.Equals(_fieldOrderID2, value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // Sent through set_OrderID2_Long; the two order IDs never share a
                                // service call, so each change is a separate round trip.
                                this.GetChannel().set_OrderID2_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOrderID2, PropertyId.ProductionScheduleElement_OrderID2, this);
                                _fieldOrderID2 = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:string OrderID2: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Link to a Setup held as an OID in _fieldOptimizedTargetSetupId and resolved to a proxy
        /// on first read.
        /// </summary>
        [Documentation("The optimized target setup in case the production schedule is selected for random setup.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Setup OptimizedTargetSetup
        {
            get
            {
                try
                {
                    // Resolution is lazy, as for Recipe; a coupler with no OID means no setup is
                    // assigned.
                    if (_fieldOptimizedTargetSetup == null && _fieldOptimizedTargetSetupId.IsLoaded)
                    {
                        // The deep search, the server-object search and child collection can also
                        // resolve this link and fill the same field.
                        _fieldOptimizedTargetSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
                    }
                    return _fieldOptimizedTargetSetup;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizedTargetSetup: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

            set
            {
                // Same skip rule as the Recipe setter: unchanged, or clearing an already empty
                // reference.
                if ((_fieldOptimizedTargetSetup != null && _fieldOptimizedTargetSetup.Equals(value)) || (!_fieldOptimizedTargetSetupId.IsLoaded && value == null))
                {
                    return;
                }

                // Session validation runs before the transaction opens, so a Setup from another
                // session is rejected before any service call.
                ValidateObjectSessionInstances(value);
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                if (value != null)
                                {
                                    // Assigns through the Ref operation with the Setup's OID; the
                                    // local coupler follows only after the call succeeds.
                                    this.GetChannel().set_OptimizedTargetSetupRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldOptimizedTargetSetupId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldOptimizedTargetSetup, PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, this);
                                    _fieldOptimizedTargetSetup = value;
                                }
                                else
                                {
                                    // Clearing uses set_OptimizedTargetSetup_Long with null, not
                                    // the Ref operation.
                                    this.GetChannel().set_OptimizedTargetSetup_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    // OID 0 is the value the clear branch and Undo store when no
                                    // Setup is assigned.
                                    _fieldOptimizedTargetSetupId.SetOID(0L, SessionInstance);
                                    RollbackManager.Set(_fieldOptimizedTargetSetup, PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, this);
                                    _fieldOptimizedTargetSetup = null;
                                }
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizedTargetSetup: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Read-only here; it changes only through LoadData or an update notification.
        /// </summary>
        [DefaultValue(LotSizeCountUnit.CountBoards)]
        [Documentation("Defines the unit, which is used to count the lot size. Default is counting boards.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public LotSizeCountUnit LotSizeCountUnit
        {
            get
            {
                // IUndo.Undo has no case for this property, and no setter here records a rollback
                // entry for it.
                return _fieldLotSizeCountUnit;
            }
        }


        /// <summary>
        /// Cached download time, changed through the setter below, LoadData, update notifications
        /// and Undo.
        /// </summary>
        [Documentation("Time Stamp from current  time when last download occurred.")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public DateTime DownloadDateTime
        {
            get
            {
                return _fieldDownloadDateTime;
            }

            set
            {
                // DateTime.Equals compares ticks only, so two values that differ only in Kind
                // count as equal and are not sent.
                if (_fieldDownloadDateTime.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // The value is sent as given; no time-zone conversion is done on
                                // the client.
                                this.GetChannel().set_DownloadDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old time is recorded after the service call succeeds and
                                // before the field is overwritten.
                                RollbackManager.Set(_fieldDownloadDateTime, PropertyId.ProductionScheduleElement_DownloadDateTime, this);
                                _fieldDownloadDateTime = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:System.DateTime DownloadDateTime: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Cached flag; setting it sends set_MarkedForDelete_Long and records the old flag for
        /// rollback.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Determines whether the production schedule element will be deleted automatically after a successful download.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool MarkedForDelete
        {
            get
            {
                return _fieldMarkedForDelete;
            }

            set
            {
                // A repeated assignment of the same flag makes no service call.
                if (_fieldMarkedForDelete.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // Nothing in this class acts on the flag; it is only stored on the
                                // service and cached here.
                                this.GetChannel().set_MarkedForDelete_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldMarkedForDelete, PropertyId.ProductionScheduleElement_MarkedForDelete, this);
                                _fieldMarkedForDelete = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:bool MarkedForDelete: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Production context cached locally; the setter sends it as an integer through
        /// set_Mode_Int_Long.
        /// </summary>
        [DefaultValue(ProductionMode.Production)]
        [Documentation("Context of the production. (NPI ,...)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProductionMode Mode
        {
            get
            {
                return _fieldMode;
            }

            set
            {
                // Enum Equals compares the underlying values, so assigning the current mode makes
                // no service call and records nothing.
                if (_fieldMode.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // Sent as the enum's integer value, matching Mode_Int in LoadData.
                                this.GetChannel().set_Mode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldMode, PropertyId.ProductionScheduleElement_Mode, this);
                                _fieldMode = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionMode Mode: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Planned start time; the setter follows the same order as the other cached properties:
        /// send, record the old value, assign.
        /// </summary>
        [Documentation("Planned start time of the production of this recipe.")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public DateTime PlannedStartDateTime
        {
            get
            {
                return _fieldPlannedStartDateTime;
            }

            set
            {
                // Same skip rule as DownloadDateTime: an unchanged value opens no transaction and
                // records no rollback entry.
                if (_fieldPlannedStartDateTime.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // No check against PlannedEndDateTime is made here; ordering of
                                // start and end is left to the server.
                                this.GetChannel().set_PlannedStartDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldPlannedStartDateTime, PropertyId.ProductionScheduleElement_PlannedStartDateTime, this);
                                _fieldPlannedStartDateTime = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:System.DateTime PlannedStartDateTime: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Planned end time, written the same way as the planned start and, like it, not checked
        /// against the other times on the client.
        /// </summary>
        [Documentation("Planned time when the production of the recipe is finished.")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public DateTime PlannedEndDateTime
        {
            get
            {
                return _fieldPlannedEndDateTime;
            }

            set
            {
                if (_fieldPlannedEndDateTime.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                this.GetChannel().set_PlannedEndDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Recorded under this property's own ID, which IUndo.Undo matches
                                // to restore _fieldPlannedEndDateTime.
                                RollbackManager.Set(_fieldPlannedEndDateTime, PropertyId.ProductionScheduleElement_PlannedEndDateTime, this);
                                _fieldPlannedEndDateTime = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:System.DateTime PlannedEndDateTime: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Due time; the setter writes set_DueDateTime_Long, and update notifications overwrite it
        /// directly from the packet's date value.
        /// </summary>
        [Documentation("Latest time when the production of recipes needs to be finished")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public DateTime DueDateTime
        {
            get
            {
                return _fieldDueDateTime;
            }

            set
            {
                if (_fieldDueDateTime.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                this.GetChannel().set_DueDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldDueDateTime, PropertyId.ProductionScheduleElement_DueDateTime, this);
                                _fieldDueDateTime = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:System.DateTime DueDateTime: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Priority level, cached locally and sent to the service as its integer value.
        /// </summary>
        [DefaultValue(ProductionPriorityLevel.Normal)]
        [Documentation("Priority of the production element.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProductionPriorityLevel Priority
        {
            get
            {
                return _fieldPriority;
            }

            set
            {
                if (_fieldPriority.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // Sent as the enum's integer value, matching Priority_Int in
                                // LoadData.
                                this.GetChannel().set_Priority_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldPriority, PropertyId.ProductionScheduleElement_Priority, this);
                                _fieldPriority = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionPriorityLevel Priority: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Second Setup link, held in _fieldOptimizersInitialSetupId; null is an ordinary value
        /// here, with the coupler then holding OID 0 after a clear.
        /// </summary>
        [Documentation("The initial setup which was set in the job while optimizing the recipe. Is used by the Line Planner. Can be null.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Setup OptimizersInitialSetup
        {
            get
            {
                try
                {
                    // Resolves only when the coupler holds an OID; an unassigned setup reads as
                    // null with no service call.
                    if (_fieldOptimizersInitialSetup == null && _fieldOptimizersInitialSetupId.IsLoaded)
                    {
                        _fieldOptimizersInitialSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizersInitialSetupId);
                    }
                    return _fieldOptimizersInitialSetup;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizersInitialSetup: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

            set
            {
                // Same skip rule as the other reference setters.
                if ((_fieldOptimizersInitialSetup != null && _fieldOptimizersInitialSetup.Equals(value)) || (!_fieldOptimizersInitialSetupId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                if (value != null)
                                {
                                    // Uses the Ref operation with the Setup's OID, as the
                                    // OptimizedTargetSetup setter does for its link.
                                    this.GetChannel().set_OptimizersInitialSetupRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldOptimizersInitialSetupId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldOptimizersInitialSetup, PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef, this);
                                    _fieldOptimizersInitialSetup = value;
                                }
                                else
                                {
                                    // Clearing uses set_OptimizersInitialSetup_Long with null.
                                    this.GetChannel().set_OptimizersInitialSetup_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldOptimizersInitialSetupId.SetOID(0L, SessionInstance);
                                    RollbackManager.Set(_fieldOptimizersInitialSetup, PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef, this);
                                    _fieldOptimizersInitialSetup = null;
                                }
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizersInitialSetup: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Lot size counted in boards, read and written straight through the service with no local
        /// cache.
        /// </summary>
        [Documentation("Assign the number of boards to produce.")]
        [Model(false)]
        public int ScheduledLotSizeBoards
        {
            get
            {
                // Stays 0 when there is no session, when the retry budget runs out, or when the
                // server reports 0.
                int returnValue = 0;
                int nRetryAttempt = 0;
                // With no session, the getter returns 0 without contacting the service. The setter
                // has no such guard.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                returnValue = this.GetChannel().get_ScheduledLotSizeBoards_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeBoards: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                }

                return returnValue;
            }

            set
            {
                // There is no equality check, so every assignment, even of the current value,
                // opens a transaction and goes to the service.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // Not cached locally and not recorded for rollback, like
                                // ScheduledLotSize.
                                this.GetChannel().set_ScheduledLotSizeBoards_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeBoards: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Lot size counted in assembled PCBs, handled like ScheduledLotSizeBoards through its own
        /// pair of service calls.
        /// </summary>
        [Documentation("Assign the number of assembled PCBs to produce.")]
        [Model(false)]
        public int ScheduledLotSizeAssembledPCBs
        {
            get
            {
                int returnValue = 0;
                int nRetryAttempt = 0;
                // With no session, the getter returns 0 without a service call.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                returnValue = this.GetChannel().get_ScheduledLotSizeAssembledPCBs_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                }

                return returnValue;
            }

            set
            {
                // Each assignment opens a transaction and calls the service, even when the value
                // is unchanged.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                                    continue;
                                }

                                // Written straight to the service; there is no local copy to undo.
                                this.GetChannel().set_ScheduledLotSizeAssembledPCBs_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion

        #region Proxy Infrastructure
        /// <summary>
        /// Tells the service that this element's association changed, using the association id
        /// stored at construction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement.OnUpdatedAssociation()");
            }

            // Sent under the element's lock with its own retry budget, like the property setters.
            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);

                            continue;
                        }

                        // ServerObjectId is passed as the first argument, where other calls pass
                        // OID_Long.
                        this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionScheduleElement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Every call fetches the channel from the session manager by contract name, so each
        /// session talks to its own adapter.
        /// </summary>
        private Contracts.Service.Business.Objects.IProductionScheduleElement GetChannel()
        {
            // Called once per attempt, so every retry asks SessionManager for the channel again.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IProductionScheduleElement>("IProductionScheduleElement", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation: the channel is reachable only through an IProxy
        /// reference, because GetChannel itself is private.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications for sub-objects are not handled here; they go straight to the
        /// custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The hook's result is passed back unchanged to the caller.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-side changes made by other clients. Most fields go through the
        /// version-checked helpers; date fields are assigned directly.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied one at a time, in the order the notification lists them.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version goes to the version helpers; the date cases below do not use
                // it.
                int nVersion = packet.Version;
                // The property ID arrives as an integer and is cast to PropertyId without a range
                // check; values with no case here fall to the default branch.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ProductionScheduleElement_RecipeRef:
                        // The reference helper receives both the proxy and its coupler, so the OID
                        // and the cached proxy stay in step.
                        this.SetVersionAndUpdateReference<Recipe>(PropertyId.ProductionScheduleElement_RecipeRef, nVersion, ref _fieldRecipe, _fieldRecipeId, (long)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_PSConveyor:
                        // Lane changes from other clients arrive here; this method records no
                        // rollback entry for them.
                        this.SetVersionAndUpdate<ProductionScheduleConveyor>(PropertyId.ProductionScheduleElement_PSConveyor, nVersion, ref _fieldPSConveyor, (ProductionScheduleConveyor)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_OrderID:
                        // A null NewValue casts to a null string and is passed on as such.
                        this.SetVersionAndUpdate<string>(PropertyId.ProductionScheduleElement_OrderID, nVersion, ref _fieldOrderID, (string)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_OrderID2:
                        this.SetVersionAndUpdate<string>(PropertyId.ProductionScheduleElement_OrderID2, nVersion, ref _fieldOrderID2, (string)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef:
                        this.SetVersionAndUpdateReference<Setup>(PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, nVersion, ref _fieldOptimizedTargetSetup, _fieldOptimizedTargetSetupId, (long)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_LotSizeCountUnit:
                        // Besides LoadData, this is the only place that changes the lot-size count
                        // unit after construction.
                        this.SetVersionAndUpdate<LotSizeCountUnit>(PropertyId.ProductionScheduleElement_LotSizeCountUnit, nVersion, ref _fieldLotSizeCountUnit, (LotSizeCountUnit)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_DownloadDateTime:
                        // Date fields skip the version check and take packet.DateTimeValue instead
                        // of NewValue, so every date packet overwrites the local value.
                        _fieldDownloadDateTime = packet.DateTimeValue;
                        break;
                    case PropertyId.ProductionScheduleElement_MarkedForDelete:
                        this.SetVersionAndUpdate<bool>(PropertyId.ProductionScheduleElement_MarkedForDelete, nVersion, ref _fieldMarkedForDelete, (bool)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_Mode:
                        this.SetVersionAndUpdate<ProductionMode>(PropertyId.ProductionScheduleElement_Mode, nVersion, ref _fieldMode, (ProductionMode)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_PlannedStartDateTime:
                        _fieldPlannedStartDateTime = packet.DateTimeValue;
                        break;
                    case PropertyId.ProductionScheduleElement_PlannedEndDateTime:
                        _fieldPlannedEndDateTime = packet.DateTimeValue;
                        break;
                    case PropertyId.ProductionScheduleElement_DueDateTime:
                        _fieldDueDateTime = packet.DateTimeValue;
                        break;
                    case PropertyId.ProductionScheduleElement_Priority:
                        this.SetVersionAndUpdate<ProductionPriorityLevel>(PropertyId.ProductionScheduleElement_Priority, nVersion, ref _fieldPriority, (ProductionPriorityLevel)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef:
                        this.SetVersionAndUpdateReference<Setup>(PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef, nVersion, ref _fieldOptimizersInitialSetup, _fieldOptimizersInitialSetupId, (long)packet.NewValue);
                        break;
                    default:
                        // Unknown property IDs go to the custom hook instead of being dropped.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Object Search
        /// <summary>
        /// The int overload forwards to the long one, so both search and log identically; for
        /// example, FindObject(7) runs FindObject(7L).
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening an int to long keeps the value exactly; all int overloads forward this way.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public search entry point: it wraps InternalFindObject with logging and rethrows any
        /// failure after logging it.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // Stays null until a match is found, so the finally block logs a miss also when the
            // search threw.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The result is logged in finally, so both a hit and a miss appear in the log,
                // even when debug logging is off.
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("ProductionScheduleElement[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProductionScheduleElement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Forwards to the long overload of FindObjectDeep.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObjectDeep with the same logging pattern as FindObject; a deep search
        /// can resolve links that are not yet loaded.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("ProductionScheduleElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProductionScheduleElement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Public wrapper around InternalGetChildServerObjects: it validates the dictionary, logs,
        /// and rethrows failures.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                // Checked before the debug log so the finally block never dereferences a null
                // dictionary.
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // The level is passed unchanged; the internal method adds one before recording
                // children.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // Logs the count after collection; it includes objects that were already in the
                // dictionary.
                Logger.DoLog("ProductionScheduleElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Validates the list, then delegates; unlike the other wrappers it logs nothing on
        /// success.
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
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the long overload of FindServerObject.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Looks up a linked server object by its server object ID, with the usual start, result
        /// and error logging.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("ProductionScheduleElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProductionScheduleElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Forwards to the long overload of IsReferencedInHierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Reports whether nOid is this element or one of its resolved links, logging the answer in
        /// the finally block.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Logged as false when the internal check throws, because the assignment below never
            // completes.
            bool isReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
                return isReferenced;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("ProductionScheduleElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
            }
        }
        #endregion

        #region Undo
        /// <summary>
        /// Only the first property of the operation is restored. Only local fields are reverted; no
        /// service call is made.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            // For the setters in this class, the value recorded for each property ID is the
            // field's value before the change.
            object originalValue = undoProperty.Value;
            // Captured before the switch so the log line shows the value being restored.
            string strOriginalValue = originalValue != null ? originalValue.ToString() : null;

            // Each case casts originalValue back to the field's type; a value of the wrong type
            // makes the cast throw.
            switch (propertyId)
            {
                case PropertyId.ProductionScheduleElement_RecipeRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldRecipe != null ? _fieldRecipe.ToString() : null) + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    // The coupler is reset together with the proxy, so a restored null Recipe
                    // clears the OID to 0.
                    _fieldRecipe = (Recipe)originalValue;
                    if (_fieldRecipe != null)
                    {
                        _fieldRecipeId.SetOID(_fieldRecipe.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldRecipeId.SetOID(0L, SessionInstance);
                    }
                    return;
                case PropertyId.ProductionScheduleElement_PSConveyor:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPSConveyor.ToString() + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    // Unboxing cast: the stored object must be a boxed lane value; null throws
                    // here.
                    _fieldPSConveyor = (ProductionScheduleConveyor)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_OrderID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOrderID + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    // May restore null if the value recorded was null.
                    _fieldOrderID = (string)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_OrderID2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOrderID2 + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    // Restores the second order ID, which can likewise be null.
                    _fieldOrderID2 = (string)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldOptimizedTargetSetup != null ? _fieldOptimizedTargetSetup.ToString() : null) + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    // Restores the previous Setup and puts its OID, or 0 for none, back into the
                    // coupler.
                    _fieldOptimizedTargetSetup = (Setup)originalValue;
                    if (_fieldOptimizedTargetSetup != null)
                    {
                        _fieldOptimizedTargetSetupId.SetOID(_fieldOptimizedTargetSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldOptimizedTargetSetupId.SetOID(0L, SessionInstance);
                    }
                    return;
                case PropertyId.ProductionScheduleElement_DownloadDateTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDownloadDateTime.ToString() + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    // A null originalValue throws on this unboxing cast, as in every value-type
                    // case.
                    _fieldDownloadDateTime = (DateTime)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_MarkedForDelete:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMarkedForDelete.ToString() + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    _fieldMarkedForDelete = (bool)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_Mode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMode.ToString() + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    _fieldMode = (ProductionMode)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_PlannedStartDateTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPlannedStartDateTime.ToString() + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    _fieldPlannedStartDateTime = (DateTime)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_PlannedEndDateTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPlannedEndDateTime.ToString() + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    _fieldPlannedEndDateTime = (DateTime)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_DueDateTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDueDateTime.ToString() + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    _fieldDueDateTime = (DateTime)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_Priority:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPriority.ToString() + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    _fieldPriority = (ProductionPriorityLevel)originalValue;
                    return;
                case PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldOptimizersInitialSetup != null ? _fieldOptimizersInitialSetup.ToString() : null) + "] Orig Value = [" + strOriginalValue + "].", "Undo");
                    // Same proxy-and-coupler restore as for the other two links.
                    _fieldOptimizersInitialSetup = (Setup)originalValue;
                    if (_fieldOptimizersInitialSetup != null)
                    {
                        _fieldOptimizersInitialSetupId.SetOID(_fieldOptimizersInitialSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldOptimizersInitialSetupId.SetOID(0L, SessionInstance);
                    }
                    return;
                default:
                    // Properties not handled here, such as custom ones, are passed to the
                    // partial-class hook.
                    OnCustomUndo(propertyId, originalValue);
                    return;
            }
        }
        #endregion

        #region Internal Object Search
        /// <summary>
        /// Forwards to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// A shallow match against this element only; linked objects are searched by
        /// OnInternalFindObject or the deep search.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A direct OID match returns this element without consulting the hook.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Any other OID is left to the hook, whose result, possibly null, is returned as
                // is.
                return OnInternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches this element, then Recipe, OptimizedTargetSetup and OptimizersInitialSetup in
        /// that order, loading each unresolved link first. A deep search can therefore trigger
        /// server lookups.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Set by each child search; a null result moves the search on to the next link.
                IObject foundObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Resolves the Recipe so its own children can be searched; with no coupler OID,
                // the Recipe is skipped.
                if (_fieldRecipe == null && _fieldRecipeId.IsLoaded)
                {
                    // Resolving here writes the proxy into _fieldRecipe, so the search changes the
                    // cached state the Recipe getter later returns.
                    _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
                }
                if (_fieldRecipe != null)
                {
                    // The linked object itself is checked before searching inside it.
                    if (_fieldRecipe.OID_Long == nOid)
                    {
                        return _fieldRecipe;
                    }
                    // The explicit cast throws InvalidCastException if the Recipe does not
                    // implement InternalIObject; the call searches the Recipe's own hierarchy.
                    foundObject = ((InternalIObject)_fieldRecipe).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldOptimizedTargetSetup == null && _fieldOptimizedTargetSetupId.IsLoaded)
                {
                    // Same resolve-then-search step for the target setup.
                    _fieldOptimizedTargetSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
                }
                if (_fieldOptimizedTargetSetup != null)
                {
                    if (_fieldOptimizedTargetSetup.OID_Long == nOid)
                    {
                        return _fieldOptimizedTargetSetup;
                    }
                    foundObject = ((InternalIObject)_fieldOptimizedTargetSetup).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldOptimizersInitialSetup == null && _fieldOptimizersInitialSetupId.IsLoaded)
                {
                    _fieldOptimizersInitialSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizersInitialSetupId);
                }
                if (_fieldOptimizersInitialSetup != null)
                {
                    if (_fieldOptimizersInitialSetup.OID_Long == nOid)
                    {
                        return _fieldOptimizersInitialSetup;
                    }
                    foundObject = ((InternalIObject)_fieldOptimizersInitialSetup).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Reached only when neither this element nor any link matched; the hook's answer,
                // possibly null, is returned.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Matches on coupler OIDs, so links are found without resolving them. The proxy is
                // created only for the one that matches.
                if (_fieldRecipeId.IsLoaded && _fieldRecipeId.OID == nServerObjectId)
                {
                    if (_fieldRecipe == null)
                    {
                        _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
                    }
                    // Relies on GetOrCreateServerFromCoupler returning non-null; ObjectType is
                    // read right after.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRecipe.ObjectType);
                    return _fieldRecipe;
                }

                // Checked after the Recipe coupler; if two couplers hold the same OID, the first
                // match in this order wins.
                if (_fieldOptimizedTargetSetupId.IsLoaded && _fieldOptimizedTargetSetupId.OID == nServerObjectId)
                {
                    if (_fieldOptimizedTargetSetup == null)
                    {
                        _fieldOptimizedTargetSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldOptimizedTargetSetup.ObjectType);
                    return _fieldOptimizedTargetSetup;
                }

                if (_fieldOptimizersInitialSetupId.IsLoaded && _fieldOptimizersInitialSetupId.OID == nServerObjectId)
                {
                    if (_fieldOptimizersInitialSetup == null)
                    {
                        _fieldOptimizersInitialSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizersInitialSetupId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldOptimizersInitialSetup.ObjectType);
                    return _fieldOptimizersInitialSetup;
                }

                // No coupler matched; the hook decides the result.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Collects linked server objects with their depth. The first depth recorded for an object
        /// wins, because duplicates are not overwritten.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children sit one level below the level passed in. For example, a call with level
                // 0 records the Recipe at level 1.
                nHierarchyLevel++;

                // With bOnlyIncludeLoaded true, unresolved links are skipped instead of being
                // fetched.
                if (!bOnlyIncludeLoaded && _fieldRecipe == null && _fieldRecipeId.IsLoaded)
                {
                    _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
                }
                // Only links that are server objects are recorded; other link types are neither
                // added nor recursed into.
                if (_fieldRecipe != null && _fieldRecipe.IsServerObject)
                {
                    // Recursion still runs for objects already in the dictionary, so shared
                    // children are walked again.
                    if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldRecipe))
                    {
                        // Recorded with the level after the increment above, so all three links of
                        // this element share one level.
                        dictServerObjects.Add((ServerObjectBase)_fieldRecipe, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldRecipe).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (!bOnlyIncludeLoaded && _fieldOptimizedTargetSetup == null && _fieldOptimizedTargetSetupId.IsLoaded)
                {
                    _fieldOptimizedTargetSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
                }
                if (_fieldOptimizedTargetSetup != null && _fieldOptimizedTargetSetup.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldOptimizedTargetSetup))
                    {
                        dictServerObjects.Add((ServerObjectBase)_fieldOptimizedTargetSetup, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldOptimizedTargetSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (!bOnlyIncludeLoaded && _fieldOptimizersInitialSetup == null && _fieldOptimizersInitialSetupId.IsLoaded)
                {
                    _fieldOptimizersInitialSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizersInitialSetupId);
                }
                if (_fieldOptimizersInitialSetup != null && _fieldOptimizersInitialSetup.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldOptimizersInitialSetup))
                    {
                        dictServerObjects.Add((ServerObjectBase)_fieldOptimizersInitialSetup, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldOptimizersInitialSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the incremented level, the same one used for the three links.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Appends this element, then whatever the hook adds; the linked Recipe and Setup objects
        /// are not added here.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This element counts as its own sub-object and is added before any custom
                // children.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Unlike the deep search, only links that are already resolved are checked; unresolved
        /// couplers are never fetched here.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                // A Recipe held only as a coupler OID is not compared, so this check can return
                // false where a deep search would find it.
                if (_fieldRecipe != null)
                {
                    if (_fieldRecipe.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Recurses into the Recipe's own references before moving on to the setups.
                    if (((InternalIObject)_fieldRecipe).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldOptimizedTargetSetup != null)
                {
                    if (_fieldOptimizedTargetSetup.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldOptimizedTargetSetup).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldOptimizersInitialSetup != null)
                {
                    if (_fieldOptimizersInitialSetup.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldOptimizersInitialSetup).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // The hook decides only after all three links fail.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionScheduleElement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
    }

}
