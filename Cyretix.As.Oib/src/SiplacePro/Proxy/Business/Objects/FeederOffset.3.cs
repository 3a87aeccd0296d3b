/*
 * Exposes FeederOffset settings as properties whose server-facing accessors each run a bounded
 * retry loop against the channel from GetChannel, holding LockObject for the whole loop.
 * Model(false) properties read and write the server on every access and keep no local copy.
 * Model(true) doubles return a cached _field value; their setters skip unchanged values, call the
 * server, record the previous value with RollbackManager and only then update the cache. Every
 * loop shares SessionInstance: MaxNumberOfRetryAttempts bounds it, IsServiceAlive and
 * IsInitializing choose between ForceCheckAlive and the remote call, and a successful call sets
 * IsServiceAlive. Setters run inside a TransactionScope that is committed after the loop.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Managers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class FeederOffset: NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {

        /// <summary>
        /// Read-only and not cached: each read makes a fresh remote call, so two reads in a row can
        /// disagree if the server value changes between them. There is no setter here, so the value
        /// can only be changed on the server side.
        /// </summary>
        [Model(false)]
        public  bool CanOverrideAutomaticTapeFeederPickUpPosition 
        { 
            get
            {
                // The result stays at default(bool), which is false, unless a remote call
                // succeeds. This covers a null SessionInstance and a loop that ends without
                // reaching the success branch.
                bool value = default(bool);
                int attempt = 0;
                // A null SessionInstance skips the lock and the loop entirely, so the getter
                // returns false without touching the channel or the log.
                if (SessionInstance != null)
                {
                    // Holding LockObject across the whole retry loop keeps other accessors on this
                    // object out of the channel until this read has either succeeded, rethrown or
                    // used up its attempts.
                    lock (LockObject)
                    {
                        // With MaxNumberOfRetryAttempts of 3 the loop may run while attempt is 0,
                        // 1 or 2. Nothing in this method increments attempt; only the ref
                        // arguments to ReliableChannelHelper can move it. A success on the first
                        // pass therefore breaks out with attempt still 0.
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // The remote call is skipped only when the service is marked not
                                // alive and the session is not initializing. During initialization
                                // the call is made even if IsServiceAlive is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // attempt is passed by reference, so the liveness check can
                                    // advance the counter that bounds this loop. The loop then
                                    // returns to the condition and, if the service is now marked
                                    // alive, makes the remote call on a later pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    
                                    // The object's OID_Long, ParentId_Long and ServerObjectId are
                                    // passed on every call, so the server value is addressed by
                                    // these identifiers rather than by any state held in this
                                    // property.
                                    value = GetChannel().get_CanOverrideAutomaticTapeFeederPickUpPosition_Long(this.OID_Long, this.ParentId_Long, ServerObjectId );
                                    // A successful call marks the shared session as alive, which
                                    // lets later accessors on any object using this session go
                                    // straight to the remote call.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaving here is the only success exit. Without the break the
                                    // loop would repeat the remote call until the attempt limit.
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Communication failures do not escape here. The helper takes
                                // attempt by reference and the loop condition decides whether
                                // another pass is made.
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // Socket failures get the same handling as communication failures,
                                // so both count toward the same attempt limit.
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                // Any other exception is logged with the property name and then
                                // rethrown. The general catch must stay after the two specific
                                // ones, or C# rejects the specific clauses as unreachable.
                                Logger.DoLog("FeederOffset:bool CanOverrideAutomaticTapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, exc);
                                // A bare throw keeps the original stack trace and leaves the lock
                                // through the lock statement's own release.
                                throw;
                            }
                        }
                    }
                }
                // Returns either the server value or false if no call succeeded.
                return value;
            }
        }


        /// <summary>
        /// Read and write both go to the server and nothing is cached locally. Unlike the
        /// Model(true) properties below, the setter has no equality check, so assigning the current
        /// value still makes a remote call and commits a transaction.
        /// </summary>
        [Model(false)]
        public  bool UseAutomaticTapeFeederPickupPosition 
        { 
            get
            {
                // Starts as false and is replaced only by a successful remote read.
                bool value = default(bool);
                int attempt = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    
                                    // Each read makes a round trip to the server; callers that
                                    // need the value several times may want to read it once and
                                    // keep it.
                                    value = GetChannel().get_UseAutomaticTapeFeederPickupPosition_Long(this.OID_Long, this.ParentId_Long, ServerObjectId );
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:bool UseAutomaticTapeFeederPickupPosition: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }

            // The write path has the same loop shape as the getter but runs inside a
            // TransactionScope and records nothing with RollbackManager, because there is no local
            // field to restore.
            set
            {
                // The scope is created before LockObject is taken, so it is disposed only after
                // the lock is released.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // The new value travels as the last argument after the same
                                    // three identifiers the getter uses.
                                    GetChannel().set_UseAutomaticTapeFeederPickupPosition_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    // After a successful write the session is marked alive, just
                                    // as it is after a read.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:bool UseAutomaticTapeFeederPickupPosition: Got exception!", Logger.LogLevel.Error, exc);
                                // On rethrow, Commit below is skipped and the using block only
                                // disposes the scope.
                                throw;
                            }
                        }
                    }
                    // Commit is reached whenever the loop ends without an exception, whether by
                    // the break after a successful write or by the attempt limit being reached.
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// An int pick-up position read from and written to the server on each access, with the
        /// same retry, lock and transaction structure as the boolean property above.
        /// </summary>
        [Model(false)]
        public  int TapeFeederPickUpPosition 
        { 
            get
            {
                // Starts at 0, so a 0 result does not on its own show that the server was reached;
                // SessionInstance being null also returns 0.
                int value = default(int);
                int attempt = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    
                                    // The value is taken as returned by the server; this getter
                                    // does not check or adjust it.
                                    value = GetChannel().get_TapeFeederPickUpPosition_Long(this.OID_Long, this.ParentId_Long, ServerObjectId );
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:int TapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }

            set
            {
                // As with the other Model(false) setters, the same value written twice still makes
                // two remote calls and two commits.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // The int value is sent as is; this setter does no range check
                                    // before the remote call.
                                    GetChannel().set_TapeFeederPickUpPosition_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:int TapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // Runs after the loop, outside LockObject but inside the scope.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// A read-only int from the server, alongside the writable TapeFeederPickUpPosition; no
        /// setter is declared, so writes to it only happen on the server side.
        /// </summary>
        [Model(false)]
        public  int AutomaticTapeFeederPickUpPosition 
        { 
            get
            {
                // Stays 0 when SessionInstance is null or no remote read succeeds.
                int value = default(int);
                int attempt = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    
                                    // Fetched fresh on each read, so it reflects whatever the
                                    // server currently holds for this object.
                                    value = GetChannel().get_AutomaticTapeFeederPickUpPosition_Long(this.OID_Long, this.ParentId_Long, ServerObjectId );
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:int AutomaticTapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                // Returns the server value or 0.
                return value;
            }
        }


        /// <summary>
        /// Boolean flag stored only on the server; both accessors go through the channel every
        /// time.
        /// </summary>
        [Model(false)]
        public  bool UseDefaultWaitTime 
        { 
            get
            {
                // Default is false when no remote read completes.
                bool value = default(bool);
                int attempt = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    
                                    // A single successful read both sets the result and marks the
                                    // session alive before leaving the loop.
                                    value = GetChannel().get_UseDefaultWaitTime_Long(this.OID_Long, this.ParentId_Long, ServerObjectId );
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:bool UseDefaultWaitTime: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }

            set
            {
                // Every assignment opens a transaction scope, even if the value matches what the
                // server already holds.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // The boolean is forwarded unchanged after the three
                                    // identifiers.
                                    GetChannel().set_UseDefaultWaitTime_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:bool UseDefaultWaitTime: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // The transaction is committed once per setter call, not once per attempt.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel). 
        /// Values set in ComponentPackage's ToleranceX property will overwrite values set in this property.
        /// </summary>
        [RangeValue(0.001,350)]
        [DefaultValue(0.5)]
        [Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel).  Values set in ComponentPackage's ToleranceX property will overwrite values set in this property.")]
        [Model(true)]
        public  double PackXTolerance 
        { 
            // Returns the cached field without a lock or remote call. It is correct only as long
            // as every change goes through the setter below or another path that updates
            // _fieldPackXTolerance.
            get
            {
                return _fieldPackXTolerance;
            }

            set
            {
                // double.Equals decides whether anything happens: setting 0.5 when the field
                // already holds 0.5 returns at once, with no transaction, lock, server call or
                // rollback entry. double.Equals also treats NaN as equal to NaN and 0.0 as equal
                // to -0.0, so those pairs are skipped too.
                if (_fieldPackXTolerance.Equals(value))
                {
                    return;
                }
                // The scope is opened only for a real change, after the equality test has passed.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // The server is written first. If this call throws, neither
                                    // the rollback record nor the cached field changes, so the
                                    // local copy stays equal to what was last written.
                                    GetChannel().set_PackXTolerance_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    // The old value is recorded before the field is overwritten;
                                    // after the next line it could no longer be read. For example,
                                    // changing 0.5 to 0.8 records 0.5 under
                                    // FeederOffset_PackXTolerance.
                                    RollbackManager.Set(_fieldPackXTolerance, PropertyId.FeederOffset_PackXTolerance, this);
                                    // The cache is updated only after the remote write succeeded
                                    // and the undo entry exists.
                                    _fieldPackXTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:double PackXTolerance: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop whether or not the field was changed.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the Y axis (perpendicular to the direction of board travel). 
        /// Values set in ComponentPackage's ToleranceY property will overwrite values set in this property.
        /// </summary>
        [RangeValue(0.001,350)]
        [DefaultValue(0.5)]
        [Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the Y axis (perpendicular to the direction of board travel).  Values set in ComponentPackage's ToleranceY property will overwrite values set in this property.")]
        [Model(true)]
        public  double PackYTolerance 
        { 
            // Same cached pattern as PackXTolerance: no remote call on read, so the getter costs
            // only a field access.
            get
            {
                return _fieldPackYTolerance;
            }

            set
            {
                // Skips the whole write path when the new value equals the cached one, e.g. 0.5
                // set over 0.5.
                if (_fieldPackYTolerance.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // If this call fails with a communication or socket error, the
                                    // loop may retry it with the same value; the field is still
                                    // untouched at that point.
                                    GetChannel().set_PackYTolerance_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    // Records the prior Y tolerance under its own PropertyId, so
                                    // an undo restores this property and not the X tolerance.
                                    RollbackManager.Set(_fieldPackYTolerance, PropertyId.FeederOffset_PackYTolerance, this);
                                    // Only this line changes what the getter returns.
                                    _fieldPackYTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:double PackYTolerance: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system. Values set in ComponentPackage's ToleranceAngle property will overwrite values set in this property.
        /// Note:  Only PackAngleTolerance and ToleranceAngle (ComponentPackage) work with degrees rather than radians.
        /// </summary>
        [RangeValue(0.01,35)]
        [DefaultValue(30)]
        [Documentation("Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system. Values set in ComponentPackage's ToleranceAngle property will overwrite values set in this property.Note:  Only PackAngleTolerance and ToleranceAngle (ComponentPackage) work with degrees rather than radians.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public  double PackAngleTolerance 
        { 
            // Cached value in degrees; reads never reach the server.
            get
            {
                return _fieldPackAngleTolerance;
            }

            set
            {
                // With the field at 30, assigning 30 returns immediately; assigning 29.5 continues
                // into the transaction.
                if (_fieldPackAngleTolerance.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // The degree value is sent unconverted to the channel.
                                    GetChannel().set_PackAngleTolerance_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    // The previous angle, 30 in the example above, is what
                                    // RollbackManager keeps under FeederOffset_PackAngleTolerance.
                                    RollbackManager.Set(_fieldPackAngleTolerance, PropertyId.FeederOffset_PackAngleTolerance, this);
                                    // Set after the server call and the rollback record, in the
                                    // same order as the other Model(true) setters.
                                    _fieldPackAngleTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:double PackAngleTolerance: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // On rethrow from the loop this line is skipped and the scope is only
                    // disposed.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Use this property to adjust the X coordinate from which a component will be picked up in a feeder (X is the direction of board travel).   
        /// Values set in ComponentPackage's Offset X property will overwrite values set those set in this property.
        /// </summary>
        [RangeValue(-999.999,999.999)]
        [DefaultValue(0)]
        [Documentation("Use this property to adjust the X coordinate from which a component will be picked up in a feeder (X is the direction of board travel).    Values set in ComponentPackage's Offset X property will overwrite values set those set in this property.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public  double ComponentLocationX 
        { 
            // Returns the local copy; a change made on the server by another path is not seen
            // here.
            get
            {
                return _fieldComponentLocationX;
            }

            set
            {
                // Equal values, including 0.0 over -0.0, leave the setter before any lock is
                // taken.
                if (_fieldComponentLocationX.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // The remote write is the step that can fail; everything after
                                    // it in this branch runs only if it returns.
                                    GetChannel().set_ComponentLocationX_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    // The entry pairs the old X location with
                                    // FeederOffset_ComponentLocationX and this object, so an undo
                                    // can locate both the property and the instance.
                                    RollbackManager.Set(_fieldComponentLocationX, PropertyId.FeederOffset_ComponentLocationX, this);
                                    // Moving this assignment ahead of the server call would let
                                    // the cache change even when the write fails.
                                    _fieldComponentLocationX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:double ComponentLocationX: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Use this property to adjust the Y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  
        /// Values set in ComponentPackage's Offset Y property will overwrite values set those set in this property.
        /// </summary>
        [RangeValue(-999.999,999.999)]
        [DefaultValue(0)]
        [Documentation("Use this property to adjust the Y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  Values set in ComponentPackage's Offset Y property will overwrite values set those set in this property.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public  double ComponentLocationY 
        { 
            // Plain cached read of the Y location.
            get
            {
                return _fieldComponentLocationY;
            }

            set
            {
                // No transaction is opened when the value is unchanged, so repeated identical
                // assignments are cheap.
                if (_fieldComponentLocationY.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // The Y value is sent with the same identifiers as every other
                                    // call on this object.
                                    GetChannel().set_ComponentLocationY_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    // The old Y location is captured here because the field still
                                    // holds it.
                                    RollbackManager.Set(_fieldComponentLocationY, PropertyId.FeederOffset_ComponentLocationY, this);
                                    // The cache now matches the server value just written.
                                    _fieldComponentLocationY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:double ComponentLocationY: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Use this property to adjust the Z coordinate from which a component will be picked up in a feeder. By setting this property to 1.0, for example, ensures a component will be picked up 1 mm above its nominal position. 
        /// Values set in ComponentPackage's Offset Z property will overwrite values set those set in this property.
        /// </summary>
        [RangeValue(-999.999,999.999)]
        [DefaultValue(0)]
        [Documentation("Use this property to adjust the Z coordinate from which a component will be picked up in a feeder. By setting this property to 1.0, for example, ensures a component will be picked up 1 mm above its nominal position.  Values set in ComponentPackage's Offset Z property will overwrite values set those set in this property.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public  double ComponentLocationZ 
        { 
            // Cached Z location; the getter neither locks nor calls the server.
            get
            {
                return _fieldComponentLocationZ;
            }

            set
            {
                // Setting 1.0 when the field is already 1.0 returns without any side effect.
                if (_fieldComponentLocationZ.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // Retried on communication and socket errors with the same
                                    // value while attempts remain; other exceptions are logged and
                                    // rethrown.
                                    GetChannel().set_ComponentLocationZ_Long(this.OID_Long, this.ParentId_Long, ServerObjectId ,value);
                                    // If the field held 0 and 1.0 is being set, 0 is recorded
                                    // under FeederOffset_ComponentLocationZ before the overwrite.
                                    RollbackManager.Set(_fieldComponentLocationZ, PropertyId.FeederOffset_ComponentLocationZ, this);
                                    // Updated last, so a failure anywhere earlier in this branch
                                    // leaves the cached Z location unchanged.
                                    _fieldComponentLocationZ = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("FeederOffset:double ComponentLocationZ: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // Commits the Z change once the loop has ended without an exception.
                    transactionScope.Commit();
                }
            }
        }
    }
}
