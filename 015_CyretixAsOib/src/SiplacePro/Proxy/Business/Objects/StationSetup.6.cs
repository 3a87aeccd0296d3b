/*
 * Exposes seven StationSetup settings, one double and six booleans, as properties that read and
 * write a server through a channel and keep no local copy. Each accessor names this object on the
 * server with OID_Long, ParentId_Long and ServerObjectId, holds LockObject for the whole call, and
 * retries while a per-call counter stays below SessionInstance.MaxNumberOfRetryAttempts.
 * ReliableChannelHelper checks liveness or handles communication and socket errors, and it takes
 * that counter by reference. Any other exception is logged and rethrown. Getters return the type's
 * default when there is no session or no attempt succeeds. Setters run inside a TransactionScope
 * on the session and commit once the loop ends.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.DataDictionaryProvider;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Model Properties

        /// <summary>
        /// Gets or sets the LBO position reverse area2.
        /// </summary>
        /// <value>The LBO position reverse area2.</value>
        [RangeValue(-2000, 2000)]
        [Model(false)]
        public double LBOPositionReverseArea2
        {
            // Asks the server on every access, since nothing is cached here, so two reads in a row
            // can differ if the server value changed between them.
            get
            {
                // Opens a logging context scope named after this accessor. Disposing it at the end
                // of the using block closes it on every exit path, including the early return and
                // a rethrown exception.
                using (new Log4NetRuntimeContextScope("get_double LBOPositionReverseArea2"))
                {
                    // Starts at 0.0, which is what the caller gets when there is no session or no
                    // attempt reaches the server, so it cannot be told apart from a stored zero.
                    var retValue = default(double);
                    // Counts attempts for this one read only. It goes to the helpers by reference
                    // so they can move it toward the limit.
                    var numberOfRetryAttempts = 0;
                    // With no session there is no retry limit to read and no channel state to
                    // check, so the getter returns 0.0 without contacting the server.
                    if (SessionInstance == null)
                        return retValue;

                    // Held across the whole retry loop, so accessors on this object that share the
                    // lock run one at a time, and a slow retry holds up the others.
                    lock (LockObject)
                    {
                        // The body runs only while the counter is below the session limit. With a
                        // limit of 3 the loop stops once the counter reaches 3. With a limit of 0
                        // or less the body never runs and the getter returns 0.0.
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Verify connection
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Tried only when the session counts as alive or is still
                                    // initializing. The three ids pick out this object on the
                                    // server.
                                    retValue = GetChannel().get_LBOPositionReverseArea2_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    // Sets the session alive after a successful call, so a session
                                    // that was only initializing is treated as alive by later
                                    // accessors.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the loop at once after success, so a value that was
                                    // read is never fetched again.
                                    break;
                                }
                                // Reached when the session is neither alive nor initializing.
                                // Whether the loop goes on depends on how the helper leaves the
                                // counter and the session flags.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // A communication failure is passed to the helper along with the
                                // counter. The loop then tests the limit again instead of
                                // throwing.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // Socket failures take the same path as communication failures, so
                                // both are retried under the same limit.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged at error level with the property
                                // named, which shows in the log which accessor failed.
                                Logger.DoLog("StationSetup:double LBOPositionReverseArea2: Got exception!", Logger.LogLevel.Error, ex);
                                // Rethrows the same exception, so no more attempts are made. The
                                // lock and the logging scope are released as the blocks unwind.
                                throw;
                            }
                        }
                    }
                    // Holds the server value, or 0.0 if the loop ended without a successful call.
                    return retValue;
                }
            }
            // Sends the value straight to the server. The RangeValue attribute is not checked
            // here, so a value outside -2000 to 2000 goes out as given.
            set
            {
                // Wraps the transaction in a scope named for the setter, so the logging context
                // covers the transaction's creation and its commit.
                using (new Log4NetRuntimeContextScope("set_double LBOPositionReverseArea2"))
                {
                    // Built before the lock is taken and from SessionInstance directly. Unlike the
                    // getter, the setter has no null check on the session, so it depends on a
                    // session being present.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        // Starts at 0 for every write, so failed attempts in earlier calls do not
                        // use up the attempts for this one.
                        var numberOfRetryAttempts = 0;

                        // Uses the same lock as the getter, so a read and a write of this object
                        // cannot interleave inside their retry loops.
                        lock (LockObject)
                        {
                            // With a limit of 0 or less the body never runs and nothing is sent,
                            // but control still reaches the commit below.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //Verify connection
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Passes the new double with the same three ids the getter
                                        // uses, so both accessors address the same server object.
                                        GetChannel().set_LBOPositionReverseArea2_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Only a completed send marks the session alive. An
                                        // attempt that fails keeps the flag as the helpers left
                                        // it.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stops after one successful send, so the value is written
                                        // once for each assignment.
                                        break;
                                    }
                                    // Lets the helper probe the session when it is neither alive
                                    // nor initializing. The counter is shared by reference, as in
                                    // the getter.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    // Communication errors during the write are handed to the
                                    // helper, and the loop then decides from the counter whether
                                    // to try again.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    // Socket errors on the write are handled the same way as
                                    // communication errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logs the unexpected exception under this property's name
                                    // before it leaves the setter.
                                    Logger.DoLog("StationSetup:double LBOPositionReverseArea2: Got exception!", Logger.LogLevel.Error, ex);
                                    // Rethrowing skips the commit below, so the transaction is
                                    // disposed without being committed.
                                    throw;
                                }
                            }
                        }
                        // Runs after the loop whether the loop ended with a successful send or by
                        // reaching the limit. It is not reached when an exception was rethrown.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [LBO use opt11].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [LBO use opt11]; otherwise, <c>false</c>.
        /// </value>
        [Model(false)]
        public bool LBOUseOpt11
        {
            // Reads the flag from the server each time through the same guarded retry loop as the
            // double property above.
            get
            {
                // Names the logging scope after this getter, so log entries written during the
                // read carry it.
                using (new Log4NetRuntimeContextScope("get_bool LBOUseOpt11"))
                {
                    // false is what callers see with no session or after the attempts run out, so
                    // a missing answer looks like a stored false.
                    var retValue = default(Boolean);
                    var numberOfRetryAttempts = 0;
                    // Returns false at once when there is no session, without taking the lock.
                    if (SessionInstance == null)
                        return retValue;

                    // Serializes this read with the other accessors that share LockObject.
                    lock (LockObject)
                    {
                        // Bounded by the session limit. For example, a limit of 1 allows only the
                        // attempt made while the counter is 0, unless a helper leaves the counter
                        // below 1.
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Verify connection
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Fetches the flag for this object by its three ids, only
                                    // while the session is alive or initializing.
                                    retValue = GetChannel().get_LBOUseOpt11_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Probes liveness through the helper when the session is not
                                // marked usable. Only the helper changes the counter.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication faults are retried under the shared counter
                                // instead of reaching the caller.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Exceptions other than communication and socket errors are logged
                                // with the property name and then rethrown.
                                Logger.DoLog("StationSetup:bool LBOUseOpt11: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Gives back the fetched flag, or false when no call succeeded.
                    return retValue;
                }
            }
            // Writes the flag to the server inside a transaction on the session, without checking
            // it against the current value first.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool LBOUseOpt11"))
                {
                    // Like the other setters, this assumes a session exists, because the
                    // transaction is built from it before any check.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;

                        lock (LockObject)
                        {
                            // The retry bound matches the getter's, so reads and writes of this
                            // flag get the same number of chances.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //Verify connection
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Sends the new flag along with the three object ids.
                                        GetChannel().set_LBOUseOpt11_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    // Reached only when the session is neither alive nor
                                    // initializing, so no channel call is made on this pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationSetup:bool LBOUseOpt11: Got exception!", Logger.LogLevel.Error, ex);
                                    // Rethrowing here leaves the transaction uncommitted, because
                                    // the commit line is never reached.
                                    throw;
                                }
                            }
                        }
                        // Commits once the loop exits normally, including when it stopped at the
                        // limit without sending.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [LBO use opt12].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [LBO use opt12]; otherwise, <c>false</c>.
        /// </value>
        [Model(false)]
        public bool LBOUseOpt12
        {
            // Follows the same read path as LBOUseOpt11 but calls the server method for this flag.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool LBOUseOpt12"))
                {
                    // Defaults to false for the no-session and no-success cases.
                    var retValue = default(Boolean);
                    var numberOfRetryAttempts = 0;
                    // A null session ends the read here with false, so no lock is taken and no
                    // server call is made.
                    if (SessionInstance == null)
                        return retValue;

                    // The lock covers the attempts as well as their error handling, so another
                    // accessor waits until this read finishes or gives up.
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Verify connection
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // A successful fetch both stores the flag and, on the next
                                    // line, marks the session alive.
                                    retValue = GetChannel().get_LBOUseOpt12_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Hands liveness checking to the helper and keeps looping while
                                // the counter allows it.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Network faults of either kind are absorbed here and counted
                                // through the helper, not returned to the caller.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected errors are logged under this property's name and then
                                // leave the getter.
                                Logger.DoLog("StationSetup:bool LBOUseOpt12: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Returns false if every attempt failed or the limit allowed none.
                    return retValue;
                }
            }
            // Stores the new flag on the server. Local state on this object does not change.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool LBOUseOpt12"))
                {
                    // The transaction spans the lock and the retry loop, so it is open while the
                    // write is retried.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;

                        lock (LockObject)
                        {
                            // A fresh counter and the session limit govern this write alone.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //Verify connection
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Addresses the object by the same three ids the getter
                                        // uses.
                                        GetChannel().set_LBOUseOpt12_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    // Without an alive or initializing session the helper is asked
                                    // to check, and nothing is sent on this pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logs, then rethrows, which ends the write before the commit.
                                    Logger.DoLog("StationSetup:bool LBOUseOpt12: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits after a normal loop exit, whether or not the send happened.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [LBO use opt21].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [LBO use opt21]; otherwise, <c>false</c>.
        /// </value>
        [Model(false)]
        public bool LBOUseOpt21
        {
            // Reads this flag the same guarded way. Only the server method called differs from the
            // other boolean getters.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool LBOUseOpt21"))
                {
                    // A false result can mean stored false, no session, or exhausted attempts.
                    var retValue = default(Boolean);
                    var numberOfRetryAttempts = 0;
                    // The null-session check comes before the lock, so it costs no waiting.
                    if (SessionInstance == null)
                        return retValue;

                    // Locks before the first attempt and releases only after the loop ends or an
                    // exception escapes.
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Verify connection
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Calls the server only while the session is usable. The flag
                                    // read here becomes the return value.
                                    retValue = GetChannel().get_LBOUseOpt21_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // When the session is unusable, the helper decides through the
                                // shared counter and session state whether another pass follows.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("StationSetup:bool LBOUseOpt21: Got exception!", Logger.LogLevel.Error, ex);
                                // Only errors that are neither communication nor socket errors
                                // stop the read early by propagating.
                                throw;
                            }
                        }
                    }
                    // Returns the last fetched value, or false.
                    return retValue;
                }
            }
            // Writes this flag through a committed transaction, as the other setters do.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool LBOUseOpt21"))
                {
                    // The transaction is created before locking, so its lifetime includes any time
                    // spent waiting for LockObject.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;

                        lock (LockObject)
                        {
                            // A limit of 0 or less skips sending but still commits.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //Verify connection
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The new flag and the object ids go to the server in one
                                        // call.
                                        GetChannel().set_LBOUseOpt21_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    // Passes control to the helper when the session is not usable.
                                    // The counter may advance there.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Records the failing property in the error log before
                                    // propagating.
                                    Logger.DoLog("StationSetup:bool LBOUseOpt21: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Reached after a normal loop exit, even if no attempt managed to send.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [LBO use opt22].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [LBO use opt22]; otherwise, <c>false</c>.
        /// </value>
        [Model(false)]
        public bool LBOUseOpt22
        {
            // Same retry and fallback behavior as the other boolean getters, applied to this
            // flag's server call.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool LBOUseOpt22"))
                {
                    // false stands in for any read that produced no server answer.
                    var retValue = default(Boolean);
                    var numberOfRetryAttempts = 0;
                    // With no session the getter ends at once and returns false.
                    if (SessionInstance == null)
                        return retValue;

                    // Keeps this read from overlapping other accessors of the object that share
                    // LockObject.
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Verify connection
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Stores the server's answer and then marks the session alive.
                                    retValue = GetChannel().get_LBOUseOpt22_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // When the session is neither alive nor initializing, the attempt
                                // is spent on the helper's check instead.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("StationSetup:bool LBOUseOpt22: Got exception!", Logger.LogLevel.Error, ex);
                                // Rethrows unexpected errors after logging, with no further
                                // retries.
                                throw;
                            }
                        }
                    }
                    // Returns the flag read, or false when every path failed.
                    return retValue;
                }
            }
            // Assigning this property performs a remote write each time, even if the value is the
            // same.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool LBOUseOpt22"))
                {
                    // Relies on a non-null session, as the transaction is constructed from it.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;

                        lock (LockObject)
                        {
                            // Retries the write while the counter stays under the session limit.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //Verify connection
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Writes the flag for the object named by the three ids.
                                        GetChannel().set_LBOUseOpt22_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    // The helper handles liveness when the session is not usable,
                                    // and the loop continues only as the counter permits.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationSetup:bool LBOUseOpt22: Got exception!", Logger.LogLevel.Error, ex);
                                    // An unexpected error leaves the setter here, so nothing is
                                    // committed.
                                    throw;
                                }
                            }
                        }
                        // Commits after the loop ends normally, including the case where no send
                        // succeeded.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [LBO use opt reverse area1].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [LBO use opt reverse area1]; otherwise, <c>false</c>.
        /// </value>
        [Model(false)]
        public bool LBOUseOptReverseArea1
        {
            // Same guarded read, applied to the first reverse-area flag.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool LBOUseOptReverseArea1"))
                {
                    // false covers the no-session and no-answer outcomes alike.
                    var retValue = default(Boolean);
                    var numberOfRetryAttempts = 0;
                    // Skips locking and any server call when no session is attached.
                    if (SessionInstance == null)
                        return retValue;

                    // The lock also guards the session-state checks inside the loop, not only the
                    // channel call.
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Verify connection
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Fetches the flag by the object's ids once the session is
                                    // alive or initializing.
                                    retValue = GetChannel().get_LBOUseOptReverseArea1_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Defers to the helper when the session is not usable. Its effect
                                // on the counter decides whether the loop repeats.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("StationSetup:bool LBOUseOptReverseArea1: Got exception!", Logger.LogLevel.Error, ex);
                                // Propagates unexpected failures after the logging call above.
                                throw;
                            }
                        }
                    }
                    // Returns the fetched flag, or false when the loop ended without success.
                    return retValue;
                }
            }
            // Writes the first reverse-area flag through a committed transaction.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool LBOUseOptReverseArea1"))
                {
                    // Opens the transaction before any server contact, and it stays open for the
                    // whole retry loop.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;

                        lock (LockObject)
                        {
                            // The bound comes from the session, so every setter here allows the
                            // same number of attempts.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //Verify connection
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Sends the new flag together with the object's three ids.
                                        GetChannel().set_LBOUseOptReverseArea1_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    // No send happens on this pass. Liveness handling goes through
                                    // the helper.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationSetup:bool LBOUseOptReverseArea1: Got exception!", Logger.LogLevel.Error, ex);
                                    // Rethrowing bypasses the commit, so the transaction is only
                                    // disposed.
                                    throw;
                                }
                            }
                        }
                        // Commits after a normal exit from the loop.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [LBO use opt reverse area2].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [LBO use opt reverse area2]; otherwise, <c>false</c>.
        /// </value>
        [Model(false)]
        public bool LBOUseOptReverseArea2
        {
            // Reads the second reverse-area flag with the same retry, lock and fallback rules as
            // the other accessors here.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool LBOUseOptReverseArea2"))
                {
                    // Defaults to false whenever the server does not answer.
                    var retValue = default(Boolean);
                    var numberOfRetryAttempts = 0;
                    // A missing session yields false at once.
                    if (SessionInstance == null)
                        return retValue;

                    // Holds the shared lock until the loop ends or an exception unwinds it.
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Verify connection
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Reads the flag from the server while the session is usable,
                                    // then marks the session alive.
                                    retValue = GetChannel().get_LBOUseOptReverseArea2_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Lets the helper probe the session, with the counter passed by
                                // reference.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("StationSetup:bool LBOUseOptReverseArea2: Got exception!", Logger.LogLevel.Error, ex);
                                // Stops the read and passes the unexpected exception to the caller
                                // after logging it.
                                throw;
                            }
                        }
                    }
                    // Returns the server value, or false when nothing was read.
                    return retValue;
                }
            }
            // Last setter in this part. Like the others, it writes straight to the server and
            // commits after the loop.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool LBOUseOptReverseArea2"))
                {
                    // Transaction lifetime wraps the lock and all retries for this write.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;

                        lock (LockObject)
                        {
                            // Attempts stop once the counter reaches the session limit.
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //Verify connection
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Sends the new flag for this object by its three ids.
                                        GetChannel().set_LBOUseOptReverseArea2_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    // Hands control to the helper when the session is not usable,
                                    // and nothing is written on this pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationSetup:bool LBOUseOptReverseArea2: Got exception!", Logger.LogLevel.Error, ex);
                                    // An unexpected exception skips the commit and propagates
                                    // after being logged.
                                    throw;
                                }
                            }
                        }
                        // Commits whenever the loop exits without an exception, whether or not the
                        // value was sent.
                        transaction.Commit();
                    }
                }
            }
        }

        #endregion
    }
}
