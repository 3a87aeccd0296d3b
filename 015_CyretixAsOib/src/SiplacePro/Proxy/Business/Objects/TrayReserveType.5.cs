/*
 * Client-side proxy for a tray reserve type that lives on a remote service, where each call over
 * the service channel names the server object by OID_Long. The properties in the interface region
 * keep a local copy in a backing field. Their getters return that copy directly. Their setters
 * send the new value to the server inside a transaction scope and under the object's lock, hand
 * the prior value to RollbackManager, and only then overwrite the copy. LeftMargin keeps no copy,
 * so both its getter and its setter call the server on every use. All server calls share one
 * bounded retry loop: ForceCheckAlive when the session is neither alive nor initializing,
 * HandleCommunicationError for communication or socket errors, and log-and-rethrow for anything
 * else.
 */
using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;



namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Corresponds to the server object CYRETIX.AS.OIB.SiplacePro.Business.TrayReserveType.
    /// </summary>
    public sealed partial class TrayReserveType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITrayReserveType
    {
        #region Implementation of ITrayReserveType

        /// <summary>
        /// <para>Another way (besides MindexFirstReceptacle and NIndexFirstReceptacle) to specify a tray reserve type's first receptacle from which a component will be picked up.</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Another way (besides MindexFirstReceptacle and NIndexFirstReceptacle) to specify a tray reserve type's first receptacle from which a component will be picked up.")]
        [System.ComponentModel.DefaultValue(UsersFirstReceptacle.Undefined)]
        [Model(true)]
        public UsersFirstReceptacle UsersFirstReceptacle
        {
            // Returns only the cached field and never contacts the server, so it shows the last
            // value this proxy wrote or loaded, not a fresh server read.
            get
            {
                return _fieldUsersFirstReceptacle;
            }
            set
            {
                // The logging context scope wraps the whole setter, including the early returns,
                // so every log line written while the setter runs carries this setter's name; the
                // using block disposes it on every exit path.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.UsersFirstReceptacle UsersFirstReceptacle")) { 
                // A resource object never forwards the value: the setter logs a warning and
                // returns without throwing, so the caller's assignment has no effect and the
                // getter keeps returning the old value.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.UsersFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Assigning the value already cached returns at once, with no transaction, no
                // server call and no rollback entry. For example, setting Undefined twice makes
                // exactly one server call, on the first assignment only if the field was not
                // already Undefined.
                if (_fieldUsersFirstReceptacle.Equals(value)) return;

                // One transaction scope is opened per effective assignment. Commit is reached only
                // after the retry loop ends; if an exception escapes, the using block disposes the
                // scope without Commit having run.
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // The attempt counter starts at zero for every assignment and is passed by ref
                    // to the helper methods, so those helpers, not this loop, decide how fast it
                    // advances.
                    int numberOfRetryAttempts = 0;

                    // The object's lock is held across the whole retry loop, network calls
                    // included, so other lock holders on this object wait until the write finishes
                    // or fails.
                    lock (base.LockObject)
                    {
                        // If the counter reaches MaxNumberOfRetryAttempts without a successful
                        // call, the loop simply ends and control falls through to Commit with the
                        // cached field unchanged.
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    // No channel call is made on this pass. The counter goes in by
                                    // ref, so ForceCheckAlive can move it and decide whether the
                                    // loop gets another try.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // The enum crosses the channel as its underlying int value; the
                                // server object is named by OID_Long.
                                GetChannel().set_UsersFirstReceptacle_Int_Long(OID_Long, (int)value);
                                // This runs only after the channel call returned without throwing,
                                // and it still receives the old field value, because the field is
                                // overwritten on the next line.
                                RollbackManager.Set(_fieldUsersFirstReceptacle, PropertyId.TrayReserveType_UsersFirstReceptacle, this);
                                // The cache is updated last, so a channel call that throws leaves
                                // the getter returning the previous value.
                                _fieldUsersFirstReceptacle = value;

                                    // A call that just succeeded is taken as proof the service is
                                    // reachable, which stops later calls from being diverted to
                                    // ForceCheckAlive.
                                    SessionInstance.IsServiceAlive = true;
                                // Leaves the retry loop after the first successful write, so a
                                // value is never sent twice in one assignment.
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                // Communication failures are not rethrown here. The helper gets
                                // the counter by ref, and the loop repeats while the count stays
                                // under the session maximum.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                // Socket errors are routed to the same helper as communication
                                // errors and use the same attempt counter, so both kinds together
                                // count toward one limit.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged at Error level and rethrown
                                // unchanged. There is no retry, Commit is skipped, and neither the
                                // rollback entry nor the cached field is written.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:ProxyBizTypes.UsersFirstReceptacle UsersFirstReceptacle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached both after a successful break and after the attempt count runs out;
                    // in the second case the scope is committed with no change made by this
                    // setter.
                    scope.Commit();
                }
            }
                }
        }

        /// <summary>
        /// <para>Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 360000)]
        [Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        public int CycleTime
        {
            // Reads the cached millisecond value; no server round trip takes place.
            get
            {
                return _fieldCycleTime;
            }
            set
            {
                // The logging context name here names the int CycleTime setter and differs from
                // the enum setter above, which lets log readers tell which property's write
                // produced a line.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int CycleTime")) { 
                // As with the other cached properties, a resource object makes this assignment a
                // logged no-op instead of an error.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.CycleTime: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // int.Equals compares by value, so setting 1500 when 1500 is cached returns before
                // any transaction or lock is taken.
                if (_fieldCycleTime.Equals(value)) return;

                // The scope takes SessionInstance, so this write joins whatever transaction
                // handling that session provides, and Commit at the end closes it.
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;

                    // Taking the lock inside the using block means the transaction scope already
                    // exists before this thread can wait on the lock.
                    lock (base.LockObject)
                    {
                        // MaxNumberOfRetryAttempts is read from the session on each pass, so the
                        // bound follows the session's current setting.
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    // Runs when the session is flagged not alive and is not
                                    // initializing; the value is not sent on this pass.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // The int is sent as given. RangeValue declares 0 to 360000, but
                                // nothing in this setter checks it, so for example 400000 reaches
                                // the server unchanged.
                                GetChannel().set_CycleTime_Long(OID_Long, value);
                                // The old cycle time is handed over before the overwrite. For
                                // example, with 0 cached and 1500 assigned, RollbackManager
                                // receives 0 for PropertyId.TrayReserveType_CycleTime.
                                RollbackManager.Set(_fieldCycleTime, PropertyId.TrayReserveType_CycleTime, this);
                                // The cache changes only after the server accepted the value and
                                // the rollback call returned.
                                _fieldCycleTime = value;

                                    // Restores the session's alive flag after a successful call,
                                    // which is needed for the next call to skip ForceCheckAlive.
                                    SessionInstance.IsServiceAlive = true;
                                // Exits on success; without this break the loop would send the
                                // same value again until the count ran out.
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                // A communication failure does not propagate from here. The
                                // counter, passed by ref, is what the loop condition tests next.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                // Socket errors share the handler and the counter with
                                // communication errors.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Errors of any other kind end the assignment at once: they are
                                // logged at Error level and rethrown, and the cache keeps its old
                                // value.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int CycleTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is the last step and sits outside the lock, so the lock is already
                    // released when the transaction is committed.
                    scope.Commit();
                }
            }
                }
        }

        /// <summary>
        /// <para>Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        public int HeadWaitTime
        {
            // Returns the cached HeadWaitTime without asking the server.
            get
            {
                return _fieldHeadWaitTime;
            }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int HeadWaitTime")) { 
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.HeadWaitTime: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // A repeated value returns before any logging of a server call, any lock or any
                // transaction.
                if (_fieldHeadWaitTime.Equals(value)) return;

                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;

                    lock (base.LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    // Divert to the alive check while the session reports the
                                    // service down and not initializing; the counter is passed by
                                    // ref.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // The int value goes to the server unchanged, keyed by OID_Long.
                                GetChannel().set_HeadWaitTime_Long(OID_Long, value);
                                // Records the pre-change value against
                                // PropertyId.TrayReserveType_HeadWaitTime only after the server
                                // call succeeded.
                                RollbackManager.Set(_fieldHeadWaitTime, PropertyId.TrayReserveType_HeadWaitTime, this);
                                _fieldHeadWaitTime = value;

                                    SessionInstance.IsServiceAlive = true;
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                // Retries are driven by the handler's update of the shared
                                // counter; this branch does not rethrow.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // An unexpected exception is logged and rethrown, so the caller
                                // sees it and the transaction is disposed without Commit.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int HeadWaitTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Runs after the loop, whether the value was stored or the attempts ran out.
                    scope.Commit();
                }
            }
                }
        }

        /// <summary>
        /// <para>Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin.  Necessary for head to know which component to pick up first.  Default: 0.0</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin.  Necessary for head to know which component to pick up first.  Default: 0.0")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        public double FirstReceptacleLocationX
        {
            get
            {
                // Cached copy only; the value reflects the last successful local write or whatever
                // the field was loaded with.
                return _fieldFirstReceptacleLocationX;
            }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double FirstReceptacleLocationX")) { 
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.FirstReceptacleLocationX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // NaN over a cached NaN, or -0.0 over 0.0, makes no server call.
                if (_fieldFirstReceptacleLocationX.Equals(value)) return;

                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;

                    lock (base.LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // The double is passed straight to the channel with no rounding or
                                // conversion.
                                GetChannel().set_FirstReceptacleLocationX_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFirstReceptacleLocationX, PropertyId.TrayReserveType_FirstReceptacleLocationX, this);
                                // Overwrites the cached X only after the server call and the
                                // rollback record both succeed.
                                _fieldFirstReceptacleLocationX = value;

                                    SessionInstance.IsServiceAlive = true;
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                // Communication errors during the X write are retried under the
                                // same counter rules as the other setters.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Non-communication exceptions are logged with this property's
                                // name and rethrown without retry.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double FirstReceptacleLocationX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the transaction opened for this assignment once the loop has ended.
                    scope.Commit();
                }
            }
                }
        }

        /// <summary>
        /// <para>X dimension of an object in [mm].</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0d, 999.999)]
        [Documentation("X dimension of an object in [mm].")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        public double SizeX
        {
            get
            {
                // Returns the cached SizeX without a server call.
                return _fieldSizeX;
            }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeX")) { 
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.SizeX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Equal values skip the rest. For example, with 10.5 cached, assigning 10.5
                // returns here, while 10.50001 goes on to the server.
                if (_fieldSizeX.Equals(value)) return;

                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;

                    lock (base.LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // RangeValue declares 0 to 999.999 mm, but this setter sends the
                                // value without checking it, for example 1200.0 unchanged.
                                GetChannel().set_SizeX_Long(OID_Long, value);
                                RollbackManager.Set(_fieldSizeX, PropertyId.TrayReserveType_SizeX, this);
                                // The cache follows the server only on the success path; every
                                // failure path leaves the old SizeX in place.
                                _fieldSizeX = value;

                                    SessionInstance.IsServiceAlive = true;
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                // A communication failure is handed to the shared handler with the
                                // counter, and the loop decides whether to retry.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double SizeX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrows after logging, which skips Commit and leaves the cache
                                // untouched.
                                throw;
                            }
                        }
                    }
                    // The transaction commits after the lock has been released.
                    scope.Commit();
                }
            }
                }
        }

        /// <summary>
        /// <para>Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin. Necessary for head to know which component to pick up first.  Default: 0.0</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin. Necessary for head to know which component to pick up first.  Default: 0.0")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        public double FirstReceptacleLocationY
        {
            get
            {
                // Returns the cached Y offset of the first receptacle; there is no server read.
                return _fieldFirstReceptacleLocationY;
            }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double FirstReceptacleLocationY")) { 
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.FirstReceptacleLocationY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Identical to the other double setters: NaN over NaN and -0.0 over 0.0 count as
                // equal and return early.
                if (_fieldFirstReceptacleLocationY.Equals(value)) return;

                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;

                    lock (base.LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // Sends the new Y coordinate for this object, keyed by OID_Long.
                                GetChannel().set_FirstReceptacleLocationY_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFirstReceptacleLocationY, PropertyId.TrayReserveType_FirstReceptacleLocationY, this);
                                _fieldFirstReceptacleLocationY = value;

                                    // Sets the session back to alive so later calls on any object
                                    // of this session skip the alive check.
                                    SessionInstance.IsServiceAlive = true;
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                // Socket errors are counted with communication errors against the
                                // same maximum.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double FirstReceptacleLocationY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after success or after the attempts run out; on the second path no
                    // new value was stored.
                    scope.Commit();
                }
            }
                }
        }

        /// <summary>
        /// <para>Y dimension (e.g., width) of an object in [mm].</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0d, 999.999)]
        [Documentation("Y dimension (e.g., width) of an object in [mm].")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        public double SizeY
        {
            get
            {
                // Returns the cached SizeY without a server call.
                return _fieldSizeY;
            }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeY")) { 
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.SizeY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // An unchanged value returns before the transaction scope is created, so no empty
                // transaction is opened.
                if (_fieldSizeY.Equals(value)) return;

                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;

                    lock (base.LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // The value is sent without the 0 to 999.999 check that RangeValue
                                // declares.
                                GetChannel().set_SizeY_Long(OID_Long, value);
                                RollbackManager.Set(_fieldSizeY, PropertyId.TrayReserveType_SizeY, this);
                                _fieldSizeY = value;

                                    SessionInstance.IsServiceAlive = true;
                                // First success ends the loop; later passes would otherwise resend
                                // the same value.
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                // Socket failures take the same handler path and counter as
                                // communication failures.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double SizeY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the per-assignment transaction after the lock is released.
                    scope.Commit();
                }
            }
                }
        }

        /// <summary>
        /// <para>Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardSide, IPanel, IReceptacle, and ITrayReserveType only in [mm]..  Refer to online help for more extensive offset information.</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(-999.999, 999.999)]
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardSide, IPanel, IReceptacle, and ITrayReserveType only in [mm]..  Refer to online help for more extensive offset information.")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        public double OffsetZeroPointX
        {
            get
            {
                // Returns the cached offset without asking the server.
                return _fieldOffsetZeroPointX;
            }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointX")) { 
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.OffsetZeroPointX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Repeated values, including NaN over NaN, return here without server work.
                if (_fieldOffsetZeroPointX.Equals(value)) return;

                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;

                    lock (base.LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // Negative values are allowed by the declared range of -999.999 to
                                // 999.999. For example, -12.5 is sent unchanged, and no range
                                // check happens in this setter.
                                GetChannel().set_OffsetZeroPointX_Long(OID_Long, value);
                                // Receives the previous offset, for example 0 when moving from the
                                // default to -12.5, before the field is overwritten.
                                RollbackManager.Set(_fieldOffsetZeroPointX, PropertyId.TrayReserveType_OffsetZeroPointX, this);
                                _fieldOffsetZeroPointX = value;

                                    SessionInstance.IsServiceAlive = true;
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                // Socket errors are retried under the same counter as
                                // communication errors.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double OffsetZeroPointX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits once the loop ends, whether or not the value was stored.
                    scope.Commit();
                }
            }
                }
        }

        #endregion

        /// <summary>
        /// <para>Gets/Sets the left margin of a waffle pack tray in [mm].Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.</para>
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0d, 999.999)]
        [Documentation("Gets/Sets the left margin of a waffle pack tray in [mm].Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
		[System.ComponentModel.DefaultValue(2.5d)]
        [Model(false)]
        public double LeftMargin
        {
            // Unlike the cached properties, every read of LeftMargin calls the server, so each
            // read costs a round trip and can retry or throw.
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double LeftMargin")) { 
                
                // The result starts at 0, and that is what is returned when no session exists or
                // when the attempts run out before a successful read.
                double result = 0;
                int numberOfRetryAttempts = 0;

                // Without a session the getter skips the server entirely and returns 0, where the
                // setters above would instead use SessionInstance directly.
                if (this.SessionInstance != null)
                {
                    // Reads take the same object lock as the setters, so a read waits while a
                    // write on this object is in progress.
                    lock (base.LockObject)
                    {
                        // The same bound as the setters: when the count reaches the session
                        // maximum, the loop ends with result still 0.
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!this.SessionInstance.IsServiceAlive) && !this.SessionInstance.IsInitializing)
                                {
                                    // While the service is flagged not alive and not initializing,
                                    // no read is attempted on this pass.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // The value comes straight from the server and is not stored in
                                // any field, so the next read fetches it again.
                                result = GetChannel().get_LeftMargin_Long(OID_Long);

                                    // A successful read also marks the service alive, just as a
                                    // successful write does.
                                    this.SessionInstance.IsServiceAlive = true;
                                // Stops at the first successful read, leaving the fetched value in
                                // result.
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                // Communication errors during the read are retried through the
                                // shared handler and counter.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other exceptions are logged at Error level and rethrown, so the
                                // caller gets the exception and no value.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double LeftMargin: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Returns the fetched margin, or 0 if no read succeeded before the attempts
                    // ran out.
                    return result;
                }
                // Reached only when there is no session; the value returned is the initial 0.
                return result;
                    }
            }
            // This setter has no resource-object check, no equal-value short-circuit and no
            // RollbackManager call, so every assignment goes to the server, even one repeating the
            // current margin.
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double LeftMargin")) { 
                // Each assignment opens its own transaction scope, which is committed after the
                // loop or disposed uncommitted if an exception escapes.
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;

                    // The lock serializes this write with the getter and the other setters on the
                    // same object.
                    lock (base.LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // EPR410460 - Disables/blocks all Service Calls while Service is offline, non-alive, or re-initializing.
                                if ((!SessionInstance.IsServiceAlive) && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                // The only effect of a successful pass is this server call; no
                                // local field changes, so the getter sees the new value on its
                                // next server read.
                                GetChannel().set_LeftMargin_Long(OID_Long, value);

                                    // Success marks the service alive before the loop is left.
                                    SessionInstance.IsServiceAlive = true;
                                break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException scx)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, scx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError (ref numberOfRetryAttempts, soex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected exceptions are logged and rethrown, so Commit is
                                // skipped for this assignment.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double LeftMargin: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop, including the case where the attempts ran out and
                    // the margin was never sent.
                    scope.Commit();
                }
            }
                }
        }
    }
}
