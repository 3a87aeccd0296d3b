/*
 * Exposes a feeder offset's pickup-position settings and vision tolerances as properties that
 * forward to a remote service channel. Four values are cached in private fields: the
 * spare-component flag and the X, Y and angle tolerances. Their getters read the field, and their
 * setters send the value to the server, record the old value with RollbackManager and only then
 * overwrite the field. The other settings keep no local copy, so every get and set calls the
 * channel with OID_Long, ParentId_Long and ServerObjectId. Each remote access runs under
 * LockObject inside a bounded retry loop that probes liveness and retries communication and socket
 * failures through ReliableChannelHelper. Setters wrap that loop in a TransactionScope and commit
 * it afterwards.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class FeederOffset : NonServerObjectBase
    {
        #region Public Properties

        /// <summary>
        /// Cached flag. The getter returns the private field with no server round trip, so it shows
        /// the field as last assigned. The shown setter is the only code here that changes the
        /// field, and it does so only after the channel call returns normally. Model, DefaultValue
        /// and Documentation are metadata; the setter does not consult them.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Determines whether the optimizer will not use this component assinged to this reserve." +
                        "It will be used only at the station when the original pickup location runs empty.")]
        public bool UseAsSpareComponent
        {
            get { return _fieldUseAsSpareComponent; }
            // DebuggerStepThrough marks only the setter here, so a debugger still steps into the
            // plain field getter but steps over the setter with its remote call and retry loop.
            [DebuggerStepThrough]
            set
            {
                // The context scope wraps the whole setter body. It is therefore disposed on the
                // early return for an unchanged value, on normal completion, and when an exception
                // escapes.
                using (new Log4NetRuntimeContextScope("set_bool UseAsSpareComponent"))
                {
                    // An unchanged value returns before any transaction, lock or network call is
                    // made. bool.Equals is exact, so assigning true when the field already holds
                    // true sends nothing and adds no rollback entry.
                    if (_fieldUseAsSpareComponent.Equals(value))
                        return;
                    // The transaction is opened before the lock is taken and spans the whole retry
                    // loop. If an exception escapes the loop, the using block disposes the scope
                    // without ever reaching Commit.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        // The attempt counter is local to this call, so concurrent callers each
                        // have their own budget. It is passed by reference to the helpers, which
                        // are the only code here that can move it toward MaxNumberOfRetryAttempts.
                        var numberOfRetryAttempts = 0;
                        // LockObject serializes this setter with every other channel-calling
                        // accessor in this file, so two remote calls on the same object never
                        // interleave.
                        lock (LockObject)
                        {
                            // The loop ends in one of three ways: a successful call breaks out, an
                            // unexpected exception is rethrown, or the counter reaches
                            // MaxNumberOfRetryAttempts. For example, with a maximum of 3, if
                            // handled failures bring the counter to 3, the loop stops without
                            // sending the value. The field then keeps its old value and execution
                            // still reaches Commit.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is neither marked alive nor initializing,
                                    // the remote call is not attempted in this pass. Instead, the
                                    // helper checks the service and may advance the counter by
                                    // reference.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        // continue skips the channel call and re-tests the loop
                                        // bound. The next pass re-reads IsServiceAlive and
                                        // IsInitializing, so the call runs only once one of them
                                        // is true.
                                        continue;
                                    }

                                    // The server is updated before any local state changes. If
                                    // this call throws, neither the rollback record nor the cached
                                    // field is touched.
                                    GetChannel().set_UseAsSpareComponent_Long(OID_Long, ParentId_Long,
                                                                                 ServerObjectId, value);
                                    // RollbackManager is given the field's value before the
                                    // assignment below, filed under this property's PropertyId.
                                    // Swapping these two statements would record the new value
                                    // instead of the old one.
                                    RollbackManager.Set(_fieldUseAsSpareComponent,
                                        PropertyId.FeederOffset_UseAsSpareComponent, this);
                                    _fieldUseAsSpareComponent = value;
                                    // A call that returned normally counts as proof that the
                                    // service is reachable, so later accessors skip the liveness
                                    // branch until something clears the flag.
                                    SessionInstance.IsServiceAlive = true;
                                    // break leaves the loop after the first channel call that
                                    // returns normally; no further attempts are made for this
                                    // assignment.
                                    break;

                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    // A communication failure is passed to the helper together
                                    // with the counter and the session, and is then swallowed. The
                                    // loop therefore tries again until the counter reaches the
                                    // limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    // Socket errors take the same handled retry path as
                                    // communication failures, with the same shared counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other exception type is logged at Error level with this
                                    // accessor's name and not retried.
                                    Logger.DoLog("FeederOffset:bool UseAsSpareComponent: Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    // The bare throw rethrows the original exception with its
                                    // stack trace. Leaving the loop releases the lock, and the
                                    // transaction scope is disposed without Commit.
                                    throw;
                                }
                            }
                        }

                        // Commit runs whenever the loop ends without an escaping exception. That
                        // covers both a successful call and exhausting the attempt budget.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Composite sub-object exposed read-only. The getter returns the same field reference
        /// every time without any remote call. ExpandableObjectConverter lets property grids show
        /// its members nested under this property, and changes are made through those members
        /// rather than by replacing the object here.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [Documentation("Defines the attributes needed for barcode interpolation while reading barcodes on top " +
                        "of the feeder.")]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        public BarcodeInterpolation BarcodeInterpolation
        {
            [DebuggerStepThrough]
            get { return _fieldBarcodeInterpolation; }
        }

        /// <summary>
        /// Server-only flag with no backing field: every read asks the channel again, so two reads
        /// can differ if the server changes in between. No setter is declared, so it cannot be
        /// assigned through this class.
        /// </summary>
        [Model(false)]
        public bool CanOverrideAutomaticTapeFeederPickUpPosition
        {
            [DebuggerStepThrough]
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool CanOverrideAutomaticTapeFeederPickUpPosition"))
                {
                    // false is the fallback result. It is returned when SessionInstance is null
                    // and when the attempt budget runs out, so a false result alone does not show
                    // that the server was reached.
                    var canOverrideAutomaticTapeFeederPickUpPosition = false;
                    var numberOfRetryAttempts = 0;
                    // Getters guard against a missing session by skipping the lock and the loop
                    // entirely and returning the fallback value. The setters in this file have no
                    // such check.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            // Same bounded loop as in the setters. A read that keeps failing with
                            // handled errors ends when the counter reaches
                            // MaxNumberOfRetryAttempts, and the method then returns false.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // The result is only assigned when the call returns. A handled
                                    // failure leaves the variable at its previous value, which is
                                    // still false at this point.
                                    canOverrideAutomaticTapeFeederPickUpPosition =
                                        GetChannel().get_CanOverrideAutomaticTapeFeederPickUpPosition_Long(OID_Long,
                                                                                                               ParentId_Long,
                                                                                                               ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // The log text names the type and accessor, so the read and
                                    // write paths of same-named properties can only be told apart
                                    // by the surrounding context scope name.
                                    Logger.DoLog("FeederOffset:bool CanOverrideAutomaticTapeFeederPickUpPosition: " +
                                                 "Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }
                    }

                    // The return sits inside the using block, so the context scope is disposed as
                    // the method returns with either the server value or the fallback.
                    return canOverrideAutomaticTapeFeederPickUpPosition;
                }
            }
        }

        /// <summary>
        /// Read-write server flag. Unlike the cached setters, its setter sends every assignment
        /// even when the value is unchanged, and it records nothing in RollbackManager.
        /// </summary>
        [Model(false)]
        public bool UseAutomaticTapeFeederPickupPosition
        {
            [DebuggerStepThrough]
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool UseAutomaticTapeFeederPickupPosition"))
                {
                    // The fallback is false for the same two reasons as in the other getters: no
                    // session, or no successful call within the attempt budget.
                    var useAutomaticTapeFeederPickupPosition = false;
                    var numberOfRetryAttempts = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // The same identifier triple is used for every channel call in
                                    // this file: the object id, the parent id and the server
                                    // object id, all read from the base class.
                                    useAutomaticTapeFeederPickupPosition =
                                        GetChannel().get_UseAutomaticTapeFeederPickupPosition_Long(OID_Long,
                                                                                                       ParentId_Long,
                                                                                                       ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:bool UseAutomaticTapeFeederPickupPosition: " +
                                                 "Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }
                    }

                    return useAutomaticTapeFeederPickupPosition;
                }
            }
            // DebuggerStepThrough appears on both accessors of the uncached properties, so a
            // debugger steps over the getter as well as the setter.
            [DebuggerStepThrough]
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseAutomaticTapeFeederPickupPosition"))
                {
                    // There is no equality check before the transaction, so each assignment opens
                    // a transaction, takes the lock and costs at least one round trip.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // Only the server holds this value. No local field or rollback
                                    // entry is written, so nothing on this side can restore the
                                    // previous setting.
                                    GetChannel().set_UseAutomaticTapeFeederPickupPosition_Long(OID_Long,
                                                                                               ParentId_Long,
                                                                                               ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                   SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                   SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:bool UseAutomaticTapeFeederPickupPosition: " +
                                                 "Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }

                        // As in every setter here, Commit is reached after a successful break and
                        // also after the attempt budget runs out.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Integer position held only on the server. Get and set both go through the channel with
        /// no caching, and the value is not range-checked in this class.
        /// </summary>
        [Model(false)]
        public int TapeFeederPickUpPosition
        {
            [DebuggerStepThrough]
            get
            {
                using (new Log4NetRuntimeContextScope("get_int TapeFeederPickUpPosition"))
                {
                    // 0 is the fallback for a missing session or a failed read. A returned 0 can
                    // therefore mean a real position of 0 or a server that was not reached.
                    var tapeFeederPickUpPosition = 0;
                    var numberOfRetryAttempts = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // The result is only taken from a call that returns; a handled
                                    // communication or socket failure leaves it at 0 for the next
                                    // attempt.
                                    tapeFeederPickUpPosition = GetChannel().get_TapeFeederPickUpPosition_Long(
                                        OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:int TapeFeederPickUpPosition: Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }
                    }

                    return tapeFeederPickUpPosition;
                }
            }
            [DebuggerStepThrough]
            set
            {
                using (new Log4NetRuntimeContextScope("set_int TapeFeederPickUpPosition"))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // value is forwarded unchanged, for example a negative number
                                    // is sent as is. Any validation of it happens outside this
                                    // method.
                                    GetChannel().set_TapeFeederPickUpPosition_Long(OID_Long, ParentId_Long,
                                                                                   ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                   SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                   SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:int TapeFeederPickUpPosition: Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only server value that is fetched fresh on each access and has no setter. It sits
        /// alongside TapeFeederPickUpPosition, which is the writable position.
        /// </summary>
        [Model(false)]
        public int AutomaticTapeFeederPickUpPosition
        {
            [DebuggerStepThrough]
            get
            {
                using (new Log4NetRuntimeContextScope("get_int AutomaticTapeFeederPickUpPosition"))
                {
                    // Starts at 0 and stays 0 unless a channel call succeeds, which matches the
                    // fallback of the other integer getter.
                    var automaticTapeFeederPickUpPosition = 0;
                    var numberOfRetryAttempts = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // The call is attempted only while the session is alive or
                                    // initializing; otherwise the earlier branch probes liveness
                                    // and skips to the next pass.
                                    automaticTapeFeederPickUpPosition =
                                        GetChannel().get_AutomaticTapeFeederPickUpPosition_Long(OID_Long, ParentId_Long,
                                                                                                    ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:int AutomaticTapeFeederPickUpPosition: " +
                                                 "Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }
                    }

                    return automaticTapeFeederPickUpPosition;
                }
            }
        }

        /// <summary>
        /// Read-write server flag with the same uncached get and set pattern. Each access is one or
        /// more round trips under LockObject.
        /// </summary>
        [Model(false)]
        public bool UseDefaultWaitTime
        {
            [DebuggerStepThrough]
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool UseDefaultWaitTime"))
                {
                    // false doubles as the value returned when there is no session or when every
                    // attempt failed with a handled error.
                    var useDefaultWaitTime = false;
                    var numberOfRetryAttempts = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // The assignment happens only when the call returns, so a
                                    // partial failure cannot leave a half-set result.
                                    useDefaultWaitTime = GetChannel().get_UseDefaultWaitTime_Long(
                                        OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:bool UseDefaultWaitTime: Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }
                    }

                    return useDefaultWaitTime;
                }
            }
            [DebuggerStepThrough]
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseDefaultWaitTime"))
                {
                    // The transaction is created on every assignment, including repeated identical
                    // values, because no comparison precedes it.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // The new flag goes only to the server; no field, rollback
                                    // record or change check is involved.
                                    GetChannel().set_UseDefaultWaitTime_Long(OID_Long, ParentId_Long,
                                                                             ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                   SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                   SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:bool UseDefaultWaitTime: Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }

                        // Reached after a successful break or after the counter hits the limit; an
                        // unexpected exception skips it.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached tolerance in millimetres along X. RangeValue declares 0.001 to 350.0 and
        /// DefaultValue declares 0.5, but the shown setter checks neither and forwards any double
        /// it receives.
        /// </summary>
        [RangeValue(0.001, 350.0)]
        [Model(true)]
        [DefaultValue(0.5)]
        [Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the "
                       + "vision system along the x axis (direction of board travel).  Values set in "
                       + "ComponentPackage's ToleranceX property will overwrite values set in this property.")]
        public double PackXTolerance
        {
            get { return _fieldPackXTolerance; }
            [DebuggerStepThrough]
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PackXTolerance"))
                {
                    // double.Equals compares exactly. Assigning 0.5 when the field holds 0.5
                    // returns early, whereas 0.5000001 triggers a remote set. double.Equals also
                    // treats NaN as equal to NaN, so assigning NaN twice sends it only once.
                    if (_fieldPackXTolerance.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // The server must accept the new tolerance before the rollback
                                    // entry and the field change below are made.
                                    GetChannel().set_PackXTolerance_Long(OID_Long, ParentId_Long,
                                                                            ServerObjectId, value);
                                    // The old X tolerance is filed under
                                    // FeederOffset_PackXTolerance. Each cached property uses its
                                    // own PropertyId, so entries for different properties stay
                                    // separate.
                                    RollbackManager.Set(_fieldPackXTolerance,
                                        PropertyId.FeederOffset_PackXTolerance, this);
                                    // The field changes last. After this, the getter returns the
                                    // new value without contacting the server.
                                    _fieldPackXTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;

                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:double PackXTolerance: Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Y-axis counterpart of PackXTolerance, with the same declared range of 0.001 to 350.0 mm,
        /// the same default of 0.5, and the same cached write path.
        /// </summary>
        [RangeValue(0.001, 350.0)]
        [Model(true)]
        [DefaultValue(0.5)]
        [Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the " +
                       "vision system along the Y axis (perpendicular to the direction of board travel).  Values set in " +
                       "ComponentPackage's ToleranceY property will overwrite values set in this property.")]
        public double PackYTolerance
        {
            get { return _fieldPackYTolerance; }
            [DebuggerStepThrough]
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PackYTolerance"))
                {
                    // Exact double comparison, as in the X setter: only a bit-for-bit different
                    // value goes to the server.
                    if (_fieldPackYTolerance.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // Sent before any local change, so an escaping exception
                                    // leaves _fieldPackYTolerance and the rollback log untouched.
                                    GetChannel().set_PackYTolerance_Long(OID_Long, ParentId_Long,
                                                                            ServerObjectId, value);
                                    // Records the pre-assignment Y value; moving this after the
                                    // next line would store the new value instead.
                                    RollbackManager.Set(_fieldPackYTolerance,
                                        PropertyId.FeederOffset_PackYTolerance, this);
                                    _fieldPackYTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;

                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:double PackYTolerance: Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached angle tolerance in degrees per its documentation, with a declared range of 0.01
        /// to 35. The DefaultValue of 30 lies inside that range. Like the other attributes, these
        /// are not checked by the setter.
        /// </summary>
        [RangeValue(0.01, 35)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(30)]
        [Documentation("Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system. " +
                       "Values set in ComponentPackage's ToleranceAngle property will overwrite values set in this property." +
                       "Note:  Only PackAngleTolerance and ToleranceAngle (ComponentPackage) work with degrees rather than radians.")]
        public double PackAngleTolerance
        {
            get { return _fieldPackAngleTolerance; }
            [DebuggerStepThrough]
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PackAngleTolerance"))
                {
                    // An unchanged angle skips the transaction, the lock and the channel call
                    // entirely.
                    if (_fieldPackAngleTolerance.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                              ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // value is sent as given, in whatever unit the caller used. No
                                    // conversion between degrees and radians happens here.
                                    GetChannel().set_PackAngleTolerance_Long(OID_Long, ParentId_Long,
                                                                                ServerObjectId, value);
                                    // Old angle recorded under FeederOffset_PackAngleTolerance
                                    // before the cache is overwritten, following the same order as
                                    // the other cached setters.
                                    RollbackManager.Set(_fieldPackAngleTolerance,
                                        PropertyId.FeederOffset_PackAngleTolerance, this);
                                    _fieldPackAngleTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;

                                }
                                catch (global::System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                                                                       SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("FeederOffset:double PackAngleTolerance: Got exception!",
                                                 Logger.LogLevel.Error, ex);


                                    throw;
                                }
                            }
                        }

                        // Commit also runs if retries were exhausted before the angle reached the
                        // server, in which case _fieldPackAngleTolerance is unchanged.
                        scope.Commit();
                    }
                }
            }
        }

        #endregion Public Properties
    }
}
