#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{    
    public sealed partial class StationSetup : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region properties
        /// <summary>
        /// <para>LBOUseOpt21</para>
        /// </summary>
        /// <value>
        /// <para>bool LBOUseOpt21</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool LBOUseOpt21
        {
            // Reads the flag from the server-side object. It returns false without any remote call
            // when there is no session, and it also falls through to false if the retry loop ends
            // without a successful read.
            get
            {
                // Starts at false so that the final return has a defined value on both
                // fall-through paths: no session, and retries used up.
                bool value = default(bool);
                {
                    // The loop body never increments this counter itself. It changes only through
                    // the ref parameter of ForceCheckAlive and HandleCommunicationError, so those
                    // helpers decide how many passes the loop gets.
                    System.Int32 retryAttempts = 0;
                    // With no session there is neither a retry limit nor a channel to use, so the
                    // getter skips everything below and returns the default.
                    if (null != SessionInstance)
                    {
                        // LockObject is held for the whole retry sequence, including the alive
                        // checks. Another accessor on this object therefore cannot put its own
                        // remote call between a failed attempt and the retry.
                        lock (LockObject)
                        {
                            // Example: with MaxNumberOfRetryAttempts at 3, the loop runs while the
                            // counter is 0, 1 or 2. Once a helper moves the counter to 3, the loop
                            // exits and the getter returns false.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // The service is marked not alive and no initialization is
                                        // in progress, so the channel is not called on this pass.
                                        // The helper gets the counter by ref, may use up an
                                        // attempt, and the loop then tries again.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // GetChannel is called on each pass rather than cached in
                                        // a local, so the channel it returns after a recovery step
                                        // is the one used for the read.
                                        value = GetChannel().get_LBOUseOpt21_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        // A successful call shows that the link works, so the
                                        // shared session flag is set back to alive. Other
                                        // accessors can then skip the ForceCheckAlive branch.
                                        SessionInstance.IsServiceAlive = true;
                                        // Returning from inside the lock is fine, because the lock
                                        // statement releases LockObject as control leaves.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // SocketException does not derive from CommunicationException.
                                    // It needs its own catch to get the same retry handling
                                    // instead of falling into the log-and-rethrow branch below.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Any other exception type is not retried. It is logged at
                                    // Error level with the property name in the message text so
                                    // the failing accessor can be found in the log.
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOpt21: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // A bare throw rethrows the original exception with its stack
                                    // trace intact, which ends the loop and releases the lock.
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                // Reached when there is no session or the loop exits without a successful read.
                // Callers get false and cannot tell it apart from a stored false.
                return value;
            }

            // Writes the flag on the server inside a transaction scope. Unlike the getter, this
            // setter does not check SessionInstance for null, so a session is required before
            // assigning.
            set
            {
                // The scope is created before LockObject is taken and disposed after the lock is
                // released, so the transaction brackets the whole retry sequence.
                using (Architecture.Objects.TransactionScope tx = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // A fresh counter for each assignment, so failures from an earlier write do
                    // not shorten this one.
                    System.Int32 retryAttempts = 0;
                    lock (LockObject)
                    {
                        // Same bound as the getter: the loop ends when the helpers have moved the
                        // counter up to MaxNumberOfRetryAttempts, or when the write succeeds.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if any communication channels are alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The link is considered down outside initialization, so the
                                    // helper is asked to check it before the write is attempted
                                    // again on the next pass.
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The value is sent with the same three identifiers the getter
                                    // uses, so the write and later reads address the same
                                    // server-side object.
                                    GetChannel().set_LBOUseOpt21_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Marks the session alive after the successful write, which
                                    // clears the state that sends other accessors into
                                    // ForceCheckAlive.
                                    SessionInstance.IsServiceAlive = true;
                                    // Uses break rather than return so that control still reaches
                                    // tx.Commit after the loop.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                // reliable session alive check
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                // Socket-level failures get the same counted retry as WCF
                                // communication errors.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Logging and then rethrowing skips tx.Commit. The using block
                                // still disposes the scope as the exception leaves the setter.
                                Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOpt21: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    } 
                    // Commit runs after the loop in two cases: when the loop ended through break
                    // after a successful write, and when the retry counter reached
                    // MaxNumberOfRetryAttempts.
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// <para>LBOUseOpt22</para>
        /// </summary>
        /// <value>
        /// <para>bool LBOUseOpt22</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool LBOUseOpt22
        {
            // Same read path as LBOUseOpt21 but calls get_LBOUseOpt22_Long. It gives false when
            // there is no session or no attempt succeeds.
            get
            {
                bool value = default(bool);
                {
                    System.Int32 retryAttempts = 0;
                    // Without a session the getter returns false and makes no channel call.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            // The loop counts only attempts that the helpers record through the
                            // ref counter. A pass that reaches the channel and succeeds returns at
                            // once.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Runs in place of the channel call while IsServiceAlive
                                        // is false and IsInitializing is false. During
                                        // initialization the call is attempted even if the service
                                        // is not yet marked alive.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        value = GetChannel().get_LBOUseOpt22_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // The read value leaves directly from inside the try and
                                        // the lock. The default-valued return at the end is not
                                        // reached on success.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // Treats a socket failure like a communication failure:
                                    // counted by the helper, then retried.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOpt22: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrows unchanged after logging, so callers see the
                                    // original exception type rather than a default value.
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                return value;
            }

            set
            {
                // The transaction scope wraps the lock and loop, and Commit is reached only by
                // leaving the loop normally.
                using (Architecture.Objects.TransactionScope tx = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    System.Int32 retryAttempts = 0;
                    lock (LockObject)
                    {
                        // Loop exit depends on the helpers advancing retryAttempts or on the break
                        // after a successful write.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if any communication channels are alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Sends the new flag for the object identified by OID_Long,
                                    // ParentId_Long and ServerObjectId.
                                    GetChannel().set_LBOUseOpt22_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the loop but stays inside the using block, so the
                                    // commit below follows.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                // reliable session alive check
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOpt22: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // An unexpected exception stops the assignment before Commit, and
                                // the scope is disposed by the using block.
                                throw;
                            }
                        }
                    } 
                    // Reached after a successful write and also after the retry limit is reached
                    // without one.
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// <para>LBOUseOptReverseArea1</para>
        /// </summary>
        /// <value>
        /// <para>bool LBOUseOptReverseArea1</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool LBOUseOptReverseArea1
        {
            // Getter for the reverse-area-1 option, using the same locked retry loop as the other
            // flags in this class.
            get
            {
                bool value = default(bool);
                {
                    System.Int32 retryAttempts = 0;
                    // The null test comes before the lock, so with no session not even LockObject
                    // is taken.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            // Example: with MaxNumberOfRetryAttempts at 1 there is a single pass.
                            // If that pass ends in a handled communication error and the helper
                            // raises the counter to 1, the getter returns false.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // The service is not alive and the session is not
                                        // initializing, so no read is attempted on this pass.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The only place in this getter that contacts the server,
                                        // and the only path that produces a value other than the
                                        // default.
                                        value = GetChannel().get_LBOUseOptReverseArea1_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // Reset of the alive flag and return both happen only
                                        // after the channel call returned without throwing.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // Handled the same way as CommunicationException so that
                                    // transient network failures are retried within the limit.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // The log text names the type and property so that entries
                                    // from the many accessors of this class can be told apart.
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOptReverseArea1: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                return value;
            }

            set
            {
                // Every assignment opens its own transaction scope, tied to the current
                // SessionInstance.
                using (Architecture.Objects.TransactionScope tx = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    System.Int32 retryAttempts = 0;
                    lock (LockObject)
                    {
                        // The counter changes only through the helpers' ref parameter.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if any communication channels are alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Checks or restores the link before any write attempt while
                                    // the service is not alive outside initialization.
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Writes the value; any exception from here goes to one of the
                                    // three catches below.
                                    GetChannel().set_LBOUseOptReverseArea1_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    // A successful write ends retrying.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                // reliable session alive check
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Not a communication or socket failure, so it is logged and
                                // rethrown, and the transaction is not committed.
                                Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOptReverseArea1: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    } 
                    // Commit comes after the lock is released but still inside the using block, so
                    // disposal happens after it.
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// <para>LBOUseOptReverseArea2</para>
        /// </summary>
        /// <value>
        /// <para>bool LBOUseOptReverseArea2</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool LBOUseOptReverseArea2
        {
            // Reads the reverse-area-2 option with the shared retry pattern and returns false when
            // nothing could be read.
            get
            {
                bool value = default(bool);
                {
                    System.Int32 retryAttempts = 0;
                    if (null != SessionInstance)
                    {
                        // Serializes this read with every other accessor of the object that locks
                        // LockObject.
                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Recovery step taken in place of a read. It can use up
                                        // one of the MaxNumberOfRetryAttempts passes through the
                                        // ref counter.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Fetches the current flag from the server object on every
                                        // read. This getter keeps no local copy between calls.
                                        value = GetChannel().get_LBOUseOptReverseArea2_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // Success path: the session is marked alive first, then
                                        // the value is returned.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // Socket errors are counted and retried rather than logged and
                                    // rethrown.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Unhandled exception types end the read immediately after
                                    // being logged.
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOptReverseArea2: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                // Default result when there is no session or every attempt was used without a
                // successful read.
                return value;
            }

            set
            {
                // Opens the transaction before taking the lock, in the same order as the other
                // setters here.
                using (Architecture.Objects.TransactionScope tx = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    System.Int32 retryAttempts = 0;
                    lock (LockObject)
                    {
                        // Bounded by the session's retry limit, and ended early by a successful
                        // write.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if any communication channels are alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Skips the write on this pass and lets the helper deal with a
                                    // link marked not alive.
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Pushes the new value to the server object; the setter stores
                                    // nothing locally.
                                    GetChannel().set_LBOUseOptReverseArea2_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the retry loop so that the transaction can be
                                    // committed.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                // reliable session alive check
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                // Socket failures take the counted retry path.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The rethrow prevents the commit below for this assignment.
                                Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOptReverseArea2: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    } 
                    // Commits the scope opened at the start of the setter once the loop has ended
                    // without an unhandled exception.
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// <para>StopperInfo12</para>
        /// </summary>
        /// <value>
        /// <para>bool StopperInfo12</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool StopperInfo12
        {
            // Getter for StopperInfo12 using the shared locked retry loop. Its fall-through result
            // is false.
            get
            {
                bool value = default(bool);
                {
                    System.Int32 retryAttempts = 0;
                    // If there is no session, false is returned and neither the lock nor the
                    // channel is used.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            // Runs only while the counter is below MaxNumberOfRetryAttempts. A
                            // limit of 0 would skip the loop and return false.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Alive check in place of a read while the service is
                                        // marked down outside initialization.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Reads StopperInfo12 from the server object identified by
                                        // the three ids.
                                        value = GetChannel().get_StopperInfo12_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // Returns the server value as soon as one read succeeds.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // A socket failure is passed to the helper together with the
                                    // counter and session, and the loop continues if the limit
                                    // allows.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfo12: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // The original exception reaches the caller after being
                                    // logged.
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                return value;
            }

            set
            {
                // The write and its retries happen inside this transaction scope.
                using (Architecture.Objects.TransactionScope tx = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    System.Int32 retryAttempts = 0;
                    lock (LockObject)
                    {
                        // A limit of 0 would skip the loop entirely and go straight to tx.Commit
                        // without a write.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if any communication channels are alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Does not write while the service is marked down outside
                                    // initialization. It calls the alive helper instead.
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Sends StopperInfo12 to the server for this object.
                                    GetChannel().set_StopperInfo12_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    // The successful write ends the loop.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                // reliable session alive check
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                // Counted retry for socket failures.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfo12: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Propagates the logged exception, and the using block disposes
                                // the uncommitted scope.
                                throw;
                            }
                        }
                    } 
                    // Runs after a successful write or after the retry limit is reached.
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// <para>StopperInfo22</para>
        /// </summary>
        /// <value>
        /// <para>bool StopperInfo22</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool StopperInfo22
        {
            // Reads StopperInfo22 through the channel, with the same retry and fallback behavior
            // as StopperInfo12.
            get
            {
                bool value = default(bool);
                {
                    System.Int32 retryAttempts = 0;
                    // No session means no channel and no retry limit, so false is returned
                    // directly.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            // The only exits are success (return), an unhandled exception
                            // (rethrow) and the helpers raising the counter to the limit.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Recovery branch: no channel call on this pass.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Channel read keyed by OID_Long, ParentId_Long and
                                        // ServerObjectId.
                                        value = GetChannel().get_StopperInfo22_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // A successful read also clears the not-alive state for
                                        // the whole session.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // Socket failures are retried under the same counter as
                                    // communication failures.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfo22: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrown after logging; no default value is returned in this
                                    // case.
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                return value;
            }

            set
            {
                // Each assignment gets its own scope tied to SessionInstance.
                using (Architecture.Objects.TransactionScope tx = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    System.Int32 retryAttempts = 0;
                    lock (LockObject)
                    {
                        // Same retry bound as the getter, measured on a counter that starts at 0
                        // for this assignment.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if any communication channels are alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Link check before writing while the service is marked not
                                    // alive outside initialization.
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Writes StopperInfo22 to the server object.
                                    GetChannel().set_StopperInfo22_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    // break keeps the path to the commit.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                // reliable session alive check
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                // Counted retry on socket failure.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfo22: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Leaves the setter before Commit.
                                throw;
                            }
                        }
                    } 
                    // Commit follows the loop whether or not a write went through.
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// <para>StopperInfoArea1Reverse</para>
        /// </summary>
        /// <value>
        /// <para>bool StopperInfoArea1Reverse</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool StopperInfoArea1Reverse
        {
            // Getter for StopperInfoArea1Reverse; returns false when there is no session or all
            // retries are used.
            get
            {
                bool value = default(bool);
                {
                    System.Int32 retryAttempts = 0;
                    // Guards the dereference of SessionInstance.MaxNumberOfRetryAttempts in the
                    // loop condition below.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            // The condition is checked before each pass, so a counter already at
                            // the limit after a helper call ends the loop.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Used while the service is down and the session is not
                                        // initializing.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Fetches the flag from the server object.
                                        value = GetChannel().get_StopperInfoArea1Reverse_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // Returns the fetched value and releases the lock on the
                                        // way out.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // A socket error is routed into the same recovery helper as a
                                    // communication error.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfoArea1Reverse: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrown so the caller receives the failure instead of a
                                    // silent false.
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                return value;
            }

            set
            {
                // The transaction wraps the locked retry loop for this write.
                using (Architecture.Objects.TransactionScope tx = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    System.Int32 retryAttempts = 0;
                    lock (LockObject)
                    {
                        // Retries are bounded by the session limit and the counter the helpers
                        // maintain.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if any communication channels are alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Alive helper in place of a write attempt on this pass.
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Pushes StopperInfoArea1Reverse to the server.
                                    GetChannel().set_StopperInfoArea1Reverse_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    // Ends the loop after the first successful write.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                // reliable session alive check
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                // Socket failures get the counted retry.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfoArea1Reverse: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // An unexpected exception aborts the assignment without a commit.
                                throw;
                            }
                        }
                    } 
                    // Commits after the loop ends normally.
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// <para>StopperInfoArea2Reverse</para>
        /// </summary>
        /// <value>
        /// <para>bool StopperInfoArea2Reverse</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool StopperInfoArea2Reverse
        {
            // Reads StopperInfoArea2Reverse with the shared retry pattern and defaults to false.
            get
            {
                bool value = default(bool);
                {
                    System.Int32 retryAttempts = 0;
                    // A missing session gives false without a lock or a channel call.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            // Example: with a limit of 2 and two consecutive SocketExceptions that
                            // each make the helper raise the counter by one, the loop ends and
                            // false is returned.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Recovery call while the service is marked not alive
                                        // outside initialization.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Reads the flag from the server object keyed by the three
                                        // ids.
                                        value = GetChannel().get_StopperInfoArea2Reverse_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // Returns the read value and marks the session alive.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // Counts and retries socket failures.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfoArea2Reverse: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Propagates unexpected exceptions after logging.
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                return value;
            }

            set
            {
                // Scope opened per assignment and committed after the loop.
                using (Architecture.Objects.TransactionScope tx = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    System.Int32 retryAttempts = 0;
                    lock (LockObject)
                    {
                        // Loop bounded by the session's retry limit.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if any communication channels are alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Checks the link instead of writing on this pass.
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Sends the new StopperInfoArea2Reverse value.
                                    GetChannel().set_StopperInfoArea2Reverse_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    // break so that Commit below is reached.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                // reliable session alive check
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                // Socket failure: counted retry.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfoArea2Reverse: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // No commit once an unexpected exception is rethrown.
                                throw;
                            }
                        }
                    } 
                    // Commit after either a successful write or an exhausted retry count.
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// <para>Returns a static string Array of the Location Names in this Setup</para>
        /// </summary>
        /// <value>
        /// <para>System.Collections.ArrayList LocationNameList</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns a static string Array of the Location Names in this Setup")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public System.Collections.ArrayList LocationNameList
        {
            // Read-only list fetched from the server on each access. It is an ArrayList, and it is
            // null when there is no session or no read succeeds.
            get
            {
                // Defaults to null, which is what callers receive on both fall-through paths.
                System.Collections.ArrayList value = default(System.Collections.ArrayList);
                {
                    System.Int32 retryAttempts = 0;
                    // With no session the getter returns null immediately, so callers must handle
                    // a null list.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            // The same locked retry loop as the boolean properties, ending through
                            // a return, a rethrow or the helper-maintained counter.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // No list is requested while the service is marked down
                                        // outside initialization.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Returns the ArrayList instance that the channel call
                                        // produces for this object; the getter does not copy or
                                        // cache it.
                                        value = GetChannel().get_LocationNameList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // Marks the session alive and hands the list to the
                                        // caller.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // Socket failure is counted and retried like a communication
                                    // failure.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // The log text includes the ArrayList type and property name
                                    // to identify this accessor.
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:System.Collections.ArrayList LocationNameList: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrown after logging, so the caller gets the exception
                                    // rather than null.
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                // Null here means either no session or retries used up.
                return value;
            }

        }

        /// <summary>
        /// <para>FixedConveyorRailDistance</para>
        /// </summary>
        /// <value>
        /// <para>double FixedConveyorRailDistance</para>
        /// </value>
        /// <remarks>
        /// <para>no setting information</para>
        /// <para>no comment information</para>
        /// </remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double FixedConveyorRailDistance
        {
            // Read-only distance value fetched from the server on each access. It is 0.0 when
            // there is no session or no attempt succeeds.
            get
            {
                // default(double) is 0.0, so a failed or skipped read looks the same as a stored
                // distance of zero.
                double value = default(double);
                {
                    System.Int32 retryAttempts = 0;
                    // Without a session the getter returns 0.0 and makes no channel call.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            // Retries are bounded by MaxNumberOfRetryAttempts, with the counter
                            // advanced only by the helpers.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // check if any communication channels are alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Recovery in place of a read while the service is not
                                        // alive and the session is not initializing.
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Reads the distance for the object identified by
                                        // OID_Long, ParentId_Long and ServerObjectId.
                                        value = GetChannel().get_FixedConveyorRailDistance_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // A successful read returns the server value and restores
                                        // the alive flag.
                                        return value;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    // reliable session alive check
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockEx)
                                {
                                    // Socket failures are counted and retried.
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockEx, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("StationSetup:double FixedConveyorRailDistance: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Unexpected exceptions are logged under the double
                                    // FixedConveyorRailDistance label and rethrown.
                                    throw;
                                }
                            }   //while not sucessful
                        }   //lock (LockObject)
                    }   //if (null != SessionInstance)
                }
                // Fallback 0.0 when the loop never produced a value.
                return value;
            }

        }
        #endregion
    }   // StationSetup
}
#pragma warning restore 1591
