/*
 * Exposes handling and placement settings of a component shape as properties whose values live on
 * a server and are read or written through a channel call keyed by `OID_Long`. Every remote
 * accessor follows the same pattern: it enters a logging context and takes the object's
 * `LockObject`. It then runs a bounded retry loop that first probes the session when it is marked
 * dead, calls the channel, and on success marks the session alive. Setters additionally run inside
 * a `TransactionScope` that is committed after the loop. `TravelProfileTypePlaceHeightMeasurement`
 * keeps a local copy and records rollback data, while the boolean flags are fetched fresh on every
 * get and are never cached.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Server object container for SPI business object ComponentShape
    /// </summary>
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// Backed by a local field: the getter answers from that field, and the setter writes to
        /// the server first, then updates the field and registers the old value for rollback.
        /// </summary>
        [Documentation("Z axis movement profile of the downward motion, when placing a component on the board which is used for placement height measuring.")]
        [Model(true), PropertyStereoType(PropertyType.Primitive), System.ComponentModel.DefaultValue(TravelProfileTypePlacementHeightMeasuring.Standard)]
        public TravelProfileTypePlacementHeightMeasuring TravelProfileTypePlaceHeightMeasurement
        {
            get
            {
                // No lock, session check or server call here, so the getter returns whatever the
                // field last received, such as the value from the last successful set.
                return _fieldTravelProfileTypePlaceHeightMeasurement;
            }

            set
            {
                // The scope labels log output produced anywhere inside this setter with the
                // accessor name and ends when the using block is left, including when an exception
                // leaves it.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.TravelProfileTypePlacementHeightMeasuring TravelProfileTypePlaceHeightMeasurement"))
                {
                    // Assigning the value already held is a no-op: no transaction is opened, no
                    // server call is made and no rollback entry is recorded.
                    if (!_fieldTravelProfileTypePlaceHeightMeasurement.Equals(value))
                    {
                        // The transaction is committed only after the retry loop ends; an
                        // exception rethrown from the loop leaves the using block before `Commit`
                        // is reached.
                        using (TransactionScope transactionScope4 = new TransactionScope(SessionInstance))
                        {
                            // The counter is never incremented by this method; it is passed by ref
                            // to `ForceCheckAlive` and `HandleCommunicationError`, and only those
                            // calls can move it towards the limit.
                            int retryAttempt4 = 0;

                            // The lock covers every attempt plus the rollback registration and
                            // field update, so another accessor using the same `LockObject` cannot
                            // interleave between the server write and the cached copy changing.
                            lock (LockObject)
                            {
                                // The body runs only while the counter is below
                                // `MaxNumberOfRetryAttempts`; if that limit is 0 the server is
                                // never contacted and the field stays unchanged.
                                while (retryAttempt4 < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // A session marked dead is probed before any call, except
                                        // while it is initializing, when the call is attempted
                                        // even though the session is not marked alive.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt4);
                                            // Skips the server call and re-tests the loop
                                            // condition, which now sees whatever counter value
                                            // `ForceCheckAlive` left behind.
                                            continue;
                                        }

                                        // The enum is sent as its underlying int, and `OID_Long`
                                        // selects which server object is changed; a failure here
                                        // skips the rollback and field lines below.
                                        GetChannel().set_TravelProfileTypePlaceHeightMeasurement_Int_Long(OID_Long, (int)value);

                                        // Must run before the assignment below, because it
                                        // receives the field's previous value; swapping the two
                                        // lines would record the new value instead.
                                        RollbackManager.Set((object)_fieldTravelProfileTypePlaceHeightMeasurement, PropertyId.ComponentShape_TravelProfileTypePlaceHeightMeasurement, this);
                                        // Reached only after the server accepted the write, so a
                                        // failed call leaves the local copy matching the last
                                        // value the server took.
                                        _fieldTravelProfileTypePlaceHeightMeasurement = value;
                                        // Marking the session alive lets later accessors skip the
                                        // probe at the top of their loops.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch (System.ServiceModel.CommunicationException communicationException4)
                                    {
                                        // Communication faults are not rethrown here; the helper
                                        // receives the counter by ref and the loop tries again
                                        // while the limit allows. Anything the helper throws
                                        // leaves the loop, because the sibling catch blocks do not
                                        // catch it.
                                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, communicationException4, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException socketException4)
                                    {
                                        // Socket-level failures take the same retry path as
                                        // communication faults.
                                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, socketException4, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any other exception, including one from `GetChannel`
                                        // itself, is logged at Error level and rethrown unchanged;
                                        // the lock is released, and `Commit` is skipped as the
                                        // transaction scope is disposed.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementHeightMeasuring TravelProfileTypePlaceHeightMeasurement: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }

                            // Runs after the lock has been released, so committing does not hold
                            // up other accessors waiting on `LockObject`.
                            transactionScope4.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read-only: the property hands out the collection held in its field without a lock or
        /// server call, so callers change its entries rather than replacing it. The expandable
        /// converter lets property grids open the list in place.
        /// </summary>
        [Documentation("Contains a list of alternative placement process parameters")]
        [Model(true), PropertyStereoType(PropertyType.Collection)]
        [CollectionType("PlacementProcessParameters", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PlacementProcessParameterCollection_Token1)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<PlacementProcessParameters> AlternativePlacementProcessParameters
        {
            get
            {
                // The same instance is returned on every call, so changes made through one
                // reference are seen through every other.
                return _fieldAlternativePlacementProcessParameters;
            }
        }
        
        /// <summary>
        /// Unlike the travel profile, this flag has no local copy: each get and each set is a
        /// separate server round trip under the object's lock.
        /// </summary>
        [Documentation("Determines if the component shape should be picked up with low force.")]
        [Model(false), System.ComponentModel.DefaultValue(false)]
        public bool PickupWithLowForce
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool PickupWithLowForce"))
                {
                    // Stays false unless a server call succeeds, so a missing session yields false
                    // rather than an exception.
                    bool _methodReturnValue = false;
                    int retryAttempt = 0;

                    // Only the getter tests for a missing session; with none, it skips the lock
                    // and loop entirely and returns the initial false.
                    if (this.SessionInstance != null)
                    {
                        // The same lock as the setters, so a read waits for a write in progress on
                        // this object and sees its result.
                        lock (this.LockObject)
                        {
                            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        // The ref counter lets the probe count against the same
                                        // limit as failed calls.
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                        continue;
                                    }

                                    // Fetched live on every access, so two reads in a row can
                                    // differ if the value changed on the server in between.
                                    _methodReturnValue = GetChannel().get_PickupWithLowForce_Long(OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Leaving the loop on success returns immediately with the
                                    // fetched value; the remaining attempts are not used.
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool PickupWithLowForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrowing keeps the original stack trace, and the lock is
                                    // released as the exception leaves the lock block.
                                    throw;
                                }
                            }
                        }
                    }

                    return _methodReturnValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool PickupWithLowForce"))
                {
                    // There is no equality check, so every assignment reaches the server even if
                    // the value is unchanged, and no rollback entry is recorded as the travel
                    // profile setter does.
                    using (TransactionScope transactionScope4 = new TransactionScope(SessionInstance))
                    {
                        // A fresh counter per call: earlier failures in other accessors do not
                        // shorten this setter's retries.
                        int retryAttempt4 = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt4 < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Unlike the getter, the setter does not test
                                    // `SessionInstance` for null before using it.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt4);
                                        continue;
                                    }

                                    // The bool is sent as-is; no local state changes, so a later
                                    // get reads back the server's value rather than this argument.
                                    GetChannel().set_PickupWithLowForce_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, communicationException4, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, socketException4, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool PickupWithLowForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Committed only when the loop ends without an exception escaping it.
                        transactionScope4.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Same remote pattern as `PickupWithLowForce`, but without a documentation text or default
        /// value for designers.
        /// </summary>
        [Model(false)]
        public bool IsVacuumCheck
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool IsVacuumCheck"))
                {
                    bool _methodReturnValue = false;
                    // Reset to zero on every read, so each call gets the full attempt budget.
                    int retryAttempt = 0;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Both conditions must hold to probe: a session that is still
                                    // initializing is called directly even if not yet marked
                                    // alive.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                        continue;
                                    }

                                    // No cached value exists for this flag; the server is the only
                                    // source.
                                    _methodReturnValue = GetChannel().get_IsVacuumCheck_Long(OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    // The loop continues after this returns, so the next pass may
                                    // probe the session first if it has been marked dead.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheck: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // A non-communication failure ends the read immediately, with
                                    // no further attempts.
                                    throw;
                                }
                            }
                        }
                    }

                    return _methodReturnValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool IsVacuumCheck"))
                {
                    // The transaction is opened before the lock is taken, so waiting for the lock
                    // happens inside an open transaction.
                    using (TransactionScope transactionScope4 = new TransactionScope(SessionInstance))
                    {
                        int retryAttempt4 = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt4 < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt4);
                                        // Moves straight to the next loop test, without calling
                                        // `set_IsVacuumCheck_Long` on this pass.
                                        continue;
                                    }

                                    // A successful write does not touch any field of this object;
                                    // the server alone holds the new flag.
                                    GetChannel().set_IsVacuumCheck_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, communicationException4, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, socketException4, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheck: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // The logging call runs inside the lock before the rethrow, so
                                    // the log entry precedes release of `LockObject`.
                                    throw;
                                }
                            }
                        }

                        // Skipped when an exception escapes the loop, because control leaves the
                        // using block first.
                        transactionScope4.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read and written on the server like the other vacuum flag, through its own channel
        /// operations.
        /// </summary>
        [Model(false)]
        public bool IsVacuumCheckOverPosition
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool IsVacuumCheckOverPosition"))
                {
                    bool _methodReturnValue = false;
                    // Each accessor uses its own local counter, so a getter and a setter on this
                    // flag never share attempt counts.
                    int retryAttempt = 0;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // A dead session that is not initializing is probed instead of
                                    // called; the call happens on a later pass once the loop is
                                    // re-entered.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                        continue;
                                    }

                                    // A communication failure thrown here lands in the catch
                                    // blocks below, which count it against the retry limit.
                                    _methodReturnValue = GetChannel().get_IsVacuumCheckOverPosition_Long(OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Marking the session alive before leaving means later
                                    // accessors on any object sharing this session skip the probe.
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheckOverPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Errors other than communication or socket faults are not
                                    // retried at all.
                                    throw;
                                }
                            }
                        }
                    }

                    return _methodReturnValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool IsVacuumCheckOverPosition"))
                {
                    // A new transaction scope is opened for every assignment, since this setter
                    // performs no unchanged-value check.
                    using (TransactionScope transactionScope4 = new TransactionScope(SessionInstance))
                    {
                        int retryAttempt4 = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt4 < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt4);
                                        continue;
                                    }

                                    // The server receives the raw bool keyed by `OID_Long`;
                                    // nothing is recorded for rollback here.
                                    GetChannel().set_IsVacuumCheckOverPosition_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, communicationException4, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException4)
                                {
                                    // The counter is advanced only through the helper, so a socket
                                    // failure costs an attempt only if the helper counts it.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, socketException4, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheckOverPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope4.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Server-held flag with no local copy; reads and writes go through the same retry loop as
        /// the others.
        /// </summary>
        [Model(false)]
        public bool IsAutoCorrection
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool IsAutoCorrection"))
                {
                    bool _methodReturnValue = false;
                    // Starting at zero means a limit of 1 allows exactly one pass before the loop
                    // condition fails, unless a pass breaks out earlier.
                    int retryAttempt = 0;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                        continue;
                                    }

                                    // Only a successful call overwrites the false default, which
                                    // is then returned after the break.
                                    _methodReturnValue = GetChannel().get_IsAutoCorrection_Long(OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    // Retries re-enter the loop with the lock still held, so other
                                    // accessors on this object stay blocked through all attempts.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsAutoCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    return _methodReturnValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool IsAutoCorrection"))
                {
                    // Wraps the remote write so it is committed as a unit after the loop finishes.
                    using (TransactionScope transactionScope4 = new TransactionScope(SessionInstance))
                    {
                        int retryAttempt4 = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt4 < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt4);
                                        // The probe replaces this pass's call; the write is
                                        // attempted on a later pass if the limit still allows it.
                                        continue;
                                    }

                                    // No local state is touched before or after this call, so a
                                    // failure leaves nothing on the client to undo.
                                    GetChannel().set_IsAutoCorrection_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, communicationException4, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, socketException4, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsAutoCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit happens outside the lock and inside the logging context.
                        transactionScope4.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Fetched from and written to the server on every access, never cached.
        /// </summary>
        [Model(false)]
        public bool IsEnableCentering
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool IsEnableCentering"))
                {
                    bool _methodReturnValue = false;
                    // Local to this call, so concurrent reads on other objects keep separate
                    // counts.
                    int retryAttempt = 0;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Reads are also gated by the liveness flag; a read during
                                    // initialization bypasses the probe.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                        continue;
                                    }

                                    // `OID_Long` identifies this shape on the server, and the
                                    // returned bool becomes the result.
                                    _methodReturnValue = GetChannel().get_IsEnableCentering_Long(OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsEnableCentering: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrown after logging, so callers see the original
                                    // exception type.
                                    throw;
                                }
                            }
                        }
                    }

                    return _methodReturnValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool IsEnableCentering"))
                {
                    // A null `SessionInstance` reaches this constructor unchecked, unlike the
                    // getter's guard.
                    using (TransactionScope transactionScope4 = new TransactionScope(SessionInstance))
                    {
                        int retryAttempt4 = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt4 < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt4);
                                        continue;
                                    }

                                    // The assignment is complete once the server accepts it,
                                    // because no field stores the flag.
                                    GetChannel().set_IsEnableCentering_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, communicationException4, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, socketException4, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsEnableCentering: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Leaving the loop this way skips `Commit` below.
                                    throw;
                                }
                            }
                        }

                        transactionScope4.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Last of the server-held flags; same lock, retry and transaction handling as the others.
        /// </summary>
        [Model(false)]
        public bool IsReduceOpticalWidth
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool IsReduceOpticalWidth"))
                {
                    bool _methodReturnValue = false;
                    // Counts probes and communication failures together against
                    // `MaxNumberOfRetryAttempts`.
                    int retryAttempt = 0;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                        continue;
                                    }

                                    // Any exception thrown by the channel call goes to the catch
                                    // blocks below according to its type.
                                    _methodReturnValue = GetChannel().get_IsReduceOpticalWidth_Long(OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Leaving the loop on success releases the lock and returns
                                    // the fetched value.
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsReduceOpticalWidth: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    return _methodReturnValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool IsReduceOpticalWidth"))
                {
                    using (TransactionScope transactionScope4 = new TransactionScope(SessionInstance))
                    {
                        // Starts the attempt budget afresh for this assignment.
                        int retryAttempt4 = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt4 < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt4);
                                        continue;
                                    }

                                    // Sends the flag to the server; any local view of it must be
                                    // read back through the getter.
                                    GetChannel().set_IsReduceOpticalWidth_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException communicationException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, communicationException4, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException4)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt4, socketException4, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsReduceOpticalWidth: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commits once the loop has ended without an exception escaping, and after
                        // the lock has been released.
                        transactionScope4.Commit();
                    }
                }
            }
        }
    }
}
